// Stand-in for the maker's VarCom10 library: the framework's company code and language lists over the backend store's master data.
using System.Xml.Linq;
using Backend;
using BaseWrapper;

namespace VarCom10
{
    // All companies by code (<Company Code/>).
    public class CompanyCodeStringList : MasterStringList<CompanyShort>
    {
        public CompanyCodeStringList()
            : base(false, null)
        {
            foreach (XElement row in Store.Master("Company"))
                AddObject(Store.Get(row, "Code"), new CompanyShort(row));
        }
    }

    // All languages by name (<Language Name/>).
    public class LanguageStringList : MasterStringList<Language>
    {
        public LanguageStringList()
            : base(false, null)
        {
            foreach (XElement row in Store.Master("Language"))
                AddObject(Store.Get(row, "Name"), new Language(row));
        }

        protected override string GetImportCodeOf(int index)
        {
            return mObjects[index].ImportCode;
        }
    }
}
