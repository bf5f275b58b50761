// Stand-in for the maker's CostingDialogs library: the cost centre and cost unit lookups of a company and the list of
// its cost types (from the backend store's <CostCentre/>, <CostUnit/>, <CostType/> master data rows).
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BasicCostingWrapper;
using VarCom10;
using VNomledgerDialogs;

namespace CostingDialogs
{
    public class CostingLookupForm : TVSelectListForm
    {
        private List<CostCentreBase> mRows = new List<CostCentreBase>();
        private CostCentreBase mSelected;

        // Shows the company's rows of kind; with exactly one match of code and !showForced it is taken without asking.
        protected DialogResult ShowRows(string kind, string caption, string company, string code, bool showForced)
        {
            mRows = CostCentreBase.GetAll(kind, company);
            mSelected = null;
            List<CostCentreBase> matches = mRows.Where(r => !string.IsNullOrEmpty(code) && r.Code.StartsWith(code, System.StringComparison.OrdinalIgnoreCase)).ToList();
            if (!showForced && matches.Count == 1)
            {
                mSelected = matches[0];
                return DialogResult.OK;
            }
            SetRows(caption, new[] { "Code", "Name" }, mRows.Select(r => new[] { r.Code, r.Name }), code);
            DialogResult result = ShowList(null);
            if (result == DialogResult.OK)
                mSelected = mRows[SelectedRowIndexes()[0]];
            return result;
        }

        public CostCentreBase GetSelected()
        {
            return mSelected;
        }

        public string GetSelectedCode()
        {
            return mSelected == null ? "" : mSelected.Code;
        }
    }

    public class TVSelectCostCentreBaseForm : CostingLookupForm
    {
        public TVSelectCostCentreBaseForm()
        {
            Name = "TVSelectCostCentreBaseForm";
        }

        public DialogResult ShowCostCentres(string company, string code, bool showForced)
        {
            return ShowRows("CostCentre", "Select cost centre", company, code, showForced);
        }
    }

    public class TVSearchCostUnitDialog : CostingLookupForm
    {
        private VDocumentController mController;

        public TVSearchCostUnitDialog()
        {
            Name = "TVSearchCostUnitDialog";
        }

        public void SetDocumentController(VDocumentController controller)
        {
            mController = controller;
        }

        public DialogResult ShowCostUnits(string company, string code, bool showForced)
        {
            return ShowRows("CostUnit", "Select cost unit", company, code, showForced);
        }
    }

    // The cost types of a company; Strings are their codes.
    public class CostTypeBaseShortStringList : TTntStringList
    {
        private string mCompany;

        public CostTypeBaseShortStringList(string company)
        {
            mCompany = company;
            Reload();
        }

        public void Reload()
        {
            Strings.Clear();
            foreach (CostCentreBase t in CostCentreBase.GetAll("CostType", mCompany))
                Strings.Add(t.Code);
        }
    }
}
