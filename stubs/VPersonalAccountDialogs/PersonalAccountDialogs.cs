// Stand-in for the maker's VPersonalAccountDialogs library: the selection dialogs (personal accounts, dunning groups) and the
// lookup fields (terms of payment, advisor, representative, personal account) over the backend store's master data.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Backend;
using BaseWrapper;
using FrameworkWrapper;
using PersonalAccWrapper;
using VarCom10;

namespace VPersonalAccountDialogs
{
    /// <summary>
    ///   Picks one row (code, name) of a list. Without force, a code that matches exactly one row is taken without showing
    ///   the dialog; the dialog starts on the first row whose code begins with the given text.
    /// </summary>
    public class TVSelectCodeForm : Form
    {
        private DataGridView mGrid;
        private List<string[]> mRows;

        public TVSelectCodeForm(string title)
        {
            Text = title;
            Size = new Size(480, 360);
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            mGrid = new DataGridView();
            mGrid.Name = "Grid";
            mGrid.Dock = DockStyle.Fill;
            mGrid.ReadOnly = true;
            mGrid.AllowUserToAddRows = false;
            mGrid.RowHeadersVisible = false;
            mGrid.MultiSelect = false;
            mGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            mGrid.Columns.Add("Code", "Code");
            mGrid.Columns.Add("Name", "Name");
            mGrid.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            mGrid.CellDoubleClick += delegate (object sender, DataGridViewCellEventArgs e)
            {
                if (e.RowIndex >= 0)
                    DialogResult = DialogResult.OK;
            };
            Button ok = new Button();
            ok.Name = "OkButton";
            ok.Text = "OK";
            ok.DialogResult = DialogResult.OK;
            Button cancel = new Button();
            cancel.Name = "CancelButton";
            cancel.Text = "Cancel";
            cancel.DialogResult = DialogResult.Cancel;
            FlowLayoutPanel buttons = new FlowLayoutPanel();
            buttons.Dock = DockStyle.Bottom;
            buttons.Height = 34;
            buttons.FlowDirection = FlowDirection.RightToLeft;
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            Controls.Add(mGrid);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>The selected row's index in the rows given, or -1.</summary>
        public int SelectedIndex { get; private set; }

        public DialogResult Show(List<string[]> rows, string code, bool force)
        {
            mRows = rows;
            SelectedIndex = -1;
            code = code ?? "";
            List<int> exact = Enumerable.Range(0, rows.Count).Where(i => string.Equals(rows[i][0], code, StringComparison.OrdinalIgnoreCase)).ToList();
            if (!force && exact.Count == 1)
            {
                SelectedIndex = exact[0];
                return DialogResult.OK;
            }
            mGrid.Rows.Clear();
            foreach (string[] r in rows)
                mGrid.Rows.Add(r[0], r.Length > 1 ? r[1] : "");
            int start = Enumerable.Range(0, rows.Count).FirstOrDefault(i => rows[i][0].StartsWith(code, StringComparison.OrdinalIgnoreCase));
            if (rows.Count > 0)
                mGrid.CurrentCell = mGrid.Rows[start].Cells[0];
            DialogResult result = ShowDialog();
            if (result == DialogResult.OK && mGrid.CurrentRow != null)
                SelectedIndex = mGrid.CurrentRow.Index;
            else if (result == DialogResult.OK)
                result = DialogResult.Cancel;
            return result;
        }

        /// <summary>Lets the user pick a code; null when cancelled.</summary>
        public static string Pick(string title, List<string[]> rows, string code, bool force)
        {
            using (TVSelectCodeForm form = new TVSelectCodeForm(title))
            {
                return form.Show(rows, code, force) == DialogResult.OK ? rows[form.SelectedIndex][0] : null;
            }
        }

        public static List<string[]> Rows(string kind, string company, string nameAttribute)
        {
            return Store.Master(kind).Where(e => company == null || Store.Get(e, "Company") == company)
                .Select(e => new[] { Store.Get(e, "Code"), Store.Get(e, nameAttribute) }).ToList();
        }
    }

    /// <summary>Selects a personal account of a filter.</summary>
    public class TVSelectPersonalAccountForm : IDisposable
    {
        private VDocumentController mController;
        private PersonalAccountShort mSelected;

        public TVSelectPersonalAccountForm(VDocumentController controller)
        {
            mController = controller;
        }

        public DialogResult ShowForm(PersonalAccountFilter filter, bool multiSelect, bool mustShow)
        {
            List<PersonalAccountShort> accounts = filter.GetAccounts(false);
            mSelected = null;
            using (TVSelectCodeForm form = new TVSelectCodeForm("Select Personal Account"))
            {
                DialogResult result = form.Show(accounts.Select(a => new[] { a.GetCode().ToString(), a.GetShortAddress().ToString() }).ToList(), filter.GetCode(), mustShow);
                if (result == DialogResult.OK)
                    mSelected = accounts[form.SelectedIndex];
                return result;
            }
        }

        public PersonalAccountShort GetSelectedAccount()
        {
            return mSelected;
        }

        public void Dispose()
        {
        }
    }

    /// <summary>Selects a dunning group of a company (<DunningGroup Company Code Name/>).</summary>
    public class TVSelectDunningGroupForm : IDisposable
    {
        private DunningGroupShort mSelected;

        public DialogResult ShowBos(string code, CompanyShort company, bool showForced)
        {
            List<XElement> groups = Store.Master("DunningGroup").Where(e => Store.Get(e, "Company") == company.Code).ToList();
            mSelected = null;
            using (TVSelectCodeForm form = new TVSelectCodeForm("Select Dunning Group"))
            {
                DialogResult result = form.Show(groups.Select(e => new[] { Store.Get(e, "Code"), Store.Get(e, "Name") }).ToList(), code, showForced);
                if (result == DialogResult.OK)
                    mSelected = new DunningGroupShort(groups[form.SelectedIndex]);
                return result;
            }
        }

        public DunningGroupShort GetSelectedBo()
        {
            return mSelected;
        }

        public void Dispose()
        {
        }
    }

    /// <summary>A code field whose button picks one of the rows its Rows() gives.</summary>
    public abstract class TVLookupField : TVEditPanel
    {
        protected abstract string GetTitle();

        protected abstract List<string[]> GetRows();

        protected override void DoButtonClick()
        {
            base.DoButtonClick();
            string code = TVSelectCodeForm.Pick(GetTitle(), GetRows(), Text, true);
            if (code != null)
            {
                Text = code;
                OnTextChanged(EventArgs.Empty);
            }
        }
    }

    /// <summary>Terms of payment (<TermOfPayment ImportCode Description/>), shown by import code.</summary>
    public class TermOfPaymentField : TVLookupField
    {
        private bool mShowImportCode = true;

        public void SetIsShowImportCode(bool show)
        {
            mShowImportCode = show;
        }

        public void SetTermOfPayment(TermOfPayment term)
        {
            Text = term == null || term.IsNew() ? "" : (mShowImportCode ? term.GetImportCode().ToString() : term.GetDescription());
        }

        // The term of payment the field shows, or null when the text names none.
        public TermOfPayment GetTermOfPayment()
        {
            XElement row = Store.Master("TermOfPayment").FirstOrDefault(e => Store.Get(e, mShowImportCode ? "ImportCode" : "Description") == Text);
            return row == null ? null : new TermOfPayment(row);
        }

        protected override string GetTitle()
        {
            return "Select Terms of Payment";
        }

        protected override List<string[]> GetRows()
        {
            return Store.Master("TermOfPayment").Select(e => new[] { Store.Get(e, "ImportCode"), Store.Get(e, "Description") }).ToList();
        }
    }

    /// <summary>An advisor of the filter's company (<Advisor Company Code Name/>).</summary>
    public class AdvisorField : TVLookupField
    {
        private AdvisorFilter mFilter;
        private bool mImport;

        public void SetImport(bool import)
        {
            mImport = import;
        }

        public void SetFilter(AdvisorFilter filter)
        {
            mFilter = filter;
        }

        protected override string GetTitle()
        {
            return "Select Advisor";
        }

        protected override List<string[]> GetRows()
        {
            return TVSelectCodeForm.Rows("Advisor", mFilter == null || mFilter.Company == null ? "" : mFilter.Company.Code, "Name");
        }
    }

    /// <summary>A representative of the filter's company (<Representative Company Code><SupplierAddress ShortName/></Representative>).</summary>
    public class RepresentativeShortField : TVLookupField
    {
        private RepresentativeFilter mFilter;
        private bool mImport;

        public void SetImport(bool import)
        {
            mImport = import;
        }

        public void SetFilter(RepresentativeFilter filter)
        {
            mFilter = filter;
        }

        protected override string GetTitle()
        {
            return "Select Representative";
        }

        protected override List<string[]> GetRows()
        {
            string company = mFilter == null || mFilter.Company == null ? "" : mFilter.Company.Code;
            return Store.Master("Representative").Where(e => Store.Get(e, "Company") == company)
                .Select(e => new[] { Store.Get(e, "Code"), e.Element("SupplierAddress") == null ? "" : Store.Get(e.Element("SupplierAddress"), "ShortName") }).ToList();
        }
    }

    /// <summary>A personal account code; its button is handled by the state (OnButtonClick).</summary>
    public class PersonalAccountShortField : TVEditPanel
    {
    }
}
