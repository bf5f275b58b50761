// Stand-in for the maker's VNomledgerDialogs library: the N/L account lookup of a ledger (the company's postable
// <NominalAccount/> rows, optionally of one account type).
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BaseWrapper;
using NomledgerWrapper;

namespace VNomledgerDialogs
{
    public class TVSelectAccountForm : TVSelectListForm
    {
        private List<NominalLedgerItemShortWithBalance> mAccounts = new List<NominalLedgerItemShortWithBalance>();
        private NominalLedgerItemShort mSelected;

        public TVSelectAccountForm()
        {
            Name = "TVSelectAccountForm";
        }

        // Shows the accounts whose code starts with code; with exactly one match and !showForced it is taken without asking.
        private DialogResult Show(string code, Ledger ledger, string type, bool showForced, bool control = false)
        {
            NominalAccountFilter filter = new NominalAccountFilter();
            filter.Type = type;
            filter.SetControl(control);
            return ShowAccounts(code, ledger.CompanyCode, filter, showForced);
        }

        public DialogResult ShowAccounts(string code, string company, NominalAccountFilter filter, bool showForced)
        {
            mSelected = null;
            mAccounts = NominalLedgerItemShortWithBalance.GetAccounts(company, "", filter);
            List<NominalLedgerItemShortWithBalance> matches = mAccounts.Where(a => !string.IsNullOrEmpty(code) && a.Code.StartsWith(code, System.StringComparison.OrdinalIgnoreCase)).ToList();
            if (!showForced && matches.Count == 1)
            {
                mSelected = matches[0].GetNominalLedgerItemShort();
                return DialogResult.OK;
            }
            SetRows("Select N/L account", new[] { "Account", "Name", "Type", "Balance" },
                mAccounts.Select(a => new[] { a.Code, a.Name, a.Type, a.Balance.ToString("N2") }), code);
            DialogResult result = ShowList(null);
            if (result == DialogResult.OK)
                mSelected = mAccounts[SelectedRowIndexes()[0]].GetNominalLedgerItemShort();
            return result;
        }

        public DialogResult ShowAccounts(string code, Ledger ledger, bool showForced)
        {
            return Show(code, ledger, "", showForced);
        }

        public DialogResult ShowAccounts(string code, Ledger ledger, bool withCosting, bool showForced)
        {
            return Show(code, ledger, "", showForced);
        }

        public DialogResult ShowAccounts(string code, Ledger ledger, AssetEnum type, bool withCosting, bool showForced)
        {
            return Show(code, ledger, "ASSET", showForced);
        }

        public DialogResult ShowAccounts(string code, Ledger ledger, AssetEnum type, AssetEnum type2, bool withCosting, bool showForced)
        {
            return Show(code, ledger, "ASSET", showForced, true);
        }

        public DialogResult ShowAccounts(string code, Ledger ledger, LiabilityEnum type, bool withCosting, bool showForced)
        {
            return Show(code, ledger, "LIABILITY", showForced);
        }

        public DialogResult ShowAccounts(string code, Ledger ledger, LiabilityEnum type, LiabilityEnum type2, bool withCosting, bool showForced)
        {
            return Show(code, ledger, "LIABILITY", showForced, true);
        }

        public DialogResult ShowAccounts(string code, Ledger ledger, ProfitEnum type, bool withCosting, bool showForced)
        {
            return Show(code, ledger, "PROFIT", showForced);
        }

        public NominalLedgerItemShort GetSelectedAccount()
        {
            return mSelected;
        }
    }

    // The tax rate lookup: several tax codes of a company valid at a date (multiple tax codes per entry).
    public class TSelectTaxRatesDialog : TVSelectListForm
    {
        private List<TaxCode> mTaxCodes = new List<TaxCode>();
        private List<TaxCode> mSelected = new List<TaxCode>();

        public TSelectTaxRatesDialog()
        {
            Name = "TSelectTaxRatesDialog";
            MultiSelect = true;
        }

        public DialogResult ShowTaxCodes(List<TaxCode> taxCodes, string selectedCodes)
        {
            mTaxCodes = taxCodes ?? new List<TaxCode>();
            mSelected = new List<TaxCode>();
            SetRows("Select tax rates", new[] { "Tax code", "Name", "Rate" },
                mTaxCodes.Select(t => new[] { t.Code, t.Name, t.Rate.ToString("0.##") }), selectedCodes);
            DialogResult result = ShowList(null);
            if (result == DialogResult.OK)
                mSelected = SelectedRowIndexes().Select(i => mTaxCodes[i]).ToList();
            return result;
        }

        public List<TaxCode> GetSelectedTaxCodes()
        {
            return mSelected.ToList();
        }
    }

    // An N/L account field: its button offers the accounts of its filter (company, control accounts only ...).
    public class NominalLedgerItemShortField : VarCom10.TVEditPanel
    {
        private NominalAccountFilter mFilter = new NominalAccountFilter();

        public void SetNominalAccountFilter(NominalAccountFilter filter)
        {
            mFilter = filter ?? new NominalAccountFilter();
        }

        protected override void DoButtonClick()
        {
            base.DoButtonClick();
            using (TVSelectAccountForm form = new TVSelectAccountForm())
            {
                if (form.ShowAccounts(Text, mFilter.Company, mFilter, true) == DialogResult.OK)
                    Text = form.GetSelectedAccount().Code;
            }
        }
    }

    // The financial year of a document; as an import field it holds the year as the import gives it.
    public class FinancialYearField : VarCom10.TVEditPanel
    {
        private bool mIsImport;

        public void SetIsImport(bool isImport)
        {
            mIsImport = isImport;
        }

    }
}
