// Stand-in for the maker's NomledgerHelpers library: the accounting state of a detail screen (the chosen company and
// date, and what follows from them: finance setup, financial year, base currency, jurisdiction), from the backend store.
using System;
using System.Linq;
using Backend;
using BaseWrapper;
using FrameworkWrapper;
using NomledgerWrapper;

namespace NomledgerHelpers
{
    // No company chosen, or the company has no finance setup.
    public class VAccountingStateHelperException : VException
    {
        public VAccountingStateHelperException(string message)
            : base("AccountingState", 1, message)
        {
        }
    }

    public class VAccountingStateHelper : IDisposable
    {
        private CompanyShort mCompany = new CompanyShort();
        private VDate mDate = new VDate(DateTime.Today);

        public VAccountingStateHelper()
        {
        }

        public VAccountingStateHelper(VAccountingStateHelper other)
        {
            mCompany = new CompanyShort(other.mCompany);
            mDate = other.mDate;
        }

        // The chosen company; a new (empty) CompanyShort when none is chosen.
        public CompanyShort GetCompanyShort()
        {
            return mCompany;
        }

        public void SetCompanyShort(CompanyShort company)
        {
            mCompany = new CompanyShort(company);
        }

        // Whether the company exists in the master data.
        public bool CheckCompany(CompanyShort company)
        {
            return company != null && !company.IsNew() && Store.FindMaster("Company", "Code", company.Code) != null;
        }

        public bool HasExistingCompany()
        {
            return CheckCompany(mCompany);
        }

        public void SetDate(VDate date)
        {
            mDate = date == null ? new VDate() : new VDate(date.ToDateTime());
            if (date != null && date.IsEmpty())
                mDate = new VDate();
        }

        public void GetDate(ref VDate date)
        {
            date = mDate.IsEmpty() ? new VDate() : new VDate(mDate.ToDateTime());
        }

        public FinanceSetup GetFinanceSetup()
        {
            CheckExistingCompany();
            return new FinanceSetup(mCompany);
        }

        public FinanceSetupShort GetFinanceSetupShort()
        {
            CheckExistingCompany();
            return new FinanceSetupShort(mCompany);
        }

        // The financial year of the date; a VException when the company has none for it.
        public int GetFinancialYear()
        {
            CheckExistingCompany();
            if (mDate.IsEmpty())
                throw new VException("FinanceSetup", 2, "No date given.");
            int year = mDate.GetYear();
            if (!new FinanceSetup(mCompany).GetFinancialYears().Contains(year))
                throw new VException("FinanceSetup", 1, "Company " + mCompany.Code + " has no financial year for " + mDate + ".");
            return year;
        }

        // The company's currency; without a company, a currency of 3 decimals.
        public VCurrency GetBaseCurrency()
        {
            if (!HasExistingCompany() || string.IsNullOrEmpty(mCompany.CurrencyCode))
            {
                VCurrency none = new VCurrency();
                none.DecimalPlaces = -3;
                return none;
            }
            return VCurrency.GetCurrencyByCode(mCompany.CurrencyCode);
        }

        public Jurisdiction GetJurisdiction()
        {
            return new Jurisdiction(mCompany.Jurisdiction);
        }

        private void CheckExistingCompany()
        {
            if (!HasExistingCompany())
                throw new VAccountingStateHelperException(mCompany.IsNew() ? "No company chosen." : "Company " + mCompany.Code + " does not exist.");
        }

        public void Dispose()
        {
        }
    }
}
