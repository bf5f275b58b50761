// Stand-in for the maker's BaseWrapper jurisdiction: the legal rules of a company's country, from the <Jurisdiction Code
// AllowNegativePostings UsesKsefNumber UsesDeliveryAddress UsesJPKVAT UsesMultipleTaxCodes UsesUseTax/> rows of the backend store's master data.
using System.Xml.Linq;
using Backend;

namespace BaseWrapper
{
    public class Jurisdiction
    {
        private XElement mRow;

        // jurisdiction: the code (CompanyShort.Jurisdiction) or another Jurisdiction.
        public Jurisdiction(object jurisdiction)
        {
            Jurisdiction other = jurisdiction as Jurisdiction;
            string code = other != null ? other.Code : (jurisdiction == null ? "" : jurisdiction.ToString());
            mRow = Store.FindMaster("Jurisdiction", "Code", code) ?? new XElement("Jurisdiction", new XAttribute("Code", code));
        }

        public string Code { get { return Store.Get(mRow, "Code"); } }
        public bool AllowNegativePostings { get { return Flag("AllowNegativePostings"); } }
        public bool UsesKsefNumber { get { return Flag("UsesKsefNumber"); } }
        public bool UsesDeliveryAddress { get { return Flag("UsesDeliveryAddress"); } }
        public bool UsesJPKVAT { get { return Flag("UsesJPKVAT"); } }
        public bool UsesMultipleTaxCodes { get { return Flag("UsesMultipleTaxCodes"); } }
        public bool UsesUseTax { get { return Flag("UsesUseTax"); } }

        private bool Flag(string name)
        {
            return Store.Get(mRow, name) == "true";
        }
    }
}
