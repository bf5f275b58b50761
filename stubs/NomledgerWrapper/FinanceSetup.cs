// Stand-in for the maker's NomledgerWrapper library: the finance setup of a company (its ledger and financial years),
// read from the backend store's <Company/> row.
using System;
using System.Globalization;
using System.Linq;
using Backend;
using BaseWrapper;

namespace NomledgerWrapper
{
    // The nominal ledger of a company: its N/L accounts and tax codes are the master data rows with Company = Code.
    public class Ledger
    {
        public Ledger(CompanyShort company)
        {
            Company = new CompanyShort(company);
        }

        public CompanyShort Company { get; private set; }

        public string CompanyCode
        {
            get { return Company.Code; }
        }
    }

    public class FinanceSetupShort : IDisposable
    {
        public FinanceSetupShort(CompanyShort company)
        {
            Company = new CompanyShort(company);
        }

        public CompanyShort Company { get; private set; }

        public Ledger GetLedger()
        {
            return new Ledger(Company);
        }

        public void Dispose()
        {
        }
    }

    public class FinanceSetup : IDisposable
    {
        public FinanceSetup(CompanyShort company)
        {
            Company = new CompanyShort(company);
        }

        public FinanceSetup(FinanceSetup other)
            : this(other.Company)
        {
        }

        public CompanyShort Company { get; private set; }

        public Ledger GetLedger()
        {
            return new Ledger(Company);
        }

        // The financial years of the company (<Company FinancialYears="2024 2025"/>).
        public int[] GetFinancialYears()
        {
            var row = Store.FindMaster("Company", "Code", Company.Code);
            string years = row == null ? "" : Store.Get(row, "FinancialYears");
            return years.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(y => int.Parse(y, CultureInfo.InvariantCulture)).ToArray();
        }

        public void Dispose()
        {
        }
    }
}
