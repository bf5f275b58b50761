// Stand-in for the maker's PersonalAccWrapper library: personal accounts (customers and suppliers) with their address,
// the personal account filter, dunning groups and the representative filter, read from the backend store's master data
// (<PersonalAccount Company Type Code ShortName Name Address PostCode Town County Country Language Phone Fax EMail HomePage Sundry/>,
// <DunningGroup Company Code Name/>).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Backend;
using BaseWrapper;
using TransferWrapper;

namespace PersonalAccWrapper
{
    public enum AddressTypeEnum
    {
        CUSTOMER,
        SUPPLIER,
        REPRESENTATIVE
    }

    // The postal part of an address.
    public class PostalAddress
    {
        public PostalAddress()
        {
            Name = Street = Town = PostalCode = Region = "";
            Country = new Country();
        }

        public PostalAddress(PostalAddress other)
            : this()
        {
            if (other == null)
                return;
            Name = other.Name;
            Street = other.Street;
            Town = other.Town;
            PostalCode = other.PostalCode;
            Region = other.Region;
            Country = other.Country;
        }

        public string Name { get; set; }
        public string Street { get; set; }
        public string Town { get; set; }
        public string PostalCode { get; set; }
        public string Region { get; set; }
        public Country Country { get; set; }
    }

    // The address of a personal account: postal address and communication.
    public class PersonalAccountAddress
    {
        public PersonalAccountAddress()
        {
            ShortAddress = CorrespondanceLanguage = Phone = Fax = Email = Url = "";
            PostalAddress = new PostalAddress();
        }

        public PersonalAccountAddress(PersonalAccountAddress other)
            : this()
        {
            if (other == null)
                return;
            ShortAddress = other.ShortAddress;
            CorrespondanceLanguage = other.CorrespondanceLanguage;
            Phone = other.Phone;
            Fax = other.Fax;
            Email = other.Email;
            Url = other.Url;
            PostalAddress = new PostalAddress(other.PostalAddress);
        }

        public string ShortAddress { get; set; }
        // the import code of the correspondence language
        public string CorrespondanceLanguage { get; set; }
        public string Phone { get; set; }
        public string Fax { get; set; }
        public string Email { get; set; }
        public string Url { get; set; }
        public PostalAddress PostalAddress { get; set; }
    }

    // A personal account of the master data.
    public class PersonalAccountShort : BWObjectStruct, IDisposable
    {
        private XElement mRow;

        public PersonalAccountShort()
        {
            ObjectID = "";
        }

        public PersonalAccountShort(PersonalAccountShort other)
            : this()
        {
            if (other != null)
            {
                mRow = other.mRow;
                ObjectID = other.ObjectID;
            }
        }

        public PersonalAccountShort(XElement row)
        {
            mRow = row;
            ObjectID = Store.Get(row, "Company") + "/" + Store.Get(row, "Type") + "/" + Store.Get(row, "Code");
        }

        public static PersonalAccountShort GetPersonalAccountShortByCode(ObjectID company, bool isCustomer, VString code)
        {
            string type = isCustomer ? "CUSTOMER" : "SUPPLIER";
            XElement row = Store.Master("PersonalAccount").FirstOrDefault(e => Store.Get(e, "Company") == company.ToString()
                && Store.Get(e, "Type") == type && string.Equals(Store.Get(e, "Code"), code.ToString(), StringComparison.OrdinalIgnoreCase));
            if (row == null)
                throw new VException("PersonalAccount", 1, "The " + (isCustomer ? "customer" : "supplier") + " '" + code + "' does not exist in company " + company + ".");
            return new PersonalAccountShort(row);
        }

        private string Get(string attribute)
        {
            return mRow == null ? "" : Store.Get(mRow, attribute);
        }

        public bool IsNew()
        {
            return mRow == null;
        }

        public VString GetCode()
        {
            return new VString(Get("Code"));
        }

        public VString GetShortAddress()
        {
            return new VString(Get("ShortName"));
        }

        public string GetName()
        {
            return Get("Name");
        }

        public bool IsCustomer()
        {
            return Get("Type") == "CUSTOMER";
        }

        public PersonalAccountAddress GetPersonalAccountAddress()
        {
            PersonalAccountAddress a = new PersonalAccountAddress();
            a.ShortAddress = Get("ShortName");
            a.CorrespondanceLanguage = Get("Language");
            a.Phone = Get("Phone");
            a.Fax = Get("Fax");
            a.Email = Get("EMail");
            a.Url = Get("HomePage");
            a.PostalAddress.Name = Get("Name");
            a.PostalAddress.Street = Get("Address");
            a.PostalAddress.Town = Get("Town");
            a.PostalAddress.PostalCode = Get("PostCode");
            a.PostalAddress.Region = Get("County");
            a.PostalAddress.Country = Country.GetCountryByImportCode(Get("Country"));
            return a;
        }

        public override string ToString()
        {
            return Get("Code");
        }

        public void Dispose()
        {
        }
    }

    // Which personal accounts a selection offers: company, customers or suppliers, code (prefix), one-off accounts or not.
    public class PersonalAccountFilter : IDisposable
    {
        private string mCode = "";
        private string mCompany = "";
        private string mType = "";
        private bool? mOneOff;

        public void SetCode(VString code)
        {
            mCode = code == null ? "" : code.ToString();
        }

        public string GetCode()
        {
            return mCode;
        }

        public void SetPersonalAccountType(PersonalAccountTypeEnum type)
        {
            mType = type == PersonalAccountTypeEnum.CUSTOMER || type == PersonalAccountTypeEnum.PersonalAccountCustomers ? "CUSTOMER" : "SUPPLIER";
        }

        public void SetCompany(CompanyShort company)
        {
            mCompany = company == null ? "" : company.Code;
        }

        public void SetOneOffAccount(bool oneOff)
        {
            mOneOff = oneOff;
        }

        // The accounts of the filter (the code as a prefix).
        public List<PersonalAccountShort> GetAccounts(bool withCode)
        {
            return Store.Master("PersonalAccount").Where(e => Store.Get(e, "Company") == mCompany
                && (mType.Length == 0 || Store.Get(e, "Type") == mType)
                && (!mOneOff.HasValue || (Store.Get(e, "Sundry") == "true") == mOneOff.Value)
                && (!withCode || Store.Get(e, "Code").StartsWith(mCode, StringComparison.OrdinalIgnoreCase)))
                .Select(e => new PersonalAccountShort(e)).ToList();
        }

        public void Dispose()
        {
        }
    }

    // A dunning group of a company's customers.
    public class DunningGroupShort : IDisposable
    {
        private string mCode;
        private string mName;

        public DunningGroupShort(XElement row)
        {
            mCode = Store.Get(row, "Code");
            mName = Store.Get(row, "Name");
        }

        public VString GetCode()
        {
            return new VString(mCode);
        }

        public string GetName()
        {
            return mName;
        }

        public void Dispose()
        {
        }
    }

    // Which representatives (<Representative Company Code/> rows) a representative field offers.
    public class RepresentativeFilter
    {
        public CompanyShort Company { get; set; }
        public AddressTypeEnum AddressType { get; set; }
    }
}
