// Stand-in for the maker's lookup dialogs (VNomledgerDialogs and the costing dialogs): a modal list of master data rows
// (code, name, ...) to pick one or, with MultiSelect, several from; a filter edit narrows the rows by code or name.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace VNomledgerDialogs
{
    public class TVSelectListForm : Form
    {
        protected DataGridView mGrid;
        protected TextBox mFilterEdit;
        private Button mOkButton;
        private Button mCancelButton;
        private List<string[]> mRows = new List<string[]>();
        private List<int> mShown = new List<int>();

        public TVSelectListForm()
        {
            mGrid = new DataGridView();
            mFilterEdit = new TextBox();
            mOkButton = new Button();
            mCancelButton = new Button();
            Panel bottom = new Panel();
            SuspendLayout();
            mFilterEdit.Dock = DockStyle.Top;
            mFilterEdit.Name = "FilterEdit";
            mFilterEdit.TextChanged += delegate { Filter(); };
            mGrid.Dock = DockStyle.Fill;
            mGrid.Name = "Grid";
            mGrid.ReadOnly = true;
            mGrid.AllowUserToAddRows = false;
            mGrid.AllowUserToDeleteRows = false;
            mGrid.RowHeadersVisible = false;
            mGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            mGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            mGrid.CellDoubleClick += delegate (object s, DataGridViewCellEventArgs e) { if (e.RowIndex >= 0) { DialogResult = DialogResult.OK; Close(); } };
            mOkButton.Text = "OK";
            mOkButton.Name = "OkButton";
            mOkButton.DialogResult = DialogResult.OK;
            mOkButton.Location = new Point(8, 6);
            mCancelButton.Text = "Cancel";
            mCancelButton.Name = "CancelButton";
            mCancelButton.DialogResult = DialogResult.Cancel;
            mCancelButton.Location = new Point(90, 6);
            bottom.Dock = DockStyle.Bottom;
            bottom.Height = 36;
            bottom.Controls.Add(mOkButton);
            bottom.Controls.Add(mCancelButton);
            Controls.Add(mGrid);
            Controls.Add(mFilterEdit);
            Controls.Add(bottom);
            AcceptButton = mOkButton;
            CancelButton = mCancelButton;
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            MinimizeBox = false;
            MaximizeBox = false;
            Size = new Size(480, 360);
            ResumeLayout(false);
            PerformLayout();
        }

        public bool MultiSelect
        {
            get { return mGrid.MultiSelect; }
            set { mGrid.MultiSelect = value; }
        }

        // Fills the list: the column headers and one string array per row; the row whose first value is code is selected.
        protected void SetRows(string caption, string[] headers, IEnumerable<string[]> rows, string code)
        {
            Text = caption;
            mGrid.Columns.Clear();
            foreach (string h in headers)
                mGrid.Columns.Add(h, h);
            mRows = rows.ToList();
            mFilterEdit.Text = "";
            Filter();
            SelectCodes(string.IsNullOrEmpty(code) ? new string[0] : code.Split(new[] { ',', ';' }).Select(c => c.Trim()).ToArray());
        }

        private void Filter()
        {
            string f = mFilterEdit.Text.Trim();
            mGrid.Rows.Clear();
            mShown.Clear();
            for (int i = 0; i < mRows.Count; i++)
            {
                if (f.Length > 0 && !mRows[i].Any(v => v != null && v.IndexOf(f, StringComparison.OrdinalIgnoreCase) >= 0))
                    continue;
                mGrid.Rows.Add(mRows[i]);
                mShown.Add(i);
            }
        }

        private void SelectCodes(string[] codes)
        {
            mGrid.ClearSelection();
            bool first = true;
            foreach (DataGridViewRow r in mGrid.Rows)
            {
                if (codes.Any(c => string.Equals(c, (string)r.Cells[0].Value, StringComparison.OrdinalIgnoreCase)))
                {
                    r.Selected = true;
                    if (first)
                        mGrid.CurrentCell = r.Cells[0];
                    first = false;
                }
            }
        }

        // The indexes (into the rows given to SetRows) of the selected rows.
        protected List<int> SelectedRowIndexes()
        {
            return mGrid.SelectedRows.Cast<DataGridViewRow>().OrderBy(r => r.Index).Select(r => mShown[r.Index]).ToList();
        }

        // Shows the list; OK with a selection returns OK.
        protected DialogResult ShowList(IWin32Window owner)
        {
            DialogResult result = owner == null ? ShowDialog() : ShowDialog(owner);
            return result == DialogResult.OK && SelectedRowIndexes().Count > 0 ? DialogResult.OK : DialogResult.Cancel;
        }
    }
}
