// Stand-in for the maker's VPersonalAccStringLists library: string lists over the backend store's personal account master
// data, shown by code (index 0 is empty where asked): presets (<PersonalAccountPreset Company Type Code Name/>), credit
// insurances (<CreditInsurance Code Name/>) and their contracts (<CreditInsuranceContract Insurance Number Retention
// CustomerNumber/>), cession banks (the company's <BankAccount Type="BANK"/> rows) and personal account associations
// (<PersonalAccountAssociation Company Code Name/>).
using System.Linq;
using System.Xml.Linq;
using Backend;
using BaseWrapper;

namespace VPersonalAccStringLists
{
    public class PersonalAccountPresetStringList : MasterStringList<XElement>
    {
        public PersonalAccountPresetStringList(CompanyShort company, bool isCustomer)
            : base(true, null)
        {
            string type = isCustomer ? "CUSTOMER" : "SUPPLIER";
            foreach (XElement row in Store.Master("PersonalAccountPreset").Where(e => Store.Get(e, "Company") == company.Code && Store.Get(e, "Type") == type))
                AddObject(Store.Get(row, "Code"), row);
        }
    }

    public class CreditInsuranceShortStringList : MasterStringList<XElement>
    {
        public CreditInsuranceShortStringList(bool withEmpty)
            : base(withEmpty, null)
        {
            foreach (XElement row in Store.Master("CreditInsurance"))
                AddObject(Store.Get(row, "Code"), row);
        }
    }

    // The contract numbers of one credit insurance.
    public class CreditInsuranceContractStringList : MasterStringList<XElement>
    {
        public CreditInsuranceContractStringList(string insuranceCode, bool withEmpty)
            : base(withEmpty, null)
        {
            foreach (XElement row in Store.Master("CreditInsuranceContract").Where(e => Store.Get(e, "Insurance") == insuranceCode))
                AddObject(Store.Get(row, "Number"), row);
        }

        // The contract's retention % and the insurance's customer number ("" for the empty entry).
        public string GetRetention(int index)
        {
            XElement row = GetObject(ref index);
            return row == null ? "" : Store.Get(row, "Retention");
        }

        public string GetCustomerNumber(int index)
        {
            XElement row = GetObject(ref index);
            return row == null ? "" : Store.Get(row, "CustomerNumber");
        }
    }

    public class CessionBankAccountStringList : MasterStringList<XElement>
    {
        public CessionBankAccountStringList(CompanyShort company, bool withEmpty)
            : base(withEmpty, null)
        {
            foreach (XElement row in Store.Master("BankAccount").Where(e => Store.Get(e, "Company") == company.Code && Store.Get(e, "Type") != "CASH"))
                AddObject(Store.Get(row, "Code"), row);
        }
    }

    public class PersonalAccountAssociationShortStringList : MasterStringList<XElement>
    {
        public PersonalAccountAssociationShortStringList(CompanyShort company)
            : base(false, null)
        {
            foreach (XElement row in Store.Master("PersonalAccountAssociation").Where(e => Store.Get(e, "Company") == company.Code))
                AddObject(Store.Get(row, "Code"), row);
        }

        public string GetName(string code)
        {
            int index = IndexOf(code);
            return index < 0 ? "" : Store.Get(GetObject(ref index), "Name");
        }
    }
}
