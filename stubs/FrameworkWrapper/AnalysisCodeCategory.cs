// Stand-in for the maker's FrameworkWrapper library: the analysis code categories of a company, the names of its
// analysis codes (<AnalysisCodeCategory Company Category(NOMINAL|COST_CENTRE|..) Name/> rows of the backend store, in order).
using System.Collections.Generic;
using System.Linq;
using Backend;
using BaseWrapper;

namespace FrameworkWrapper
{
    public class AnalysisCodeCategory
    {
        private AnalysisCodeCategory(List<string> names)
        {
            Names = names;
        }

        public List<string> Names { get; private set; }

        public static AnalysisCodeCategory GetAnalysisCodeCategory(CompanyShort company, string category)
        {
            return new AnalysisCodeCategory(Store.Master("AnalysisCodeCategory")
                .Where(e => Store.Get(e, "Company") == company.Code && Store.Get(e, "Category") == category)
                .Select(e => Store.Get(e, "Name")).ToList());
        }

        public static AnalysisCodeCategory GetAnalysisCodeCategory(CompanyShort company, AnalysisCodeCategoryEnum category)
        {
            return GetAnalysisCodeCategory(company, category.ToString());
        }
    }
}
