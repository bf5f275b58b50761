// Stand-in for the maker's NomledgerStringLists tax code list of invoices: the tax codes of a company for sales (customer)
// or purchases (supplier) that have a tax account, from the <TaxCode Code Company Name Type Account/> master data rows.
using System;
using System.Linq;
using System.Xml.Linq;
using Backend;
using BaseWrapper;
using VarCom10;

namespace NomledgerStringLists
{
    public class InvoiceTaxCodeWithAccountStringList : MasterStringList<XElement>
    {
        // customer: the output tax codes (Type LIABILITY) of sales, else the input tax codes (ASSET) of purchases; a code without Type fits both.
        public InvoiceTaxCodeWithAccountStringList(CompanyShort company, bool customer)
            : base(false, null)
        {
            string type = customer ? "LIABILITY" : "ASSET";
            string code = company == null ? "" : company.Code;
            foreach (XElement row in Store.Master("TaxCode").Where(t =>
                string.Equals(Store.Get(t, "Company"), code, StringComparison.OrdinalIgnoreCase)
                && (Store.Get(t, "Type") == "" || Store.Get(t, "Type") == type)
                && Store.Get(t, "Account") != ""))
                AddObject(Store.Get(row, "Code"), row);
        }
    }
}
