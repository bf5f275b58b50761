// Stand-in for the maker's VFrameworkComponents library: the yes/no/unchanged combo box and the analysis code panel
// (one code per analysis code category of the company, from the backend store's <AnalysisCodeCategory> rows).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Backend;
using BaseWrapper;
using FrameworkWrapper;

namespace VFrameworkComponents
{
    /// <summary>A combo box of "", "Yes" and "No": empty leaves a value unchanged.</summary>
    public class BoolComboBox : VarCom10.TVComboBox
    {
        public const int EMPTY = 0;
        public const int YES = 1;
        public const int NO = 2;

        public BoolComboBox()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            Items.AddRange(new object[] { "", "Yes", "No" });
        }

        public bool IsTrue()
        {
            return SelectedIndex == YES;
        }
    }

    /// <summary>
    ///   The analysis codes of an account: a row per analysis code category of the company (category name, code).
    ///   In import mode the codes are taken as typed; codes beyond the company's categories keep a row of their own.
    /// </summary>
    public class TAnalysisFilterPanel : UserControl
    {
        private DataGridView mGrid;
        private bool mImport;
        private CompanyShort mCompany;
        private AnalysisCodeCategoryEnum mCategory;

        public event EventHandler OnChange;

        public TAnalysisFilterPanel()
        {
            mGrid = new DataGridView();
            mGrid.Dock = DockStyle.Fill;
            mGrid.AllowUserToAddRows = false;
            mGrid.AllowUserToDeleteRows = false;
            mGrid.RowHeadersVisible = false;
            mGrid.Columns.Add("Category", "Category");
            mGrid.Columns.Add("Code", "Code");
            mGrid.Columns[0].ReadOnly = true;
            mGrid.Columns[0].Width = 150;
            mGrid.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            mGrid.CellValueChanged += delegate (object sender, DataGridViewCellEventArgs e)
            {
                if (OnChange != null)
                    OnChange(this, EventArgs.Empty);
            };
            Controls.Add(mGrid);
        }

        public void SetImport(bool import)
        {
            mImport = import;
        }

        public void SetCompanyShort(CompanyShort company)
        {
            mCompany = company;
            Rebuild(GetAnalysisCodesStringList());
        }

        public void SetAnalysisCodeCategory(AnalysisCodeCategoryEnum category)
        {
            mCategory = category;
            Rebuild(GetAnalysisCodesStringList());
        }

        // The codes in category order.
        public List<string> GetAnalysisCodesStringList()
        {
            mGrid.EndEdit();
            List<string> codes = mGrid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[1].Value)).ToList();
            while (codes.Count > 0 && codes[codes.Count - 1].Length == 0)
                codes.RemoveAt(codes.Count - 1);
            return codes;
        }

        public void SetAnalysisCodesStringList(List<string> codes)
        {
            Rebuild(codes ?? new List<string>());
        }

        private void Rebuild(List<string> codes)
        {
            string company = mCompany == null ? "" : mCompany.Code;
            List<string> names = Store.Master("AnalysisCodeCategory")
                .Where(e => Store.Get(e, "Company") == company && Store.Get(e, "Category") == mCategory.ToString())
                .OrderBy(e => int.Parse("0" + Store.Get(e, "Position"))).Select(e => Store.Get(e, "Name")).ToList();
            mGrid.Rows.Clear();
            for (int i = 0; i < Math.Max(names.Count, codes.Count); i++)
                mGrid.Rows.Add(i < names.Count ? names[i] : (i + 1).ToString(), i < codes.Count ? codes[i] : "");
        }
    }
}
