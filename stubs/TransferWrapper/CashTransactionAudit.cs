// Stand-in for the maker's TransferWrapper library: the audited cash transactions (payments and receipts on a bank account
// or cash book, with their N/L split or personal-account part, open-item allocations, remainders and adjustments) of a
// transfer session, read from and written to the <CashTransaction> elements of the backend store.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Backend;
using BaseWrapper;
using CashbookWrapper;
using NomledgerWrapper;

namespace TransferWrapper
{
	// Attributes of <CashTransaction>: Id, Company, Type (RECEIPT|PAYMENT), BankAccount, DocumentType (import code),
	// DocumentDate, TransactionDate, ValueDate, TaxPointDate, ReferenceNumber, SequenceNumber, ProcessId, PostInPreviousYear,
	// Amount, Currency, BaseAmount, Ledger (NL|PK), TaxType, Note; PK part: PersonalAccount, IsCustomer, ModeOfPayment,
	// PKDescription, TaxCode, DownPayment, DiscountAmount, Name, Address, Town, PostalCode, County, Country, Language,
	// Phone, Fax, Email; AllocationNote, RemainderNote, AssociationId; Imported, ExceptionNumber, ExceptionText.
	// Children: <Entry> (N/L split), <Allocation>, <Remainder>, <Adjustment> (with its own <Entry> split).
	public class CashTransactionAudit : CashAudit, IBo
	{
		private List<NominalLedgerSplitAudit> mEntries = new List<NominalLedgerSplitAudit>();
		private List<CashAllocationAudit> mAllocations = new List<CashAllocationAudit>();
		private List<CashRemainderAudit> mRemainders = new List<CashRemainderAudit>();
		private List<CashAdjustmentAudit> mAdjustments = new List<CashAdjustmentAudit>();

		public CashTransactionAudit()
		{
		}

		public CashTransactionAudit(XElement element) : base(element)
		{
		}

		public CashTransactionAudit(CashTransactionAudit other) : base(other)
		{
			mEntries = other.mEntries.Select(x => new NominalLedgerSplitAudit(x.ToXml())).ToList();
			mAllocations = other.mAllocations.Select(x => new CashAllocationAudit(x)).ToList();
			mRemainders = other.mRemainders.Select(x => new CashRemainderAudit(x)).ToList();
			mAdjustments = other.mAdjustments.Select(x => new CashAdjustmentAudit(x)).ToList();
		}

		protected override void ReadChildren(XElement element)
		{
			base.ReadChildren(element);
			mEntries = element.Elements("Entry").Select(x => new NominalLedgerSplitAudit(x)).ToList();
			mAllocations = element.Elements("Allocation").Select(x => new CashAllocationAudit(x)).ToList();
			mRemainders = element.Elements("Remainder").Select(x => new CashRemainderAudit(x)).ToList();
			mAdjustments = element.Elements("Adjustment").Select(x => new CashAdjustmentAudit(x)).ToList();
		}

		public CashTransactionAuditShort ShortData { get { return new CashTransactionAuditShort(this); } }

		public string BankAccountID { get { return Get("BankAccount"); } set { Set("BankAccount", value); } }
		public string Ledger { get { return Get("Ledger"); } set { Set("Ledger", value); } }
		public bool IsPersonalAccountLedger { get { return Ledger == "PK"; } }
		public decimal Amount { get { return GetDecimal("Amount"); } set { SetDecimal("Amount", value); } }
		public decimal BaseAmount { get { return GetDecimal("BaseAmount"); } set { SetDecimal("BaseAmount", value); } }

		public List<NominalLedgerSplitAudit> Entries { get { return mEntries; } set { mEntries = value ?? new List<NominalLedgerSplitAudit>(); } }
		public List<CashAllocationAudit> Allocations { get { return mAllocations; } }
		public List<CashRemainderAudit> Remainders { get { return mRemainders; } }
		public List<CashAdjustmentAudit> Adjustments { get { return mAdjustments; } }

		public static CashTransactionAuditCallback GetCashTransactionsForSession(string sessionId)
		{
			return new CashTransactionAuditCallback(Load(sessionId, true, "CashTransaction", e => new CashTransactionAudit(e)));
		}

		public static CashTransactionAuditCallback GetCashTransactionsNotImported(string sessionId)
		{
			return new CashTransactionAuditCallback(Load(sessionId, false, "CashTransaction", e => new CashTransactionAudit(e)));
		}

		public static void DeleteCashTransactionAudits(List<CashTransactionAudit> audits)
		{
			DeleteAudits(audits);
		}

		// Writes the values and the child records back into the store (the import state stays as it is).
		public void Save()
		{
			XElement e = AuditElement("cash transaction");
			WriteValues(e);
			e.RemoveNodes();
			foreach (NominalLedgerSplitAudit entry in mEntries)
				e.Add(entry.ToXml());
			foreach (CashAllocationAudit a in mAllocations)
				e.Add(a.ToXml("Allocation"));
			foreach (CashRemainderAudit r in mRemainders)
				e.Add(r.ToXml("Remainder"));
			foreach (CashAdjustmentAudit adj in mAdjustments)
				e.Add(adj.ToXml());
			Store.Save();
		}

		// Checks the transaction against the master data; accepted, it is booked on its bank account and marked
		// imported, refused, the audit keeps the exception.
		public void Import()
		{
			XElement e = AuditElement("cash transaction");
			int number = 0;
			string text = null;
			BankAccount account = BankAccount.Find(CompanyID, BankAccountID);
			NomledgerWrapper.DocumentType dt = NomledgerWrapper.DocumentType.FindByImportCode(CompanyID, DocumentType);
			if (!CompanyExists(CompanyID))
			{ number = 7001; text = "Company '" + CompanyID + "' does not exist."; }
			else if (account == null)
			{ number = 7002; text = "Bank account '" + BankAccountID + "' does not exist in company " + CompanyID + "."; }
			else if (dt == null || (dt.Category != DocumentCategoryEnum.CASH && dt.Category != DocumentCategoryEnum.BANK))
			{ number = 7003; text = "Document type '" + DocumentType + "' is not a cash or bank document type of company " + CompanyID + "."; }
			else if (!CurrencyExists(CurrencyID))
			{ number = 7004; text = "Currency '" + CurrencyID + "' does not exist."; }
			else if (Amount == 0m || BaseAmount == 0m)
			{ number = 7005; text = "The amount is missing."; }
			else if (TransactionDate == DateTime.MinValue)
			{ number = 7006; text = "The transaction date is missing."; }
			else if (IsPersonalAccountLedger && !PersonalAccountExists(CompanyID, Get("PersonalAccount")))
			{ number = 7007; text = "Personal account '" + Get("PersonalAccount") + "' does not exist in company " + CompanyID + "."; }
			else if (!IsPersonalAccountLedger && e.Elements("Entry").Count() == 0)
			{ number = 7008; text = "The N/L split is missing."; }
			else
			{
				XElement wrong = e.Elements("Entry").Concat(e.Elements("Adjustment").Elements("Entry"))
					.FirstOrDefault(x => !Store.Master("NominalAccount").Any(a => Store.Get(a, "Code") == Store.Get(x, "NominalAccountID") && Store.Get(a, "Company") == CompanyID));
				if (wrong != null)
				{ number = 7009; text = "N/L account '" + Store.Get(wrong, "NominalAccountID") + "' does not exist in company " + CompanyID + "."; }
			}

			if (number != 0)
			{
				Store.SetException(e, number, text);
			}
			else
			{
				decimal signed = Get("Type") == "PAYMENT" ? -BaseAmount : BaseAmount;
				AddCashPosting(Get("Session"), AuditID, account, TransactionDate, ReferenceNumber, signed, Get("PKDescription"));
				Store.SetImported(e);
			}
			Store.Save();
			Reload();
		}

		internal static bool PersonalAccountExists(string companyId, string code)
		{
			return !string.IsNullOrEmpty(code) && Store.Master("PersonalAccount").Any(x =>
				string.Equals(Store.Get(x, "Code"), code, StringComparison.OrdinalIgnoreCase) &&
				(Store.Get(x, "Company") == "" || string.Equals(Store.Get(x, "Company"), companyId, StringComparison.OrdinalIgnoreCase)));
		}
	}

	// The data a list row shows.
	public class CashTransactionAuditShort
	{
		private CashTransactionAudit mAudit;

		public CashTransactionAuditShort(CashTransactionAudit audit)
		{
			mAudit = audit;
		}

		public string CompanyID { get { return mAudit.CompanyID; } }
		public string ReferenceNumber { get { return mAudit.ReferenceNumber; } }
		public string SequenceNumber { get { return mAudit.SequenceNumber; } }
		public DateTime DocumentDate { get { return mAudit.DocumentDate; } }
		public DateTime TransactionDate { get { return mAudit.TransactionDate; } }
		public bool Imported { get { return mAudit.Imported; } }
		public VException Exception { get { return mAudit.Exception; } }

		public bool HasException()
		{
			return mAudit.HasException;
		}
	}

	// <Allocation Reference PersonalAccount IsCustomer ControlAccount DiscountAmount BaseAmount ForeignAmount/>
	public class CashAllocationAudit : CashAuditPart
	{
		public CashAllocationAudit(XElement e) : base(e) { }
		public CashAllocationAudit(CashAllocationAudit other) : base(other) { }
	}

	// <Remainder Reference PersonalAccount IsCustomer ControlAccount DocumentDate BaseAmount ForeignAmount Currency Note
	//  ProcessId TaxCode ValueDate ValueDays TermOfPayment DueDate DueDays; terms, bank and address attributes .../>
	public class CashRemainderAudit : CashAuditPart
	{
		public CashRemainderAudit(XElement e) : base(e) { }
		public CashRemainderAudit(CashRemainderAudit other) : base(other) { }
	}

	// <Adjustment Type Reference Sequence DocumentDate ProcessId DocumentType BaseAmount ForeignAmount Currency Description Note>
	//   <Entry .../> (its N/L split) </Adjustment>
	public class CashAdjustmentAudit : CashAuditPart
	{
		private List<NominalLedgerSplitAudit> mEntries;

		public CashAdjustmentAudit(XElement e) : base(e)
		{
			mEntries = e.Elements("Entry").Select(x => new NominalLedgerSplitAudit(x)).ToList();
		}

		public CashAdjustmentAudit(CashAdjustmentAudit other) : base(other)
		{
			mEntries = other.mEntries.Select(x => new NominalLedgerSplitAudit(x.ToXml())).ToList();
		}

		public List<NominalLedgerSplitAudit> Entries { get { return mEntries; } set { mEntries = value ?? new List<NominalLedgerSplitAudit>(); } }

		public XElement ToXml()
		{
			XElement e = ToXml("Adjustment");
			foreach (NominalLedgerSplitAudit entry in mEntries)
				e.Add(entry.ToXml());
			return e;
		}
	}

	public class CashTransactionAuditCallback : CashAuditCallback<CashTransactionAudit>
	{
		public CashTransactionAuditCallback(List<CashTransactionAudit> audits) : base(audits)
		{
		}
	}
}
