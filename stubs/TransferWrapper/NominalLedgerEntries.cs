// Stand-in for the maker's TransferWrapper library: the N/L entries of audited records (N/L transactions, invoices,
// cash transactions: <Entry> elements with their <CostingSplit> children), their tax entries (<TaxEntry>), and the
// TransferEntry/TransferTaxEntry rows the entry grid edits, converted to and from them.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using Backend;
using BaseWrapper;

namespace TransferWrapper
{
    /// <summary>
    /// Holds each audit element's attributes as a string dictionary, read from and written back to
    /// XML, with typed accessors that use invariant culture and remove an attribute when it is set
    /// to zero, DateTime.MinValue, false, an empty string or a list of only empty items, so an
    /// unset value and its default read back the same. Entry and tax-entry classes map named
    /// attributes onto properties, and entries also copy their CostingSplit children in both
    /// directions, so a copy shares no split objects with its source. Debit reads as true unless
    /// the attribute is exactly "false". The grid row types are built by copying an audit's values.
    /// When isCustomer is given and the source audit has no Debit attribute, a row is set to credit
    /// for a customer and to debit otherwise. Lookup, rewrite and delete of stored audits go
    /// through Store by the Id attribute, and DeleteAudits saves the store once after removing
    /// every audit in the batch.
    /// </summary>
    public enum EntryTypeEnum
    {
        ETNominalLedger,
        NORMAL,
        SILENT,
        Debit,
        Credit
    }

    // Attribute values of one audit element (invariant culture, dates yyyy-MM-dd, booleans true/false).
    public class NLAuditValues : IDisposable
    {
        protected Dictionary<string, string> mValues = new Dictionary<string, string>();

        public NLAuditValues()
        {
        }

        public NLAuditValues(XElement element)
        {
            if (element != null)
                foreach (XAttribute a in element.Attributes())
                    mValues[a.Name.LocalName] = a.Value;
        }

        public NLAuditValues(NLAuditValues other)
        {
            if (other != null)
                mValues = new Dictionary<string, string>(other.mValues);
        }

        public string Get(string name)
        {
            string v;
            return mValues.TryGetValue(name, out v) ? v : "";
        }

        public void Set(string name, string value)
        {
            if (string.IsNullOrEmpty(value))
                mValues.Remove(name);
            else
                mValues[name] = value;
        }

        public decimal GetDecimal(string name)
        {
            decimal d;
            return decimal.TryParse(Get(name), NumberStyles.Number, CultureInfo.InvariantCulture, out d) ? d : 0m;
        }

        public virtual void SetDecimal(string name, decimal value)
        {
            Set(name, value == 0m ? "" : value.ToString(CultureInfo.InvariantCulture));
        }

        public DateTime GetDate(string name)
        {
            DateTime d;
            return DateTime.TryParseExact(Get(name), "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out d) ? d : DateTime.MinValue;
        }

        public void SetDate(string name, DateTime value)
        {
            Set(name, value == DateTime.MinValue ? "" : value.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
        }

        public bool GetBool(string name)
        {
            return Get(name) == "true";
        }

        public virtual void SetBool(string name, bool value)
        {
            Set(name, value ? "true" : null);
        }

        protected List<string> GetList(string name)
        {
            string v = Get(name);
            return v.Length == 0 ? new List<string>() : v.Split(';').ToList();
        }

        protected void SetList(string name, List<string> values)
        {
            Set(name, values == null || values.All(string.IsNullOrEmpty) ? null : string.Join(";", values));
        }

        public XElement ToXml(string elementName)
        {
            XElement e = new XElement(elementName);
            foreach (KeyValuePair<string, string> v in mValues)
                e.SetAttributeValue(v.Key, v.Value);
            return e;
        }

        // The exception kept by an audit that failed to import; null if none.
        protected VException GetException()
        {
            int number;
            return Get("ExceptionNumber") == "" ? null : new VException("Transfer", int.TryParse(Get("ExceptionNumber"), out number) ? number : 0, Get("ExceptionText"));
        }

        // The audit element in the store; throws if it is gone.
        protected XElement AuditElement(string what)
        {
            XElement e = Store.Audit(Get("Id"));
            if (e == null)
                throw new VException("Transfer", 1, "The " + what + " no longer exists.");
            return e;
        }

        // Replaces the element's values (not its id and import state) by this audit's.
        protected void WriteValues(XElement e)
        {
            string[] kept = { "Id", "Session", "Imported", "ExceptionNumber", "ExceptionText" };
            foreach (XAttribute a in e.Attributes().ToList())
                if (!kept.Contains(a.Name.LocalName))
                    a.Remove();
            foreach (KeyValuePair<string, string> v in mValues)
                if (!kept.Contains(v.Key))
                    e.SetAttributeValue(v.Key, v.Value);
        }

        // Re-reads the values from the store; null (values unchanged) if the audit is gone.
        protected XElement ReloadValues()
        {
            XElement e = Store.Audit(Get("Id"));
            if (e != null)
            {
                mValues.Clear();
                foreach (XAttribute a in e.Attributes())
                    mValues[a.Name.LocalName] = a.Value;
            }
            return e;
        }

        public void Delete()
        {
            DeleteAudits(new[] { this });
        }

        public static void DeleteAudits(IEnumerable<NLAuditValues> audits)
        {
            foreach (NLAuditValues audit in audits)
                Store.DeleteAudit(audit.Get("Id"));
            Store.Save();
        }

        public void Dispose()
        {
        }
    }

    // One cost centre / cost type / cost unit split of an entry: <CostingSplit CostCentreID CostTypeID CostUnitID Quantity
    // Unit AmountBaseCurrency AmountForeignCurrency Description AnalysisCodes="a;b"/>.
    public class CostingSplitAudit : NLAuditValues
    {
        public CostingSplitAudit()
        {
        }

        public CostingSplitAudit(XElement e) : base(e)
        {
        }

        public CostingSplitAudit(CostingSplitAudit other) : base(other)
        {
        }

        public string CostCentreID { get { return Get("CostCentreID"); } set { Set("CostCentreID", value); } }
        public string CostTypeID { get { return Get("CostTypeID"); } set { Set("CostTypeID", value); } }
        public string CostUnitID { get { return Get("CostUnitID"); } set { Set("CostUnitID", value); } }
        public decimal Quantity { get { return GetDecimal("Quantity"); } set { SetDecimal("Quantity", value); } }
        public string Unit { get { return Get("Unit"); } set { Set("Unit", value); } }
        public decimal AmountBaseCurrency { get { return GetDecimal("AmountBaseCurrency"); } set { SetDecimal("AmountBaseCurrency", value); } }
        public decimal AmountForeignCurrency { get { return GetDecimal("AmountForeignCurrency"); } set { SetDecimal("AmountForeignCurrency", value); } }
        public string Description { get { return Get("Description"); } set { Set("Description", value); } }
        public List<string> AnalysisCodes { get { return GetList("AnalysisCodes"); } set { SetList("AnalysisCodes", value); } }

        public XElement ToXml()
        {
            return ToXml("CostingSplit");
        }
    }

    // An N/L entry of an audit: <Entry NominalAccountID Debit AmountForeignCurrency AmountBaseCurrency TaxableAmount TaxCode="c1;c2"
    // Gross Discountable Quantity Unit Description AnalysisCodes="a;b"> with <CostingSplit> children.
    public class EntryAuditBase : NLAuditValues
    {
        protected List<CostingSplitAudit> mSplits = new List<CostingSplitAudit>();

        public EntryAuditBase()
        {
        }

        public EntryAuditBase(XElement e) : base(e)
        {
            if (e != null)
                mSplits = e.Elements("CostingSplit").Select(x => new CostingSplitAudit(x)).ToList();
        }

        public EntryAuditBase(EntryAuditBase other) : base(other)
        {
            if (other != null)
                mSplits = other.mSplits.Select(x => new CostingSplitAudit(x)).ToList();
        }

        public string NominalAccountID { get { return Get("NominalAccountID"); } set { Set("NominalAccountID", value); } }
        public bool Debit { get { return Get("Debit") != "false"; } set { Set("Debit", value ? "true" : "false"); } }
        public bool HasDebit { get { return Get("Debit").Length > 0; } }
        public decimal AmountForeignCurrency { get { return GetDecimal("AmountForeignCurrency"); } set { SetDecimal("AmountForeignCurrency", value); } }
        public decimal AmountBaseCurrency { get { return GetDecimal("AmountBaseCurrency"); } set { SetDecimal("AmountBaseCurrency", value); } }
        public decimal TaxableAmount { get { return GetDecimal("TaxableAmount"); } set { SetDecimal("TaxableAmount", value); } }
        public List<string> TaxCodes { get { return GetList("TaxCode"); } set { SetList("TaxCode", value); } }
        public bool Gross { get { return GetBool("Gross"); } set { SetBool("Gross", value); } }
        public bool Discountable { get { return GetBool("Discountable"); } set { SetBool("Discountable", value); } }
        public decimal Quantity { get { return GetDecimal("Quantity"); } set { SetDecimal("Quantity", value); } }
        public string Unit { get { return Get("Unit"); } set { Set("Unit", value); } }
        public string Description { get { return Get("Description"); } set { Set("Description", value); } }
        public List<string> AnalysisCodes { get { return GetList("AnalysisCodes"); } set { SetList("AnalysisCodes", value); } }
        public List<CostingSplitAudit> CostingSplitAudits { get { return mSplits; } set { mSplits = value ?? new List<CostingSplitAudit>(); } }
        public bool HasCosting { get { return mSplits.Count > 0; } }

        public XElement ToXml()
        {
            XElement e = ToXml("Entry");
            foreach (CostingSplitAudit s in mSplits)
                e.Add(s.ToXml());
            return e;
        }
    }

    public class NominalLedgerEntryAudit : EntryAuditBase
    {
        public NominalLedgerEntryAudit() { }
        public NominalLedgerEntryAudit(XElement e) : base(e) { }
        public NominalLedgerEntryAudit(EntryAuditBase other) : base(other) { }
    }

    // The N/L split of an invoice or cash transaction.
    public class NominalLedgerSplitAudit : EntryAuditBase
    {
        public NominalLedgerSplitAudit() { }
        public NominalLedgerSplitAudit(XElement e) : base(e) { }
        public NominalLedgerSplitAudit(EntryAuditBase other) : base(other) { }

        public List<CostingSplitAudit> CostingSplitAuditsObject { get { return mSplits; } }

        public bool IsEqual(NominalLedgerSplitAudit other)
        {
            return other != null && XNode.DeepEquals(ToXml(), other.ToXml());
        }
    }

    // A tax entry: <TaxEntry TaxCode Debit TaxAmountBaseCurrency TaxAmountForeignCurrency/>.
    public class TaxEntryAuditBase : NLAuditValues
    {
        public TaxEntryAuditBase() { }
        public TaxEntryAuditBase(XElement e) : base(e) { }
        public TaxEntryAuditBase(NLAuditValues other) : base(other) { }

        public string TaxCodeID { get { return Get("TaxCode"); } set { Set("TaxCode", value); } }
        public bool Debit { get { return Get("Debit") != "false"; } set { Set("Debit", value ? "true" : "false"); } }
        public bool HasDebit { get { return Get("Debit").Length > 0; } }
        public decimal TaxAmountBaseCurrency { get { return GetDecimal("TaxAmountBaseCurrency"); } set { SetDecimal("TaxAmountBaseCurrency", value); } }
        public decimal TaxAmountForeignCurrency { get { return GetDecimal("TaxAmountForeignCurrency"); } set { SetDecimal("TaxAmountForeignCurrency", value); } }

        public XElement ToXml()
        {
            return ToXml("TaxEntry");
        }
    }

    public class NominalLedgerTaxAudit : TaxEntryAuditBase
    {
        public NominalLedgerTaxAudit() { }
        public NominalLedgerTaxAudit(XElement e) : base(e) { }
        public NominalLedgerTaxAudit(NLAuditValues other) : base(other) { }
    }

    public class InvoiceTaxAudit : TaxEntryAuditBase
    {
        public InvoiceTaxAudit() { }
        public InvoiceTaxAudit(XElement e) : base(e) { }
        public InvoiceTaxAudit(NLAuditValues other) : base(other) { }
    }

    // A row of the entry grid. TaxCodeOIDs holds the import codes of its tax codes.
    public class TransferEntry : EntryAuditBase
    {
        public TransferEntry() { Debit = true; }
        public TransferEntry(EntryAuditBase other) : base(other) { }

        public List<string> TaxCodeOIDs { get { return TaxCodes; } set { TaxCodes = value; } }

        // An invoice line without its own side is on the side opposite to the personal account (customer: credit).
        private static List<TransferEntry> Convert(IEnumerable<EntryAuditBase> audits, bool? isCustomer)
        {
            List<TransferEntry> result = new List<TransferEntry>();
            if (audits == null)
                return result;
            foreach (EntryAuditBase a in audits)
            {
                TransferEntry t = new TransferEntry(a);
                if (!a.HasDebit && isCustomer.HasValue)
                    t.Debit = !isCustomer.Value;
                result.Add(t);
            }
            return result;
        }

        public static List<TransferEntry> ConvertAndDelete(List<NominalLedgerEntryAudit> audits)
        {
            return Convert(audits, null);
        }

        public static List<TransferEntry> ConvertAndDelete(List<NominalLedgerSplitAudit> audits, bool isCustomer)
        {
            return Convert(audits, isCustomer);
        }

        public static List<NominalLedgerEntryAudit> ToNominalLedgerEntryAudits(List<TransferEntry> entries)
        {
            return entries == null ? new List<NominalLedgerEntryAudit>() : entries.Select(x => new NominalLedgerEntryAudit(x)).ToList();
        }

        public static List<NominalLedgerSplitAudit> ToNominalLedgerSplitAudits(List<TransferEntry> entries, bool isCustomer)
        {
            return entries == null ? new List<NominalLedgerSplitAudit>() : entries.Select(x => new NominalLedgerSplitAudit(x)).ToList();
        }
    }

    // A row of the tax grid.
    public class TransferTaxEntry : TaxEntryAuditBase
    {
        public TransferTaxEntry() { Debit = true; }
        public TransferTaxEntry(NLAuditValues other) : base(other) { }
        public TransferTaxEntry(TransferTaxEntry other) : base(other) { }

        private static List<TransferTaxEntry> Convert(IEnumerable<TaxEntryAuditBase> audits, bool? isCustomer)
        {
            List<TransferTaxEntry> result = new List<TransferTaxEntry>();
            if (audits == null)
                return result;
            foreach (TaxEntryAuditBase a in audits)
            {
                TransferTaxEntry t = new TransferTaxEntry(a);
                if (!a.HasDebit && isCustomer.HasValue)
                    t.Debit = !isCustomer.Value;
                result.Add(t);
            }
            return result;
        }

        public static List<TransferTaxEntry> ConvertAndDelete(List<NominalLedgerTaxAudit> audits)
        {
            return Convert(audits, null);
        }

        public static List<TransferTaxEntry> ConvertAndDelete(List<InvoiceTaxAudit> audits, bool isCustomer)
        {
            return Convert(audits, isCustomer);
        }

        public static List<NominalLedgerTaxAudit> ToNominalLedgerTaxAudits(List<TransferTaxEntry> entries)
        {
            return entries == null ? new List<NominalLedgerTaxAudit>() : entries.Select(x => new NominalLedgerTaxAudit(x)).ToList();
        }

        public static List<InvoiceTaxAudit> ToInvoiceTaxAudits(List<TransferTaxEntry> entries, bool isCustomer)
        {
            return entries == null ? new List<InvoiceTaxAudit>() : entries.Select(x => new InvoiceTaxAudit(x)).ToList();
        }
    }
}
