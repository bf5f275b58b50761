// Stand-in for the maker's TransferWrapper library: the audited cash transfers (one bank account / cash book to another)
// of a transfer session, read from and written to the <CashTransfer> elements of the backend store.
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
	public class CashTransferAudit : CashAuditPart, IBo
	{
		public CashTransferAudit()
		{
		}

		public CashTransferAudit(XElement element) : base(element)
		{
			Set("Session", (string)element.Parent.Attribute("Id"));
		}

		public CashTransferAudit(CashTransferAudit other) : base(other)
		{
		}

		public string AuditID { get { return Get("Id"); } }
		public string CompanyID { get { return Get("Company"); } set { Set("Company", value); } }
		public string AccountFromID { get { return Get("AccountFrom"); } set { Set("AccountFrom", value); } }
		public string AccountToID { get { return Get("AccountTo"); } set { Set("AccountTo", value); } }
		public string DocumentType { get { return Get("DocumentType"); } set { Set("DocumentType", value); } }
		public string ReferenceNumber { get { return Get("ReferenceNumber"); } set { Set("ReferenceNumber", value); } }
		public string SequenceNumber { get { return Get("SequenceNumber"); } set { Set("SequenceNumber", value); } }
		public string CurrencyID { get { return Get("Currency"); } set { Set("Currency", value); } }
		public string Description { get { return Get("Description"); } set { Set("Description", value); } }
		public string Note { get { return Get("Note"); } set { Set("Note", value); } }
		public DateTime TransactionDate { get { return GetDate("TransactionDate"); } set { SetDate("TransactionDate", value); } }
		public DateTime DocumentDate { get { return GetDate("DocumentDate"); } set { SetDate("DocumentDate", value); } }
		public decimal AmountForeignCurrency { get { return GetDecimal("Amount"); } set { SetDecimal("Amount", value); } }
		public decimal AmountBaseCurrency { get { return GetDecimal("BaseAmount"); } set { SetDecimal("BaseAmount", value); } }
		public bool Imported { get { return GetBool("Imported"); } }
		public bool HasException { get { return GetException() != null; } }
		public VException Exception { get { return GetException(); } }

		// The base currency of the audit's company, "" if the company is unknown.
		public string BaseCurrencyID
		{
			get
			{
				XElement company = Store.FindMaster("Company", "Code", CompanyID);
				return company == null ? "" : Store.Get(company, "Currency");
			}
		}

		public static CashTransferAuditCallback GetCashTransfersForSession(string sessionId)
		{
			return new CashTransferAuditCallback(Load(sessionId, true));
		}

		public static CashTransferAuditCallback GetCashTransfersNotImported(string sessionId)
		{
			return new CashTransferAuditCallback(Load(sessionId, false));
		}

		private static List<CashTransferAudit> Load(string sessionId, bool withImported)
		{
			return Store.Audits(sessionId, withImported).Where(e => e.Name == "CashTransfer").Select(e => new CashTransferAudit(e)).ToList();
		}

		public static void DeleteCashTransferAudits(List<CashTransferAudit> audits)
		{
			foreach (CashTransferAudit audit in audits)
				Store.DeleteAudit(audit.AuditID);
			Store.Save();
		}

		// Writes the values back into the store.
		public void Save()
		{
			XElement e = Store.Audit(AuditID);
			if (e == null)
				throw new VException("Transfer", 1, "The cash transfer no longer exists.");
			foreach (string name in new[] { "Company", "AccountFrom", "AccountTo", "DocumentType", "ReferenceNumber", "SequenceNumber", "Currency",
				"Description", "Note", "TransactionDate", "DocumentDate", "Amount", "BaseAmount" })
				Store.Set(e, name, Get(name));
			Store.Save();
		}

		public void Delete()
		{
			Store.DeleteAudit(AuditID);
			Store.Save();
		}

		public void Reload()
		{
			XElement e = Store.Audit(AuditID);
			if (e == null)
				return;
			mValues.Clear();
			foreach (XAttribute a in e.Attributes())
				mValues[a.Name.LocalName] = a.Value;
			Set("Session", (string)e.Parent.Attribute("Id"));
		}

		// Checks the transfer against the master data; accepted, it is booked on both accounts and marked imported,
		// refused, the audit keeps the exception.
		public void Import()
		{
			XElement e = Store.Audit(AuditID);
			if (e == null)
				throw new VException("Transfer", 1, "The cash transfer no longer exists.");
			int number = 0;
			string text = null;
			BankAccount from = BankAccount.Find(CompanyID, AccountFromID);
			BankAccount to = BankAccount.Find(CompanyID, AccountToID);
			if (!CompanyExists(CompanyID))
			{ number = 7101; text = "Company '" + CompanyID + "' does not exist."; }
			else if (from == null)
			{ number = 7102; text = "Bank account '" + AccountFromID + "' does not exist in company " + CompanyID + "."; }
			else if (to == null)
			{ number = 7103; text = "Bank account '" + AccountToID + "' does not exist in company " + CompanyID + "."; }
			else if (from.Code == to.Code)
			{ number = 7104; text = "The accounts of a transfer must differ."; }
			else if (!DocumentTypeFits(from))
			{ number = 7105; text = "Document type '" + DocumentType + "' is not a " + from.Type + " document type of company " + CompanyID + "."; }
			else if (!CurrencyExists(CurrencyID))
			{ number = 7106; text = "Currency '" + CurrencyID + "' does not exist."; }
			else if (AmountForeignCurrency <= 0m || AmountBaseCurrency <= 0m)
			{ number = 7107; text = "The amount of a transfer must be positive."; }
			else if (TransactionDate == DateTime.MinValue)
			{ number = 7108; text = "The transaction date is missing."; }

			if (number != 0)
			{
				Store.SetException(e, number, text);
			}
			else
			{
				AddCashPosting(Get("Session"), AuditID, from, TransactionDate, ReferenceNumber, -AmountBaseCurrency, Description);
				AddCashPosting(Get("Session"), AuditID, to, TransactionDate, ReferenceNumber, AmountBaseCurrency, Description);
				Store.SetImported(e);
			}
			Store.Save();
			Reload();
		}

		private bool DocumentTypeFits(BankAccount account)
		{
			NomledgerWrapper.DocumentType dt = NomledgerWrapper.DocumentType.FindByImportCode(CompanyID, DocumentType);
			DocumentCategoryEnum category = account.Type == BankAccountTypeEnum.CASH ? DocumentCategoryEnum.CASH : DocumentCategoryEnum.BANK;
			return dt != null && dt.Category == category;
		}
	}

	// The cash transfers a list loads in the background.
	public class CashTransferAuditCallback : CashAuditCallback<CashTransferAudit>
	{
		public CashTransferAuditCallback(List<CashTransferAudit> audits) : base(audits)
		{
		}
	}
}
