// Stand-in for the maker's VTransferStringLists library: the tax codes of a company valid at a date, as the transfer
// screens import them (all, input tax = ASSET, output tax = LIABILITY), from the <TaxCode/> master data rows.
using BaseWrapper;
using NomledgerStringLists;
using NomledgerWrapper;

namespace VTransferStringLists
{
    public class ImportNominalLedgerTaxAccountStringList : NominalLedgerTaxAccountStringList
    {
        public ImportNominalLedgerTaxAccountStringList(CompanyShort company) : base(company, TaxTypeEnum.NONE)
        {
        }
    }

    public class ImportNominalLedgerInputTaxAccountStringList : NominalLedgerTaxAccountStringList
    {
        public ImportNominalLedgerInputTaxAccountStringList(CompanyShort company) : base(company, TaxTypeEnum.ASSET)
        {
        }

        public ImportNominalLedgerInputTaxAccountStringList(Ledger ledger, VDate date, bool withEmpty, CompanyShort company, bool onlyActive)
            : base(ledger == null ? company : ledger.Company, TaxTypeEnum.ASSET, date, withEmpty, onlyActive)
        {
        }
    }

    public class ImportNominalLedgerOutputTaxAccountStringList : NominalLedgerTaxAccountStringList
    {
        public ImportNominalLedgerOutputTaxAccountStringList(CompanyShort company) : base(company, TaxTypeEnum.LIABILITY)
        {
        }

        public ImportNominalLedgerOutputTaxAccountStringList(Ledger ledger, VDate date, bool withEmpty, CompanyShort company, bool onlyActive)
            : base(ledger == null ? company : ledger.Company, TaxTypeEnum.LIABILITY, date, withEmpty, onlyActive)
        {
        }
    }
}
