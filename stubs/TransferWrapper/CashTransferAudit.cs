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
	public class CashTransferAudit : CashAudit, IBo
	{
		public CashTransferAudit()
		{
		}

		public CashTransferAudit(XElement element) : base(element)
		{
		}

		public CashTransferAudit(CashTransferAudit other) : base(other)
		{
		}

		public string AccountFromID { get { return Get("AccountFrom"); } set { Set("AccountFrom", value); } }
		public string AccountToID { get { return Get("AccountTo"); } set { Set("AccountTo", value); } }
		public string Description { get { return Get("Description"); } set { Set("Description", value); } }
		public string Note { get { return Get("Note"); } set { Set("Note", value); } }
		public decimal AmountForeignCurrency { get { return GetDecimal("Amount"); } set { SetDecimal("Amount", value); } }
		public decimal AmountBaseCurrency { get { return GetDecimal("BaseAmount"); } set { SetDecimal("BaseAmount", value); } }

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
			return new CashTransferAuditCallback(Load(sessionId, true, "CashTransfer", e => new CashTransferAudit(e)));
		}

		public static CashTransferAuditCallback GetCashTransfersNotImported(string sessionId)
		{
			return new CashTransferAuditCallback(Load(sessionId, false, "CashTransfer", e => new CashTransferAudit(e)));
		}

		public static void DeleteCashTransferAudits(List<CashTransferAudit> audits)
		{
			DeleteAudits(audits);
		}

		// Writes the values back into the store.
		public void Save()
		{
			XElement e = AuditElement("cash transfer");
			foreach (string name in new[] { "Company", "AccountFrom", "AccountTo", "DocumentType", "ReferenceNumber", "SequenceNumber", "Currency",
				"Description", "Note", "TransactionDate", "DocumentDate", "Amount", "BaseAmount" })
				Store.Set(e, name, Get(name));
			Store.Save();
		}

		// Checks the transfer against the master data; accepted, it is booked on both accounts and marked imported,
		// refused, the audit keeps the exception.
		public void Import()
		{
			XElement e = AuditElement("cash transfer");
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
