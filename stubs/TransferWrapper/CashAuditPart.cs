// Stand-in for the maker's TransferWrapper library: common ground of the audited cash records (cash transactions and
// their allocations, remainders and adjustments; cash transfers), kept as attributes of their element in the backend store.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using Backend;
using BaseWrapper;
using CashbookWrapper;

namespace TransferWrapper
{
	// Cash records keep zero amounts and false flags as values.
	public class CashAuditPart : NLAuditValues
	{
		public CashAuditPart()
		{
		}

		public CashAuditPart(XElement element) : base(element)
		{
		}

		public CashAuditPart(CashAuditPart other) : base(other)
		{
		}

		public override void SetDecimal(string name, decimal value)
		{
			Set(name, value.ToString(CultureInfo.InvariantCulture));
		}

		public override void SetBool(string name, bool value)
		{
			Set(name, value ? "true" : "false");
		}

		// Writes a booking made by an accepted import into the cash master data (after the cash rows).
		internal static void AddCashPosting(string sessionId, string auditId, BankAccount account, DateTime date, string reference, decimal baseAmount, string text)
		{
			account.Post(baseAmount);
			XElement posting = new XElement("CashPosting",
				new XAttribute("Session", sessionId ?? ""), new XAttribute("Audit", auditId ?? ""),
				new XAttribute("Company", account.CompanyID), new XAttribute("BankAccount", account.Code),
				new XAttribute("Date", date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture)),
				new XAttribute("Reference", reference ?? ""),
				new XAttribute("BaseAmount", baseAmount.ToString(CultureInfo.InvariantCulture)),
				new XAttribute("Text", text ?? ""));
			XElement last = Store.MasterData.Elements().LastOrDefault(e => e.Name == "BankAccount" || e.Name == "CashPosting" || e.Name == "DocumentType" && (string)e.Attribute("Category") == "CASH");
			if (last != null)
				last.AddAfterSelf(posting);
			else
				Store.MasterData.Add(posting);
		}

		internal static bool CompanyExists(string companyId)
		{
			return !string.IsNullOrEmpty(companyId) && Store.FindMaster("Company", "Code", companyId) != null;
		}

		internal static bool CurrencyExists(string currencyId)
		{
			return !string.IsNullOrEmpty(currencyId) && Store.FindMaster("Currency", "ImportCode", currencyId) != null;
		}
	}

	// What cash transactions and cash transfers have in common.
	public abstract class CashAudit : CashAuditPart
	{
		protected CashAudit()
		{
		}

		protected CashAudit(XElement element) : base(element)
		{
			ReadChildren(element);
		}

		protected CashAudit(CashAudit other) : base(other)
		{
		}

		protected virtual void ReadChildren(XElement element)
		{
			Set("Session", (string)element.Parent.Attribute("Id"));
		}

		protected static List<T> Load<T>(string sessionId, bool withImported, string name, Func<XElement, T> create)
		{
			return Store.Audits(sessionId, withImported).Where(e => e.Name == name).Select(create).ToList();
		}

		public string AuditID { get { return Get("Id"); } }
		public string CompanyID { get { return Get("Company"); } set { Set("Company", value); } }
		public string DocumentType { get { return Get("DocumentType"); } set { Set("DocumentType", value); } }
		public string ReferenceNumber { get { return Get("ReferenceNumber"); } set { Set("ReferenceNumber", value); } }
		public string SequenceNumber { get { return Get("SequenceNumber"); } set { Set("SequenceNumber", value); } }
		public string CurrencyID { get { return Get("Currency"); } set { Set("Currency", value); } }
		public DateTime DocumentDate { get { return GetDate("DocumentDate"); } set { SetDate("DocumentDate", value); } }
		public DateTime TransactionDate { get { return GetDate("TransactionDate"); } set { SetDate("TransactionDate", value); } }
		public bool Imported { get { return GetBool("Imported"); } }
		public bool HasException { get { return GetException() != null; } }
		public VException Exception { get { return GetException(); } }

		public void Reload()
		{
			XElement e = ReloadValues();
			if (e != null)
				ReadChildren(e);
		}
	}
}
