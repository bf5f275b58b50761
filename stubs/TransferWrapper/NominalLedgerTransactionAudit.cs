// Stand-in for the maker's TransferWrapper library: the audited N/L transactions of a transfer session, read from and
// written to the <NominalLedgerTransaction> elements of the backend store, their list filter, import check and report.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using Backend;
using BaseWrapper;
using NomledgerWrapper;

namespace TransferWrapper
{
    public enum TransactionCostcenterEnum
    {
        ALL,
        WITH_COSTCENTRE,
        WITHOUT_COSTCENTRE
    }

    // The list filter; empty dates (DateTime.MinValue), empty texts and decimal.MinValue amounts do not filter.
    public class TransactionFilter : IDisposable
    {
        public TransactionFilter()
        {
            ReferenceNumber = SequenceNumber = LastUserID = Description = "";
            FromAmount = ToAmount = decimal.MinValue;
        }

        public bool NotImported { get; set; }
        public DateTime TransactionDateFrom { get; set; }
        public DateTime TransactionDateUntil { get; set; }
        public DateTime DocumentDateFrom { get; set; }
        public DateTime DocumentDateUntil { get; set; }
        public string ReferenceNumber { get; set; }
        public string SequenceNumber { get; set; }
        public decimal FromAmount { get; set; }
        public decimal ToAmount { get; set; }
        public string LastUserID { get; set; }
        public TransactionCostcenterEnum TransactionCostcenter { get; set; }
        public string Description { get; set; }

        private static bool InRange(DateTime d, DateTime from, DateTime until)
        {
            return (from == DateTime.MinValue || d >= from) && (until == DateTime.MinValue || d <= until);
        }

        private static bool Like(string value, string pattern)
        {
            if (string.IsNullOrEmpty(pattern) || pattern == "*")
                return true;
            return (value ?? "").IndexOf(pattern.Replace("*", ""), StringComparison.OrdinalIgnoreCase) >= 0;
        }

        public bool Matches(NominalLedgerTransactionAudit a)
        {
            if (NotImported && a.IsImported)
                return false;
            if (!InRange(a.TransactionDate, TransactionDateFrom, TransactionDateUntil) || !InRange(a.DocumentDate, DocumentDateFrom, DocumentDateUntil))
                return false;
            if (!Like(a.ReferenceNumber, ReferenceNumber) || !Like(a.SequenceNumber, SequenceNumber))
                return false;
            if (!string.IsNullOrEmpty(LastUserID) && !string.Equals(a.LastUserID, LastUserID, StringComparison.OrdinalIgnoreCase))
                return false;
            decimal amount = a.Amount;
            if (FromAmount != decimal.MinValue && amount < FromAmount)
                return false;
            if (ToAmount != decimal.MinValue && ToAmount != decimal.MaxValue && amount > ToAmount)
                return false;
            bool withCosting = a.Entries.Any(e => e.HasCosting);
            if (TransactionCostcenter == TransactionCostcenterEnum.WITH_COSTCENTRE && !withCosting)
                return false;
            if (TransactionCostcenter == TransactionCostcenterEnum.WITHOUT_COSTCENTRE && withCosting)
                return false;
            if (!string.IsNullOrEmpty(Description) && !a.Entries.Any(e => Like(e.Description, Description)))
                return false;
            return true;
        }

        public void Dispose()
        {
        }
    }

    // The N/L transactions of one list load; enumerated by the list state's worker.
    public class NominalLedgerTransactionAuditCallback : IEnumerable<NominalLedgerTransactionAudit>
    {
        private List<XElement> mElements;
        private TransactionFilter mFilter;

        public NominalLedgerTransactionAuditCallback(List<XElement> elements, TransactionFilter filter)
        {
            mElements = elements;
            mFilter = filter;
        }

        public IEnumerator<NominalLedgerTransactionAudit> GetEnumerator()
        {
            foreach (XElement e in mElements)
            {
                NominalLedgerTransactionAudit a = new NominalLedgerTransactionAudit(e);
                if (mFilter == null || mFilter.Matches(a))
                    yield return a;
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    // Attributes of <NominalLedgerTransaction>: Id, Company, ReferenceNumber, ReferenceNumberCancel, SequenceNumber,
    // CancelSequenceNumber, DocumentDate, TransactionDate, TaxDate, CancelDocumentDate, FinancialYear, TaxType (NONE|ASSET|LIABILITY),
    // DocumentType (import code), Currency, PostedInCosting, PostInPreviousYear, LastUser; Imported, ExceptionNumber, ExceptionText.
    // Children: <Entry> (with <CostingSplit>), <TaxEntry>.
    public class NominalLedgerTransactionAudit : NLAuditValues, IBoInterface
    {
        public const string ELEMENT = "NominalLedgerTransaction";

        private List<NominalLedgerEntryAudit> mEntries = new List<NominalLedgerEntryAudit>();
        private List<NominalLedgerTaxAudit> mTaxEntries = new List<NominalLedgerTaxAudit>();

        public NominalLedgerTransactionAudit(XElement e) : base(e)
        {
            ReadChildren(e);
        }

        public NominalLedgerTransactionAudit(NominalLedgerTransactionAudit other) : base(other)
        {
            mEntries = other.mEntries.Select(x => new NominalLedgerEntryAudit(x)).ToList();
            mTaxEntries = other.mTaxEntries.Select(x => new NominalLedgerTaxAudit(x)).ToList();
        }

        private void ReadChildren(XElement e)
        {
            mEntries = e.Elements("Entry").Select(x => new NominalLedgerEntryAudit(x)).ToList();
            mTaxEntries = e.Elements("TaxEntry").Select(x => new NominalLedgerTaxAudit(x)).ToList();
        }

        public string AuditID { get { return Get("Id"); } }
        public string CompanyID { get { return Get("Company"); } set { Set("Company", value); } }
        public string ReferenceNumber { get { return Get("ReferenceNumber"); } set { Set("ReferenceNumber", value); } }
        public string ReferenceNumberCancel { get { return Get("ReferenceNumberCancel"); } set { Set("ReferenceNumberCancel", value); } }
        public string SequenceNumber { get { return Get("SequenceNumber"); } set { Set("SequenceNumber", value); } }
        public string CancelSequenceNumber { get { return Get("CancelSequenceNumber"); } set { Set("CancelSequenceNumber", value); } }
        public DateTime DocumentDate { get { return GetDate("DocumentDate"); } set { SetDate("DocumentDate", value); } }
        public DateTime TransactionDate { get { return GetDate("TransactionDate"); } set { SetDate("TransactionDate", value); } }
        public DateTime TaxDate { get { return GetDate("TaxDate"); } set { SetDate("TaxDate", value); } }
        public DateTime CancelDocumentDate { get { return GetDate("CancelDocumentDate"); } set { SetDate("CancelDocumentDate", value); } }
        public string FinancialYearID { get { return Get("FinancialYear"); } set { Set("FinancialYear", value); } }
        public string DocumentType { get { return Get("DocumentType"); } set { Set("DocumentType", value); } }
        public string CurrencyID { get { return Get("Currency"); } set { Set("Currency", value); } }
        public bool PostedInCosting { get { return GetBool("PostedInCosting"); } set { SetBool("PostedInCosting", value); } }
        public bool PostInPreviousYear { get { return GetBool("PostInPreviousYear"); } set { SetBool("PostInPreviousYear", value); } }
        public string LastUserID { get { return Get("LastUser"); } }

        public TaxTypeEnum TaxType
        {
            get { TaxTypeEnum t; return Enum.TryParse(Get("TaxType"), out t) ? t : TaxTypeEnum.NONE; }
            set { Set("TaxType", value == TaxTypeEnum.NONE ? null : value.ToString()); }
        }

        public List<NominalLedgerEntryAudit> Entries { get { return mEntries; } set { mEntries = value ?? new List<NominalLedgerEntryAudit>(); } }
        public List<NominalLedgerTaxAudit> TaxEntries { get { return mTaxEntries; } set { mTaxEntries = value ?? new List<NominalLedgerTaxAudit>(); } }

        // The transaction's amount: the sum of its debit entries in base currency.
        public decimal Amount { get { return mEntries.Where(x => x.Debit).Sum(x => x.AmountBaseCurrency); } }

        public bool IsImported { get { return GetBool("Imported"); } }
        public bool HasException { get { return Get("ExceptionNumber").Length > 0; } }
        public string ExceptionShortText { get { return HasException ? Get("ExceptionNumber") + ": " + Get("ExceptionText") : ""; } }
        public VException Exception { get { return GetException(); } }

        public static NominalLedgerTransactionAuditCallback GetNominalLedgerTransactionsForSession(string sessionOid, TransactionFilter filter)
        {
            List<XElement> elements = Store.Audits(sessionOid, true).Where(e => e.Name == ELEMENT).ToList();
            return new NominalLedgerTransactionAuditCallback(elements, filter);
        }

        // Writes the values, entries and tax entries back into the store (the import state stays as it is).
        public void Save()
        {
            XElement e = AuditElement("N/L transaction");
            WriteValues(e);
            e.RemoveNodes();
            foreach (NominalLedgerEntryAudit entry in mEntries)
                e.Add(entry.ToXml());
            foreach (NominalLedgerTaxAudit tax in mTaxEntries)
                e.Add(tax.ToXml());
            Store.Save();
        }

        public void Reload()
        {
            XElement e = ReloadValues();
            if (e != null)
                ReadChildren(e);
        }

        // The first reason why the store refuses the transaction, or 0.
        private int Check(out string text)
        {
            text = null;
            string company = CompanyID;
            if (Store.FindMaster("Company", "Code", company) == null)
            { text = "Company '" + company + "' does not exist."; return 6001; }
            if (TransactionDate == DateTime.MinValue)
            { text = "The transaction date is missing."; return 6002; }
            if (CurrencyID.Length > 0 && Store.FindMaster("Currency", "Code", CurrencyID) == null && Store.FindMaster("Currency", "ImportCode", CurrencyID) == null)
            { text = "Currency '" + CurrencyID + "' does not exist."; return 6003; }
            if (!new FinanceSetup(new CompanyShort(Store.FindMaster("Company", "Code", company))).GetFinancialYears().Contains(TransactionDate.Year))
            { text = "Company " + company + " has no financial year for " + TransactionDate.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) + "."; return 6010; }
            if (DocumentType.Length > 0 && NLMaster.Find("DocumentType", company, DocumentType) == null)
            { text = "Document type '" + DocumentType + "' does not exist in company " + company + "."; return 6011; }
            if (mEntries.Count == 0)
            { text = "The transaction has no entries."; return 6004; }
            foreach (NominalLedgerEntryAudit entry in mEntries)
            {
                NominalLedgerItemMedium account = NominalLedgerItemMedium.Find(company, entry.NominalAccountID);
                if (account == null)
                { text = "N/L account '" + entry.NominalAccountID + "' does not exist in company " + company + "."; return 6005; }
                foreach (string code in entry.TaxCodes)
                    if (TaxCode.Find(company, code) == null)
                    { text = "Tax code '" + code + "' does not exist in company " + company + "."; return 6006; }
                foreach (CostingSplitAudit split in entry.CostingSplitAudits)
                {
                    if (split.CostCentreID.Length > 0 && NLMaster.Find("CostCentre", company, split.CostCentreID) == null)
                    { text = "Cost centre '" + split.CostCentreID + "' does not exist in company " + company + "."; return 6007; }
                    if (split.CostUnitID.Length > 0 && NLMaster.Find("CostUnit", company, split.CostUnitID) == null)
                    { text = "Cost unit '" + split.CostUnitID + "' does not exist in company " + company + "."; return 6008; }
                }
            }
            foreach (NominalLedgerTaxAudit tax in mTaxEntries)
                if (TaxCode.Find(company, tax.TaxCodeID) == null)
                { text = "Tax code '" + tax.TaxCodeID + "' does not exist in company " + company + "."; return 6006; }
            decimal balance = mEntries.Sum(x => x.Debit ? x.AmountBaseCurrency : -x.AmountBaseCurrency)
                + mTaxEntries.Sum(x => x.Debit ? x.TaxAmountBaseCurrency : -x.TaxAmountBaseCurrency);
            if (balance != 0m)
            { text = "The transaction does not balance (difference " + balance.ToString(CultureInfo.InvariantCulture) + ")."; return 6009; }
            return 0;
        }

        // Checks the transaction against the master data; accepted, it is posted (a <NominalLedgerPosting> row per entry and tax entry)
        // and marked imported; refused, the audit keeps the exception.
        public void Import()
        {
            XElement e = AuditElement("N/L transaction");
            string text;
            int number = Check(out text);
            if (number != 0)
            {
                Store.SetException(e, number, text);
            }
            else
            {
                XElement session = e.Parent;
                Action<string, decimal, string> post = (account, amount, description) => NLMaster.Add(new XElement("NominalLedgerPosting",
                    new XAttribute("Company", CompanyID),
                    new XAttribute("Account", account),
                    new XAttribute("Date", TransactionDate.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture)),
                    new XAttribute("Reference", ReferenceNumber),
                    new XAttribute("Amount", amount.ToString(CultureInfo.InvariantCulture)),
                    new XAttribute("Description", description),
                    new XAttribute("Audit", AuditID),
                    new XAttribute("Session", (string)session.Attribute("Id") ?? "")));
                foreach (NominalLedgerEntryAudit entry in mEntries)
                    post(entry.NominalAccountID, entry.Debit ? entry.AmountBaseCurrency : -entry.AmountBaseCurrency, entry.Description);
                // the tax entries on their tax code's account
                foreach (NominalLedgerTaxAudit tax in mTaxEntries)
                    post(Store.Get(NLMaster.Find("TaxCode", CompanyID, tax.TaxCodeID), "Account"), tax.Debit ? tax.TaxAmountBaseCurrency : -tax.TaxAmountBaseCurrency, "Tax " + tax.TaxCodeID);
                Store.SetImported(e);
            }
            Store.Save();
            Reload();
        }

        // The report of the session's N/L transactions, computed from the store.
        public static VPrintCallback PrintSession(ObjectID session, ObjectID language, ReportExportFormatEnum format)
        {
            XElement s = Store.Session(session.ToString());
            string reference = s == null ? session.ToString() : Store.Get(s, "ReferenceNumber");
            StringBuilder b = new StringBuilder();
            b.AppendLine("N/L transactions of transfer session " + reference + (s == null ? "" : " (" + Store.Get(s, "Date") + ", " + Store.Get(s, "State") + ")"));
            b.AppendLine(new string('=', 78));
            int count = 0, errors = 0;
            decimal total = 0m;
            foreach (XElement e in Store.Audits(session.ToString(), true).Where(x => x.Name == ELEMENT))
            {
                NominalLedgerTransactionAudit a = new NominalLedgerTransactionAudit(e);
                count++;
                total += a.Amount;
                b.AppendLine(string.Format(CultureInfo.InvariantCulture, "{0,-6} {1,-12} {2,-8} {3:yyyy-MM-dd} {4:yyyy-MM-dd} {5,14:N2} {6}",
                    a.CompanyID, a.ReferenceNumber, a.SequenceNumber, a.DocumentDate, a.TransactionDate, a.Amount,
                    a.IsImported ? "imported" : a.HasException ? "ERROR " + a.ExceptionShortText : "not imported"));
                if (a.HasException)
                    errors++;
                foreach (NominalLedgerEntryAudit entry in a.Entries)
                    b.AppendLine(string.Format(CultureInfo.InvariantCulture, "       {0,-10} {1,-6} {2,14:N2} {3,-10} {4}",
                        entry.NominalAccountID, entry.Debit ? "Debit" : "Credit", entry.AmountBaseCurrency, string.Join(",", entry.TaxCodes), entry.Description));
                foreach (NominalLedgerTaxAudit tax in a.TaxEntries)
                    b.AppendLine(string.Format(CultureInfo.InvariantCulture, "       Tax {0,-6} {1,-6} {2,14:N2}",
                        tax.TaxCodeID, tax.Debit ? "Debit" : "Credit", tax.TaxAmountBaseCurrency));
            }
            b.AppendLine(new string('-', 78));
            b.AppendLine(string.Format(CultureInfo.InvariantCulture, "{0} transactions, {1} with errors, total {2:N2}", count, errors, total));
            return new VPrintCallback("NLTransactions_" + reference, b.ToString());
        }
    }
}
