// Stand-in for the maker's BaseWrapper library: value types (VString, ObjectID, VDate, VFixed), the exception
// types, the business-object interfaces, date helpers and the company/country/language objects, read from the backend store.
using System;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using Backend;

namespace BaseWrapper
{
    // A string value of the backend.
    public class VString : IDisposable
    {
        private string mValue;

        public VString(string value)
        {
            mValue = value ?? "";
        }

        public string op_Implicit()
        {
            return mValue;
        }

        public static implicit operator string(VString value)
        {
            return value == null ? null : value.mValue;
        }

        public override string ToString()
        {
            return mValue;
        }

        public void Dispose()
        {
        }
    }

    // The id of a backend object (the store's Id attribute, or the Code of a master data row).
    public class ObjectID : IDisposable
    {
        private string mValue;

        public ObjectID(string value)
        {
            mValue = value ?? "";
        }

        public bool IsEmpty()
        {
            return mValue.Length == 0;
        }

        public override string ToString()
        {
            return mValue;
        }

        public void Dispose()
        {
        }
    }

    // A date of the backend; an empty VDate has no date.
    public class VDate : IDisposable
    {
        private DateTime? mDate;

        public VDate()
        {
        }

        public VDate(DateTime date)
        {
            mDate = date.Date;
        }

        public bool IsEmpty()
        {
            return !mDate.HasValue;
        }

        public DateTime ToDateTime()
        {
            return mDate ?? DateTime.MinValue;
        }

        public int GetYear()
        {
            return ToDateTime().Year;
        }

        public int GetMonth()
        {
            return ToDateTime().Month;
        }

        public VDate GetFirstDayOfMonth()
        {
            return mDate.HasValue ? new VDate(new DateTime(mDate.Value.Year, mDate.Value.Month, 1)) : new VDate();
        }

        public override string ToString()
        {
            return mDate.HasValue ? mDate.Value.ToShortDateString() : "";
        }

        public void Dispose()
        {
        }
    }

    // A fixed point number of the backend.
    public class VFixed : IDisposable
    {
        private decimal mValue;
        private int mDecimals = -1;

        public VFixed(decimal value)
        {
            mValue = value;
        }

        public VFixed(int value)
        {
            mValue = value;
        }

        public VFixed(double value)
        {
            mValue = (decimal)value;
        }

        public VFixed(decimal value, int decimals)
        {
            mValue = Math.Round(value, decimals);
            mDecimals = decimals;
        }

        // Parses a user's entry (current culture) or a DB value (invariant); empty is 0.
        public VFixed(string value)
        {
            if (string.IsNullOrEmpty(value) || value.Trim().Length == 0)
                mValue = 0;
            else if (!decimal.TryParse(value, NumberStyles.Number, CultureInfo.CurrentCulture, out mValue)
                && !decimal.TryParse(value, NumberStyles.Number, CultureInfo.InvariantCulture, out mValue))
                throw new VException("BaseWrapper", 2, "'" + value + "' is not a valid number.");
        }

        public decimal ToDecimal()
        {
            return mValue;
        }

        // The DB form (invariant culture).
        public override string ToString()
        {
            return mDecimals >= 0 ? mValue.ToString("F" + mDecimals, CultureInfo.InvariantCulture) : mValue.ToString(CultureInfo.InvariantCulture);
        }

        public void Dispose()
        {
        }
    }

    // An error of the backend: domain, number and text. A refused audit keeps one (ExceptionNumber/ExceptionText).
    public class VException : Exception
    {
        private string mDomain;
        private int mNumber;

        public VException(string domain, int number, string message)
            : base(message)
        {
            mDomain = domain;
            mNumber = number;
        }

        public VException(string message)
            : this("", 0, message)
        {
        }

        public string Domain()
        {
            return mDomain;
        }

        public int ErrorNumber()
        {
            return mNumber;
        }

        public override string ToString()
        {
            return Message;
        }

        // The exception an audit element keeps, or null when it has none.
        public static VException FromAudit(XElement audit)
        {
            string number = (string)audit.Attribute("ExceptionNumber");
            if (string.IsNullOrEmpty(number))
                return null;
            return new VException("Transfer", int.Parse(number, CultureInfo.InvariantCulture), Store.Get(audit, "ExceptionText"));
        }
    }

    // A program error (wrong call, missing selection, entry not in a list).
    public class InternalException : VException
    {
        public InternalException(string message)
            : base("Internal", 0, message)
        {
        }
    }

    // The backend's message table: <Message Domain=".." Number=".." Text=".."/> rows of the master data.
    public static class VExceptionMgr
    {
        public static VException GetException(string domain, int number)
        {
            XElement m = Store.Master("Message").FirstOrDefault(e => Store.Get(e, "Domain") == domain
                && Store.Get(e, "Number") == number.ToString(CultureInfo.InvariantCulture));
            return new VException(domain, number, m != null ? Store.Get(m, "Text") : domain + " error " + number);
        }

        public static void ThrowException(string domain, int number)
        {
            throw GetException(domain, number);
        }
    }

    // What the document controller saves and deletes: the current business object.
    public interface IBoInterface
    {
        void Save();
        void Delete();
    }

    public interface IBo : IBoInterface
    {
    }

    public class BWBoInterface : IBoInterface
    {
        public virtual void Save()
        {
        }

        public virtual void Delete()
        {
        }
    }

    // No business object: nothing to save or delete.
    public class EmptyBoInterface : BWBoInterface
    {
    }

    // A backend object with an id.
    public class BWObjectStruct
    {
        public string ObjectID { get; protected set; }
    }

    // DB dates are yyyy-MM-dd; the user sees and enters them in the current culture.
    public static class DateHelper
    {
        public const string DbFormat = "yyyy-MM-dd";

        public static DateTime DBDateToVcl(string dbDate)
        {
            DateTime d;
            if (DateTime.TryParseExact(dbDate, DbFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out d))
                return d;
            throw new InternalException("'" + dbDate + "' is not a DB date.");
        }

        public static string GetDbDate(string text)
        {
            if (string.IsNullOrEmpty(text) || text.Trim().Length == 0)
                return "";
            DateTime d;
            if (DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out d)
                || DateTime.TryParseExact(text, DbFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out d))
                return d.ToString(DbFormat, CultureInfo.InvariantCulture);
            throw new VException("BaseWrapper", 1, "'" + text + "' is not a valid date.");
        }

        public static string GetDbDate(DateTime date)
        {
            return date.ToString(DbFormat, CultureInfo.InvariantCulture);
        }
    }

    // A company of the master data (<Company Code Name Currency Country Jurisdiction Transfer FinancialYears/>).
    // A new (empty) CompanyShort stands for "no company".
    public class CompanyShort : BWObjectStruct, IDisposable
    {
        public CompanyShort()
        {
            ObjectID = "";
            Code = "";
            Name = "";
            CurrencyCode = "";
            CountryCode = "";
            Jurisdiction = "";
        }

        public CompanyShort(CompanyShort other)
            : this()
        {
            if (other != null)
            {
                ObjectID = other.ObjectID;
                Code = other.Code;
                Name = other.Name;
                CurrencyCode = other.CurrencyCode;
                CountryCode = other.CountryCode;
                Jurisdiction = other.Jurisdiction;
            }
        }

        public CompanyShort(XElement row)
            : this()
        {
            Code = Store.Get(row, "Code");
            ObjectID = Code;
            Name = Store.Get(row, "Name");
            CurrencyCode = Store.Get(row, "Currency");
            CountryCode = Store.Get(row, "Country");
            Jurisdiction = Store.Get(row, "Jurisdiction");
        }

        public string Code { get; private set; }
        public string Name { get; private set; }
        public string CurrencyCode { get; private set; }
        public string CountryCode { get; private set; }
        // the code of the company's jurisdiction (<Jurisdiction Code=".."/>)
        public string Jurisdiction { get; private set; }

        public bool IsNew()
        {
            return string.IsNullOrEmpty(Code);
        }

        public static CompanyShort GetCompanyShortByCode(string code)
        {
            XElement row = Store.FindMaster("Company", "Code", code);
            if (row == null)
                throw new VException("Company", 1, "Company '" + code + "' does not exist.");
            return new CompanyShort(row);
        }

        public override string ToString()
        {
            return Code;
        }

        public void Dispose()
        {
        }
    }

    // The short form of a country, as postal code and town fields use it.
    public class CountryShort
    {
        public CountryShort(string code, string importCode, string name)
        {
            Code = code;
            ImportCode = importCode;
            Name = name;
        }

        public string Code { get; private set; }
        public string ImportCode { get; private set; }
        public string Name { get; private set; }
    }

    // A master data row with Code, ImportCode and Name; an empty one has empty codes.
    public class MasterCodeRow : BWObjectStruct
    {
        public MasterCodeRow()
        {
            ObjectID = Code = ImportCode = Name = "";
        }

        public MasterCodeRow(XElement row)
        {
            ObjectID = Code = Store.Get(row, "Code");
            ImportCode = Store.Get(row, "ImportCode");
            Name = Store.Get(row, "Name");
        }

        public string Code { get; protected set; }
        public string ImportCode { get; protected set; }
        public string Name { get; protected set; }
    }

    // A country of the master data (<Country Code ImportCode Name/>).
    public class Country : MasterCodeRow
    {
        public Country()
        {
        }

        public Country(XElement row) : base(row)
        {
        }

        public CountryShort CountryShort
        {
            get { return new CountryShort(Code, ImportCode, Name); }
        }

        public static Country GetCountryByImportCode(string importCode)
        {
            XElement row = Store.FindMaster("Country", "ImportCode", importCode);
            return row == null ? new Country() : new Country(row);
        }
    }

    // A language of the master data (<Language Code ImportCode Name/>).
    public class Language : MasterCodeRow
    {
        public Language()
        {
        }

        public Language(XElement row) : base(row)
        {
        }

    }

    // The user's language: the master data language of the current UI culture, else the first one.
    public class LocaleManager
    {
        private static LocaleManager mInstance = new LocaleManager();

        public static LocaleManager Instance()
        {
            return mInstance;
        }

        public Language GetCurrentLanguage()
        {
            string iso = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;
            XElement row = Store.Master("Language").FirstOrDefault(e => string.Equals(Store.Get(e, "ImportCode"), iso, StringComparison.OrdinalIgnoreCase))
                ?? Store.Master("Language").FirstOrDefault();
            return row == null ? new Language() : new Language(row);
        }
    }
}
