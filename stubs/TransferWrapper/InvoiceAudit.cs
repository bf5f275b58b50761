// Stand-in for the maker's TransferWrapper invoice audit (InvoiceAudit and its parts): one audited invoice/credit
// note of a transfer session, read from and written to the backend store; Import checks it against the master data.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Xml.Linq;
using Backend;
using BaseWrapper;

namespace TransferWrapper
{
    public enum InvoiceTypeEnum { INVOICE, CREDIT_NOTE, DOWNPAYMENT_INITIAL, DOWNPAYMENT_REDUCE, DOWNPAYMENT_FINAL_DEBIT }

    public enum TransactionTypeEnum { TRANSACTIONTYPE_RECEIVABLE, TRANSACTIONTYPE_PAYABLE }

    public enum InvoiceTaxTypeEnum { STANDARD, INTRA_COMMUNITY, EXPORT, REVERSE_CHARGE }

    public enum KsefNumberTypeEnum { NONE, KSEF_NUMBER, OUTSIDE_KSEF }

    public enum DocumentTypeJPKVATEnum { NONE, WEW, RO, FP, MK, VAT_RR }

    // Error numbers of the domain "Transfer" that an invoice import raises.
    public enum ExceptionEnum
    {
        TRANSFERWRAPPER_COMPANY_UNKNOWN = 2001,
        TRANSFERWRAPPER_PERSONAL_ACCOUNT_UNKNOWN = 2002,
        TRANSFERWRAPPER_CURRENCY_UNKNOWN = 2003,
        TRANSFERWRAPPER_TERM_OF_PAYMENT_UNKNOWN = 2004,
        TRANSFERWRAPPER_REFERENCE_MISSING = 2005,
        TRANSFERWRAPPER_DATE_MISSING = 2006,
        TRANSFERWRAPPER_AMOUNT_INVALID = 2007,
        TRANSFERWRAPPER_NOMINAL_ACCOUNT_UNKNOWN = 2008,
        TRANSFERWRAPPER_TAX_CODE_UNKNOWN = 2009,
        TRANSFERWRAPPER_CANCELLED_INVOICE_UNKNOWN = 2010,
        TRANSFERWRAPPER_CANCEL_INVOICE = 2020,
        TRANSFERWRAPPER_REFERENCE_UNIQUE = 2021
    }

    // Attribute access on a detached copy of a store element, shared by the invoice audit parts.
    public abstract class InvoiceAuditPart
    {
        protected XElement mData;

        protected string GetS([CallerMemberName] string name = null) { return Store.Get(mData, name); }
        protected void SetS(string value, [CallerMemberName] string name = null) { Store.Set(mData, name, value); }
        protected bool GetB([CallerMemberName] string name = null) { return Store.Get(mData, name) == "true"; }
        protected void SetB(bool value, [CallerMemberName] string name = null) { Store.Set(mData, name, value ? "true" : null); }
        protected decimal GetM([CallerMemberName] string name = null)
        {
            decimal d;
            return decimal.TryParse(Store.Get(mData, name), NumberStyles.Number, CultureInfo.InvariantCulture, out d) ? d : 0m;
        }
        protected void SetM(decimal value, [CallerMemberName] string name = null) { Store.Set(mData, name, value == 0m ? null : value.ToString(CultureInfo.InvariantCulture)); }
        protected int GetI([CallerMemberName] string name = null) { return (int)GetM(name); }
        protected void SetI(int value, [CallerMemberName] string name = null) { SetM(value, name); }
        protected DateTime GetD([CallerMemberName] string name = null) { return ParseDate(Store.Get(mData, name)); }
        protected void SetD(DateTime value, [CallerMemberName] string name = null) { Store.Set(mData, name, FormatDate(value)); }
        protected T GetE<T>([CallerMemberName] string name = null) where T : struct
        {
            T e;
            return Enum.TryParse(Store.Get(mData, name), out e) ? e : default(T);
        }
        protected void SetE<T>(T value, [CallerMemberName] string name = null) where T : struct { Store.Set(mData, name, value.ToString()); }

        public static DateTime ParseDate(string s)
        {
            DateTime d;
            return DateTime.TryParseExact(s, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out d) ? d : DateTime.MinValue;
        }

        public static string FormatDate(DateTime d)
        {
            return d <= DateTime.MinValue.AddDays(1) ? null : d.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
        }

        public XElement ToXml() { return new XElement(mData); }
    }

    public class InvoiceAudit : InvoiceAuditPart, IBoInterface, IDisposable
    {
        public InvoiceAudit() { mData = new XElement("InvoiceAudit"); }
        public InvoiceAudit(InvoiceAudit other) { mData = new XElement(other.mData); }
        public InvoiceAudit(XElement stored) { mData = new XElement(stored); }

        public static InvoiceAuditCallback GetInvoicesForSession(string sessionId) { return new InvoiceAuditCallback(sessionId, true); }
        public static InvoiceAuditCallback GetInvoicesNotImported(string sessionId) { return new InvoiceAuditCallback(sessionId, false); }

        public string ObjectID { get { return Store.Get(mData, "Id"); } }
        public override string ToString() { return ReferenceNumber; }
        public void Dispose() { }

        // status
        public bool Imported { get { return GetB(); } }
        public bool HasException { get { return Store.Get(mData, "ExceptionNumber") != ""; } }
        public VException Exception
        {
            get { return HasException ? new VException("Transfer", int.Parse(Store.Get(mData, "ExceptionNumber")), Store.Get(mData, "ExceptionText")) : null; }
        }
        public ObjectID OidImportedInvoice { get { return new ObjectID(Store.Get(mData, "ImportedInvoice")); } }

        // header
        public string CompanyID { get { return GetS("Company"); } set { SetS(value, "Company"); } }
        public TransactionTypeEnum Type { get { return GetE<TransactionTypeEnum>(); } set { SetE(value); } }
        public InvoiceTypeEnum InvoiceType { get { return GetE<InvoiceTypeEnum>(); } set { SetE(value); } }
        public InvoiceTaxTypeEnum TaxType { get { return GetE<InvoiceTaxTypeEnum>(); } set { SetE(value); } }
        public string PersonalAccountID { get { return GetS(); } set { SetS(value); } }
        public string ReferenceNumber { get { return GetS(); } set { SetS(value); } }
        public string ReferenceNumberCancel { get { return GetS(); } set { SetS(value); } }
        public string SequenceNumber { get { return GetS(); } set { SetS(value); } }
        public string ProcessId { get { return GetS(); } set { SetS(value); } }
        public DateTime DocumentDate { get { return GetD(); } set { SetD(value); } }
        public DateTime TransactionDate { get { return GetD(); } set { SetD(value); } }
        public DateTime TaxDate { get { return GetD(); } set { SetD(value); } }
        public DateTime ValueDate { get { return GetD(); } set { SetD(value); } }
        public short ValueDays { get { return (short)GetI(); } set { SetI(value); } }
        public string TaxRegister { get { return GetS(); } set { SetS(value); } }
        public string DocumentType { get { return GetS(); } set { SetS(value); } }
        public bool PostInPreviousFY { get { return GetB(); } set { SetB(value); } }
        public string FinancialYearID { get { return GetS(); } set { SetS(value); } }
        public decimal AmountBaseCurrency { get { return GetM(); } set { SetM(value); } }
        public decimal AmountForeignCurrency { get { return GetM(); } set { SetM(value); } }
        public string CurrencyID { get { return GetS(); } set { SetS(value); } }
        public bool NoNetBalance { get { return GetB(); } set { SetB(value); } }
        public string AllocationReferenceNumber { get { return GetS(); } set { SetS(value); } }
        public DateTime AllocationDocumentDate { get { return GetD(); } set { SetD(value); } }
        public string ControlAccountID { get { return GetS(); } set { SetS(value); } }
        public string CorrectionReferenceNumber { get { return GetS(); } set { SetS(value); } }
        public DateTime CorrectionDocumentDate { get { return GetD(); } set { SetD(value); } }
        public bool IsCancel { get { return GetB(); } set { SetB(value); } }
        public bool Correction { get { return GetB(); } set { SetB(value); } }
        public string DownpaymentRequestTaxCodeID { get { return GetS(); } set { SetS(value); } }
        public string Description { get { return GetS(); } set { SetS(value); } }

        // terms
        public DateTime WithholdReminderToDate { get { return GetD(); } set { SetD(value); } }
        public DateTime WithholdPaymentToDate { get { return GetD(); } set { SetD(value); } }
        public PaymentTypeEnum ModeOfPayment { get { return GetE<PaymentTypeEnum>(); } set { SetE(value); } }
        public string TermsOfPaymentID { get { return GetS(); } set { SetS(value); } }
        public short Discount1Days { get { return (short)GetI(); } set { SetI(value); } }
        public decimal Discount1Percent { get { return GetM(); } set { SetM(value); } }
        public DateTime Discount1Date { get { return GetD(); } set { SetD(value); } }
        public short Discount2Days { get { return (short)GetI(); } set { SetI(value); } }
        public decimal Discount2Percent { get { return GetM(); } set { SetM(value); } }
        public DateTime Discount2Date { get { return GetD(); } set { SetD(value); } }
        public short Discount3Days { get { return (short)GetI(); } set { SetI(value); } }
        public decimal Discount3Percent { get { return GetM(); } set { SetM(value); } }
        public DateTime Discount3Date { get { return GetD(); } set { SetD(value); } }
        public short DueDays { get { return (short)GetI(); } set { SetI(value); } }
        public DateTime DueDate { get { return GetD(); } set { SetD(value); } }
        public FactoringTypeEnum Factoring { get { return GetE<FactoringTypeEnum>(); } set { SetE(value); } }
        public string FactoringNote { get { return GetS(); } set { SetS(value); } }
        public int DunningGrade { get { return GetI(); } set { SetI(value); } }
        public DateTime LastDunningDate { get { return GetD(); } set { SetD(value); } }
        public string RepresentativeID { get { return GetS(); } set { SetS(value); } }
        public string CostCentreID { get { return GetS(); } set { SetS(value); } }
        public string Details { get { return GetS(); } set { SetS(value); } }

        // address
        public string EcTaxNumber { get { return GetS(); } set { SetS(value); } }
        public string VatTaxNumber { get { return GetS(); } set { SetS(value); } }
        public string LanguageID { get { return GetS(); } set { SetS(value); } }
        public string Fax { get { return GetS(); } set { SetS(value); } }
        public string Email { get { return GetS(); } set { SetS(value); } }
        public string Phone { get { return GetS(); } set { SetS(value); } }
        public string Name { get { return GetS(); } set { SetS(value); } }
        public string Address { get { return GetS(); } set { SetS(value); } }
        public string Town { get { return GetS(); } set { SetS(value); } }
        public string Postcode { get { return GetS(); } set { SetS(value); } }
        public string County { get { return GetS(); } set { SetS(value); } }
        public string Country { get { return GetS(); } set { SetS(value); } }
        public string CompanyNumber { get { return GetS(); } set { SetS(value); } }
        public string Homepage { get { return GetS(); } set { SetS(value); } }

        // bank
        public string BankCountry { get { return GetS(); } set { SetS(value); } }
        public string BankSortingCode { get { return GetS(); } set { SetS(value); } }
        public string OtherReference { get { return GetS(); } set { SetS(value); } }
        public string BankName { get { return GetS(); } set { SetS(value); } }
        public string BankBranch { get { return GetS(); } set { SetS(value); } }
        public string BankAddress { get { return GetS(); } set { SetS(value); } }
        public string BankPostcode { get { return GetS(); } set { SetS(value); } }
        public string BankTown { get { return GetS(); } set { SetS(value); } }
        public string BankCounty { get { return GetS(); } set { SetS(value); } }
        public string BankAccountNumber { get { return GetS(); } set { SetS(value); } }
        public string Swift { get { return GetS(); } set { SetS(value); } }
        public string DeviatingOwner { get { return GetS(); } set { SetS(value); } }
        public string EsrNumber { get { return GetS(); } set { SetS(value); } }
        public string OcrbData { get { return GetS(); } set { SetS(value); } }

        // delivery address
        public string DeliveryName { get { return GetS(); } set { SetS(value); } }
        public string DeliveryAddress { get { return GetS(); } set { SetS(value); } }
        public string DeliveryTown { get { return GetS(); } set { SetS(value); } }
        public string DeliveryPostcode { get { return GetS(); } set { SetS(value); } }
        public string DeliveryCounty { get { return GetS(); } set { SetS(value); } }
        public string DeliveryCountry { get { return GetS(); } set { SetS(value); } }
        public string DeliveryEcTaxNumber { get { return GetS(); } set { SetS(value); } }

        // deviating dunning address
        public string DeviatingName { get { return GetS(); } set { SetS(value); } }
        public string DeviatingAddress { get { return GetS(); } set { SetS(value); } }
        public string DeviatingTown { get { return GetS(); } set { SetS(value); } }
        public string DeviatingPostcode { get { return GetS(); } set { SetS(value); } }
        public string DeviatingCounty { get { return GetS(); } set { SetS(value); } }
        public string DeviatingCountry { get { return GetS(); } set { SetS(value); } }
        public string DeviatingVattaxnumber { get { return GetS(); } set { SetS(value); } }
        public string DeviatingEctaxnumber { get { return GetS(); } set { SetS(value); } }
        public string DeviatingPhone { get { return GetS(); } set { SetS(value); } }
        public string DeviatingFax { get { return GetS(); } set { SetS(value); } }
        public string DeviatingCompanynumber { get { return GetS(); } set { SetS(value); } }
        public string DeviatingLanguageID { get { return GetS(); } set { SetS(value); } }
        public string DeviatingEmail { get { return GetS(); } set { SetS(value); } }
        public string DeviatingHomepage { get { return GetS(); } set { SetS(value); } }
        public string PostOfficeBox { get { return GetS(); } set { SetS(value); } }
        public string PostOfficeBoxPostcode { get { return GetS(); } set { SetS(value); } }

        // SEPA, KSeF, split payment
        public string SepaMandate { get { return GetS(); } set { SetS(value); } }
        public string SepaMandateDate { get { return GetS(); } set { SetS(value); } }
        public string SepaLastUsage { get { return GetS(); } set { SetS(value); } }
        public bool OneOffDirectDebit { get { return GetB(); } set { SetB(value); } }
        public DirectDebitTypeEnum SepaDirectDebit { get { return GetE<DirectDebitTypeEnum>(); } set { SetE(value); } }
        public KsefNumberTypeEnum KsefNumberType { get { return GetE<KsefNumberTypeEnum>(); } set { SetE(value); } }
        public string KsefNumber { get { return GetS(); } set { SetS(value); } }
        public bool IsSplitPaymentBank { get { return GetB(); } set { SetB(value); } }

        // child elements
        public bool HasJPKVAT { get { return mData.Element("JPKVAT") != null; } }
        public JPKVAT JPKVAT
        {
            get { XElement j = mData.Element("JPKVAT"); return j == null ? null : new JPKVAT(j); }
            set { SetChildren("JPKVAT", value == null ? new XElement[0] : new[] { value.ToXml() }); }
        }
        public List<NominalLedgerSplitAudit> Entries
        {
            get { return mData.Elements("Entry").Select(e => new NominalLedgerSplitAudit(e)).ToList(); }
            set { SetChildren("Entry", value == null ? new XElement[0] : value.Select(e => e.ToXml())); }
        }
        public List<InvoiceTaxAudit> TaxEntries
        {
            get { return mData.Elements("TaxEntry").Select(e => new InvoiceTaxAudit(e)).ToList(); }
            set { SetChildren("TaxEntry", value == null ? new XElement[0] : value.Select(e => e.ToXml())); }
        }
        public List<OpenItemAudit> InstalmentOI
        {
            get { return mData.Elements("Instalment").Select(e => new OpenItemAudit(e)).ToList(); }
            set { SetChildren("Instalment", value == null ? new XElement[0] : value.Select(e => e.ToXml())); }
        }
        public List<DownPaymentAudit> DownPayments
        {
            get { return mData.Elements("DownPayment").Select(e => new DownPaymentAudit(e)).ToList(); }
        }
        public List<string> OpenItemAnalysisCodes
        {
            get { return mData.Elements("OpenItemAnalysisCode").Select(e => e.Value).ToList(); }
            set { SetChildren("OpenItemAnalysisCode", value == null ? new XElement[0] : value.Select(s => new XElement("OpenItemAnalysisCode", s))); }
        }
        public List<string> AnalysisCodesObjects
        {
            get { return mData.Elements("AnalysisCode").Select(e => e.Value).ToList(); }
            set { SetChildren("AnalysisCode", value == null ? new XElement[0] : value.Select(s => new XElement("AnalysisCode", s))); }
        }

        private void SetChildren(string name, IEnumerable<XElement> children)
        {
            List<XElement> list = children.ToList();
            mData.Elements(name).Remove();
            mData.Add(list);
        }

        // Writes the record back into its session in the store.
        public void Save()
        {
            XElement stored = Store.Audit(ObjectID);
            if (stored == null)
                return;
            stored.ReplaceWith(new XElement(mData));
            Store.Save();
        }

        public void Delete()
        {
            Store.DeleteAudit(ObjectID);
            Store.Save();
        }

        public void Import()
        {
            ImportAfterHints(false, false);
        }

        // Checks the record against the master data; accepted, it becomes an invoice of the store, refused, it keeps
        // the exception. cancelConfirmed / referenceConfirmed: the user accepted the cancel / reference hints.
        public void ImportAfterHints(bool cancelConfirmed, bool referenceConfirmed)
        {
            XElement stored = Store.Audit(ObjectID);
            if (stored == null)
                throw new InternalException("InvoiceAudit::Import: record " + ObjectID + " does not exist any more.");
            stored.ReplaceWith(new XElement(mData));
            stored = Store.Audit(ObjectID);
            XElement cancelled;
            ExceptionEnum number;
            string text = Check(cancelConfirmed, referenceConfirmed, out number, out cancelled);
            if (text != null)
            {
                Store.SetException(stored, (int)number, text);
            }
            else
            {
                string id = Store.NewId("INV");
                XElement invoice = new XElement("Invoice",
                    new XAttribute("Id", id), new XAttribute("Company", CompanyID), new XAttribute("Type", Type.ToString()),
                    new XAttribute("InvoiceType", InvoiceType.ToString()), new XAttribute("ReferenceNumber", ReferenceNumber),
                    new XAttribute("PersonalAccount", PersonalAccountID), new XAttribute("DocumentDate", FormatDate(DocumentDate)),
                    new XAttribute("Amount", AmountBaseCurrency.ToString(CultureInfo.InvariantCulture)),
                    new XAttribute("Audit", ObjectID));
                Store.Set(invoice, "TransactionDate", FormatDate(TransactionDate));
                Store.Set(invoice, "DueDate", FormatDate(DueDate));
                Store.Set(invoice, "Currency", CurrencyID);
                Store.Set(invoice, "ForeignAmount", AmountForeignCurrency == 0m ? null : AmountForeignCurrency.ToString(CultureInfo.InvariantCulture));
                Store.Set(invoice, "TermOfPayment", TermsOfPaymentID);
                Store.Set(invoice, "Name", Name);
                Store.Set(invoice, "Description", Description);
                Store.Set(invoice, "CancelledInvoice", cancelled == null ? null : Store.Get(cancelled, "Id"));
                Store.MasterData.Add(invoice);
                if (cancelled != null)
                    cancelled.SetAttributeValue("Cancelled", "true");
                Store.SetImported(stored);
                stored.SetAttributeValue("ImportedInvoice", id);
            }
            Store.Save();
            mData = new XElement(stored);
        }

        private string Check(bool cancelConfirmed, bool referenceConfirmed, out ExceptionEnum number, out XElement cancelled)
        {
            cancelled = null;
            bool receivable = Type == TransactionTypeEnum.TRANSACTIONTYPE_RECEIVABLE;
            number = ExceptionEnum.TRANSFERWRAPPER_COMPANY_UNKNOWN;
            if (Store.FindMaster("Company", "Code", CompanyID) == null)
                return "Company '" + CompanyID + "' does not exist.";
            number = ExceptionEnum.TRANSFERWRAPPER_PERSONAL_ACCOUNT_UNKNOWN;
            string paType = receivable ? "CUSTOMER" : "SUPPLIER";
            if (!Store.Master("PersonalAccount").Any(p => Same(p, "Company", CompanyID) && Same(p, "Code", PersonalAccountID) && (Store.Get(p, "Type") == "" || Same(p, "Type", paType))))
                return (receivable ? "Customer" : "Supplier") + " '" + PersonalAccountID + "' does not exist in company " + CompanyID + ".";
            number = ExceptionEnum.TRANSFERWRAPPER_REFERENCE_MISSING;
            if (ReferenceNumber == "")
                return "The reference number is missing.";
            number = ExceptionEnum.TRANSFERWRAPPER_DATE_MISSING;
            if (DocumentDate == DateTime.MinValue || TransactionDate == DateTime.MinValue)
                return "The document date or the transaction date is missing.";
            number = ExceptionEnum.TRANSFERWRAPPER_AMOUNT_INVALID;
            if (AmountBaseCurrency == 0m)
                return "The invoice amount is zero.";
            number = ExceptionEnum.TRANSFERWRAPPER_CURRENCY_UNKNOWN;
            if (CurrencyID != "" && Store.FindMaster("Currency", "Code", CurrencyID) == null)
                return "Currency '" + CurrencyID + "' does not exist.";
            number = ExceptionEnum.TRANSFERWRAPPER_TERM_OF_PAYMENT_UNKNOWN;
            if (TermsOfPaymentID != "" && TermsOfPaymentID != "*" && Store.FindMaster("TermOfPayment", "ImportCode", TermsOfPaymentID) == null)
                return "Term of payment '" + TermsOfPaymentID + "' does not exist.";
            number = ExceptionEnum.TRANSFERWRAPPER_NOMINAL_ACCOUNT_UNKNOWN;
            foreach (XElement entry in mData.Elements("Entry"))
            {
                string account = Store.Get(entry, "NominalAccountID");
                if (account != "" && !Store.Master("NominalAccount").Any(a => Same(a, "Code", account) && (Store.Get(a, "Company") == "" || Same(a, "Company", CompanyID))))
                    return "Nominal account '" + account + "' does not exist in company " + CompanyID + ".";
            }
            number = ExceptionEnum.TRANSFERWRAPPER_TAX_CODE_UNKNOWN;
            foreach (XElement entry in mData.Elements("TaxEntry"))
            {
                string code = Store.Get(entry, "TaxCode");
                if (code != "" && !Store.Master("TaxCode").Any(a => Same(a, "Code", code) && (Store.Get(a, "Company") == "" || Same(a, "Company", CompanyID))))
                    return "Tax code '" + code + "' does not exist in company " + CompanyID + ".";
            }
            if (ReferenceNumberCancel != "")
            {
                number = ExceptionEnum.TRANSFERWRAPPER_CANCELLED_INVOICE_UNKNOWN;
                cancelled = Invoices().FirstOrDefault(i => Same(i, "ReferenceNumber", ReferenceNumberCancel));
                if (cancelled == null)
                    return "The invoice '" + ReferenceNumberCancel + "' to cancel does not exist.";
                number = ExceptionEnum.TRANSFERWRAPPER_CANCEL_INVOICE;
                if (!cancelConfirmed)
                    return "This invoice cancels invoice '" + ReferenceNumberCancel + "'.";
            }
            number = ExceptionEnum.TRANSFERWRAPPER_REFERENCE_UNIQUE;
            if (!referenceConfirmed && Invoices().Any(i => Same(i, "ReferenceNumber", ReferenceNumber)))
                return "The reference number '" + ReferenceNumber + "' is already used.";
            return null;
        }

        private IEnumerable<XElement> Invoices()
        {
            return Store.Master("Invoice").Where(i => Same(i, "Company", CompanyID) && Same(i, "Type", Type.ToString()));
        }

        private static bool Same(XElement e, string attribute, string value)
        {
            return string.Equals(Store.Get(e, attribute), value ?? "", StringComparison.OrdinalIgnoreCase);
        }

        // The session's invoice audit report (the report server's stand-in).
        public static VPrintCallback PrintSession(ObjectID session, ObjectID language, ReportExportFormatEnum format)
        {
            string sessionId = session.ToString();
            XElement s = Store.Session(sessionId);
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("Transfer session " + (s == null ? sessionId : Store.Get(s, "ReferenceNumber") + " / " + Store.Get(s, "SequenceNumber") + " of " + Store.Get(s, "Date") + " (" + Store.Get(s, "State") + ")"));
            sb.AppendLine("Invoices/Credit Notes");
            sb.AppendLine(string.Format("{0,-8}{1,-12}{2,-14}{3,-14}{4,-10}{5,-12}{6,14}  {7}", "Company", "Account", "Type", "Reference", "Sequence", "Doc. date", "Amount", "Imported / Error"));
            int count = 0, errors = 0;
            foreach (InvoiceAudit a in GetInvoicesForSession(sessionId))
            {
                count++;
                if (a.HasException)
                    errors++;
                sb.AppendLine(string.Format(CultureInfo.InvariantCulture, "{0,-8}{1,-12}{2,-14}{3,-14}{4,-10}{5,-12}{6,14:0.00}  {7}", a.CompanyID, a.PersonalAccountID,
                    a.InvoiceType, a.ReferenceNumber, a.SequenceNumber, FormatDate(a.DocumentDate), a.AmountBaseCurrency,
                    a.Imported ? "imported" : a.HasException ? a.Store_ExceptionNumber + " " + a.Store_ExceptionText : "not imported"));
            }
            sb.AppendLine(count + " record(s), " + errors + " erroneous.");
            return new VPrintCallback("Invoices_" + (s == null ? sessionId : Store.Get(s, "ReferenceNumber")), sb.ToString());
        }

        private string Store_ExceptionNumber { get { return Store.Get(mData, "ExceptionNumber"); } }
        private string Store_ExceptionText { get { return Store.Get(mData, "ExceptionText"); } }
    }

    // The background load of a session's invoice audits: yields one record at a time.
    public class InvoiceAuditCallback : IEnumerable<InvoiceAudit>
    {
        private string mSessionId;
        private bool mWithImported;

        public InvoiceAuditCallback(string sessionId, bool withImported)
        {
            mSessionId = sessionId;
            mWithImported = withImported;
        }

        public IEnumerator<InvoiceAudit> GetEnumerator()
        {
            foreach (XElement e in Store.Audits(mSessionId, mWithImported))
                yield return new InvoiceAudit(e);
        }

        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    // One instalment (open item) of an invoice audit.
    // It is saved and deleted with its invoice audit (InstalmentOI).
    public class OpenItemAudit : InvoiceAuditPart, IBoInterface, IDisposable
    {
        public OpenItemAudit() { mData = new XElement("Instalment"); }
        public OpenItemAudit(XElement e) { mData = new XElement(e); }
        public void Dispose() { }
        public void Save() { }
        public void Delete() { }

        public decimal AmountBaseCurrency { get { return GetM(); } set { SetM(value); } }
        public decimal AmountForeignCurrency { get { return GetM(); } set { SetM(value); } }
        public string TermsOfPaymentID { get { return GetS(); } set { SetS(value); } }
        public int Discount1days { get { return GetI(); } set { SetI(value); } }
        public DateTime Discount1date { get { return GetD(); } set { SetD(value); } }
        public decimal Discount1percent { get { return GetM(); } set { SetM(value); } }
        public int Discount2days { get { return GetI(); } set { SetI(value); } }
        public DateTime Discount2date { get { return GetD(); } set { SetD(value); } }
        public decimal Discount2percent { get { return GetM(); } set { SetM(value); } }
        public int Discount3days { get { return GetI(); } set { SetI(value); } }
        public DateTime Discount3date { get { return GetD(); } set { SetD(value); } }
        public decimal Discount3percent { get { return GetM(); } set { SetM(value); } }
        public int Duedays { get { return GetI(); } set { SetI(value); } }
        public DateTime Duedate { get { return GetD(); } set { SetD(value); } }
        public PaymentTypeEnum PaymentType { get { return GetE<PaymentTypeEnum>(); } set { SetE(value); } }
        public string Banksortingcode { get { return GetS(); } set { SetS(value); } }
        public string Bankaccountnumber { get { return GetS(); } set { SetS(value); } }
        public string Bic { get { return GetS(); } set { SetS(value); } }
        public string Iban { get { return GetS(); } set { SetS(value); } }
        public string Details { get { return GetS(); } set { SetS(value); } }
        public string Note { get { return GetS(); } set { SetS(value); } }
    }

    // A down payment (request or invoice) a down payment invoice refers to.
    public class DownPaymentAudit : InvoiceAuditPart
    {
        public DownPaymentAudit(XElement e) { mData = new XElement(e); }

        public int Order { get { return GetI(); } }
        public string DocumentType { get { return GetS(); } }
        public string DocumentNumber { get { return GetS(); } }
        public DateTime DocumentDate { get { return GetD(); } }
        public decimal Amount { get { return GetM(); } }
        public string CurrencyID { get { return GetS(); } }
    }

    // Polish JPK-VAT data of an invoice audit: document type, GTU flags and indicators.
    public class JPKVAT : InvoiceAuditPart
    {
        public JPKVAT() { mData = new XElement("JPKVAT"); }
        public JPKVAT(XElement e) { mData = new XElement(e); }

        public DocumentTypeJPKVATEnum DocumentTypeJPKVAT { get { return GetE<DocumentTypeJPKVATEnum>(); } set { SetE(value); } }
        public bool IsTaxCorrection { get { return GetB(); } set { SetB(value); } }
        public GTU GTU { get { return new GTU(Store.Get(mData, "GTU")); } set { Store.Set(mData, "GTU", value == null ? null : value.ToString()); } }
        public IndicatorsJPKVAT IndicatorsJPKVAT
        {
            get { return new IndicatorsJPKVAT(Store.Get(mData, "Indicators")); }
            set { Store.Set(mData, "Indicators", value == null ? null : value.ToString()); }
        }
    }

    // A set of named flags kept as a comma separated list ("GTU01,GTU05").
    public abstract class JPKVATFlags
    {
        private HashSet<string> mFlags;

        protected JPKVATFlags(string list)
        {
            mFlags = new HashSet<string>((list ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(s => s.Trim()));
        }

        protected bool Get([CallerMemberName] string name = null) { return mFlags.Contains(name.Substring(2).ToUpperInvariant()); }
        protected void Set(bool value, [CallerMemberName] string name = null)
        {
            if (value)
                mFlags.Add(name.Substring(2).ToUpperInvariant());
            else
                mFlags.Remove(name.Substring(2).ToUpperInvariant());
        }

        public override string ToString() { return string.Join(",", mFlags.OrderBy(s => s)); }
    }

    public class GTU : JPKVATFlags
    {
        public GTU() : base("") { }
        public GTU(string list) : base(list) { }
        public bool IsGtu01 { get { return Get(); } set { Set(value); } }
        public bool IsGtu02 { get { return Get(); } set { Set(value); } }
        public bool IsGtu03 { get { return Get(); } set { Set(value); } }
        public bool IsGtu04 { get { return Get(); } set { Set(value); } }
        public bool IsGtu05 { get { return Get(); } set { Set(value); } }
        public bool IsGtu06 { get { return Get(); } set { Set(value); } }
        public bool IsGtu07 { get { return Get(); } set { Set(value); } }
        public bool IsGtu08 { get { return Get(); } set { Set(value); } }
        public bool IsGtu09 { get { return Get(); } set { Set(value); } }
        public bool IsGtu10 { get { return Get(); } set { Set(value); } }
        public bool IsGtu11 { get { return Get(); } set { Set(value); } }
        public bool IsGtu12 { get { return Get(); } set { Set(value); } }
        public bool IsGtu13 { get { return Get(); } set { Set(value); } }
    }

    public class IndicatorsJPKVAT : JPKVATFlags
    {
        public IndicatorsJPKVAT() : base("") { }
        public IndicatorsJPKVAT(string list) : base(list) { }
        public bool IsSW { get { return Get(); } set { Set(value); } }
        public bool IsEE { get { return Get(); } set { Set(value); } }
        public bool IsWstoee { get { return Get(); } set { Set(value); } }
        public bool IsTP { get { return Get(); } set { Set(value); } }
        public bool IsTTWNT { get { return Get(); } set { Set(value); } }
        public bool IsTTD { get { return Get(); } set { Set(value); } }
        public bool IsMRT { get { return Get(); } set { Set(value); } }
        public bool IsMRUZ { get { return Get(); } set { Set(value); } }
        public bool IsI42 { get { return Get(); } set { Set(value); } }
        public bool IsI63 { get { return Get(); } set { Set(value); } }
        public bool IsBSPV { get { return Get(); } set { Set(value); } }
        public bool IsBSPVDostava { get { return Get(); } set { Set(value); } }
        public bool IsBMPVProvicja { get { return Get(); } set { Set(value); } }
        public bool IsMPP { get { return Get(); } set { Set(value); } }
        public bool IsIed { get { return Get(); } set { Set(value); } }
    }
}
