#pragma warning disable 1591

namespace VTransferCorrection
{
	partial class TVTransferAuditRepresentativeDetailFrame
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					if (components != null)
						components.Dispose();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TVTransferAuditRepresentativeDetailFrame));
			this.VBorderPanel2 = new VarCom10.TVPanel();
			this.VPanel1 = new VarCom10.TVPanel();
			this.PageControl2 = new VarCom10.TVPageControl();
			this.DetailTabSheet = new System.Windows.Forms.TabPage();
			this.Panel5 = new VarCom10.TVPanel();
			this.UserLabel = new VarCom10.TVLabel();
			this.UserComboBox = new VarCom10.TVComboBox();
			this.ShortAddressLabel = new VarCom10.TVLabel();
			this.ShortAddressEdit = new VarCom10.TVEdit();
			this.SalesInformationComboBox = new VarCom10.TVComboBox();
			this.SalesInformationLabel = new VarCom10.TVLabel();
			this.BlockUntilDateField = new VarCom10.TVEdit();
			this.BlockFromDateField = new VarCom10.TVEdit();
			this.BlockReasonLabel = new VarCom10.TVLabel();
			this.BlockReasonEditField = new VarCom10.TVEdit();
			this.BlockTypeLabel = new VarCom10.TVLabel();
			this.BlockTypeComboBox = new VarCom10.TVComboBox();
			this.BlockUntilDateLabel = new VarCom10.TVLabel();
			this.BlockFromDateLabel = new VarCom10.TVLabel();
			this.AreaManagerCodeLabel = new VarCom10.TVLabel();
			this.AreaManagerCodeEditField = new VarCom10.TVEdit();
			this.ReferenceCodeLabel = new VarCom10.TVLabel();
			this.RepresentativeNumberLabel = new VarCom10.TVLabel();
			this.ReferenceCodeEditField = new VarCom10.TVEdit();
			this.RepresentativeNumberEditField = new VarCom10.TVEdit();
			this.SupplierCodeFieldPanel = new VarCom10.TVEditPanel();
			this.SupplierVLabel = new VarCom10.TVLabel();
			this.SupplierCodeCheckBox = new System.Windows.Forms.CheckBox();
			this.SupplierCodeCheckBoxLabel = new VarCom10.TVLabel();
			this.FaxLabel = new VarCom10.TVLabel();
			this.CorrespondanceLanguageLabel = new VarCom10.TVLabel();
			this.DataNameLabel = new VarCom10.TVLabel();
			this.EmailLabel = new VarCom10.TVLabel();
			this.PhoneLabel = new VarCom10.TVLabel();
			this.DataAddressLabel = new VarCom10.TVLabel();
			this.DataTownLabel = new VarCom10.TVLabel();
			this.DataPostalCodeLabel = new VarCom10.TVLabel();
			this.DataCountyLabel = new VarCom10.TVLabel();
			this.DataCountryLabel = new VarCom10.TVLabel();
			this.HomePageLabel = new VarCom10.TVLabel();
			this.CorrespondanceLanguageComboBox = new VarCom10.TVComboBox();
			this.FaxEdit = new VarCom10.TVEdit();
			this.EmailEdit = new VarCom10.TVEdit();
			this.PhoneEdit = new VarCom10.TVEdit();
			this.DataNameMemo = new VarCom10.TVMemo();
			this.DataAddressMemo = new VarCom10.TVMemo();
			this.DataTownEdit = new VarCom10.TVEdit();
			this.DataPostalCodeEdit = new VarCom10.TVEdit();
			this.DataCountyEdit = new VarCom10.TVEdit();
			this.DataCountryComboBox = new VarCom10.TVComboBox();
			this.HomePageEdit = new VarCom10.TVEdit();
			this.NoteTabSheet = new System.Windows.Forms.TabPage();
			this.NoteMemo = new VarCom10.TVMemo();
			this.ExceptionTabSheet = new System.Windows.Forms.TabPage();
			this.ExceptionMemo = new VarCom10.TVMemo();
			this.VPanel2 = new VarCom10.TVPanel();
			this.CompanyComboBox = new VarCom10.TVComboBox();
			this.CompanyLabel = new VarCom10.TVLabel();
			this.Translator = new VarCom10.TVTranslator();
			this.VBorderPanel2.SuspendLayout();
			this.VPanel1.SuspendLayout();
			this.PageControl2.SuspendLayout();
			this.DetailTabSheet.SuspendLayout();
			this.Panel5.SuspendLayout();
			this.NoteTabSheet.SuspendLayout();
			this.ExceptionTabSheet.SuspendLayout();
			this.VPanel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Translator)).BeginInit();
			this.SuspendLayout();
			//
			// VBorderPanel2
			//
			this.VBorderPanel2.Caption = null;
			this.VBorderPanel2.Controls.Add(this.VPanel1);
			this.VBorderPanel2.Controls.Add(this.VPanel2);
			this.VBorderPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.VBorderPanel2.Location = new System.Drawing.Point(0, 0);
			this.VBorderPanel2.Name = "VBorderPanel2";
			this.VBorderPanel2.ShouldTranslate = true;
			this.VBorderPanel2.Size = new System.Drawing.Size(1099, 747);
			this.VBorderPanel2.TabIndex = 1;
			this.VBorderPanel2.Text = null;
			//
			// VPanel1
			//
			this.VPanel1.Caption = null;
			this.VPanel1.Controls.Add(this.PageControl2);
			this.VPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.VPanel1.Location = new System.Drawing.Point(0, 36);
			this.VPanel1.Name = "VPanel1";
			this.VPanel1.ShouldTranslate = true;
			this.VPanel1.Size = new System.Drawing.Size(1099, 711);
			this.VPanel1.TabIndex = 1;
			this.VPanel1.Text = null;
			//
			// PageControl2
			//
			this.PageControl2.ActivePage = this.DetailTabSheet;
			this.PageControl2.ActivePageIndex = 0;
			this.PageControl2.Controls.Add(this.DetailTabSheet);
			this.PageControl2.Controls.Add(this.NoteTabSheet);
			this.PageControl2.Controls.Add(this.ExceptionTabSheet);
			this.PageControl2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.PageControl2.Location = new System.Drawing.Point(0, 0);
			this.PageControl2.Name = "PageControl2";
			this.PageControl2.SelectedIndex = 0;
			this.PageControl2.Size = new System.Drawing.Size(1099, 711);
			this.PageControl2.TabIndex = 0;
			//
			// DetailTabSheet
			//
			this.DetailTabSheet.Controls.Add(this.Panel5);
			this.DetailTabSheet.ImageIndex = 3;
			this.DetailTabSheet.Location = new System.Drawing.Point(4, 22);
			this.DetailTabSheet.Name = "DetailTabSheet";
			this.DetailTabSheet.Size = new System.Drawing.Size(1091, 685);
			this.DetailTabSheet.TabIndex = 6;
			this.DetailTabSheet.Text = "Detail";
			this.DetailTabSheet.UseVisualStyleBackColor = true;
			//
			// Panel5
			//
			this.Panel5.Caption = null;
			this.Panel5.Controls.Add(this.UserLabel);
			this.Panel5.Controls.Add(this.UserComboBox);
			this.Panel5.Controls.Add(this.ShortAddressLabel);
			this.Panel5.Controls.Add(this.ShortAddressEdit);
			this.Panel5.Controls.Add(this.SalesInformationComboBox);
			this.Panel5.Controls.Add(this.SalesInformationLabel);
			this.Panel5.Controls.Add(this.BlockUntilDateField);
			this.Panel5.Controls.Add(this.BlockFromDateField);
			this.Panel5.Controls.Add(this.BlockReasonLabel);
			this.Panel5.Controls.Add(this.BlockReasonEditField);
			this.Panel5.Controls.Add(this.BlockTypeLabel);
			this.Panel5.Controls.Add(this.BlockTypeComboBox);
			this.Panel5.Controls.Add(this.BlockUntilDateLabel);
			this.Panel5.Controls.Add(this.BlockFromDateLabel);
			this.Panel5.Controls.Add(this.AreaManagerCodeLabel);
			this.Panel5.Controls.Add(this.AreaManagerCodeEditField);
			this.Panel5.Controls.Add(this.ReferenceCodeLabel);
			this.Panel5.Controls.Add(this.RepresentativeNumberLabel);
			this.Panel5.Controls.Add(this.ReferenceCodeEditField);
			this.Panel5.Controls.Add(this.RepresentativeNumberEditField);
			this.Panel5.Controls.Add(this.SupplierCodeFieldPanel);
			this.Panel5.Controls.Add(this.SupplierVLabel);
			this.Panel5.Controls.Add(this.SupplierCodeCheckBox);
			this.Panel5.Controls.Add(this.SupplierCodeCheckBoxLabel);
			this.Panel5.Controls.Add(this.FaxLabel);
			this.Panel5.Controls.Add(this.CorrespondanceLanguageLabel);
			this.Panel5.Controls.Add(this.DataNameLabel);
			this.Panel5.Controls.Add(this.EmailLabel);
			this.Panel5.Controls.Add(this.PhoneLabel);
			this.Panel5.Controls.Add(this.DataAddressLabel);
			this.Panel5.Controls.Add(this.DataTownLabel);
			this.Panel5.Controls.Add(this.DataPostalCodeLabel);
			this.Panel5.Controls.Add(this.DataCountyLabel);
			this.Panel5.Controls.Add(this.DataCountryLabel);
			this.Panel5.Controls.Add(this.HomePageLabel);
			this.Panel5.Controls.Add(this.CorrespondanceLanguageComboBox);
			this.Panel5.Controls.Add(this.FaxEdit);
			this.Panel5.Controls.Add(this.EmailEdit);
			this.Panel5.Controls.Add(this.PhoneEdit);
			this.Panel5.Controls.Add(this.DataNameMemo);
			this.Panel5.Controls.Add(this.DataAddressMemo);
			this.Panel5.Controls.Add(this.DataTownEdit);
			this.Panel5.Controls.Add(this.DataPostalCodeEdit);
			this.Panel5.Controls.Add(this.DataCountyEdit);
			this.Panel5.Controls.Add(this.DataCountryComboBox);
			this.Panel5.Controls.Add(this.HomePageEdit);
			this.Panel5.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Panel5.Location = new System.Drawing.Point(0, 0);
			this.Panel5.Name = "Panel5";
			this.Panel5.ShouldTranslate = true;
			this.Panel5.Size = new System.Drawing.Size(1091, 685);
			this.Panel5.TabIndex = 0;
			this.Panel5.Text = null;
			//
			// UserLabel
			//
			this.UserLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.UserLabel.AutoTruncate = true;
			this.UserLabel.BackColor = System.Drawing.Color.Transparent;
			this.UserLabel.CheckBox = null;
			this.UserLabel.FocusControl = null;
			this.UserLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.UserLabel.Location = new System.Drawing.Point(97, 48);
			this.UserLabel.Margin = new System.Windows.Forms.Padding(0);
			this.UserLabel.Name = "UserLabel";
			this.UserLabel.Size = new System.Drawing.Size(29, 13);
			this.UserLabel.TabIndex = 51;
			this.UserLabel.Text = "User";
			this.UserLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// UserComboBox
			//
			this.UserComboBox.AdditionalColor = System.Drawing.SystemColors.Info;
			this.UserComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.UserComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.UserComboBox.Delimiter = '|';
			this.UserComboBox.DropDownColumns = 1;
			this.UserComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.UserComboBox.ItemHeight = 13;
			this.UserComboBox.ItemIndex = -1;
			this.UserComboBox.LicenseCode = null;
			this.UserComboBox.Location = new System.Drawing.Point(133, 45);
			this.UserComboBox.Name = "UserComboBox";
			this.UserComboBox.OldIndex = 0;
			this.UserComboBox.Required = false;
			this.UserComboBox.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.UserComboBox.Size = new System.Drawing.Size(121, 21);
			this.UserComboBox.TabIndex = 4;
			this.UserComboBox.VItems = null;
			this.UserComboBox.SelectedIndexChanged += new System.EventHandler(this.DataChanged);
			//
			// ShortAddressLabel
			//
			this.ShortAddressLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.ShortAddressLabel.AutoTruncate = false;
			this.ShortAddressLabel.BackColor = System.Drawing.Color.Transparent;
			this.ShortAddressLabel.CheckBox = null;
			this.ShortAddressLabel.FocusControl = null;
			this.ShortAddressLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ShortAddressLabel.Location = new System.Drawing.Point(50, 72);
			this.ShortAddressLabel.Margin = new System.Windows.Forms.Padding(0);
			this.ShortAddressLabel.Name = "ShortAddressLabel";
			this.ShortAddressLabel.Size = new System.Drawing.Size(75, 13);
			this.ShortAddressLabel.TabIndex = 49;
			this.ShortAddressLabel.Tag = "2015";
			this.ShortAddressLabel.Text = "Short Address";
			this.ShortAddressLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// ShortAddressEdit
			//
			this.ShortAddressEdit.Location = new System.Drawing.Point(133, 69);
			this.ShortAddressEdit.Name = "ShortAddressEdit";
			this.ShortAddressEdit.Required = false;
			this.ShortAddressEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.ShortAddressEdit.Size = new System.Drawing.Size(121, 21);
			this.ShortAddressEdit.TabIndex = 5;
			this.ShortAddressEdit.Tag = "2015";
			this.ShortAddressEdit.TextChanged += new System.EventHandler(this.DataChanged);
			//
			// SalesInformationComboBox
			//
			this.SalesInformationComboBox.AdditionalColor = System.Drawing.SystemColors.Info;
			this.SalesInformationComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.SalesInformationComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.SalesInformationComboBox.Delimiter = '\0';
			this.SalesInformationComboBox.DropDownColumns = 1;
			this.SalesInformationComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.SalesInformationComboBox.FormattingEnabled = true;
			this.SalesInformationComboBox.ItemHeight = 13;
			this.SalesInformationComboBox.ItemIndex = -1;
			this.SalesInformationComboBox.LicenseCode = null;
			this.SalesInformationComboBox.Location = new System.Drawing.Point(448, 357);
			this.SalesInformationComboBox.Name = "SalesInformationComboBox";
			this.SalesInformationComboBox.OldIndex = 0;
			this.SalesInformationComboBox.Required = false;
			this.SalesInformationComboBox.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.SalesInformationComboBox.Size = new System.Drawing.Size(121, 21);
			this.SalesInformationComboBox.TabIndex = 47;
			this.SalesInformationComboBox.VItems = null;
			this.SalesInformationComboBox.SelectedIndexChanged += new System.EventHandler(this.DataChanged);
			//
			// SalesInformationLabel
			//
			this.SalesInformationLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.SalesInformationLabel.AutoTruncate = false;
			this.SalesInformationLabel.BackColor = System.Drawing.Color.Transparent;
			this.SalesInformationLabel.CheckBox = null;
			this.SalesInformationLabel.FocusControl = null;
			this.SalesInformationLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.SalesInformationLabel.Location = new System.Drawing.Point(350, 361);
			this.SalesInformationLabel.Margin = new System.Windows.Forms.Padding(0);
			this.SalesInformationLabel.Name = "SalesInformationLabel";
			this.SalesInformationLabel.Size = new System.Drawing.Size(91, 13);
			this.SalesInformationLabel.TabIndex = 46;
			this.SalesInformationLabel.Text = "Sales Information";
			this.SalesInformationLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// BlockUntilDateField
			//
			this.BlockUntilDateField.Location = new System.Drawing.Point(448, 381);
			this.BlockUntilDateField.Name = "BlockUntilDateField";
			this.BlockUntilDateField.Required = false;
			this.BlockUntilDateField.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.BlockUntilDateField.Size = new System.Drawing.Size(121, 21);
			this.BlockUntilDateField.TabIndex = 22;
			this.BlockUntilDateField.Tag = "6027";
			this.BlockUntilDateField.TextChanged += new System.EventHandler(this.DataChanged);
			//
			// BlockFromDateField
			//
			this.BlockFromDateField.Location = new System.Drawing.Point(133, 381);
			this.BlockFromDateField.Name = "BlockFromDateField";
			this.BlockFromDateField.Required = false;
			this.BlockFromDateField.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.BlockFromDateField.Size = new System.Drawing.Size(121, 21);
			this.BlockFromDateField.TabIndex = 21;
			this.BlockFromDateField.Tag = "6027";
			this.BlockFromDateField.TextChanged += new System.EventHandler(this.DataChanged);
			//
			// BlockReasonLabel
			//
			this.BlockReasonLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.BlockReasonLabel.AutoTruncate = false;
			this.BlockReasonLabel.BackColor = System.Drawing.Color.Transparent;
			this.BlockReasonLabel.CheckBox = null;
			this.BlockReasonLabel.FocusControl = null;
			this.BlockReasonLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.BlockReasonLabel.Location = new System.Drawing.Point(55, 410);
			this.BlockReasonLabel.Margin = new System.Windows.Forms.Padding(0);
			this.BlockReasonLabel.Name = "BlockReasonLabel";
			this.BlockReasonLabel.Size = new System.Drawing.Size(70, 13);
			this.BlockReasonLabel.TabIndex = 45;
			this.BlockReasonLabel.Tag = "6026";
			this.BlockReasonLabel.Text = "Block Reason";
			this.BlockReasonLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// BlockReasonEditField
			//
			this.BlockReasonEditField.Location = new System.Drawing.Point(133, 406);
			this.BlockReasonEditField.Name = "BlockReasonEditField";
			this.BlockReasonEditField.Required = false;
			this.BlockReasonEditField.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.BlockReasonEditField.Size = new System.Drawing.Size(436, 21);
			this.BlockReasonEditField.TabIndex = 23;
			this.BlockReasonEditField.Tag = "6026";
			this.BlockReasonEditField.TextChanged += new System.EventHandler(this.DataChanged);
			//
			// BlockTypeLabel
			//
			this.BlockTypeLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.BlockTypeLabel.AutoTruncate = false;
			this.BlockTypeLabel.BackColor = System.Drawing.Color.Transparent;
			this.BlockTypeLabel.CheckBox = null;
			this.BlockTypeLabel.FocusControl = null;
			this.BlockTypeLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.BlockTypeLabel.Location = new System.Drawing.Point(67, 361);
			this.BlockTypeLabel.Margin = new System.Windows.Forms.Padding(0);
			this.BlockTypeLabel.Name = "BlockTypeLabel";
			this.BlockTypeLabel.Size = new System.Drawing.Size(58, 13);
			this.BlockTypeLabel.TabIndex = 44;
			this.BlockTypeLabel.Text = "Block Type";
			this.BlockTypeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// BlockTypeComboBox
			//
			this.BlockTypeComboBox.AdditionalColor = System.Drawing.SystemColors.Info;
			this.BlockTypeComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.BlockTypeComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.BlockTypeComboBox.Delimiter = '|';
			this.BlockTypeComboBox.DropDownColumns = 1;
			this.BlockTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.BlockTypeComboBox.ItemHeight = 13;
			this.BlockTypeComboBox.ItemIndex = -1;
			this.BlockTypeComboBox.LicenseCode = null;
			this.BlockTypeComboBox.Location = new System.Drawing.Point(133, 357);
			this.BlockTypeComboBox.Name = "BlockTypeComboBox";
			this.BlockTypeComboBox.OldIndex = 0;
			this.BlockTypeComboBox.Required = false;
			this.BlockTypeComboBox.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.BlockTypeComboBox.Size = new System.Drawing.Size(121, 21);
			this.BlockTypeComboBox.TabIndex = 40;
			this.BlockTypeComboBox.VItems = null;
			this.BlockTypeComboBox.SelectedIndexChanged += new System.EventHandler(this.DataChanged);
			//
			// BlockUntilDateLabel
			//
			this.BlockUntilDateLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.BlockUntilDateLabel.AutoTruncate = false;
			this.BlockUntilDateLabel.BackColor = System.Drawing.Color.Transparent;
			this.BlockUntilDateLabel.CheckBox = null;
			this.BlockUntilDateLabel.FocusControl = null;
			this.BlockUntilDateLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.BlockUntilDateLabel.Location = new System.Drawing.Point(360, 384);
			this.BlockUntilDateLabel.Margin = new System.Windows.Forms.Padding(0);
			this.BlockUntilDateLabel.Name = "BlockUntilDateLabel";
			this.BlockUntilDateLabel.Size = new System.Drawing.Size(81, 13);
			this.BlockUntilDateLabel.TabIndex = 43;
			this.BlockUntilDateLabel.Text = "Block Until Date";
			this.BlockUntilDateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// BlockFromDateLabel
			//
			this.BlockFromDateLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.BlockFromDateLabel.AutoTruncate = false;
			this.BlockFromDateLabel.BackColor = System.Drawing.Color.Transparent;
			this.BlockFromDateLabel.CheckBox = null;
			this.BlockFromDateLabel.FocusControl = null;
			this.BlockFromDateLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.BlockFromDateLabel.Location = new System.Drawing.Point(41, 384);
			this.BlockFromDateLabel.Margin = new System.Windows.Forms.Padding(0);
			this.BlockFromDateLabel.Name = "BlockFromDateLabel";
			this.BlockFromDateLabel.Size = new System.Drawing.Size(84, 13);
			this.BlockFromDateLabel.TabIndex = 42;
			this.BlockFromDateLabel.Text = "Block From Date";
			this.BlockFromDateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// AreaManagerCodeLabel
			//
			this.AreaManagerCodeLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.AreaManagerCodeLabel.AutoTruncate = false;
			this.AreaManagerCodeLabel.BackColor = System.Drawing.Color.Transparent;
			this.AreaManagerCodeLabel.CheckBox = null;
			this.AreaManagerCodeLabel.FocusControl = null;
			this.AreaManagerCodeLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.AreaManagerCodeLabel.Location = new System.Drawing.Point(22, 319);
			this.AreaManagerCodeLabel.Margin = new System.Windows.Forms.Padding(0);
			this.AreaManagerCodeLabel.Name = "AreaManagerCodeLabel";
			this.AreaManagerCodeLabel.Size = new System.Drawing.Size(103, 13);
			this.AreaManagerCodeLabel.TabIndex = 37;
			this.AreaManagerCodeLabel.Tag = "6027";
			this.AreaManagerCodeLabel.Text = "Area Manager Code";
			this.AreaManagerCodeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// AreaManagerCodeEditField
			//
			this.AreaManagerCodeEditField.Location = new System.Drawing.Point(133, 315);
			this.AreaManagerCodeEditField.Name = "AreaManagerCodeEditField";
			this.AreaManagerCodeEditField.Required = false;
			this.AreaManagerCodeEditField.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.AreaManagerCodeEditField.Size = new System.Drawing.Size(121, 21);
			this.AreaManagerCodeEditField.TabIndex = 18;
			this.AreaManagerCodeEditField.Tag = "6027";
			this.AreaManagerCodeEditField.TextChanged += new System.EventHandler(this.DataChanged);
			//
			// ReferenceCodeLabel
			//
			this.ReferenceCodeLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.ReferenceCodeLabel.AutoTruncate = false;
			this.ReferenceCodeLabel.BackColor = System.Drawing.Color.Transparent;
			this.ReferenceCodeLabel.CheckBox = null;
			this.ReferenceCodeLabel.FocusControl = null;
			this.ReferenceCodeLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ReferenceCodeLabel.Location = new System.Drawing.Point(53, 23);
			this.ReferenceCodeLabel.Margin = new System.Windows.Forms.Padding(0);
			this.ReferenceCodeLabel.Name = "ReferenceCodeLabel";
			this.ReferenceCodeLabel.Size = new System.Drawing.Size(72, 13);
			this.ReferenceCodeLabel.TabIndex = 35;
			this.ReferenceCodeLabel.Tag = "6026";
			this.ReferenceCodeLabel.Text = "Code Number";
			this.ReferenceCodeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// RepresentativeNumberLabel
			//
			this.RepresentativeNumberLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.RepresentativeNumberLabel.AutoTruncate = false;
			this.RepresentativeNumberLabel.BackColor = System.Drawing.Color.Transparent;
			this.RepresentativeNumberLabel.CheckBox = null;
			this.RepresentativeNumberLabel.FocusControl = null;
			this.RepresentativeNumberLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.RepresentativeNumberLabel.Location = new System.Drawing.Point(4, 295);
			this.RepresentativeNumberLabel.Margin = new System.Windows.Forms.Padding(0);
			this.RepresentativeNumberLabel.Name = "RepresentativeNumberLabel";
			this.RepresentativeNumberLabel.Size = new System.Drawing.Size(121, 13);
			this.RepresentativeNumberLabel.TabIndex = 36;
			this.RepresentativeNumberLabel.Tag = "6027";
			this.RepresentativeNumberLabel.Text = "Representative Number";
			this.RepresentativeNumberLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// ReferenceCodeEditField
			//
			this.ReferenceCodeEditField.Location = new System.Drawing.Point(133, 19);
			this.ReferenceCodeEditField.Name = "ReferenceCodeEditField";
			this.ReferenceCodeEditField.Required = false;
			this.ReferenceCodeEditField.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.ReferenceCodeEditField.Size = new System.Drawing.Size(121, 21);
			this.ReferenceCodeEditField.TabIndex = 1;
			this.ReferenceCodeEditField.Tag = "6026";
			this.ReferenceCodeEditField.TextChanged += new System.EventHandler(this.DataChanged);
			//
			// RepresentativeNumberEditField
			//
			this.RepresentativeNumberEditField.Location = new System.Drawing.Point(133, 291);
			this.RepresentativeNumberEditField.Name = "RepresentativeNumberEditField";
			this.RepresentativeNumberEditField.Required = false;
			this.RepresentativeNumberEditField.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.RepresentativeNumberEditField.Size = new System.Drawing.Size(121, 21);
			this.RepresentativeNumberEditField.TabIndex = 16;
			this.RepresentativeNumberEditField.Tag = "6027";
			this.RepresentativeNumberEditField.TextChanged += new System.EventHandler(this.DataChanged);
			//
			// SupplierCodeFieldPanel
			//
			this.SupplierCodeFieldPanel.Bitmap = null;
			this.SupplierCodeFieldPanel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.SupplierCodeFieldPanel.Location = new System.Drawing.Point(448, 20);
			this.SupplierCodeFieldPanel.MaxLength = 32767;
			this.SupplierCodeFieldPanel.Name = "SupplierCodeFieldPanel";
			this.SupplierCodeFieldPanel.Required = false;
			this.SupplierCodeFieldPanel.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.SupplierCodeFieldPanel.Size = new System.Drawing.Size(121, 20);
			this.SupplierCodeFieldPanel.TabIndex = 3;
			this.SupplierCodeFieldPanel.OnPanelExit += new VarCom10.PanelExitEventHandler(this.SupplierCodeFieldPanel_OnPanelExit);
			this.SupplierCodeFieldPanel.OnButtonClick += new VarCom10.ButtonClickEventHandler(this.SupplierCodeFieldPanel_OnButtonClick);
			this.SupplierCodeFieldPanel.OnEditChange += new VarCom10.ChangeEventHandler(this.SupplierCodeFieldPanel_OnEditChange);
			//
			// SupplierVLabel
			//
			this.SupplierVLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.SupplierVLabel.AutoTruncate = true;
			this.SupplierVLabel.BackColor = System.Drawing.Color.Transparent;
			this.SupplierVLabel.CheckBox = null;
			this.SupplierVLabel.FocusControl = null;
			this.SupplierVLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.SupplierVLabel.Location = new System.Drawing.Point(396, 23);
			this.SupplierVLabel.Margin = new System.Windows.Forms.Padding(0);
			this.SupplierVLabel.Name = "SupplierVLabel";
			this.SupplierVLabel.Size = new System.Drawing.Size(45, 13);
			this.SupplierVLabel.TabIndex = 30;
			this.SupplierVLabel.Text = "Supplier";
			this.SupplierVLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// SupplierCodeCheckBox
			//
			this.SupplierCodeCheckBox.AutoSize = true;
			this.SupplierCodeCheckBox.Location = new System.Drawing.Point(349, 24);
			this.SupplierCodeCheckBox.Name = "SupplierCodeCheckBox";
			this.SupplierCodeCheckBox.Size = new System.Drawing.Size(15, 14);
			this.SupplierCodeCheckBox.TabIndex = 2;
			this.SupplierCodeCheckBox.UseVisualStyleBackColor = true;
			this.SupplierCodeCheckBox.CheckedChanged += new System.EventHandler(this.DataChanged);
			this.SupplierCodeCheckBox.Click += new System.EventHandler(this.SupplierCodeCheckBox_Click);
			//
			// SupplierCodeCheckBoxLabel
			//
			this.SupplierCodeCheckBoxLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.SupplierCodeCheckBoxLabel.AutoTruncate = false;
			this.SupplierCodeCheckBoxLabel.BackColor = System.Drawing.Color.Transparent;
			this.SupplierCodeCheckBoxLabel.CheckBox = null;
			this.SupplierCodeCheckBoxLabel.FocusControl = null;
			this.SupplierCodeCheckBoxLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.SupplierCodeCheckBoxLabel.Location = new System.Drawing.Point(270, 24);
			this.SupplierCodeCheckBoxLabel.Margin = new System.Windows.Forms.Padding(0);
			this.SupplierCodeCheckBoxLabel.Name = "SupplierCodeCheckBoxLabel";
			this.SupplierCodeCheckBoxLabel.Size = new System.Drawing.Size(73, 13);
			this.SupplierCodeCheckBoxLabel.TabIndex = 27;
			this.SupplierCodeCheckBoxLabel.Tag = "6027";
			this.SupplierCodeCheckBoxLabel.Text = "Supplier Code";
			this.SupplierCodeCheckBoxLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// FaxLabel
			//
			this.FaxLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.FaxLabel.AutoTruncate = false;
			this.FaxLabel.BackColor = System.Drawing.Color.Transparent;
			this.FaxLabel.CheckBox = null;
			this.FaxLabel.FocusControl = null;
			this.FaxLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FaxLabel.Location = new System.Drawing.Point(416, 248);
			this.FaxLabel.Margin = new System.Windows.Forms.Padding(0);
			this.FaxLabel.Name = "FaxLabel";
			this.FaxLabel.Size = new System.Drawing.Size(25, 13);
			this.FaxLabel.TabIndex = 2;
			this.FaxLabel.Text = "Fax";
			this.FaxLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// CorrespondanceLanguageLabel
			//
			this.CorrespondanceLanguageLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.CorrespondanceLanguageLabel.AutoTruncate = false;
			this.CorrespondanceLanguageLabel.BackColor = System.Drawing.Color.Transparent;
			this.CorrespondanceLanguageLabel.CheckBox = null;
			this.CorrespondanceLanguageLabel.FocusControl = null;
			this.CorrespondanceLanguageLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.CorrespondanceLanguageLabel.Location = new System.Drawing.Point(305, 295);
			this.CorrespondanceLanguageLabel.Margin = new System.Windows.Forms.Padding(0);
			this.CorrespondanceLanguageLabel.Name = "CorrespondanceLanguageLabel";
			this.CorrespondanceLanguageLabel.Size = new System.Drawing.Size(136, 13);
			this.CorrespondanceLanguageLabel.TabIndex = 3;
			this.CorrespondanceLanguageLabel.Text = "Correspondance Language";
			this.CorrespondanceLanguageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// DataNameLabel
			//
			this.DataNameLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.DataNameLabel.AutoTruncate = false;
			this.DataNameLabel.BackColor = System.Drawing.Color.Transparent;
			this.DataNameLabel.CheckBox = null;
			this.DataNameLabel.FocusControl = null;
			this.DataNameLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.DataNameLabel.Location = new System.Drawing.Point(92, 96);
			this.DataNameLabel.Margin = new System.Windows.Forms.Padding(0);
			this.DataNameLabel.Name = "DataNameLabel";
			this.DataNameLabel.Size = new System.Drawing.Size(34, 13);
			this.DataNameLabel.TabIndex = 6;
			this.DataNameLabel.Tag = "2013";
			this.DataNameLabel.Text = "Name";
			this.DataNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// EmailLabel
			//
			this.EmailLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.EmailLabel.AutoTruncate = false;
			this.EmailLabel.BackColor = System.Drawing.Color.Transparent;
			this.EmailLabel.CheckBox = null;
			this.EmailLabel.FocusControl = null;
			this.EmailLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.EmailLabel.Location = new System.Drawing.Point(95, 271);
			this.EmailLabel.Margin = new System.Windows.Forms.Padding(0);
			this.EmailLabel.Name = "EmailLabel";
			this.EmailLabel.Size = new System.Drawing.Size(31, 13);
			this.EmailLabel.TabIndex = 4;
			this.EmailLabel.Text = "Email";
			this.EmailLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// PhoneLabel
			//
			this.PhoneLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.PhoneLabel.AutoTruncate = false;
			this.PhoneLabel.BackColor = System.Drawing.Color.Transparent;
			this.PhoneLabel.CheckBox = null;
			this.PhoneLabel.FocusControl = null;
			this.PhoneLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.PhoneLabel.Location = new System.Drawing.Point(88, 248);
			this.PhoneLabel.Margin = new System.Windows.Forms.Padding(0);
			this.PhoneLabel.Name = "PhoneLabel";
			this.PhoneLabel.Size = new System.Drawing.Size(37, 13);
			this.PhoneLabel.TabIndex = 5;
			this.PhoneLabel.Text = "Phone";
			this.PhoneLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// DataAddressLabel
			//
			this.DataAddressLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.DataAddressLabel.AutoTruncate = false;
			this.DataAddressLabel.BackColor = System.Drawing.Color.Transparent;
			this.DataAddressLabel.CheckBox = null;
			this.DataAddressLabel.FocusControl = null;
			this.DataAddressLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.DataAddressLabel.Location = new System.Drawing.Point(80, 159);
			this.DataAddressLabel.Margin = new System.Windows.Forms.Padding(0);
			this.DataAddressLabel.Name = "DataAddressLabel";
			this.DataAddressLabel.Size = new System.Drawing.Size(46, 13);
			this.DataAddressLabel.TabIndex = 7;
			this.DataAddressLabel.Tag = "2014";
			this.DataAddressLabel.Text = "Address";
			this.DataAddressLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// DataTownLabel
			//
			this.DataTownLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.DataTownLabel.AutoTruncate = false;
			this.DataTownLabel.BackColor = System.Drawing.Color.Transparent;
			this.DataTownLabel.CheckBox = null;
			this.DataTownLabel.FocusControl = null;
			this.DataTownLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.DataTownLabel.Location = new System.Drawing.Point(93, 202);
			this.DataTownLabel.Margin = new System.Windows.Forms.Padding(0);
			this.DataTownLabel.Name = "DataTownLabel";
			this.DataTownLabel.Size = new System.Drawing.Size(33, 13);
			this.DataTownLabel.TabIndex = 8;
			this.DataTownLabel.Tag = "2015";
			this.DataTownLabel.Text = "Town";
			this.DataTownLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// DataPostalCodeLabel
			//
			this.DataPostalCodeLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.DataPostalCodeLabel.AutoTruncate = false;
			this.DataPostalCodeLabel.BackColor = System.Drawing.Color.Transparent;
			this.DataPostalCodeLabel.CheckBox = null;
			this.DataPostalCodeLabel.FocusControl = null;
			this.DataPostalCodeLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.DataPostalCodeLabel.Location = new System.Drawing.Point(74, 226);
			this.DataPostalCodeLabel.Margin = new System.Windows.Forms.Padding(0);
			this.DataPostalCodeLabel.Name = "DataPostalCodeLabel";
			this.DataPostalCodeLabel.Size = new System.Drawing.Size(51, 13);
			this.DataPostalCodeLabel.TabIndex = 9;
			this.DataPostalCodeLabel.Tag = "2017";
			this.DataPostalCodeLabel.Text = "Postcode";
			this.DataPostalCodeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// DataCountyLabel
			//
			this.DataCountyLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.DataCountyLabel.AutoTruncate = false;
			this.DataCountyLabel.BackColor = System.Drawing.Color.Transparent;
			this.DataCountyLabel.CheckBox = null;
			this.DataCountyLabel.FocusControl = null;
			this.DataCountyLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.DataCountyLabel.Location = new System.Drawing.Point(399, 202);
			this.DataCountyLabel.Margin = new System.Windows.Forms.Padding(0);
			this.DataCountyLabel.Name = "DataCountyLabel";
			this.DataCountyLabel.Size = new System.Drawing.Size(42, 13);
			this.DataCountyLabel.TabIndex = 10;
			this.DataCountyLabel.Tag = "2016";
			this.DataCountyLabel.Text = "County";
			this.DataCountyLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// DataCountryLabel
			//
			this.DataCountryLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.DataCountryLabel.AutoTruncate = false;
			this.DataCountryLabel.BackColor = System.Drawing.Color.Transparent;
			this.DataCountryLabel.CheckBox = null;
			this.DataCountryLabel.FocusControl = null;
			this.DataCountryLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.DataCountryLabel.Location = new System.Drawing.Point(395, 226);
			this.DataCountryLabel.Margin = new System.Windows.Forms.Padding(0);
			this.DataCountryLabel.Name = "DataCountryLabel";
			this.DataCountryLabel.Size = new System.Drawing.Size(46, 13);
			this.DataCountryLabel.TabIndex = 11;
			this.DataCountryLabel.Tag = "2018";
			this.DataCountryLabel.Text = "Country";
			this.DataCountryLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// HomePageLabel
			//
			this.HomePageLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.HomePageLabel.AutoTruncate = false;
			this.HomePageLabel.BackColor = System.Drawing.Color.Transparent;
			this.HomePageLabel.CheckBox = null;
			this.HomePageLabel.FocusControl = null;
			this.HomePageLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.HomePageLabel.Location = new System.Drawing.Point(385, 271);
			this.HomePageLabel.Margin = new System.Windows.Forms.Padding(0);
			this.HomePageLabel.Name = "HomePageLabel";
			this.HomePageLabel.Size = new System.Drawing.Size(56, 13);
			this.HomePageLabel.TabIndex = 14;
			this.HomePageLabel.Text = "Web Page";
			this.HomePageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// CorrespondanceLanguageComboBox
			//
			this.CorrespondanceLanguageComboBox.AdditionalColor = System.Drawing.SystemColors.Info;
			this.CorrespondanceLanguageComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.CorrespondanceLanguageComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.CorrespondanceLanguageComboBox.Delimiter = '|';
			this.CorrespondanceLanguageComboBox.DropDownColumns = 1;
			this.CorrespondanceLanguageComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CorrespondanceLanguageComboBox.ItemHeight = 13;
			this.CorrespondanceLanguageComboBox.ItemIndex = -1;
			this.CorrespondanceLanguageComboBox.LicenseCode = null;
			this.CorrespondanceLanguageComboBox.Location = new System.Drawing.Point(448, 291);
			this.CorrespondanceLanguageComboBox.Name = "CorrespondanceLanguageComboBox";
			this.CorrespondanceLanguageComboBox.OldIndex = 0;
			this.CorrespondanceLanguageComboBox.Required = false;
			this.CorrespondanceLanguageComboBox.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.CorrespondanceLanguageComboBox.Size = new System.Drawing.Size(121, 21);
			this.CorrespondanceLanguageComboBox.TabIndex = 17;
			this.CorrespondanceLanguageComboBox.VItems = null;
			this.CorrespondanceLanguageComboBox.SelectedIndexChanged += new System.EventHandler(this.DataChanged);
			//
			// FaxEdit
			//
			this.FaxEdit.Location = new System.Drawing.Point(448, 244);
			this.FaxEdit.Name = "FaxEdit";
			this.FaxEdit.Required = false;
			this.FaxEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.FaxEdit.Size = new System.Drawing.Size(121, 21);
			this.FaxEdit.TabIndex = 13;
			this.FaxEdit.TextChanged += new System.EventHandler(this.DataChanged);
			//
			// EmailEdit
			//
			this.EmailEdit.Location = new System.Drawing.Point(133, 267);
			this.EmailEdit.Name = "EmailEdit";
			this.EmailEdit.Required = false;
			this.EmailEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.EmailEdit.Size = new System.Drawing.Size(121, 21);
			this.EmailEdit.TabIndex = 14;
			this.EmailEdit.TextChanged += new System.EventHandler(this.DataChanged);
			//
			// PhoneEdit
			//
			this.PhoneEdit.Location = new System.Drawing.Point(133, 244);
			this.PhoneEdit.Name = "PhoneEdit";
			this.PhoneEdit.Required = false;
			this.PhoneEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.PhoneEdit.Size = new System.Drawing.Size(121, 21);
			this.PhoneEdit.TabIndex = 12;
			this.PhoneEdit.TextChanged += new System.EventHandler(this.DataChanged);
			//
			// DataNameMemo
			//
			this.DataNameMemo.Location = new System.Drawing.Point(133, 93);
			this.DataNameMemo.MaxLines = -1;
			this.DataNameMemo.Multiline = true;
			this.DataNameMemo.Name = "DataNameMemo";
			this.DataNameMemo.Required = false;
			this.DataNameMemo.RequiredColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.DataNameMemo.Size = new System.Drawing.Size(436, 61);
			this.DataNameMemo.TabIndex = 6;
			this.DataNameMemo.Tag = "2013";
			this.DataNameMemo.UseMaxDBSize = true;
			this.DataNameMemo.WordWrap = false;
			this.DataNameMemo.TextChanged += new System.EventHandler(this.DataChanged);
			//
			// DataAddressMemo
			//
			this.DataAddressMemo.Location = new System.Drawing.Point(133, 156);
			this.DataAddressMemo.MaxLines = -1;
			this.DataAddressMemo.Multiline = true;
			this.DataAddressMemo.Name = "DataAddressMemo";
			this.DataAddressMemo.Required = false;
			this.DataAddressMemo.RequiredColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.DataAddressMemo.Size = new System.Drawing.Size(436, 41);
			this.DataAddressMemo.TabIndex = 7;
			this.DataAddressMemo.Tag = "2014";
			this.DataAddressMemo.UseMaxDBSize = true;
			this.DataAddressMemo.WordWrap = false;
			this.DataAddressMemo.TextChanged += new System.EventHandler(this.DataChanged);
			//
			// DataTownEdit
			//
			this.DataTownEdit.Location = new System.Drawing.Point(133, 199);
			this.DataTownEdit.Name = "DataTownEdit";
			this.DataTownEdit.Required = false;
			this.DataTownEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.DataTownEdit.Size = new System.Drawing.Size(121, 21);
			this.DataTownEdit.TabIndex = 8;
			this.DataTownEdit.Tag = "2015";
			this.DataTownEdit.TextChanged += new System.EventHandler(this.DataChanged);
			//
			// DataPostalCodeEdit
			//
			this.DataPostalCodeEdit.Location = new System.Drawing.Point(133, 222);
			this.DataPostalCodeEdit.Name = "DataPostalCodeEdit";
			this.DataPostalCodeEdit.Required = false;
			this.DataPostalCodeEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.DataPostalCodeEdit.Size = new System.Drawing.Size(121, 21);
			this.DataPostalCodeEdit.TabIndex = 10;
			this.DataPostalCodeEdit.Tag = "2017";
			this.DataPostalCodeEdit.TextChanged += new System.EventHandler(this.DataChanged);
			//
			// DataCountyEdit
			//
			this.DataCountyEdit.Location = new System.Drawing.Point(448, 199);
			this.DataCountyEdit.Name = "DataCountyEdit";
			this.DataCountyEdit.Required = false;
			this.DataCountyEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.DataCountyEdit.Size = new System.Drawing.Size(121, 21);
			this.DataCountyEdit.TabIndex = 9;
			this.DataCountyEdit.Tag = "2016";
			this.DataCountyEdit.TextChanged += new System.EventHandler(this.DataChanged);
			//
			// DataCountryComboBox
			//
			this.DataCountryComboBox.AdditionalColor = System.Drawing.SystemColors.Info;
			this.DataCountryComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.DataCountryComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.DataCountryComboBox.Delimiter = '|';
			this.DataCountryComboBox.DropDownColumns = 1;
			this.DataCountryComboBox.ItemHeight = 13;
			this.DataCountryComboBox.ItemIndex = -1;
			this.DataCountryComboBox.LicenseCode = null;
			this.DataCountryComboBox.Location = new System.Drawing.Point(448, 222);
			this.DataCountryComboBox.Name = "DataCountryComboBox";
			this.DataCountryComboBox.OldIndex = 0;
			this.DataCountryComboBox.Required = false;
			this.DataCountryComboBox.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.DataCountryComboBox.Size = new System.Drawing.Size(121, 21);
			this.DataCountryComboBox.TabIndex = 12;
			this.DataCountryComboBox.VItems = null;
			this.DataCountryComboBox.SelectedIndexChanged += new System.EventHandler(this.DataChanged);
			//
			// HomePageEdit
			//
			this.HomePageEdit.Location = new System.Drawing.Point(448, 267);
			this.HomePageEdit.Name = "HomePageEdit";
			this.HomePageEdit.Required = false;
			this.HomePageEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.HomePageEdit.Size = new System.Drawing.Size(121, 21);
			this.HomePageEdit.TabIndex = 15;
			this.HomePageEdit.TextChanged += new System.EventHandler(this.DataChanged);
			//
			// NoteTabSheet
			//
			this.NoteTabSheet.Controls.Add(this.NoteMemo);
			this.NoteTabSheet.ImageIndex = 5;
			this.NoteTabSheet.Location = new System.Drawing.Point(4, 22);
			this.NoteTabSheet.Name = "NoteTabSheet";
			this.NoteTabSheet.Size = new System.Drawing.Size(1091, 685);
			this.NoteTabSheet.TabIndex = 5;
			this.NoteTabSheet.Text = "Note";
			this.NoteTabSheet.UseVisualStyleBackColor = true;
			//
			// NoteMemo
			//
			this.NoteMemo.Dock = System.Windows.Forms.DockStyle.Fill;
			this.NoteMemo.Location = new System.Drawing.Point(0, 0);
			this.NoteMemo.MaxLines = -1;
			this.NoteMemo.Multiline = true;
			this.NoteMemo.Name = "NoteMemo";
			this.NoteMemo.Required = false;
			this.NoteMemo.RequiredColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.NoteMemo.Size = new System.Drawing.Size(1091, 685);
			this.NoteMemo.TabIndex = 0;
			this.NoteMemo.UseMaxDBSize = true;
			this.NoteMemo.WordWrap = false;
			this.NoteMemo.TextChanged += new System.EventHandler(this.DataChanged);
			//
			// ExceptionTabSheet
			//
			this.ExceptionTabSheet.Controls.Add(this.ExceptionMemo);
			this.ExceptionTabSheet.Location = new System.Drawing.Point(4, 22);
			this.ExceptionTabSheet.Name = "ExceptionTabSheet";
			this.ExceptionTabSheet.Padding = new System.Windows.Forms.Padding(3);
			this.ExceptionTabSheet.Size = new System.Drawing.Size(1091, 685);
			this.ExceptionTabSheet.TabIndex = 1;
			this.ExceptionTabSheet.Text = "Exceptions";
			this.ExceptionTabSheet.UseVisualStyleBackColor = true;
			//
			// ExceptionMemo
			//
			this.ExceptionMemo.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ExceptionMemo.Location = new System.Drawing.Point(3, 3);
			this.ExceptionMemo.MaxLines = -1;
			this.ExceptionMemo.Multiline = true;
			this.ExceptionMemo.Name = "ExceptionMemo";
			this.ExceptionMemo.ReadOnly = true;
			this.ExceptionMemo.Required = false;
			this.ExceptionMemo.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.ExceptionMemo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.ExceptionMemo.Size = new System.Drawing.Size(1085, 679);
			this.ExceptionMemo.TabIndex = 0;
			this.ExceptionMemo.UseMaxDBSize = true;
			//
			// VPanel2
			//
			this.VPanel2.Caption = null;
			this.VPanel2.Controls.Add(this.CompanyComboBox);
			this.VPanel2.Controls.Add(this.CompanyLabel);
			this.VPanel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.VPanel2.Location = new System.Drawing.Point(0, 0);
			this.VPanel2.Name = "VPanel2";
			this.VPanel2.ShouldTranslate = true;
			this.VPanel2.Size = new System.Drawing.Size(1099, 36);
			this.VPanel2.TabIndex = 0;
			this.VPanel2.Text = null;
			//
			// CompanyComboBox
			//
			this.CompanyComboBox.AdditionalColor = System.Drawing.SystemColors.Info;
			this.CompanyComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.CompanyComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.CompanyComboBox.Delimiter = '|';
			this.CompanyComboBox.DropDownColumns = 1;
			this.CompanyComboBox.ItemHeight = 13;
			this.CompanyComboBox.ItemIndex = -1;
			this.CompanyComboBox.LicenseCode = null;
			this.CompanyComboBox.Location = new System.Drawing.Point(137, 9);
			this.CompanyComboBox.Name = "CompanyComboBox";
			this.CompanyComboBox.OldIndex = 0;
			this.CompanyComboBox.Required = false;
			this.CompanyComboBox.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.CompanyComboBox.Size = new System.Drawing.Size(131, 21);
			this.CompanyComboBox.TabIndex = 0;
			this.CompanyComboBox.Tag = "2022";
			this.CompanyComboBox.VItems = null;
			this.CompanyComboBox.SelectionChangeCommitted += new System.EventHandler(this.CompanyChanged);
			//
			// CompanyLabel
			//
			this.CompanyLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.CompanyLabel.AutoTruncate = false;
			this.CompanyLabel.BackColor = System.Drawing.Color.Transparent;
			this.CompanyLabel.CheckBox = null;
			this.CompanyLabel.FocusControl = null;
			this.CompanyLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.CompanyLabel.Location = new System.Drawing.Point(77, 12);
			this.CompanyLabel.Margin = new System.Windows.Forms.Padding(0);
			this.CompanyLabel.Name = "CompanyLabel";
			this.CompanyLabel.Size = new System.Drawing.Size(52, 13);
			this.CompanyLabel.TabIndex = 1;
			this.CompanyLabel.Tag = "2022";
			this.CompanyLabel.Text = "Company";
			this.CompanyLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// Translator
			//
			this.Translator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Translator.BackgroundImage")));
			this.Translator.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.Translator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Translator.DifferentParent = null;
			this.Translator.Location = new System.Drawing.Point(8, 8);
			this.Translator.MaximumSize = new System.Drawing.Size(26, 26);
			this.Translator.MinimumSize = new System.Drawing.Size(26, 26);
			this.Translator.Module = "TransferCorrection";
			this.Translator.Name = "Translator";
			this.Translator.ParentControl = this;
			this.Translator.Size = new System.Drawing.Size(26, 26);
			this.Translator.TabIndex = 2;
			//
			// TVTransferAuditRepresentativeDetailFrame
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.VBorderPanel2);
			this.Controls.Add(this.Translator);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "TVTransferAuditRepresentativeDetailFrame";
			this.Size = new System.Drawing.Size(1099, 747);
			this.VBorderPanel2.ResumeLayout(false);
			this.VPanel1.ResumeLayout(false);
			this.PageControl2.ResumeLayout(false);
			this.DetailTabSheet.ResumeLayout(false);
			this.Panel5.ResumeLayout(false);
			this.Panel5.PerformLayout();
			this.NoteTabSheet.ResumeLayout(false);
			this.NoteTabSheet.PerformLayout();
			this.ExceptionTabSheet.ResumeLayout(false);
			this.ExceptionTabSheet.PerformLayout();
			this.VPanel2.ResumeLayout(false);
			this.VPanel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.Translator)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
		
		public VarCom10.TVPanel VBorderPanel2;
		public VarCom10.TVPanel VPanel1;
		public VarCom10.TVPanel VPanel2;
		public VarCom10.TVLabel CompanyLabel;
		public VarCom10.TVComboBox CompanyComboBox;
		public VarCom10.TVPageControl PageControl2;
		public System.Windows.Forms.TabPage ExceptionTabSheet;
		public VarCom10.TVMemo ExceptionMemo;
		public System.Windows.Forms.TabPage NoteTabSheet;
		public VarCom10.TVMemo NoteMemo;
		public System.Windows.Forms.TabPage DetailTabSheet;
		public VarCom10.TVPanel Panel5;
		public VarCom10.TVLabel FaxLabel;
		public VarCom10.TVLabel CorrespondanceLanguageLabel;
		public VarCom10.TVLabel DataNameLabel;
		public VarCom10.TVLabel EmailLabel;
		public VarCom10.TVLabel PhoneLabel;
		public VarCom10.TVLabel DataAddressLabel;
		public VarCom10.TVLabel DataTownLabel;
		public VarCom10.TVLabel DataPostalCodeLabel;
		public VarCom10.TVLabel DataCountyLabel;
		public VarCom10.TVLabel DataCountryLabel;
		public VarCom10.TVLabel HomePageLabel;
		public VarCom10.TVComboBox CorrespondanceLanguageComboBox;
		public VarCom10.TVEdit FaxEdit;
		public VarCom10.TVEdit EmailEdit;
		public VarCom10.TVEdit PhoneEdit;
		public VarCom10.TVMemo DataNameMemo;
		public VarCom10.TVMemo DataAddressMemo;
		public VarCom10.TVEdit DataTownEdit;
		public VarCom10.TVEdit DataPostalCodeEdit;
		public VarCom10.TVEdit DataCountyEdit;
		public VarCom10.TVComboBox DataCountryComboBox;
		public VarCom10.TVEdit HomePageEdit;
		public VarCom10.TVLabel SupplierCodeCheckBoxLabel;
		public System.Windows.Forms.CheckBox SupplierCodeCheckBox;
		public VarCom10.TVLabel SupplierVLabel;
		public VarCom10.TVEditPanel SupplierCodeFieldPanel;
		public VarCom10.TVEdit BlockUntilDateField;
		public VarCom10.TVEdit BlockFromDateField;
		public VarCom10.TVLabel BlockReasonLabel;
		public VarCom10.TVEdit BlockReasonEditField;
		public VarCom10.TVLabel BlockTypeLabel;
		public VarCom10.TVComboBox BlockTypeComboBox;
		public VarCom10.TVLabel BlockUntilDateLabel;
		public VarCom10.TVLabel BlockFromDateLabel;
		public VarCom10.TVLabel AreaManagerCodeLabel;
		public VarCom10.TVEdit AreaManagerCodeEditField;
		public VarCom10.TVLabel ReferenceCodeLabel;
		public VarCom10.TVLabel RepresentativeNumberLabel;
		public VarCom10.TVEdit ReferenceCodeEditField;
		public VarCom10.TVEdit RepresentativeNumberEditField;
		public VarCom10.TVLabel SalesInformationLabel;
		public VarCom10.TVComboBox SalesInformationComboBox;
		public VarCom10.TVLabel ShortAddressLabel;
		public VarCom10.TVEdit ShortAddressEdit;
		public VarCom10.TVLabel UserLabel;
		public VarCom10.TVComboBox UserComboBox;
		public VarCom10.TVTranslator Translator;
		
		protected TransferAuditRepresentativeDetailState mState;
	} 
}

#pragma warning restore 1591
