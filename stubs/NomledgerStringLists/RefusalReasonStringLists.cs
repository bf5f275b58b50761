// Stand-in for the maker's NomledgerStringLists library: the refusal reasons of a company for a delivery stop or a
// credit limit (<RefusalReason Company Type="DELIVERY_STOP|CREDIT_LIMIT" Code Name/>) and its tax registers
// (<TaxRegister Company Code Name/>), shown by code from the backend store's master data.
using System.Linq;
using System.Xml.Linq;
using Backend;
using BaseWrapper;
using NomledgerWrapper;

namespace NomledgerStringLists
{
    public class RefusalReasonStringList : MasterStringList<XElement>
    {
        public RefusalReasonStringList(CompanyShort company, RefusalTypeEnum type, bool withEmpty, bool onlyUsable)
            : base(withEmpty, null)
        {
            foreach (XElement row in Store.Master("RefusalReason").Where(e => Store.Get(e, "Company") == company.Code && Store.Get(e, "Type") == type.ToString()
                && (!onlyUsable || Store.Get(e, "Usable") != "false")))
                AddObject(Store.Get(row, "Code"), row);
        }
    }

    public class TaxRegisterStringList : MasterStringList<XElement>
    {
        public TaxRegisterStringList(CompanyShort company, bool withEmpty)
            : base(withEmpty, null)
        {
            foreach (XElement row in Store.Master("TaxRegister").Where(e => Store.Get(e, "Company") == company.Code))
                AddObject(Store.Get(row, "Code"), row);
        }
    }
}
