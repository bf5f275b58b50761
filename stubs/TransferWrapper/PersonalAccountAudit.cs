// Stand-in for the maker's TransferWrapper library: the audited personal account (customer/supplier) records of a
// transfer session, kept as <PersonalAccountAudit> elements of the backend store (part A as attributes, the part B
// sub-objects, corporate accounts and analysis codes as child elements). Import checks a record against the master data.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Backend;
using BaseWrapper;
using FrameworkWrapper;

namespace TransferWrapper
{
    public enum PersonalAccountTypeEnum { CUSTOMER, SUPPLIER, PersonalAccountCustomers, PersonalAccountSuppliers }
    public enum PaymentTypeEnum { NONE, DIRECT_DEBIT, TRANSFER, CHEQUE, BILL_OF_EXCHANGE }
    public enum FactoringTypeEnum { NONE, ASSIGN, RESERVE }
    public enum RitenutaTypeEnum { NONE, RITENUTA_ACCONTO, ENASARCO }
    public enum SexEnum { MALE, FEMALE }
    public enum JPKDocTypeEnum { INV, RO, WEW, FP }
    public enum AgreementPaymentTypeEnum { NONE, CASH, TRANSFER, CHEQUE, DIRECT_DEBIT }
    public enum AgreementStateEnum { NONE, OPEN, KEPT, BROKEN }
    public enum CreditLimitTypeEnum { NONE, INTERNAL, INSURED }
    public enum MonthEnum { NONE, JANUARY, FEBRUARY, MARCH, APRIL, MAY, JUNE, JULY, AUGUST, SEPTEMBER, OCTOBER, NOVEMBER, DECEMBER }
    public enum PriorityTypeEnum { NONE, LOW, NORMAL, HIGH }
    public enum RecipientEventEnum { NONE, REMINDER, INVOICE, STATEMENT }
    public enum DispatchTypeEnum { NONE, LETTER, FAX, EMAIL }
    public enum ReferenceTypeEnum { NONE, BANK, SUPPLIER, CREDIT_AGENCY }
    public enum ExpenseArrangementTypeEnum { NONE, OUR, BEN, SHA }
    public enum DeclarationTypeEnum { NONE, NO_DECLARATION, DECLARATION }
    public enum LimitStatusEnum { NONE, REQUESTED, GRANTED, REFUSED }
    public enum DirectDebitTypeEnum { NONE, CORE, B2B }
    public enum RemittanceTypeEnum { NONE, LETTER, FAX, EMAIL }

    // Reads and writes the simple properties of an audit part as attributes of its element.
    internal static class AuditXml
    {
        private static IEnumerable<PropertyInfo> Simple(object o)
        {
            return o.GetType().GetProperties().Where(p => p.CanWrite && p.GetSetMethod() != null
                && (p.PropertyType == typeof(string) || p.PropertyType == typeof(bool) || p.PropertyType == typeof(decimal) || p.PropertyType.IsEnum));
        }

        public static void Read(object o, XElement e)
        {
            if (e == null)
                return;
            foreach (PropertyInfo p in Simple(o))
            {
                string v = (string)e.Attribute(p.Name);
                if (v == null)
                    continue;
                if (p.PropertyType == typeof(string))
                    p.SetValue(o, v, null);
                else if (p.PropertyType == typeof(bool))
                    p.SetValue(o, v == "true", null);
                else if (p.PropertyType == typeof(decimal))
                    p.SetValue(o, decimal.Parse(v, CultureInfo.InvariantCulture), null);
                else if (Enum.GetNames(p.PropertyType).Contains(v))
                    p.SetValue(o, Enum.Parse(p.PropertyType, v), null);
            }
        }

        public static void Write(object o, XElement e)
        {
            foreach (PropertyInfo p in Simple(o))
            {
                object v = p.GetValue(o, null);
                string s = v is decimal ? ((decimal)v == 0 ? null : ((decimal)v).ToString(CultureInfo.InvariantCulture)) : v is bool ? ((bool)v ? "true" : null)
                    : v is Enum && Convert.ToInt32(v) == 0 ? null : Convert.ToString(v, CultureInfo.InvariantCulture);
                Store.Set(e, p.Name, s);
            }
        }

        public static XElement Part(object o, string name)
        {
            XElement e = new XElement(name);
            Write(o, e);
            return e;
        }
    }

    public class Agreement
    {
        public Agreement() { ContactObject = CurrencyID = PromisedDate = Note = ""; }
        public string ContactObject { get; set; }
        public AgreementPaymentTypeEnum PaymentType { get; set; }
        public string CurrencyID { get; set; }
        public decimal OpenAmount { get; set; }
        public decimal PromisedAmount { get; set; }
        public string PromisedDate { get; set; }
        public BooleanTypeEnum TaskReminder { get; set; }
        public AgreementStateEnum State { get; set; }
        public string Note { get; set; }
    }

    public class BankAddress295
    {
        public BankAddress295()
        {
            Name = Branch = Address = PostCode = Town = County = Country = Iban = AccountNumber = DeviatingOwner = SortingCode = SwiftBic = "";
            PostChequeAccount = AbaNumber = CurrencyID = ValidFrom = ValidUntil = SepaMandateDate = SepaMandate = SepaLastUsage = "";
        }
        public string Name { get; set; }
        public string Branch { get; set; }
        public string Address { get; set; }
        public string PostCode { get; set; }
        public string Town { get; set; }
        public string County { get; set; }
        public string Country { get; set; }
        public string Iban { get; set; }
        public string AccountNumber { get; set; }
        public string DeviatingOwner { get; set; }
        public string SortingCode { get; set; }
        public string SwiftBic { get; set; }
        public BooleanTypeEnum DefaultBank { get; set; }
        public string PostChequeAccount { get; set; }
        public string AbaNumber { get; set; }
        public string CurrencyID { get; set; }
        public string ValidFrom { get; set; }
        public string ValidUntil { get; set; }
        public string SepaMandateDate { get; set; }
        public string SepaMandate { get; set; }
        public DirectDebitTypeEnum SepaDirectDebit { get; set; }
        public BooleanTypeEnum OneOffDirectDebit { get; set; }
        public string SepaLastUsage { get; set; }
        public bool IsSplitPaymentBank { get; set; }
    }

    public class Contact
    {
        public Contact() { ContactName = ContactTown = ContactPhone = ContactFax = ContactProfession = ContactLanguageID = ContactEmail = ContactEmailCC = ContactNote = ""; }
        public string ContactName { get; set; }
        public string ContactTown { get; set; }
        public string ContactPhone { get; set; }
        public string ContactFax { get; set; }
        public string ContactProfession { get; set; }
        public BooleanTypeEnum ContactReminderDefault { get; set; }
        public string ContactLanguageID { get; set; }
        public string ContactEmail { get; set; }
        public string ContactEmailCC { get; set; }
        public string ContactNote { get; set; }
        public RemittanceTypeEnum ContactRemittanceSendType { get; set; }
        public RemittanceTypeEnum ContactBalanceStatementSendType { get; set; }
    }

    public class Limit
    {
        public Limit() { FromDate = UntilDate = Amount = MaxDayOverdue = RefusalReasonID = Note = ""; }
        public string FromDate { get; set; }
        public string UntilDate { get; set; }
        public CreditLimitTypeEnum Type { get; set; }
        public string Amount { get; set; }
        public string MaxDayOverdue { get; set; }
        public LimitStatusEnum Status { get; set; }
        public string RefusalReasonID { get; set; }
        public string Note { get; set; }
    }

    public class CorrespondenceAddress
    {
        public CorrespondenceAddress() { ShortAddress = Name = Address = County = Country = PostCode = Town = BoxPostCode = PostofficeBox = Phone = Fax = LanguageID = Email = CompanyNumber = ""; }
        public string ShortAddress { get; set; }
        public string Name { get; set; }
        public string Address { get; set; }
        public string County { get; set; }
        public string Country { get; set; }
        public string PostCode { get; set; }
        public string Town { get; set; }
        public string BoxPostCode { get; set; }
        public string PostofficeBox { get; set; }
        public string Phone { get; set; }
        public string Fax { get; set; }
        public string LanguageID { get; set; }
        public string Email { get; set; }
        public string CompanyNumber { get; set; }
    }

    public class Factoring
    {
        public Factoring() { CessionBankID = FactoringNote = ""; }
        public FactoringTypeEnum FactoringType { get; set; }
        public string CessionBankID { get; set; }
        public string FactoringNote { get; set; }
    }

    public class PaymentHoliday
    {
        public PaymentHoliday() { FromDay = UntilDay = TermsOfPaymentID = ""; }
        public string FromDay { get; set; }
        public MonthEnum FromMonth { get; set; }
        public string UntilDay { get; set; }
        public MonthEnum UntilMonth { get; set; }
        public string TermsOfPaymentID { get; set; }
    }

    public class Note
    {
        public Note() { Name = Subject = Text = DateNextContact = ""; }
        public string Name { get; set; }
        public string Subject { get; set; }
        public string Text { get; set; }
        public PriorityTypeEnum Prio { get; set; }
        public PriorityTypeEnum NextPrio { get; set; }
        public string DateNextContact { get; set; }
    }

    public class Recipient
    {
        public Recipient() { ValidFrom = ValidUntil = Name = DispatchAddress = Note = ""; }
        public string ValidFrom { get; set; }
        public string ValidUntil { get; set; }
        public RecipientEventEnum EventType { get; set; }
        public DispatchTypeEnum DispatchType { get; set; }
        public string Name { get; set; }
        public string DispatchAddress { get; set; }
        public string Note { get; set; }
    }

    public class BusinessReference
    {
        public BusinessReference() { Date = Informant = ShortAddress = Details = Phone = ""; }
        public string Date { get; set; }
        public ReferenceTypeEnum Type { get; set; }
        public string Informant { get; set; }
        public string ShortAddress { get; set; }
        public string Details { get; set; }
        public string Phone { get; set; }
    }

    public class ForeignPayment
    {
        public ForeignPayment() { PaymCountryCode = PaymCountryShortname = PaymDetailsCode = PaymDetails = ""; }
        public ExpenseArrangementTypeEnum PaymExpenseArrangement { get; set; }
        public DeclarationTypeEnum PaymDeclarationType { get; set; }
        public string PaymCountryCode { get; set; }
        public string PaymCountryShortname { get; set; }
        public string PaymDetailsCode { get; set; }
        public string PaymDetails { get; set; }
    }

    // One corporate account (personal account association) the audited account belongs to.
    public class CorporateAccountAudit
    {
        public CorporateAccountAudit() { Code = Name = ""; }
        public CorporateAccountAudit(CorporateAccountAudit other) { Code = other.Code; Name = other.Name; }
        public string Code { get; set; }
        public string Name { get; set; }
    }

    // Part A: the main data of the audited personal account (a copy; assign it back to the audit to keep changes).
    public class PersonalAccountAuditA
    {
        public PersonalAccountAuditA()
        {
            foreach (PropertyInfo p in GetType().GetProperties().Where(p => p.PropertyType == typeof(string) && p.CanWrite))
                p.SetValue(this, "", null);
            AnalysisCodes = new List<string>();
            OpenItemAnalysisCodes = new List<string>();
            CorporateAccounts = new List<CorporateAccountAudit>();
        }

        public PersonalAccountAuditA(XElement audit)
            : this()
        {
            AuditXml.Read(this, audit);
            PersonalAccountType = Store.Get(audit, "Type") == "SUPPLIER" ? PersonalAccountTypeEnum.SUPPLIER : PersonalAccountTypeEnum.CUSTOMER;
            CompanyID = Store.Get(audit, "Company");
            AnalysisCodes = audit.Elements("AnalysisCode").Select(e => Store.Get(e, "Value")).ToList();
            OpenItemAnalysisCodes = audit.Elements("OpenItemAnalysisCode").Select(e => Store.Get(e, "Value")).ToList();
            CorporateAccounts = audit.Elements("CorporateAccount").Select(e => new CorporateAccountAudit { Code = Store.Get(e, "Code"), Name = Store.Get(e, "Name") }).ToList();
            IsImported = Store.IsImported(audit);
            Exception = VException.FromAudit(audit);
        }

        internal void WriteTo(XElement audit)
        {
            AuditXml.Write(this, audit);
            audit.SetAttributeValue("Type", PersonalAccountType == PersonalAccountTypeEnum.SUPPLIER || PersonalAccountType == PersonalAccountTypeEnum.PersonalAccountSuppliers ? "SUPPLIER" : "CUSTOMER");
            audit.SetAttributeValue("PersonalAccountType", null);
            audit.SetAttributeValue("CompanyID", null);
            Store.Set(audit, "Company", CompanyID);
            audit.Elements("AnalysisCode").Concat(audit.Elements("OpenItemAnalysisCode")).Concat(audit.Elements("CorporateAccount")).ToList().ForEach(e => e.Remove());
            foreach (string c in AnalysisCodes ?? new List<string>())
                audit.Add(new XElement("AnalysisCode", new XAttribute("Value", c ?? "")));
            foreach (string c in OpenItemAnalysisCodes ?? new List<string>())
                audit.Add(new XElement("OpenItemAnalysisCode", new XAttribute("Value", c ?? "")));
            foreach (CorporateAccountAudit c in CorporateAccounts ?? new List<CorporateAccountAudit>())
                audit.Add(new XElement("CorporateAccount", new XAttribute("Code", c.Code ?? ""), new XAttribute("Name", c.Name ?? "")));
        }

        public PersonalAccountTypeEnum PersonalAccountType { get; set; }
        public string CompanyID { get; set; }
        public string Code { get; set; }
        public string ShortName { get; set; }
        public bool SundryAccount { get; set; }
        public bool IsSubAccount { get; set; }
        public string PresetID { get; set; }
        public string Name { get; set; }
        public string Address { get; set; }
        public string Town { get; set; }
        public string PostCode { get; set; }
        public string County { get; set; }
        public string Country { get; set; }
        public string EcTaxNumber { get; set; }
        public string VatTaxNumber { get; set; }
        public string CompanyNumber { get; set; }
        public string PostOfficeBox { get; set; }
        public string PostOfficeBoxPostCode { get; set; }
        public string LanguageID { get; set; }
        public string Phone { get; set; }
        public string Fax { get; set; }
        public string EMail { get; set; }
        public string HomePage { get; set; }
        public string FirstName { get; set; }
        public string Surname { get; set; }
        public SexEnum Sex { get; set; }
        public string BirthDate { get; set; }
        public string BirthPlace { get; set; }
        public string BirthCountry { get; set; }
        public string CodiceCausale { get; set; }
        public string TaxOffice { get; set; }
        public RitenutaTypeEnum RitenutaType { get; set; }
        public string CodiceFiscaleOrgiuridice { get; set; }
        public string TaxRegister { get; set; }
        public BooleanTypeEnum Stop { get; set; }
        public string StopNote { get; set; }
        public string StopReasonID { get; set; }
        public string CurrencyID { get; set; }
        public string TaxCodeID { get; set; }
        public string TermsOfPaymentID { get; set; }
        public string TermOfPaymBillID { get; set; }
        public decimal ToleranceForBillRisk { get; set; }
        public BooleanTypeEnum NegExchangeRate { get; set; }
        public string OwnNumberAtPartner { get; set; }
        public string RepresentativeID { get; set; }
        public string AdvisorID { get; set; }
        public string CostCentreID { get; set; }
        public string ControlAccountID { get; set; }
        public string DefaultAccountID { get; set; }
        public string CtrlAccDownPaymentID { get; set; }
        public string DiscountAccountID { get; set; }
        public string AdjustmentAccountID { get; set; }
        public decimal ToleranceForOverduePayments { get; set; }
        public string CrefoNumber { get; set; }
        public bool IsJPKTP { get; set; }
        public bool IsSplitPayment { get; set; }
        public JPKDocTypeEnum JPKDocType { get; set; }
        public PaymentTypeEnum PaymentType { get; set; }
        public BooleanTypeEnum Withhold { get; set; }
        public string WithholdNote { get; set; }
        public BooleanTypeEnum ExcludeFromCentralPayments { get; set; }
        public string DunningGroupID { get; set; }
        public BooleanTypeEnum ReminderByPhone { get; set; }
        public BooleanTypeEnum ReminderByLetter { get; set; }
        public BooleanTypeEnum ReminderByFax { get; set; }
        public BooleanTypeEnum ReminderByEmail { get; set; }
        public BooleanTypeEnum DeliveryStop { get; set; }
        public string DeliveryStopNote { get; set; }
        public string DeliveryStopReasonID { get; set; }
        public string CreditInsuranceCode { get; set; }
        public string InsuranceContractNumber { get; set; }
        public decimal InsuranceRetention { get; set; }
        public string InsuranceCustomerNumber { get; set; }
        public List<string> AnalysisCodes { get; set; }
        public List<string> OpenItemAnalysisCodes { get; set; }
        public List<CorporateAccountAudit> CorporateAccounts { get; set; }

        public bool IsImported { get; private set; }
        public VException Exception { get; private set; }

        public bool HasException
        {
            get { return Exception != null; }
        }

        public string ExceptionShortText
        {
            get
            {
                if (Exception == null)
                    throw new InternalException("The record has no exception.");
                return Exception.Message;
            }
        }
    }

    // Part B: the sub-objects of the audited personal account (a copy; assign it back to keep changes).
    public class PersonalAccountAuditB
    {
        public PersonalAccountAuditB()
        {
            Agreement = new Agreement();
            BankAddress = new BankAddress295();
            BusinessReference = new BusinessReference();
            Contact = new Contact();
            CorrespondenceAddress = new CorrespondenceAddress();
            Factoring = new Factoring();
            ForeignPayment = new ForeignPayment();
            Limit = new Limit();
            Note = new Note();
            PaymentHoliday = new PaymentHoliday();
            Recipient = new Recipient();
        }

        public PersonalAccountAuditB(XElement audit)
            : this()
        {
            foreach (PropertyInfo p in Parts())
                AuditXml.Read(p.GetValue(this, null), audit.Element(p.Name));
        }

        private IEnumerable<PropertyInfo> Parts()
        {
            return GetType().GetProperties().Where(p => p.CanWrite);
        }

        internal void WriteTo(XElement audit)
        {
            foreach (PropertyInfo p in Parts())
            {
                object part = p.GetValue(this, null);
                XElement e = audit.Element(p.Name);
                if (e != null)
                    e.Remove();
                if (part != null)
                {
                    e = AuditXml.Part(part, p.Name);
                    if (e.HasAttributes)
                        audit.Add(e);
                }
            }
        }

        public Agreement Agreement { get; set; }
        public BankAddress295 BankAddress { get; set; }
        public BusinessReference BusinessReference { get; set; }
        public Contact Contact { get; set; }
        public CorrespondenceAddress CorrespondenceAddress { get; set; }
        public Factoring Factoring { get; set; }
        public ForeignPayment ForeignPayment { get; set; }
        public Limit Limit { get; set; }
        public Note Note { get; set; }
        public PaymentHoliday PaymentHoliday { get; set; }
        public Recipient Recipient { get; set; }
    }

    // An audited personal account record of a transfer session.
    public class PersonalAccountAudit : BWObjectStruct, IBo, IDisposable
    {
        public const string ELEMENT = "PersonalAccountAudit";
        private XElement mAudit;

        public PersonalAccountAudit(XElement audit)
        {
            mAudit = audit;
            ObjectID = Store.Get(audit, "Id");
        }

        public PersonalAccountAudit(PersonalAccountAudit other)
            : this(other.mAudit)
        {
        }

        public PersonalAccountAuditA PersonalAccountAuditAObject
        {
            get { return new PersonalAccountAuditA(mAudit); }
            set { value.WriteTo(mAudit); Store.Save(); }
        }

        public PersonalAccountAuditB PersonalAccountAuditBObject
        {
            get { return new PersonalAccountAuditB(mAudit); }
            set { value.WriteTo(mAudit); Store.Save(); }
        }

        public static PersonalAccountAuditCallback GetPersonalAccountsForSession(string sessionID)
        {
            return new PersonalAccountAuditCallback(sessionID, true);
        }

        public static PersonalAccountAuditCallback GetPersonalAccountsNotImported(string sessionID)
        {
            return new PersonalAccountAuditCallback(sessionID, false);
        }

        // Writes the corrections into the store.
        public void Save()
        {
            Store.Save();
        }

        // Removes the record from its session and the store.
        public void Delete()
        {
            Store.DeleteAudit(ObjectID);
            Store.Save();
        }

        // Imports the record into the master data as a personal account of its company, or keeps the reason why not.
        // An account that exists already is refused with 1245 unless forced, which overwrites it.
        public void Import(bool force)
        {
            PersonalAccountAuditA a = PersonalAccountAuditAObject;
            string type = a.PersonalAccountType == PersonalAccountTypeEnum.CUSTOMER ? "CUSTOMER" : "SUPPLIER";
            XElement existing = Store.Master("PersonalAccount").FirstOrDefault(e => Store.Get(e, "Company") == a.CompanyID
                && Store.Get(e, "Type") == type && string.Equals(Store.Get(e, "Code"), a.Code, StringComparison.OrdinalIgnoreCase));
            string error = Check(a);
            int number = error == null ? 0 : int.Parse(error.Substring(0, 4), CultureInfo.InvariantCulture);
            if (error == null && existing != null && !force)
            {
                number = 1245;
                error = "1245 The " + (type == "CUSTOMER" ? "customer" : "supplier") + " '" + a.Code + "' exists already in company " + a.CompanyID + ". Overwrite it?";
            }
            if (error != null)
            {
                Store.SetException(mAudit, number, error.Substring(5));
                Store.Save();
                return;
            }
            XElement row = new XElement("PersonalAccount", new XAttribute("Company", a.CompanyID), new XAttribute("Type", type), new XAttribute("Code", a.Code));
            foreach (string f in new[] { "ShortName", "Name", "Address", "PostCode", "Town", "County", "Country", "LanguageID", "CurrencyID", "TaxCodeID", "TermsOfPaymentID",
                "ControlAccountID", "DefaultAccountID", "Phone", "Fax", "EMail", "VatTaxNumber", "PresetID", "RepresentativeID", "DunningGroupID" })
                Store.Set(row, f.EndsWith("ID") ? f.Substring(0, f.Length - 2) : f, (string)typeof(PersonalAccountAuditA).GetProperty(f).GetValue(a, null));
            if (a.SundryAccount)
                row.SetAttributeValue("Sundry", "true");
            if (existing != null)
                existing.ReplaceWith(row);
            else
            {
                XElement last = Store.Master("PersonalAccount").LastOrDefault();
                if (last != null)
                    last.AddAfterSelf(row);
                else
                    Store.MasterData.Add(row);
            }
            Store.SetImported(mAudit);
            Store.Save();
        }

        // The first thing the master data refuses, as "nnnn text", or null.
        private static string Check(PersonalAccountAuditA a)
        {
            if (Store.FindMaster("Company", "Code", a.CompanyID) == null)
                return "1101 Company '" + a.CompanyID + "' does not exist.";
            if (string.IsNullOrEmpty(a.Code))
                return "1102 The personal account code is missing.";
            if (!a.SundryAccount && string.IsNullOrEmpty(a.Name))
                return "1103 The name of personal account '" + a.Code + "' is missing.";
            if (!string.IsNullOrEmpty(a.Country) && Store.FindMaster("Country", "ImportCode", a.Country) == null)
                return "1104 Country '" + a.Country + "' does not exist.";
            if (!string.IsNullOrEmpty(a.CurrencyID) && Store.FindMaster("Currency", "Code", a.CurrencyID) == null)
                return "1105 Currency '" + a.CurrencyID + "' does not exist.";
            if (!string.IsNullOrEmpty(a.LanguageID) && Store.FindMaster("Language", "ImportCode", a.LanguageID) == null)
                return "1106 Language '" + a.LanguageID + "' does not exist.";
            foreach (string acc in new[] { a.ControlAccountID, a.DefaultAccountID, a.CtrlAccDownPaymentID, a.DiscountAccountID, a.AdjustmentAccountID })
            {
                if (!string.IsNullOrEmpty(acc) && !Store.Master("NominalAccount").Any(e => Store.Get(e, "Company") == a.CompanyID && Store.Get(e, "Code") == acc))
                    return "1107 N/L account '" + acc + "' does not exist in company " + a.CompanyID + ".";
            }
            foreach (string top in new[] { a.TermsOfPaymentID, a.TermOfPaymBillID })
            {
                if (!string.IsNullOrEmpty(top) && Store.FindMaster("TermOfPayment", "ImportCode", top) == null)
                    return "1108 Terms of payment '" + top + "' do not exist.";
            }
            if (!string.IsNullOrEmpty(a.TaxCodeID) && !Store.Master("TaxCode").Any(e => Store.Get(e, "Company") == a.CompanyID && Store.Get(e, "Code") == a.TaxCodeID))
                return "1109 Tax code '" + a.TaxCodeID + "' does not exist in company " + a.CompanyID + ".";
            foreach (CorporateAccountAudit c in a.CorporateAccounts)
            {
                if (!Store.Master("PersonalAccountAssociation").Any(e => Store.Get(e, "Company") == a.CompanyID && Store.Get(e, "Code") == c.Code))
                    return "1110 Corporate account '" + c.Code + "' does not exist in company " + a.CompanyID + ".";
            }
            return null;
        }

        public override string ToString()
        {
            return ObjectID;
        }

        public void Dispose()
        {
        }
    }

    // The personal account audits of a session, one per step, so a background load can stop between them.
    public class PersonalAccountAuditCallback : IEnumerable<PersonalAccountAudit>, IDisposable
    {
        private string mSessionID;
        private bool mWithImported;

        public PersonalAccountAuditCallback(string sessionID, bool withImported)
        {
            mSessionID = sessionID;
            mWithImported = withImported;
        }

        public IEnumerator<PersonalAccountAudit> GetEnumerator()
        {
            foreach (XElement e in Store.Audits(mSessionID, mWithImported).Where(e => e.Name == PersonalAccountAudit.ELEMENT))
                yield return new PersonalAccountAudit(e);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public void Dispose()
        {
        }
    }
}
