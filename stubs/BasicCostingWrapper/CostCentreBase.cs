// Stand-in for the maker's BasicCostingWrapper library: cost centres, cost units and cost types of a company, read from
// the backend store's master data rows <CostCentre Code Company Name/>, <CostUnit Code Company Name/>, <CostType Code Company Name/>.
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Backend;
using NomledgerWrapper;

namespace BasicCostingWrapper
{
    public class CostCentreBase : System.IDisposable
    {
        protected XElement mRow;

        public CostCentreBase(XElement row)
        {
            mRow = row;
        }

        public string Code { get { return Store.Get(mRow, "Code"); } }
        public string Name { get { return Store.Get(mRow, "Name"); } }

        // The rows of one kind (CostCentre, CostUnit, CostType) of a company.
        public static List<CostCentreBase> GetAll(string kind, string company)
        {
            return NLMaster.Rows(kind, company).Select(e => new CostCentreBase(e)).ToList();
        }

        public static CostCentreBase Find(string kind, string company, string code)
        {
            XElement row = NLMaster.Find(kind, company, code);
            return row == null ? null : new CostCentreBase(row);
        }

        public override string ToString()
        {
            return Code;
        }

        public void Dispose()
        {
        }
    }
}
