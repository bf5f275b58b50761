// Stand-in for the maker's NomledgerComponents tax register / document type panel: two combo boxes over the backend
// store's <TaxRegister Code Company ImportCode Description/> and <DocumentType Code Company Category ImportCode/> rows
// of the company (all companies until one is set), document types limited to the category once one is set.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Backend;
using BaseWrapper;
using NomledgerWrapper;
using VarCom10;

namespace NomledgerComponents
{
    public class TVTaxRegisterAndDocumentTypePanel : UserControl
    {
        private TVLabel mTaxRegisterLabel = new TVLabel();
        private TVLabel mDocumentTypeLabel = new TVLabel();
        public TVComboBox TaxRegisterComboBox = new TVComboBox();
        public TVComboBox DocumentTypeComboBox = new TVComboBox();
        private bool mWithoutTaxRegister;
        private bool mWithImportCode;
        private string mCompany;
        private DocumentCategoryEnum? mCategory;
        private bool mFilling;

        public event EventHandler OnChange;

        public TVTaxRegisterAndDocumentTypePanel()
        {
            mTaxRegisterLabel.Text = "Tax Register";
            mTaxRegisterLabel.Location = new Point(3, 4);
            mDocumentTypeLabel.Text = "Document Type";
            TaxRegisterComboBox.Name = "TaxRegisterComboBox";
            DocumentTypeComboBox.Name = "DocumentTypeComboBox";
            TaxRegisterComboBox.DropDownStyle = ComboBoxStyle.DropDown;
            DocumentTypeComboBox.DropDownStyle = ComboBoxStyle.DropDown;
            TaxRegisterComboBox.TextChanged += Changed;
            DocumentTypeComboBox.TextChanged += Changed;
            Controls.AddRange(new Control[] { mTaxRegisterLabel, TaxRegisterComboBox, mDocumentTypeLabel, DocumentTypeComboBox });
            Size = new Size(729, 21);
            Left0 = 162;
            Left1 = 441;
            Width0 = 121;
            Width1 = 121;
            FillLists();
        }

        // Left/width of the tax register combo (0) and of the document type combo (1); the labels sit left of them.
        public int Left0 { get { return TaxRegisterComboBox.Left; } set { TaxRegisterComboBox.Left = value; } }
        public int Left1 { get { return DocumentTypeComboBox.Left; } set { DocumentTypeComboBox.Left = value; mDocumentTypeLabel.Left = value - 130; } }
        public int Width0 { get { return TaxRegisterComboBox.Width; } set { TaxRegisterComboBox.Width = value; } }
        public int Width1 { get { return DocumentTypeComboBox.Width; } set { DocumentTypeComboBox.Width = value; } }

        public void SetWithoutTaxRegister(bool withoutTaxRegister)
        {
            mWithoutTaxRegister = withoutTaxRegister;
            mTaxRegisterLabel.Visible = !withoutTaxRegister;
            TaxRegisterComboBox.Visible = !withoutTaxRegister;
        }

        // withImportCode: the combos show and return import codes (the form of transfer records).
        public void SetWithImportCode(bool withImportCode)
        {
            mWithImportCode = withImportCode;
            FillLists();
        }

        public void SetCompany(CompanyShort company)
        {
            mCompany = company == null || company.IsNew() ? null : company.Code;
            FillLists();
        }

        public void SetDocumentCategory(DocumentCategoryEnum category)
        {
            mCategory = category;
            FillLists();
        }

        public void SetTaxRegisterImportCode(VString importCode)
        {
            SetText(TaxRegisterComboBox, importCode == null ? "" : importCode.ToString());
        }

        // Shows the document type; false when the code is not one of the listed document types.
        public bool SetDocumentTypeImportCode(VString importCode)
        {
            string code = importCode == null ? "" : importCode.ToString();
            SetText(DocumentTypeComboBox, code);
            return code.Length == 0 || DocumentTypeComboBox.Items.Cast<object>().Any(i => string.Equals(i.ToString(), code, StringComparison.OrdinalIgnoreCase));
        }

        public void GetTaxRegisterImportCode(ref VString importCode)
        {
            importCode = new VString(mWithoutTaxRegister ? "" : TaxRegisterComboBox.Text);
        }

        public void GetDocumentTypeImportCode(ref VString importCode)
        {
            importCode = new VString(DocumentTypeComboBox.Text);
        }

        private void SetText(TVComboBox combo, string text)
        {
            mFilling = true;
            try
            {
                int index = combo.Items.Cast<object>().ToList().FindIndex(i => string.Equals(i.ToString(), text, StringComparison.OrdinalIgnoreCase));
                if (index >= 0)
                    combo.SelectedIndex = index;
                else
                {
                    combo.SelectedIndex = -1;
                    combo.Text = text;
                }
            }
            finally
            {
                mFilling = false;
            }
        }

        private void FillLists()
        {
            Fill(TaxRegisterComboBox, Store.Master("TaxRegister"));
            Fill(DocumentTypeComboBox, Store.Master("DocumentType").Where(d => !mCategory.HasValue || Store.Get(d, "Category") == mCategory.Value.ToString()));
        }

        private void Fill(TVComboBox combo, IEnumerable<XElement> rows)
        {
            string text = combo.Text;
            string[] items = rows.Where(r => mCompany == null || string.Equals(Store.Get(r, "Company"), mCompany, StringComparison.OrdinalIgnoreCase))
                .Select(r => Store.Get(r, mWithImportCode ? "ImportCode" : "Code")).Where(s => s.Length > 0).Distinct().ToArray();
            mFilling = true;
            try
            {
                combo.Items.Clear();
                combo.Items.AddRange(items);
            }
            finally
            {
                mFilling = false;
            }
            SetText(combo, text);
        }

        private void Changed(object sender, EventArgs e)
        {
            if (!mFilling && OnChange != null)
                OnChange(this, e);
        }
    }
}
