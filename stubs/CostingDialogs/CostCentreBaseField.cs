// Stand-in for the maker's CostingDialogs library: the cost centre field, whose button picks a cost centre of the
// company from the backend store's master data (<CostCentre Company Code Name/>).
using System.Collections.Generic;
using BaseWrapper;
using VPersonalAccountDialogs;

namespace CostingDialogs
{
    public class CostCentreBaseField : TVLookupField
    {
        private CompanyShort mCompany;
        private bool mSearchOnExit = true;

        public void SetSearchOnExit(bool searchOnExit)
        {
            mSearchOnExit = searchOnExit;
        }

        public void SetCompanyShort(CompanyShort company)
        {
            mCompany = company;
        }

        protected override string GetTitle()
        {
            return "Select Cost Centre";
        }

        protected override List<string[]> GetRows()
        {
            return TVSelectCodeForm.Rows("CostCentre", mCompany == null ? "" : mCompany.Code, "Name");
        }
    }
}
