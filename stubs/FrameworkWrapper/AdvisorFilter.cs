// Stand-in for the maker's FrameworkWrapper library: the advisor filter and the analysis code categories
// (<AnalysisCodeCategory Company Category Position Name/> rows of the backend store's master data).
using BaseWrapper;

namespace FrameworkWrapper
{
    public enum AnalysisCodeCategoryEnum
    {
        CUSTOMER,
        SUPPLIER,
        CUSTOMER_OPEN_ITEM,
        SUPPLIER_OPEN_ITEM,
        COST_CENTRE
    }

    // Which advisors (<Advisor Company Code Name/> rows) an advisor field offers.
    public class AdvisorFilter
    {
        public CompanyShort Company { get; set; }
    }
}
