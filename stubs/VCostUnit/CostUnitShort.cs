// Stand-in for the maker's VCostUnit library: the short form of a cost unit (<CostUnit Code Company Name/> master row).
using System.Xml.Linq;
using Backend;

namespace VCostUnit
{
    public class CostUnitShort : BasicCostingWrapper.CostCentreBase
    {
        public CostUnitShort(XElement row) : base(row)
        {
        }
    }
}
