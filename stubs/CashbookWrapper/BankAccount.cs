// Stand-in for the maker's CashbookWrapper library: the bank accounts and cash books of a company, read from the backend store.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using Backend;
using BaseWrapper;

namespace CashbookWrapper
{
	public enum BankAccountTypeEnum
	{
		BANK,
		CASH
	}

	// Filter of the bank account lookup: the company whose accounts are offered.
	public class BankAccountFilter : IDisposable
	{
		private CompanyShort mCompany = null;
		private bool mOnlyUsable = false;

		public CompanyShort Company
		{
			get { return mCompany; }
			set { mCompany = value; }
		}

		public bool OnlyUsable
		{
			get { return mOnlyUsable; }
			set { mOnlyUsable = value; }
		}

		public void Dispose()
		{
		}
	}

	// One <BankAccount Code Company Description Type="BANK|CASH" Currency Usable Balance .../> row of the master data.
	public class BankAccount : IDisposable
	{
		private XElement mElement;

		public BankAccount(XElement element)
		{
			mElement = element;
		}

		public string Code { get { return Store.Get(mElement, "Code"); } }
		public string CompanyID { get { return Store.Get(mElement, "Company"); } }
		public string Description { get { return Store.Get(mElement, "Description"); } }
		public string CurrencyID { get { return Store.Get(mElement, "Currency"); } }
		public string BankName { get { return Store.Get(mElement, "BankName"); } }
		public string AccountNumber { get { return Store.Get(mElement, "AccountNumber"); } }
		public string IBAN { get { return Store.Get(mElement, "IBAN"); } }
		public bool Usable { get { return Store.Get(mElement, "Usable") != "false"; } }

		public BankAccountTypeEnum Type
		{
			get { return Store.Get(mElement, "Type") == "CASH" ? BankAccountTypeEnum.CASH : BankAccountTypeEnum.BANK; }
		}

		public decimal Balance
		{
			get
			{
				decimal d;
				return decimal.TryParse(Store.Get(mElement, "Balance"), NumberStyles.Number, CultureInfo.InvariantCulture, out d) ? d : 0m;
			}
		}

		// Posts an amount (base currency) to the account balance.
		public void Post(decimal baseAmount)
		{
			mElement.SetAttributeValue("Balance", (Balance + baseAmount).ToString(CultureInfo.InvariantCulture));
		}

		public static BankAccount Find(string companyId, string code)
		{
			XElement e = Store.Master("BankAccount").FirstOrDefault(x =>
				string.Equals(Store.Get(x, "Company"), companyId, StringComparison.OrdinalIgnoreCase) &&
				string.Equals(Store.Get(x, "Code"), code, StringComparison.OrdinalIgnoreCase));
			return e == null ? null : new BankAccount(e);
		}

		public static List<BankAccount> GetBankAccounts(BankAccountFilter filter)
		{
			string company = (filter != null && filter.Company != null) ? filter.Company.Code : null;
			return Store.Master("BankAccount")
				.Where(x => string.IsNullOrEmpty(company) || string.Equals(Store.Get(x, "Company"), company, StringComparison.OrdinalIgnoreCase))
				.Select(x => new BankAccount(x))
				.Where(b => filter == null || !filter.OnlyUsable || b.Usable)
				.ToList();
		}

		public void Dispose()
		{
		}
	}
}
