// Stand-in for the maker's NomledgerWrapper library: N/L accounts, tax codes and analysis code categories of a company,
// read from the backend store's master data rows (N/L section):
//   <NominalAccount Code Company Name Type(ASSET|LIABILITY|PROFIT|LOSS) Costing="true|false" Postable="true|false"/>
//   <TaxCode Code Company Name Type(ASSET = input tax|LIABILITY = output tax) Rate ValidFrom ValidUntil Account/>
//   <AnalysisCodeCategory Company Category(NOMINAL|COST_CENTRE) Name/>
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using Backend;
using BaseWrapper;

namespace NomledgerWrapper
{
    public enum TaxTypeEnum
    {
        NONE,
        ASSET,
        LIABILITY
    }

    public enum AssetEnum
    {
        ALL,
        CUSTOMER,
        CUSTOMER_GROUP,
        CUSTOMER_SUB_LEDGER,
        SUPPLIER
    }

    public enum LiabilityEnum
    {
        ALL,
        CUSTOMER,
        SUPPLIER,
        SUPPLIER_GROUP,
        SUPPLIER_SUB_LEDGER
    }

    public enum ProfitEnum
    {
        ALL,
        SALES
    }

    // Master rows of the N/L section that belong to a company (or to every company when they name none).
    public static class NLMaster
    {
        public static IEnumerable<XElement> Rows(string kind, string company)
        {
            return Store.Master(kind).Where(e => string.IsNullOrEmpty(company) || Store.Get(e, "Company") == "" || string.Equals(Store.Get(e, "Company"), company ?? "", StringComparison.OrdinalIgnoreCase));
        }

        public static XElement Find(string kind, string company, string code)
        {
            if (string.IsNullOrEmpty(code))
                return null;
            return Rows(kind, company).FirstOrDefault(e => string.Equals(Store.Get(e, "Code"), code, StringComparison.OrdinalIgnoreCase));
        }

        // Adds a row after the last row of the N/L section (postings of imported transactions).
        public static void Add(XElement row)
        {
            XElement last = Store.MasterData.Elements(row.Name).LastOrDefault()
                ?? Store.MasterData.Elements("TaxCode").LastOrDefault() ?? Store.MasterData.Elements("NominalAccount").LastOrDefault();
            if (last != null)
                last.AddAfterSelf(row);
            else
                Store.MasterData.Add(row);
        }

        public static bool InDate(XElement row, DateTime date)
        {
            DateTime from, until;
            if (date == DateTime.MinValue)
                return true;
            if (DateTime.TryParseExact(Store.Get(row, "ValidFrom"), "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out from) && date < from)
                return false;
            if (DateTime.TryParseExact(Store.Get(row, "ValidUntil"), "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out until) && date > until)
                return false;
            return true;
        }
    }

    // Which accounts an account search offers.
    public class NominalAccountFilter : IDisposable
    {
        public NominalAccountFilter()
        {
            Type = "";
            Company = "";
        }

        // ASSET, LIABILITY, PROFIT, LOSS; empty: all
        public string Type { get; set; }
        public bool OnlyWithCosting { get; set; }
        // only control accounts (<NominalAccount Control="true"/>)
        public bool OnlyControl { get; set; }
        // the company code; empty: the accounts of all companies
        public string Company { get; set; }

        public void SetControl(bool control)
        {
            OnlyControl = control;
        }

        public void Dispose()
        {
        }
    }

    public class NominalLedgerItemShort : IDisposable
    {
        protected XElement mRow;

        public NominalLedgerItemShort(XElement row)
        {
            mRow = row;
        }

        // A copy; of null, an empty item (no account).
        public NominalLedgerItemShort(NominalLedgerItemShort other)
        {
            mRow = other == null ? null : other.mRow;
        }

        public bool IsNew()
        {
            return mRow == null;
        }

        public string Code { get { return mRow == null ? "" : Store.Get(mRow, "Code"); } }
        public string Name { get { return mRow == null ? "" : Store.Get(mRow, "Name"); } }
        public string CompanyCode { get { return mRow == null ? "" : Store.Get(mRow, "Company"); } }
        public string Type { get { return mRow == null ? "" : Store.Get(mRow, "Type"); } }
        public bool HasCosting { get { return mRow != null && Store.Get(mRow, "Costing") == "true"; } }

        public VString GetCode()
        {
            return new VString(Code);
        }

        // "code - name", as the account info panels show it.
        public VString GetShortname()
        {
            return new VString(mRow == null ? "" : Code + " - " + Name);
        }

        public override string ToString()
        {
            return Code;
        }

        public void Dispose()
        {
        }
    }

    public class NominalLedgerItemMedium : NominalLedgerItemShort
    {
        public NominalLedgerItemMedium(XElement row) : base(row)
        {
        }

        public static NominalLedgerItemMedium Find(string company, string code)
        {
            XElement row = NLMaster.Find("NominalAccount", company, code);
            return row == null ? null : new NominalLedgerItemMedium(row);
        }

        public NominalLedgerItemShort GetNominalLedgerItemShort()
        {
            return new NominalLedgerItemShort(mRow);
        }
    }

    public class NominalLedgerItemShortWithBalance : NominalLedgerItemShort
    {
        public NominalLedgerItemShortWithBalance(XElement row) : base(row)
        {
        }

        // The balance: the sum of the account's postings.
        public decimal Balance
        {
            get
            {
                return Store.Master("NominalLedgerPosting").Where(p => Store.Get(p, "Company") == CompanyCode && Store.Get(p, "Account") == Code)
                    .Sum(p => decimal.Parse(Store.Get(p, "Amount"), CultureInfo.InvariantCulture));
            }
        }

        public NominalLedgerItemShort GetNominalLedgerItemShort()
        {
            return new NominalLedgerItemShort(mRow);
        }

        public static List<NominalLedgerItemShortWithBalance> GetAccounts(string company, string code, NominalAccountFilter filter)
        {
            string pattern = (code ?? "").Replace("*", "");
            return NLMaster.Rows("NominalAccount", company)
                .Where(e => Store.Get(e, "Postable") != "false" || filter != null && filter.OnlyControl)
                .Where(e => filter == null || string.IsNullOrEmpty(filter.Type) || Store.Get(e, "Type") == filter.Type)
                .Where(e => filter == null || !filter.OnlyWithCosting || Store.Get(e, "Costing") == "true")
                .Where(e => filter == null || !filter.OnlyControl || Store.Get(e, "Control") == "true")
                .Where(e => pattern.Length == 0 || Store.Get(e, "Code").StartsWith(pattern, StringComparison.OrdinalIgnoreCase))
                .Select(e => new NominalLedgerItemShortWithBalance(e)).ToList();
        }

        // The postable accounts of the ledger whose code starts with accNumber; an exact code gives that account alone.
        public static List<NominalLedgerItemShortWithBalance> GetManualPostableAccounts(FinanceSetupShort setup, VString accNumber,
            NominalAccountFilter filter, bool withBalance, bool onlyActive)
        {
            string company = setup.Company.Code;
            List<NominalLedgerItemShortWithBalance> all = GetAccounts(company, accNumber, filter);
            List<NominalLedgerItemShortWithBalance> exact = all.Where(a => string.Equals(a.Code, (string)accNumber, StringComparison.OrdinalIgnoreCase)).ToList();
            return exact.Count == 1 ? exact : all;
        }
    }

    public class TaxCodeShort : IDisposable
    {
        protected XElement mRow;

        public TaxCodeShort(XElement row)
        {
            mRow = row;
        }

        public string Code { get { return Store.Get(mRow, "Code"); } }
        public string Name { get { return Store.Get(mRow, "Name"); } }
        public string Type { get { return Store.Get(mRow, "Type"); } }
        // EC (intra-community) tax code: PURCHASE, SALE or empty
        public string Ec { get { return Store.Get(mRow, "Ec"); } }

        public decimal Rate
        {
            get { decimal r; return decimal.TryParse(Store.Get(mRow, "Rate"), NumberStyles.Number, CultureInfo.InvariantCulture, out r) ? r : 0m; }
        }

        public VString GetImportCode()
        {
            return new VString(Code);
        }

        public override string ToString()
        {
            return Code;
        }

        public void Dispose()
        {
        }
    }

    public class TaxCode : TaxCodeShort
    {
        public TaxCode(XElement row) : base(row)
        {
        }

        public TaxCodeShort GetTaxCodeShort()
        {
            return new TaxCodeShort(mRow);
        }

        public static TaxCode Find(string company, string code)
        {
            XElement row = NLMaster.Find("TaxCode", company, code);
            return row == null ? null : new TaxCode(row);
        }

        // The tax codes of a company valid at a date, of one type (NONE: all).
        public static List<TaxCode> GetTaxCodes(string company, TaxTypeEnum type, DateTime date)
        {
            return NLMaster.Rows("TaxCode", company)
                .Where(e => type == TaxTypeEnum.NONE || Store.Get(e, "Type") == type.ToString())
                .Where(e => NLMaster.InDate(e, date))
                .Select(e => new TaxCode(e)).ToList();
        }
    }

    // The analysis code names of a company for one category (<AnalysisCodeCategory Company Category Name/> rows, in order).
    public class AnalysisCodeCategoryHelper : IDisposable
    {
        private List<string> mNames;

        public AnalysisCodeCategoryHelper(FrameworkWrapper.AnalysisCodeCategory category)
        {
            mNames = category == null ? new List<string>() : category.Names;
        }

        public uint Size()
        {
            return (uint)mNames.Count;
        }

        public string GetCodeName(int index)
        {
            return index >= 0 && index < mNames.Count ? mNames[index] : "";
        }

        public void Dispose()
        {
        }
    }
}
