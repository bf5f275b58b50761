/*
 * A form control for one transfer record: company picker at the top, a tabbed Details/Notes/Error
 * area, an amount panel and a tab-less page control below. Most editors' change events go to
 * Change, which asks the state object given to SetState to enable saving. Company and account
 * changes also tell that state to refresh the document type list. Until SetState is called, every
 * handler does nothing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using VarCom10;
namespace VTransferCorrection
{
public class TVTransferAuditCashTransferDetailFrame : VarCom10.ImageListUserControl
{
public VarCom10.TVPanel CompanyPanel;
public VarCom10.TVLabel CompanyLabel;
public VarCom10.TVComboBox CompanyComboBox;
public VarCom10.TVPanel VPanel1;

public VarCom10.TVPageControlWithoutTabs VPageControlWithoutTabs1;
public System.Windows.Forms.TabPage SplitTabSheet;
public System.Windows.Forms.TabPage PKTabSheet;
public VarCom10.TVPanel AmountPanel;
public VarCom10.TVLabel AmountLabel;
public VarCom10.TVLabel DescriptionLabel;
public VarCom10.TVLabel BaseCurrencyLabel;
public VarCom10.TVLabel ToAccountLabel;
public VarCom10.TVNumberField AmountNumberField;
public VarCom10.TVComboBox CurrencyComboBox;
public VarCom10.TVNumberField BaseCurrencyNumberField;
public VarCom10.TVEdit DescriptionEdit;
public VPersonalAccountDialogs.BankAccountField ToBankAccountField;
public VarCom10.TVEdit BaseCurrencyEdit;
public VarCom10.TVPageControl DetailsPageControl;
public System.Windows.Forms.TabPage DetailTabSheet;
public VarCom10.TVLabel TypeLabel;
public VarCom10.TVLabel AccountLabel;
public VarCom10.TVLabel DocumentDateLabel;
public VarCom10.TVLabel ReferenceNumberLabel;
public VarCom10.TVLabel SequenceNumberLabel;
public VarCom10.TVLabel TransactionDateLabel;
public VPersonalAccountDialogs.BankAccountField AccountEditPanel;
public VarCom10.TVDateField DocumentDateDateField;
public VarCom10.TVEdit ReferenceNumberEdit;
public VarCom10.TVEdit SequenceNumberEdit;
public VarCom10.TVDateField TransactionDateDateField;
public NomledgerComponents.TVDocumentTypeComboBox DocumentTypeComboBox;
public System.Windows.Forms.TabPage NotesTabSheet;
public VarCom10.TVMemo NoteMemo;
public System.Windows.Forms.TabPage ExceptionTabSheet;
public VarCom10.TVMemo ExceptionMemo;
    public VarCom10.TVTranslator DetailTranslator;
/// <summary>
/// Null until SetState runs, and every handler checks for null first, so events raised while
/// InitializeComponent fills the fields are ignored.
/// </summary>
protected TransferAuditCashTransferDetailState mState;
private System.ComponentModel.Container components;

    public TVTransferAuditCashTransferDetailFrame() {
        
        // Stays false if InitializeComponent throws, so the finally block disposes the half-built
        // control instead of leaving its child controls alive.
        bool b_CtorCompleted = false;
        try  {
            InitializeComponent();
            



            b_CtorCompleted = true;
        }  finally  { 
            if (!b_CtorCompleted)
                base.Dispose(true);
        }       
        }
            /// <summary>
            /// Edits only reach the state after this call.
            /// </summary>
            public void SetState(TransferAuditCashTransferDetailState state)
         {
                 mState = state;
         }
private void InitializeComponent()
        {System.ComponentModel.ComponentResourceManager resources = null;
resources = new System.ComponentModel.ComponentResourceManager(typeof(TVTransferAuditCashTransferDetailFrame));

    this.CompanyPanel = new VarCom10.TVPanel();
this.CompanyComboBox = new VarCom10.TVComboBox();
this.CompanyLabel = new VarCom10.TVLabel();
this.VPanel1 = new VarCom10.TVPanel();
this.VPageControlWithoutTabs1 = new VarCom10.TVPageControlWithoutTabs();
this.SplitTabSheet = new System.Windows.Forms.TabPage();
this.PKTabSheet = new System.Windows.Forms.TabPage();
this.AmountPanel = new VarCom10.TVPanel();
this.AmountLabel = new VarCom10.TVLabel();
this.BaseCurrencyLabel = new VarCom10.TVLabel();
this.DescriptionLabel = new VarCom10.TVLabel();
this.AmountNumberField = new VarCom10.TVNumberField();
this.ToAccountLabel = new VarCom10.TVLabel();
this.CurrencyComboBox = new VarCom10.TVComboBox();
this.BaseCurrencyNumberField = new VarCom10.TVNumberField();
this.DescriptionEdit = new VarCom10.TVEdit();
this.ToBankAccountField = new VPersonalAccountDialogs.BankAccountField();
this.BaseCurrencyEdit = new VarCom10.TVEdit();
this.DetailsPageControl = new VarCom10.TVPageControl();
this.DetailTabSheet = new System.Windows.Forms.TabPage();
this.TypeLabel = new VarCom10.TVLabel();
this.AccountLabel = new VarCom10.TVLabel();
this.DocumentDateLabel = new VarCom10.TVLabel();
this.ReferenceNumberLabel = new VarCom10.TVLabel();
this.SequenceNumberLabel = new VarCom10.TVLabel();
this.TransactionDateLabel = new VarCom10.TVLabel();
this.AccountEditPanel = new VPersonalAccountDialogs.BankAccountField();
this.DocumentDateDateField = new VarCom10.TVDateField();
this.ReferenceNumberEdit = new VarCom10.TVEdit();
this.SequenceNumberEdit = new VarCom10.TVEdit();
this.TransactionDateDateField = new VarCom10.TVDateField();
this.DocumentTypeComboBox = new NomledgerComponents.TVDocumentTypeComboBox();
this.NotesTabSheet = new System.Windows.Forms.TabPage();
this.NoteMemo = new VarCom10.TVMemo();
this.ExceptionTabSheet = new System.Windows.Forms.TabPage();
this.ExceptionMemo = new VarCom10.TVMemo();
    this.DetailTranslator = new VarCom10.TVTranslator();
            
this.CompanyPanel.SuspendLayout();
this.VPanel1.SuspendLayout();
this.VPageControlWithoutTabs1.SuspendLayout();
this.AmountPanel.SuspendLayout();
this.DetailsPageControl.SuspendLayout();
this.DetailTabSheet.SuspendLayout();
this.NotesTabSheet.SuspendLayout();
this.ExceptionTabSheet.SuspendLayout();
((System.ComponentModel.ISupportInitialize)(this.DetailTranslator)).BeginInit();
this.SuspendLayout();
this.CompanyPanel.Controls.Add(this.CompanyComboBox);
this.CompanyPanel.Controls.Add(this.CompanyLabel);
this.CompanyPanel.Dock = System.Windows.Forms.DockStyle.Top;
this.CompanyPanel.Location = new System.Drawing.Point(0, 0);
this.CompanyPanel.Name = "CompanyPanel";
this.CompanyPanel.ShouldTranslate = true;
this.CompanyPanel.Size = new System.Drawing.Size(710, 36);
this.CompanyPanel.TabIndex = 0;
this.CompanyPanel.Text = null;
this.CompanyComboBox.AdditionalColor = System.Drawing.SystemColors.Info;
this.CompanyComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
this.CompanyComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
this.CompanyComboBox.Delimiter = '|';
this.CompanyComboBox.DropDownColumns = 1;
this.CompanyComboBox.ItemHeight = 13;
this.CompanyComboBox.ItemIndex = -1;
this.CompanyComboBox.LicenseCode = null;
this.CompanyComboBox.Location = new System.Drawing.Point(167, 10);
this.CompanyComboBox.Name = "CompanyComboBox";
this.CompanyComboBox.Required = false;
this.CompanyComboBox.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
this.CompanyComboBox.Size = new System.Drawing.Size(100, 21);
this.CompanyComboBox.TabIndex = 0;
this.CompanyComboBox.Tag = "2022";
this.CompanyComboBox.VItems = null;
this.CompanyComboBox.SelectionChangeCommitted += new System.EventHandler(this.CompanyComboBoxChange);
this.CompanyLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
this.CompanyLabel.AutoTruncate = false;
this.CompanyLabel.CheckBox = null;
this.CompanyLabel.FocusControl = null;
this.CompanyLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.CompanyLabel.Location = new System.Drawing.Point(109, 10);
this.CompanyLabel.Margin = new System.Windows.Forms.Padding(0);
this.CompanyLabel.Name = "CompanyLabel";
this.CompanyLabel.Size = new System.Drawing.Size(55, 13);
this.CompanyLabel.TabIndex = 1;
this.CompanyLabel.Tag = "2022";
this.CompanyLabel.Text = "Company";
this.CompanyLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
this.VPanel1.Controls.Add(this.VPageControlWithoutTabs1);
this.VPanel1.Controls.Add(this.AmountPanel);
this.VPanel1.Controls.Add(this.DetailsPageControl);
this.VPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
this.VPanel1.Location = new System.Drawing.Point(0, 36);
this.VPanel1.Name = "VPanel1";
this.VPanel1.ShouldTranslate = true;
this.VPanel1.Size = new System.Drawing.Size(710, 423);
this.VPanel1.TabIndex = 1;
this.VPanel1.Text = null;
this.VPageControlWithoutTabs1.ActivePage = this.SplitTabSheet;
this.VPageControlWithoutTabs1.ActivePageIndex = 0;
this.VPageControlWithoutTabs1.Controls.Add(this.SplitTabSheet);
this.VPageControlWithoutTabs1.Controls.Add(this.PKTabSheet);
this.VPageControlWithoutTabs1.Dock = System.Windows.Forms.DockStyle.Fill;
this.VPageControlWithoutTabs1.Location = new System.Drawing.Point(0, 297);
this.VPageControlWithoutTabs1.Name = "VPageControlWithoutTabs1";
this.VPageControlWithoutTabs1.SelectedIndex = 0;
this.VPageControlWithoutTabs1.Size = new System.Drawing.Size(710, 126);
this.VPageControlWithoutTabs1.TabIndex = 2;
this.VPageControlWithoutTabs1.TabStop = false;
this.SplitTabSheet.Location = new System.Drawing.Point(4, 22);
this.SplitTabSheet.Name = "SplitTabSheet";
this.SplitTabSheet.Size = new System.Drawing.Size(702, 100);
this.SplitTabSheet.TabIndex = 0;
this.SplitTabSheet.Text = "SplitTabSheet";
this.PKTabSheet.ImageIndex = 1;
this.PKTabSheet.Location = new System.Drawing.Point(4, 22);
this.PKTabSheet.Name = "PKTabSheet";
this.PKTabSheet.Size = new System.Drawing.Size(702, 100);
this.PKTabSheet.TabIndex = 1;
this.PKTabSheet.Text = "PKTabSheet";
this.AmountPanel.Controls.Add(this.AmountLabel);
this.AmountPanel.Controls.Add(this.BaseCurrencyLabel);
this.AmountPanel.Controls.Add(this.DescriptionLabel);
this.AmountPanel.Controls.Add(this.AmountNumberField);
this.AmountPanel.Controls.Add(this.ToAccountLabel);
this.AmountPanel.Controls.Add(this.CurrencyComboBox);
this.AmountPanel.Controls.Add(this.BaseCurrencyNumberField);
this.AmountPanel.Controls.Add(this.DescriptionEdit);
this.AmountPanel.Controls.Add(this.ToBankAccountField);
this.AmountPanel.Controls.Add(this.BaseCurrencyEdit);
this.AmountPanel.Dock = System.Windows.Forms.DockStyle.Top;
this.AmountPanel.Location = new System.Drawing.Point(0, 185);
this.AmountPanel.Name = "AmountPanel";
this.AmountPanel.ShouldTranslate = true;
this.AmountPanel.Size = new System.Drawing.Size(710, 112);
this.AmountPanel.TabIndex = 1;
this.AmountPanel.Text = null;
this.AmountLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
this.AmountLabel.AutoTruncate = false;
this.AmountLabel.CheckBox = null;
this.AmountLabel.FocusControl = null;
this.AmountLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.AmountLabel.Location = new System.Drawing.Point(118, 46);
this.AmountLabel.Margin = new System.Windows.Forms.Padding(0);
this.AmountLabel.Name = "AmountLabel";
this.AmountLabel.Size = new System.Drawing.Size(47, 13);
this.AmountLabel.TabIndex = 1;
this.AmountLabel.Text = "Amount";
this.AmountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
this.BaseCurrencyLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
this.BaseCurrencyLabel.AutoTruncate = false;
this.BaseCurrencyLabel.CheckBox = null;
this.BaseCurrencyLabel.FocusControl = null;
this.BaseCurrencyLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.BaseCurrencyLabel.Location = new System.Drawing.Point(347, 45);
this.BaseCurrencyLabel.Margin = new System.Windows.Forms.Padding(0);
this.BaseCurrencyLabel.Name = "BaseCurrencyLabel";
this.BaseCurrencyLabel.Size = new System.Drawing.Size(80, 13);
this.BaseCurrencyLabel.TabIndex = 3;
this.BaseCurrencyLabel.Text = "Base Currency";
this.BaseCurrencyLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
this.DescriptionLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
this.DescriptionLabel.AutoTruncate = false;
this.DescriptionLabel.CheckBox = null;
this.DescriptionLabel.FocusControl = null;
this.DescriptionLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.DescriptionLabel.Location = new System.Drawing.Point(91, 74);
this.DescriptionLabel.Margin = new System.Windows.Forms.Padding(0);
this.DescriptionLabel.Name = "DescriptionLabel";
this.DescriptionLabel.Size = new System.Drawing.Size(74, 13);
this.DescriptionLabel.TabIndex = 2;
this.DescriptionLabel.Text = "Beschreibung";
this.DescriptionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
this.AmountNumberField.DecimalPlaces = 3;
this.AmountNumberField.EmptyValueAllowed = false;
this.AmountNumberField.IntegerOnly = false;
this.AmountNumberField.Location = new System.Drawing.Point(166, 42);
this.AmountNumberField.MinDigits = 0;
this.AmountNumberField.Name = "AmountNumberField";
this.AmountNumberField.PositiveValuesOnly = false;
this.AmountNumberField.Required = false;
this.AmountNumberField.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
this.AmountNumberField.ShowThousandSeparator = true;
this.AmountNumberField.ShowZero = true;
this.AmountNumberField.Size = new System.Drawing.Size(100, 21);
this.AmountNumberField.TabIndex = 1;
this.AmountNumberField.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
this.AmountNumberField.TextChanged += new System.EventHandler(this.Change);
this.ToAccountLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
this.ToAccountLabel.AutoTruncate = false;
this.ToAccountLabel.CheckBox = null;
this.ToAccountLabel.FocusControl = null;
this.ToAccountLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.ToAccountLabel.Location = new System.Drawing.Point(101, 20);
this.ToAccountLabel.Margin = new System.Windows.Forms.Padding(0);
this.ToAccountLabel.Name = "ToAccountLabel";
this.ToAccountLabel.Size = new System.Drawing.Size(64, 13);
this.ToAccountLabel.TabIndex = 4;
this.ToAccountLabel.Text = "To Account";
this.ToAccountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
this.ToAccountLabel.Click += new System.EventHandler(this.Change);
this.CurrencyComboBox.AdditionalColor = System.Drawing.SystemColors.Info;
this.CurrencyComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
this.CurrencyComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
this.CurrencyComboBox.Delimiter = '|';
this.CurrencyComboBox.DropDownColumns = 1;
this.CurrencyComboBox.ItemHeight = 13;
this.CurrencyComboBox.ItemIndex = -1;
this.CurrencyComboBox.LicenseCode = null;
this.CurrencyComboBox.Location = new System.Drawing.Point(274, 42);
this.CurrencyComboBox.Name = "CurrencyComboBox";
this.CurrencyComboBox.Required = false;
this.CurrencyComboBox.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
this.CurrencyComboBox.Size = new System.Drawing.Size(57, 21);
this.CurrencyComboBox.TabIndex = 2;
this.CurrencyComboBox.VItems = null;
this.CurrencyComboBox.SelectionChangeCommitted += new System.EventHandler(this.Change);
this.BaseCurrencyNumberField.DecimalPlaces = 3;
this.BaseCurrencyNumberField.EmptyValueAllowed = false;
this.BaseCurrencyNumberField.IntegerOnly = false;
this.BaseCurrencyNumberField.Location = new System.Drawing.Point(428, 42);
this.BaseCurrencyNumberField.MinDigits = 0;
this.BaseCurrencyNumberField.Name = "BaseCurrencyNumberField";
this.BaseCurrencyNumberField.PositiveValuesOnly = false;
this.BaseCurrencyNumberField.Required = false;
this.BaseCurrencyNumberField.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
this.BaseCurrencyNumberField.ShowThousandSeparator = true;
this.BaseCurrencyNumberField.ShowZero = true;
this.BaseCurrencyNumberField.Size = new System.Drawing.Size(121, 21);
this.BaseCurrencyNumberField.TabIndex = 3;
this.BaseCurrencyNumberField.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
this.BaseCurrencyNumberField.TextChanged += new System.EventHandler(this.Change);
this.DescriptionEdit.Location = new System.Drawing.Point(166, 71);
this.DescriptionEdit.Name = "DescriptionEdit";
this.DescriptionEdit.Required = false;
this.DescriptionEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
this.DescriptionEdit.Size = new System.Drawing.Size(498, 21);
this.DescriptionEdit.TabIndex = 4;
this.DescriptionEdit.TextChanged += new System.EventHandler(this.Change);
this.ToBankAccountField.Bitmap = null;
this.ToBankAccountField.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.ToBankAccountField.Location = new System.Drawing.Point(166, 17);
this.ToBankAccountField.MaxLength = 32767;
this.ToBankAccountField.Name = "ToBankAccountField";
this.ToBankAccountField.OnlyUsable = false;
this.ToBankAccountField.Required = false;
this.ToBankAccountField.RequiredColor = System.Drawing.SystemColors.ActiveCaptionText;
this.ToBankAccountField.Size = new System.Drawing.Size(100, 21);
this.ToBankAccountField.TabIndex = 0;
this.ToBankAccountField.OnEditChange+=new ChangeEventHandler(this.Change);
this.BaseCurrencyEdit.Enabled = false;
this.BaseCurrencyEdit.Location = new System.Drawing.Point(558, 42);
this.BaseCurrencyEdit.Name = "BaseCurrencyEdit";
this.BaseCurrencyEdit.Required = false;
this.BaseCurrencyEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
this.BaseCurrencyEdit.Size = new System.Drawing.Size(35, 21);
this.BaseCurrencyEdit.TabIndex = 5;
this.BaseCurrencyEdit.TextChanged += new System.EventHandler(this.Change);
this.DetailsPageControl.ActivePage = this.DetailTabSheet;
this.DetailsPageControl.ActivePageIndex = 0;
this.DetailsPageControl.Controls.Add(this.DetailTabSheet);
this.DetailsPageControl.Controls.Add(this.NotesTabSheet);
this.DetailsPageControl.Controls.Add(this.ExceptionTabSheet);
this.DetailsPageControl.Dock = System.Windows.Forms.DockStyle.Top;
this.DetailsPageControl.Location = new System.Drawing.Point(0, 0);
this.DetailsPageControl.Name = "DetailsPageControl";
this.DetailsPageControl.SelectedIndex = 0;
this.DetailsPageControl.Size = new System.Drawing.Size(710, 185);
this.DetailsPageControl.TabIndex = 0;
this.DetailTabSheet.Controls.Add(this.TypeLabel);
this.DetailTabSheet.Controls.Add(this.AccountLabel);
this.DetailTabSheet.Controls.Add(this.DocumentDateLabel);
this.DetailTabSheet.Controls.Add(this.ReferenceNumberLabel);
this.DetailTabSheet.Controls.Add(this.SequenceNumberLabel);
this.DetailTabSheet.Controls.Add(this.TransactionDateLabel);
this.DetailTabSheet.Controls.Add(this.AccountEditPanel);
this.DetailTabSheet.Controls.Add(this.DocumentDateDateField);
this.DetailTabSheet.Controls.Add(this.ReferenceNumberEdit);
this.DetailTabSheet.Controls.Add(this.SequenceNumberEdit);
this.DetailTabSheet.Controls.Add(this.TransactionDateDateField);
this.DetailTabSheet.Controls.Add(this.DocumentTypeComboBox);
this.DetailTabSheet.Location = new System.Drawing.Point(4, 22);
this.DetailTabSheet.Name = "DetailTabSheet";
this.DetailTabSheet.Size = new System.Drawing.Size(702, 159);
this.DetailTabSheet.TabIndex = 0;
this.DetailTabSheet.Text = "Details";
this.DetailTabSheet.UseVisualStyleBackColor = true;
this.TypeLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
this.TypeLabel.AutoTruncate = false;
this.TypeLabel.CheckBox = null;
this.TypeLabel.FocusControl = null;
this.TypeLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.TypeLabel.Location = new System.Drawing.Point(77, 58);
this.TypeLabel.Margin = new System.Windows.Forms.Padding(0);
this.TypeLabel.Name = "TypeLabel";
this.TypeLabel.Size = new System.Drawing.Size(85, 13);
this.TypeLabel.TabIndex = 0;
this.TypeLabel.Text = "Document Type";
this.TypeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
this.AccountLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
this.AccountLabel.AutoTruncate = false;
this.AccountLabel.CheckBox = null;
this.AccountLabel.FocusControl = null;
this.AccountLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.AccountLabel.Location = new System.Drawing.Point(113, 13);
this.AccountLabel.Margin = new System.Windows.Forms.Padding(0);
this.AccountLabel.Name = "AccountLabel";
this.AccountLabel.Size = new System.Drawing.Size(49, 13);
this.AccountLabel.TabIndex = 1;
this.AccountLabel.Text = "Account";
this.AccountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
this.DocumentDateLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
this.DocumentDateLabel.AutoTruncate = false;
this.DocumentDateLabel.CheckBox = null;
this.DocumentDateLabel.FocusControl = null;
this.DocumentDateLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.DocumentDateLabel.Location = new System.Drawing.Point(78, 83);
this.DocumentDateLabel.Margin = new System.Windows.Forms.Padding(0);
this.DocumentDateLabel.Name = "DocumentDateLabel";
this.DocumentDateLabel.Size = new System.Drawing.Size(84, 13);
this.DocumentDateLabel.TabIndex = 2;
this.DocumentDateLabel.Text = "Document Date";
this.DocumentDateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
this.ReferenceNumberLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
this.ReferenceNumberLabel.AutoTruncate = false;
this.ReferenceNumberLabel.CheckBox = null;
this.ReferenceNumberLabel.FocusControl = null;
this.ReferenceNumberLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.ReferenceNumberLabel.Location = new System.Drawing.Point(62, 106);
this.ReferenceNumberLabel.Margin = new System.Windows.Forms.Padding(0);
this.ReferenceNumberLabel.Name = "ReferenceNumberLabel";
this.ReferenceNumberLabel.Size = new System.Drawing.Size(100, 13);
this.ReferenceNumberLabel.TabIndex = 3;
this.ReferenceNumberLabel.Text = "Reference Number";
this.ReferenceNumberLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
this.SequenceNumberLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
this.SequenceNumberLabel.AutoTruncate = false;
this.SequenceNumberLabel.CheckBox = null;
this.SequenceNumberLabel.FocusControl = null;
this.SequenceNumberLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.SequenceNumberLabel.Location = new System.Drawing.Point(65, 128);
this.SequenceNumberLabel.Margin = new System.Windows.Forms.Padding(0);
this.SequenceNumberLabel.Name = "SequenceNumberLabel";
this.SequenceNumberLabel.Size = new System.Drawing.Size(97, 13);
this.SequenceNumberLabel.TabIndex = 4;
this.SequenceNumberLabel.Text = "Sequence Number";
this.SequenceNumberLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
this.TransactionDateLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
this.TransactionDateLabel.AutoTruncate = false;
this.TransactionDateLabel.CheckBox = null;
this.TransactionDateLabel.FocusControl = null;
this.TransactionDateLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.TransactionDateLabel.Location = new System.Drawing.Point(70, 36);
this.TransactionDateLabel.Margin = new System.Windows.Forms.Padding(0);
this.TransactionDateLabel.Name = "TransactionDateLabel";
this.TransactionDateLabel.Size = new System.Drawing.Size(92, 13);
this.TransactionDateLabel.TabIndex = 5;
this.TransactionDateLabel.Text = "Transaction Date";
this.TransactionDateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
this.AccountEditPanel.Bitmap = null;
this.AccountEditPanel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.AccountEditPanel.Location = new System.Drawing.Point(163, 9);
this.AccountEditPanel.MaxLength = 32767;
this.AccountEditPanel.Name = "AccountEditPanel";
this.AccountEditPanel.OnlyUsable = false;
this.AccountEditPanel.Required = false;
this.AccountEditPanel.RequiredColor = System.Drawing.SystemColors.ActiveCaptionText;
this.AccountEditPanel.Size = new System.Drawing.Size(121, 21);
this.AccountEditPanel.TabIndex = 0;
this.AccountEditPanel.OnBoChange += new System.EventHandler(this.AccountEditPanelChange);
this.AccountEditPanel.OnEditChange+=new ChangeEventHandler(this.Change);
this.DocumentDateDateField.Location = new System.Drawing.Point(163, 79);
this.DocumentDateDateField.Name = "DocumentDateDateField";
this.DocumentDateDateField.Required = false;
this.DocumentDateDateField.RequiredColor = System.Drawing.SystemColors.ActiveCaptionText;
this.DocumentDateDateField.Size = new System.Drawing.Size(121, 21);
this.DocumentDateDateField.TabIndex = 3;
this.DocumentDateDateField.TextChanged += new System.EventHandler(this.Change);
this.ReferenceNumberEdit.Location = new System.Drawing.Point(163, 102);
this.ReferenceNumberEdit.Name = "ReferenceNumberEdit";
this.ReferenceNumberEdit.Required = false;
this.ReferenceNumberEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
this.ReferenceNumberEdit.Size = new System.Drawing.Size(121, 21);
this.ReferenceNumberEdit.TabIndex = 4;
this.ReferenceNumberEdit.TextChanged += new System.EventHandler(this.Change);
this.SequenceNumberEdit.Location = new System.Drawing.Point(163, 125);
this.SequenceNumberEdit.Name = "SequenceNumberEdit";
this.SequenceNumberEdit.Required = false;
this.SequenceNumberEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
this.SequenceNumberEdit.Size = new System.Drawing.Size(121, 21);
this.SequenceNumberEdit.TabIndex = 5;
this.SequenceNumberEdit.TextChanged += new System.EventHandler(this.Change);
this.TransactionDateDateField.Location = new System.Drawing.Point(163, 32);
this.TransactionDateDateField.Name = "TransactionDateDateField";
this.TransactionDateDateField.Required = false;
this.TransactionDateDateField.RequiredColor = System.Drawing.SystemColors.ActiveCaptionText;
this.TransactionDateDateField.Size = new System.Drawing.Size(121, 21);
this.TransactionDateDateField.TabIndex = 1;
this.TransactionDateDateField.TextChanged += new System.EventHandler(this.Change);
this.DocumentTypeComboBox.AdditionalColor = System.Drawing.SystemColors.Info;
this.DocumentTypeComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
this.DocumentTypeComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
this.DocumentTypeComboBox.Delimiter = '|';
this.DocumentTypeComboBox.DropDownColumns = 1;
this.DocumentTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
this.DocumentTypeComboBox.ItemHeight = 13;
this.DocumentTypeComboBox.ItemIndex = -1;
this.DocumentTypeComboBox.LicenseCode = null;
this.DocumentTypeComboBox.Location = new System.Drawing.Point(163, 55);
this.DocumentTypeComboBox.Name = "DocumentTypeComboBox";
this.DocumentTypeComboBox.Required = false;
this.DocumentTypeComboBox.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
this.DocumentTypeComboBox.Size = new System.Drawing.Size(121, 21);
this.DocumentTypeComboBox.TabIndex = 2;
this.DocumentTypeComboBox.VItems = null;
this.DocumentTypeComboBox.SelectionChangeCommitted += new System.EventHandler(this.Change);
this.NotesTabSheet.Controls.Add(this.NoteMemo);
this.NotesTabSheet.ImageIndex = 1;
this.NotesTabSheet.Location = new System.Drawing.Point(4, 22);
this.NotesTabSheet.Name = "NotesTabSheet";
this.NotesTabSheet.Size = new System.Drawing.Size(702, 159);
this.NotesTabSheet.TabIndex = 1;
this.NotesTabSheet.Text = "Notes";
this.NotesTabSheet.UseVisualStyleBackColor = true;
this.NoteMemo.Dock = System.Windows.Forms.DockStyle.Fill;
this.NoteMemo.Location = new System.Drawing.Point(0, 0);
this.NoteMemo.MaxLines = -1;
this.NoteMemo.Multiline = true;
this.NoteMemo.Name = "NoteMemo";
this.NoteMemo.Required = false;
this.NoteMemo.RequiredColor = System.Drawing.SystemColors.ActiveCaptionText;
this.NoteMemo.Size = new System.Drawing.Size(702, 159);
this.NoteMemo.TabIndex = 0;
this.NoteMemo.WordWrap = false;
this.NoteMemo.TextChanged += new System.EventHandler(this.Change);
this.ExceptionTabSheet.Controls.Add(this.ExceptionMemo);
this.ExceptionTabSheet.ImageIndex = 2;
this.ExceptionTabSheet.Location = new System.Drawing.Point(4, 22);
this.ExceptionTabSheet.Name = "ExceptionTabSheet";
this.ExceptionTabSheet.Size = new System.Drawing.Size(702, 159);
this.ExceptionTabSheet.TabIndex = 2;
this.ExceptionTabSheet.Text = "Error";
this.ExceptionTabSheet.UseVisualStyleBackColor = true;
this.ExceptionMemo.Dock = System.Windows.Forms.DockStyle.Fill;
this.ExceptionMemo.Location = new System.Drawing.Point(0, 0);
this.ExceptionMemo.MaxLines = -1;
this.ExceptionMemo.Multiline = true;
this.ExceptionMemo.Name = "ExceptionMemo";
this.ExceptionMemo.ReadOnly = true;
this.ExceptionMemo.Required = false;
this.ExceptionMemo.RequiredColor = System.Drawing.SystemColors.ActiveCaptionText;
this.ExceptionMemo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
this.ExceptionMemo.Size = new System.Drawing.Size(702, 159);
this.ExceptionMemo.TabIndex = 0;
this.ExceptionMemo.WordWrap = false;
    this.DetailTranslator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("DetailTranslator.BackgroundImage")));
            this.DetailTranslator.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.DetailTranslator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.DetailTranslator.DifferentParent = null;
            this.DetailTranslator.Location = new System.Drawing.Point(16, 8);
            this.DetailTranslator.MaximumSize = new System.Drawing.Size(26, 26);
            this.DetailTranslator.MinimumSize = new System.Drawing.Size(26, 26);
            this.DetailTranslator.Module = "TransferAuditCashTransfer";
            this.DetailTranslator.Name = "DetailTranslator";
            this.DetailTranslator.ParentControl = this;
            this.DetailTranslator.Size = new System.Drawing.Size(26, 26);
            this.DetailTranslator.TabIndex = 2;
this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
this.AutoScaleMode=AutoScaleMode.Font;
this.Controls.Add(this.VPanel1);
this.Controls.Add(this.DetailTranslator);
this.Controls.Add(this.CompanyPanel);
this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.Name = "TVTransferAuditCashTransferDetailFrame";
this.Size = new System.Drawing.Size(710, 459);
this.CompanyPanel.ResumeLayout(false);
this.CompanyPanel.PerformLayout();
this.VPanel1.ResumeLayout(false);
this.VPageControlWithoutTabs1.ResumeLayout(false);
this.AmountPanel.ResumeLayout(false);
this.AmountPanel.PerformLayout();
this.DetailsPageControl.ResumeLayout(false);
this.DetailTabSheet.ResumeLayout(false);
this.DetailTabSheet.PerformLayout();
this.NotesTabSheet.ResumeLayout(false);
this.NotesTabSheet.PerformLayout();
this.ExceptionTabSheet.ResumeLayout(false);
this.ExceptionTabSheet.PerformLayout();
((System.ComponentModel.ISupportInitialize)(this.DetailTranslator)).EndInit();
this.ResumeLayout(false);
}
[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
protected override void Dispose(bool disposing)
        {
            // When disposing, components are released first, and the finally block still runs
            // base.Dispose if that call throws.
            if (disposing)
            {
                try
                {
                    DisposeComponents();
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
            else
                base.Dispose(disposing);
        }
private void DisposeComponents()
      {if (components != null)
      {
            components.Dispose();
            
      }}
/// <summary>
/// Raised by OnBoChange on the account field; its OnEditChange separately reaches Change, so one
/// account edit can refresh document types and enable saving.
/// </summary>
private void AccountEditPanelChange(object sender, System.EventArgs e)
      {if (mState != null)
          {
               mState.ChangeDocumentTypeCombobox();
          }}
/// <summary>
/// This overload fits the EventHandler subscriptions and passes them to the one-argument form.
/// </summary>
private void Change(object Sender, System.EventArgs e)
      {Change(Sender);}
private void Change(object sender)
      {if (mState != null)
      {
             this.mState.EnableSave();
      }}
/// <summary>
/// The state learns of the new company before the document type list is rebuilt and saving is
/// enabled.
/// </summary>
private void CompanyComboBoxChange(object Sender, System.EventArgs e)
      {if (mState != null)
      {
                mState.CompanyChanged();
	  this.mState.ChangeDocumentTypeCombobox();
             this.mState.EnableSave();

      }}
}
}
