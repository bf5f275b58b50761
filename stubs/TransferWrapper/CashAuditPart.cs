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
	public class CashAuditPart : IDisposable
	{
		protected Dictionary<string, string> mValues = new Dictionary<string, string>();

		public CashAuditPart()
		{
		}

		public CashAuditPart(XElement element)
		{
			if (element != null)
			{
				foreach (XAttribute a in element.Attributes())
					mValues[a.Name.LocalName] = a.Value;
			}
		}

		public CashAuditPart(CashAuditPart other)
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

		public void SetDecimal(string name, decimal value)
		{
			Set(name, value.ToString(CultureInfo.InvariantCulture));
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

		public void SetBool(string name, bool value)
		{
			Set(name, value ? "true" : "false");
		}

		public XElement ToXml(string elementName)
		{
			XElement e = new XElement(elementName);
			foreach (KeyValuePair<string, string> kv in mValues)
				e.SetAttributeValue(kv.Key, kv.Value);
			return e;
		}

		// Exception kept by an audit that failed to import; null if none.
		protected VException GetException()
		{
			if (Get("ExceptionNumber") == "")
				return null;
			int number;
			int.TryParse(Get("ExceptionNumber"), out number);
			return new VException("Transfer", number, Get("ExceptionText"));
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

		public void Dispose()
		{
		}
	}
}
