/*
 * A WinForms user control that displays and edits one transfer-audit nominal ledger transaction. A
 * header panel of date, reference, sequence, tax, company and currency fields sits above tabs for
 * finance entries, costing entries with their splits, and an error memo. Changes in the controls
 * are forwarded to a TransferAuditNLTransactionDetailState supplied through SetState. Most change
 * events call EnableSave. A committed company selection also triggers CompanyChanged. Leaving the
 * tax type, tax date or transaction date field triggers its own state callback.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VarCom10;
using NomledgerComponents;
using System.Runtime.ExceptionServices;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace VTransferCorrection
{
	public class TVTransferAuditNLTransactionDetailFrame : ImageListUserControl
	{
		#region Fields
		public TVPanel VBorderPanel1;
		public TVPageControl PageControl1;
		public TabPage NLTabSheet;
		public TabPage CostingTabSheet;
		public Splitter Splitter1;
		public TVTransferAuditCostingSplitListFrame VTransferAuditCostingSplitListFrame1;
		public TVTransferCostingEntryListFrame VTransferCostingEntryListFrame_1;
		public TabPage ErrorTabSheet;
		public TVMemo ExceptionMemo;
		public TVPanel VBorderPanel2;
		public TVLabel CompanyLabel;
		public TVLabel NominalLedgerDetailDocumentDateLabel;
		public TVLabel NominalLedgerDetailSequenceNumberLabel;
		public TVLabel NominalLedgerDetailReferenceLabel;
		public TVLabel TransactionDateLabel;
		public TVLabel TaxDateLabel;
		public TVLabel RefenceNumberCancelLabel;
		public TVLabel TaxTypeLabel;
		public TVLabel FinancialYearLabel;
		public TVLabel PostedInCostingLabel;
		public TVLabel CancelSequenceNumberLabel;
		public TVLabel CancelDocumentDateLabel;
		public TVLabel CurrencyIDLabel;
		public TVComboBox CompanyComboBox;
		public TVDateField NominalLedgerDetailDocumentDateField;
		public TVEdit NominalLedgerDetailSequenceNumberEdit;
		public TVEdit NominalLedgerDetailReferenceEdit;
		public TVDateField TransactionDateDateField;
		public TVDateField TaxDateDateField;
		public TVEdit ReferenceNumberCancelEdit;
		public TVTaxRegisterAndDocumentTypePanel VTaxRegisterAndDocumentTypePanel1;
		public TVComboBox TaxTypeComboBox;
		public VNomledgerDialogs.FinancialYearField FinancialYearField1;
		public TVCheckBox PostedInCostingCheckBox;
		public TVEdit CancelSequenceNumberEdit;
		public TVDateField CancelDocumentDateField;
		public TVComboBox CurrencyIDComboBox;
		private TTntActionList ActionList1;
		public TVTransferEntryListFrame VTransferEntryListFrame_1;
		public TVLabel PostInPreviousYearLabel;
		public TVCheckBox PostInPreviousYearCheckbox;
		public TVTranslator Translator;
		/// <summary>
		/// Null until SetState is called; every handler checks it, so events raised during
		/// InitializeComponent or before wiring do nothing.
		/// </summary>
		protected TransferAuditNLTransactionDetailState mState;

		#endregion

		public TVTransferAuditNLTransactionDetailFrame()
		{
			// If InitializeComponent throws, the flag stays false and the finally block disposes
			// the partly built control before the exception propagates, because the caller never
			// receives the instance.
			bool initialized = false;
			try
			{
				InitializeComponent();
				initialized = true;
			}
			finally
			{
				if (!initialized)
				{
					base.Dispose(true);
				}
			}
		}

		/// <summary>
		/// Replaces the state object; passing null turns every forwarding handler below back into a
		/// no-op.
		/// </summary>
		public void SetState(TransferAuditNLTransactionDetailState state)
		{
			mState = state;
		}

		/// <summary>
		/// Wired to the tax type combo box's Leave event, so it runs when focus moves away;
		/// committing a selection only reaches DataChanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void TaxTypeComboBoxExit(object Sender, System.EventArgs e)
		{
			if (mState != null)
			{
				mState.TaxTypeComboBoxExit();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void TaxDateDateFieldExit(object Sender, System.EventArgs e)
		{
			if (mState != null)
			{
				mState.TaxDateFieldExit();
			}
		}

		/// <summary>
		/// Wired to Leave, not TextChanged; typing in the transaction date field only enables save,
		/// and the state callback waits until focus leaves.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void TransactionDateDateFieldVOnExit(object sender, System.EventArgs e)
		{
			if (mState != null)
			{
				mState.TransactionDateChanged(true);
			}
		}

		/// <summary>
		/// Bound to SelectionChangeCommitted, so it fires on a user's choice in the combo box
		/// rather than on programmatic index changes.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void CompanyChanged(Object Sender, System.EventArgs e)
		{
			if (mState != null)
			{
				mState.EnableSave();
				mState.CompanyChanged();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void DataChanged(Object Sender, System.EventArgs e)
		{
			if (mState != null)
			{
				mState.EnableSave();
			}
		}

		/// <summary>
		/// This overload matches the sender-only ChangeEventHandler signature used by
		/// FinancialYearField1.OnEditChange; the other overload serves standard EventHandler
		/// events.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void DataChanged(object Sender)
		{
			if (mState != null)
			{
				mState.EnableSave();
			}
		}

		#region Windows Form Designer generated code
		//UserControl overrides dispose to clean up the component list.

		[DebuggerNonUserCode()]
		[HandleProcessCorruptedStateExceptions()]
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// The designer container, which owns ActionList1, is disposed first; the finally
				// guarantees base disposal even if that throws.
				try
				{
					if (!(components == null))
					{
						IContainer userComponents = components;
						if (!(userComponents == null))
						{
							userComponents.Dispose();
						}
					}
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				// Finalizer path: only the base class is told to release its own resources, and
				// the component container is left untouched.
				base.Dispose(false);
			}
		}

		//Required by the Windows Form Designer
		private IContainer components;

		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.
		//Do not modify it using the code editor.
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TVTransferAuditNLTransactionDetailFrame));
			this.components = new System.ComponentModel.Container();
			this.VBorderPanel1 = new VarCom10.TVPanel();
			this.PageControl1 = new VarCom10.TVPageControl();
			this.CostingTabSheet = new System.Windows.Forms.TabPage();
			this.Splitter1 = new System.Windows.Forms.Splitter();
			this.VTransferAuditCostingSplitListFrame1 = new TVTransferAuditCostingSplitListFrame();
			this.VTransferCostingEntryListFrame_1 = new TVTransferCostingEntryListFrame();
			this.NLTabSheet = new System.Windows.Forms.TabPage();
			this.VTransferEntryListFrame_1 = new TVTransferEntryListFrame();
			this.ActionList1 = new VarCom10.TTntActionList(this.components);
			this.ErrorTabSheet = new System.Windows.Forms.TabPage();
			this.ExceptionMemo = new VarCom10.TVMemo();
			this.VBorderPanel2 = new VarCom10.TVPanel();
			this.PostInPreviousYearLabel = new VarCom10.TVLabel();
			this.PostInPreviousYearCheckbox = new VarCom10.TVCheckBox();
			this.VTaxRegisterAndDocumentTypePanel1 = new NomledgerComponents.TVTaxRegisterAndDocumentTypePanel();
			this.CompanyLabel = new VarCom10.TVLabel();
			this.RefenceNumberCancelLabel = new VarCom10.TVLabel();
			this.NominalLedgerDetailDocumentDateLabel = new VarCom10.TVLabel();
			this.NominalLedgerDetailSequenceNumberLabel = new VarCom10.TVLabel();
			this.NominalLedgerDetailReferenceLabel = new VarCom10.TVLabel();
			this.TransactionDateLabel = new VarCom10.TVLabel();
			this.TaxDateLabel = new VarCom10.TVLabel();
			this.TaxTypeLabel = new VarCom10.TVLabel();
			this.FinancialYearLabel = new VarCom10.TVLabel();
			this.CancelSequenceNumberLabel = new VarCom10.TVLabel();
			this.PostedInCostingLabel = new VarCom10.TVLabel();
			this.PostedInCostingCheckBox = new VarCom10.TVCheckBox();
			this.CancelDocumentDateLabel = new VarCom10.TVLabel();
			this.CompanyComboBox = new VarCom10.TVComboBox();
			this.CurrencyIDLabel = new VarCom10.TVLabel();
			this.NominalLedgerDetailDocumentDateField = new VarCom10.TVDateField();
			this.NominalLedgerDetailSequenceNumberEdit = new VarCom10.TVEdit();
			this.NominalLedgerDetailReferenceEdit = new VarCom10.TVEdit();
			this.TransactionDateDateField = new VarCom10.TVDateField();
			this.TaxDateDateField = new VarCom10.TVDateField();
			this.ReferenceNumberCancelEdit = new VarCom10.TVEdit();
			this.TaxTypeComboBox = new VarCom10.TVComboBox();
			this.FinancialYearField1 = new VNomledgerDialogs.FinancialYearField();
			this.CancelSequenceNumberEdit = new VarCom10.TVEdit();
			this.CancelDocumentDateField = new VarCom10.TVDateField();
			this.CurrencyIDComboBox = new VarCom10.TVComboBox();
			this.Translator = new VarCom10.TVTranslator();
			this.VBorderPanel1.SuspendLayout();
			this.PageControl1.SuspendLayout();
			this.CostingTabSheet.SuspendLayout();
			this.NLTabSheet.SuspendLayout();
			this.VTransferEntryListFrame_1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ActionList1)).BeginInit();
			this.ErrorTabSheet.SuspendLayout();
			this.VBorderPanel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Translator)).BeginInit();
			this.SuspendLayout();
			// 
			// VBorderPanel1
			// 
			this.ActionList1.SetAction(this.VBorderPanel1, null);
			this.VBorderPanel1.Controls.Add(this.PageControl1);
			this.VBorderPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.VBorderPanel1.Location = new System.Drawing.Point(0, 225);
			this.VBorderPanel1.Name = "VBorderPanel1";
			this.VBorderPanel1.ShouldTranslate = true;
			this.VBorderPanel1.Size = new System.Drawing.Size(1099, 522);
			this.VBorderPanel1.Text = null;
			this.VBorderPanel1.TabIndex = 0;
			// 
			// PageControl1
			// 
			this.PageControl1.ActivePage = this.CostingTabSheet;
			this.PageControl1.ActivePageIndex = 1;
			this.PageControl1.Controls.Add(this.NLTabSheet);
			this.PageControl1.Controls.Add(this.CostingTabSheet);
			this.PageControl1.Controls.Add(this.ErrorTabSheet);
			this.PageControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.PageControl1.Location = new System.Drawing.Point(0, 0);
			this.PageControl1.Name = "PageControl1";
			this.PageControl1.SelectedIndex = 0;
			this.PageControl1.Size = new System.Drawing.Size(1099, 522);
			this.PageControl1.TabIndex = 0;
			// 
			// CostingTabSheet
			// 
			this.ActionList1.SetAction(this.CostingTabSheet, null);
			this.CostingTabSheet.Controls.Add(this.Splitter1);
			this.CostingTabSheet.Controls.Add(this.VTransferAuditCostingSplitListFrame1);
			this.CostingTabSheet.Controls.Add(this.VTransferCostingEntryListFrame_1);
			this.CostingTabSheet.ImageIndex = 1;
			this.CostingTabSheet.Location = new System.Drawing.Point(4, 22);
			this.CostingTabSheet.Name = "CostingTabSheet";
			this.CostingTabSheet.Size = new System.Drawing.Size(1091, 496);
			this.CostingTabSheet.TabIndex = 1;
			this.CostingTabSheet.Text = "Costing";
			// 
			// Splitter1
			// 
			this.Splitter1.Cursor = System.Windows.Forms.Cursors.VSplit;
			this.Splitter1.Location = new System.Drawing.Point(0, 0);
			this.Splitter1.Name = "Splitter1";
			this.Splitter1.Size = new System.Drawing.Size(3, 496);
			this.Splitter1.TabIndex = 0;
			this.Splitter1.TabStop = false;
			// 
			// VTransferAuditCostingSplitListFrame1
			// 
			this.VTransferAuditCostingSplitListFrame1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.VTransferAuditCostingSplitListFrame1.Location = new System.Drawing.Point(333, 0);
			this.VTransferAuditCostingSplitListFrame1.Name = "VTransferAuditCostingSplitListFrame1";
			this.VTransferAuditCostingSplitListFrame1.Size = new System.Drawing.Size(670, 466);
			this.VTransferAuditCostingSplitListFrame1.TabIndex = 1;
			// 
			// VTransferCostingEntryListFrame_1
			// 
			this.VTransferCostingEntryListFrame_1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.VTransferCostingEntryListFrame_1.Location = new System.Drawing.Point(3, 0);
			this.VTransferCostingEntryListFrame_1.Name = "VTransferCostingEntryListFrame_1";
			this.VTransferCostingEntryListFrame_1.Size = new System.Drawing.Size(325, 466);
			this.VTransferCostingEntryListFrame_1.TabIndex = 2;
			// 
			// NLTabSheet
			// 
			this.ActionList1.SetAction(this.NLTabSheet, null);
			this.NLTabSheet.Controls.Add(this.VTransferEntryListFrame_1);
			this.NLTabSheet.Location = new System.Drawing.Point(4, 22);
			this.NLTabSheet.Name = "NLTabSheet";
			this.NLTabSheet.Size = new System.Drawing.Size(1091, 496);
			this.NLTabSheet.TabIndex = 0;
			this.NLTabSheet.Text = "Finance";
			// 
			// VTransferEntryListFrame_1
			// 
			this.VTransferEntryListFrame_1.Controls.Add(this.ActionList1);
			this.VTransferEntryListFrame_1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.VTransferEntryListFrame_1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.VTransferEntryListFrame_1.Location = new System.Drawing.Point(0, 0);
			this.VTransferEntryListFrame_1.Name = "VTransferEntryListFrame_1";
			this.VTransferEntryListFrame_1.Size = new System.Drawing.Size(1091, 496);
			this.VTransferEntryListFrame_1.TabIndex = 1;
			// 
			// ActionList1
			// 
			this.ActionList1.ActionImages = null;
			this.ActionList1.BackgroundImage = (Image)resources.GetObject("ActionList1.BackgroundImage");
			this.ActionList1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.ActionList1.Location = new System.Drawing.Point(248, 48);
			this.ActionList1.MaximumSize = new System.Drawing.Size(26, 26);
			this.ActionList1.MinimumSize = new System.Drawing.Size(26, 26);
			this.ActionList1.Name = "ActionList1";
			this.ActionList1.Size = new System.Drawing.Size(26, 26);
			this.ActionList1.TabIndex = 1;
			this.ActionList1.Visible = false;
			// 
			// ErrorTabSheet
			// 
			this.ActionList1.SetAction(this.ErrorTabSheet, null);
			this.ErrorTabSheet.Controls.Add(this.ExceptionMemo);
			this.ErrorTabSheet.ImageIndex = 2;
			this.ErrorTabSheet.Location = new System.Drawing.Point(4, 22);
			this.ErrorTabSheet.Name = "ErrorTabSheet";
			this.ErrorTabSheet.Size = new System.Drawing.Size(1091, 496);
			this.ErrorTabSheet.TabIndex = 2;
			this.ErrorTabSheet.Text = "Error";
			// 
			// ExceptionMemo
			// 
			this.ExceptionMemo.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ExceptionMemo.Location = new System.Drawing.Point(0, 0);
			this.ExceptionMemo.MaxLines = -1;
			this.ExceptionMemo.Multiline = true;
			this.ExceptionMemo.Name = "ExceptionMemo";
			this.ExceptionMemo.ReadOnly = true;
			this.ExceptionMemo.Required = false;
			this.ExceptionMemo.RequiredColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.ExceptionMemo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.ExceptionMemo.Size = new System.Drawing.Size(1091, 496);
			this.ExceptionMemo.TabIndex = 0;
			this.ExceptionMemo.Tag = "2013";
			this.ExceptionMemo.WordWrap = false;
			this.ExceptionMemo.TextChanged += new System.EventHandler(this.DataChanged);
			// 
			// VBorderPanel2
			// 
			this.ActionList1.SetAction(this.VBorderPanel2, null);
			this.VBorderPanel2.Controls.Add(this.PostInPreviousYearLabel);
			this.VBorderPanel2.Controls.Add(this.PostInPreviousYearCheckbox);
			this.VBorderPanel2.Controls.Add(this.VTaxRegisterAndDocumentTypePanel1);
			this.VBorderPanel2.Controls.Add(this.CompanyLabel);
			this.VBorderPanel2.Controls.Add(this.RefenceNumberCancelLabel);
			this.VBorderPanel2.Controls.Add(this.NominalLedgerDetailDocumentDateLabel);
			this.VBorderPanel2.Controls.Add(this.NominalLedgerDetailSequenceNumberLabel);
			this.VBorderPanel2.Controls.Add(this.NominalLedgerDetailReferenceLabel);
			this.VBorderPanel2.Controls.Add(this.TransactionDateLabel);
			this.VBorderPanel2.Controls.Add(this.TaxDateLabel);
			this.VBorderPanel2.Controls.Add(this.TaxTypeLabel);
			this.VBorderPanel2.Controls.Add(this.FinancialYearLabel);
			this.VBorderPanel2.Controls.Add(this.CancelSequenceNumberLabel);
			this.VBorderPanel2.Controls.Add(this.PostedInCostingLabel);
			this.VBorderPanel2.Controls.Add(this.CancelDocumentDateLabel);
			this.VBorderPanel2.Controls.Add(this.CompanyComboBox);
			this.VBorderPanel2.Controls.Add(this.CurrencyIDLabel);
			this.VBorderPanel2.Controls.Add(this.NominalLedgerDetailDocumentDateField);
			this.VBorderPanel2.Controls.Add(this.NominalLedgerDetailSequenceNumberEdit);
			this.VBorderPanel2.Controls.Add(this.NominalLedgerDetailReferenceEdit);
			this.VBorderPanel2.Controls.Add(this.TransactionDateDateField);
			this.VBorderPanel2.Controls.Add(this.TaxDateDateField);
			this.VBorderPanel2.Controls.Add(this.ReferenceNumberCancelEdit);
			this.VBorderPanel2.Controls.Add(this.TaxTypeComboBox);
			this.VBorderPanel2.Controls.Add(this.FinancialYearField1);
			this.VBorderPanel2.Controls.Add(this.PostedInCostingCheckBox);
			this.VBorderPanel2.Controls.Add(this.CancelSequenceNumberEdit);
			this.VBorderPanel2.Controls.Add(this.CancelDocumentDateField);
			this.VBorderPanel2.Controls.Add(this.CurrencyIDComboBox);
			this.VBorderPanel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.VBorderPanel2.Location = new System.Drawing.Point(0, 0);
			this.VBorderPanel2.Name = "VBorderPanel2";
			this.VBorderPanel2.ShouldTranslate = true;
			this.VBorderPanel2.Size = new System.Drawing.Size(1099, 225);
			this.VBorderPanel2.Text = null;
			this.VBorderPanel2.TabIndex = 1;
			// 
			// PostInPreviousYearLabel
			// 
			this.PostInPreviousYearLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.PostInPreviousYearLabel.AutoTruncate = false;
			this.PostInPreviousYearLabel.CheckBox = this.PostInPreviousYearCheckbox;
			this.PostInPreviousYearLabel.FocusControl = null;
			this.PostInPreviousYearLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.PostInPreviousYearLabel.Location = new System.Drawing.Point(327, 40);
			this.PostInPreviousYearLabel.Margin = new System.Windows.Forms.Padding(0);
			this.PostInPreviousYearLabel.Name = "PostInPreviousYearLabel";
			this.PostInPreviousYearLabel.Size = new System.Drawing.Size(113, 13);
			this.PostInPreviousYearLabel.TabIndex = 14;
			this.PostInPreviousYearLabel.Text = "Post In Previous Year";
			this.PostInPreviousYearLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// PostInPreviousYearCheckbox
			// 
			this.ActionList1.SetAction(this.PostInPreviousYearCheckbox, null);
			this.PostInPreviousYearCheckbox.Location = new System.Drawing.Point(441, 39);
			this.PostInPreviousYearCheckbox.Name = "PostInPreviousYearCheckbox";
			this.PostInPreviousYearCheckbox.Size = new System.Drawing.Size(19, 17);
			this.PostInPreviousYearCheckbox.TabIndex = 15;
			this.PostInPreviousYearCheckbox.VLabel = this.PostInPreviousYearLabel;
			this.PostInPreviousYearCheckbox.CheckedChanged += new System.EventHandler(this.DataChanged);
			// 
			// VTaxRegisterAndDocumentTypePanel1
			// 
			this.VTaxRegisterAndDocumentTypePanel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.VTaxRegisterAndDocumentTypePanel1.Left0 = 162;
			this.VTaxRegisterAndDocumentTypePanel1.Left1 = 441;
			this.VTaxRegisterAndDocumentTypePanel1.Location = new System.Drawing.Point(0, 151);
			this.VTaxRegisterAndDocumentTypePanel1.Name = "VTaxRegisterAndDocumentTypePanel1";
			this.VTaxRegisterAndDocumentTypePanel1.Size = new System.Drawing.Size(729, 21);
			this.VTaxRegisterAndDocumentTypePanel1.TabIndex = 9;
			this.VTaxRegisterAndDocumentTypePanel1.Width0 = 121;
			this.VTaxRegisterAndDocumentTypePanel1.Width1 = 121;
			this.VTaxRegisterAndDocumentTypePanel1.OnChange += new System.EventHandler(this.DataChanged);
			// 
			// CompanyLabel
			// 
			this.CompanyLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.CompanyLabel.AutoTruncate = false;
			this.CompanyLabel.CheckBox = null;
			this.CompanyLabel.FocusControl = null;
			this.CompanyLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.CompanyLabel.Location = new System.Drawing.Point(106, 13);
			this.CompanyLabel.Margin = new System.Windows.Forms.Padding(0);
			this.CompanyLabel.Name = "CompanyLabel";
			this.CompanyLabel.Size = new System.Drawing.Size(55, 13);
			this.CompanyLabel.TabIndex = 1;
			this.CompanyLabel.Tag = "2022";
			this.CompanyLabel.Text = "Company";
			this.CompanyLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// RefenceNumberCancelLabel
			// 
			this.RefenceNumberCancelLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.RefenceNumberCancelLabel.AutoTruncate = false;
			this.RefenceNumberCancelLabel.CheckBox = null;
			this.RefenceNumberCancelLabel.FocusControl = null;
			this.RefenceNumberCancelLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.RefenceNumberCancelLabel.Location = new System.Drawing.Point(315, 109);
			this.RefenceNumberCancelLabel.Margin = new System.Windows.Forms.Padding(0);
			this.RefenceNumberCancelLabel.Name = "RefenceNumberCancelLabel";
			this.RefenceNumberCancelLabel.Size = new System.Drawing.Size(125, 13);
			this.RefenceNumberCancelLabel.TabIndex = 7;
			this.RefenceNumberCancelLabel.Text = "Refence Number Cancel";
			this.RefenceNumberCancelLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// NominalLedgerDetailDocumentDateLabel
			// 
			this.NominalLedgerDetailDocumentDateLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.NominalLedgerDetailDocumentDateLabel.AutoTruncate = false;
			this.NominalLedgerDetailDocumentDateLabel.CheckBox = null;
			this.NominalLedgerDetailDocumentDateLabel.FocusControl = null;
			this.NominalLedgerDetailDocumentDateLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.NominalLedgerDetailDocumentDateLabel.Location = new System.Drawing.Point(77, 62);
			this.NominalLedgerDetailDocumentDateLabel.Margin = new System.Windows.Forms.Padding(0);
			this.NominalLedgerDetailDocumentDateLabel.Name = "NominalLedgerDetailDocumentDateLabel";
			this.NominalLedgerDetailDocumentDateLabel.Size = new System.Drawing.Size(84, 13);
			this.NominalLedgerDetailDocumentDateLabel.TabIndex = 2;
			this.NominalLedgerDetailDocumentDateLabel.Tag = "6025";
			this.NominalLedgerDetailDocumentDateLabel.Text = "Document Date";
			this.NominalLedgerDetailDocumentDateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// NominalLedgerDetailSequenceNumberLabel
			// 
			this.NominalLedgerDetailSequenceNumberLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.NominalLedgerDetailSequenceNumberLabel.AutoTruncate = false;
			this.NominalLedgerDetailSequenceNumberLabel.CheckBox = null;
			this.NominalLedgerDetailSequenceNumberLabel.FocusControl = null;
			this.NominalLedgerDetailSequenceNumberLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.NominalLedgerDetailSequenceNumberLabel.Location = new System.Drawing.Point(64, 132);
			this.NominalLedgerDetailSequenceNumberLabel.Margin = new System.Windows.Forms.Padding(0);
			this.NominalLedgerDetailSequenceNumberLabel.Name = "NominalLedgerDetailSequenceNumberLabel";
			this.NominalLedgerDetailSequenceNumberLabel.Size = new System.Drawing.Size(97, 13);
			this.NominalLedgerDetailSequenceNumberLabel.TabIndex = 3;
			this.NominalLedgerDetailSequenceNumberLabel.Tag = "6027";
			this.NominalLedgerDetailSequenceNumberLabel.Text = "Sequence Number";
			this.NominalLedgerDetailSequenceNumberLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// NominalLedgerDetailReferenceLabel
			// 
			this.NominalLedgerDetailReferenceLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.NominalLedgerDetailReferenceLabel.AutoTruncate = false;
			this.NominalLedgerDetailReferenceLabel.CheckBox = null;
			this.NominalLedgerDetailReferenceLabel.FocusControl = null;
			this.NominalLedgerDetailReferenceLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.NominalLedgerDetailReferenceLabel.Location = new System.Drawing.Point(61, 109);
			this.NominalLedgerDetailReferenceLabel.Margin = new System.Windows.Forms.Padding(0);
			this.NominalLedgerDetailReferenceLabel.Name = "NominalLedgerDetailReferenceLabel";
			this.NominalLedgerDetailReferenceLabel.Size = new System.Drawing.Size(100, 13);
			this.NominalLedgerDetailReferenceLabel.TabIndex = 4;
			this.NominalLedgerDetailReferenceLabel.Tag = "6026";
			this.NominalLedgerDetailReferenceLabel.Text = "Reference Number";
			this.NominalLedgerDetailReferenceLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// TransactionDateLabel
			// 
			this.TransactionDateLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.TransactionDateLabel.AutoTruncate = false;
			this.TransactionDateLabel.CheckBox = null;
			this.TransactionDateLabel.FocusControl = null;
			this.TransactionDateLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.TransactionDateLabel.Location = new System.Drawing.Point(69, 39);
			this.TransactionDateLabel.Margin = new System.Windows.Forms.Padding(0);
			this.TransactionDateLabel.Name = "TransactionDateLabel";
			this.TransactionDateLabel.Size = new System.Drawing.Size(92, 13);
			this.TransactionDateLabel.TabIndex = 5;
			this.TransactionDateLabel.Tag = "6025";
			this.TransactionDateLabel.Text = "Transaction Date";
			this.TransactionDateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// TaxDateLabel
			// 
			this.TaxDateLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.TaxDateLabel.AutoTruncate = false;
			this.TaxDateLabel.CheckBox = null;
			this.TaxDateLabel.FocusControl = null;
			this.TaxDateLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.TaxDateLabel.Location = new System.Drawing.Point(106, 84);
			this.TaxDateLabel.Margin = new System.Windows.Forms.Padding(0);
			this.TaxDateLabel.Name = "TaxDateLabel";
			this.TaxDateLabel.Size = new System.Drawing.Size(55, 13);
			this.TaxDateLabel.TabIndex = 6;
			this.TaxDateLabel.Text = "Tax Point";
			this.TaxDateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// TaxTypeLabel
			// 
			this.TaxTypeLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.TaxTypeLabel.AutoTruncate = false;
			this.TaxTypeLabel.CheckBox = null;
			this.TaxTypeLabel.FocusControl = null;
			this.TaxTypeLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.TaxTypeLabel.Location = new System.Drawing.Point(106, 179);
			this.TaxTypeLabel.Margin = new System.Windows.Forms.Padding(0);
			this.TaxTypeLabel.Name = "TaxTypeLabel";
			this.TaxTypeLabel.Size = new System.Drawing.Size(55, 13);
			this.TaxTypeLabel.TabIndex = 8;
			this.TaxTypeLabel.Text = "Tax Type";
			this.TaxTypeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// FinancialYearLabel
			// 
			this.FinancialYearLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.FinancialYearLabel.AutoTruncate = false;
			this.FinancialYearLabel.CheckBox = null;
			this.FinancialYearLabel.FocusControl = null;
			this.FinancialYearLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FinancialYearLabel.Location = new System.Drawing.Point(579, 63);
			this.FinancialYearLabel.Margin = new System.Windows.Forms.Padding(0);
			this.FinancialYearLabel.Name = "FinancialYearLabel";
			this.FinancialYearLabel.Size = new System.Drawing.Size(76, 13);
			this.FinancialYearLabel.TabIndex = 9;
			this.FinancialYearLabel.Text = "Financial Year";
			this.FinancialYearLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.FinancialYearLabel.Visible = false;
			// 
			// CancelSequenceNumberLabel
			// 
			this.CancelSequenceNumberLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.CancelSequenceNumberLabel.AutoTruncate = false;
			this.CancelSequenceNumberLabel.CheckBox = null;
			this.CancelSequenceNumberLabel.FocusControl = null;
			this.CancelSequenceNumberLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.CancelSequenceNumberLabel.Location = new System.Drawing.Point(308, 132);
			this.CancelSequenceNumberLabel.Margin = new System.Windows.Forms.Padding(0);
			this.CancelSequenceNumberLabel.Name = "CancelSequenceNumberLabel";
			this.CancelSequenceNumberLabel.Size = new System.Drawing.Size(132, 13);
			this.CancelSequenceNumberLabel.TabIndex = 11;
			this.CancelSequenceNumberLabel.Text = "Cancel Sequence Number";
			this.CancelSequenceNumberLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// PostedInCostingLabel
			// 
			this.PostedInCostingLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.PostedInCostingLabel.AutoTruncate = false;
			this.PostedInCostingLabel.CheckBox = this.PostedInCostingCheckBox;
			this.PostedInCostingLabel.FocusControl = null;
			this.PostedInCostingLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.PostedInCostingLabel.Location = new System.Drawing.Point(345, 178);
			this.PostedInCostingLabel.Margin = new System.Windows.Forms.Padding(0);
			this.PostedInCostingLabel.Name = "PostedInCostingLabel";
			this.PostedInCostingLabel.Size = new System.Drawing.Size(95, 13);
			this.PostedInCostingLabel.TabIndex = 10;
			this.PostedInCostingLabel.Text = "Posted In Costing";
			this.PostedInCostingLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// PostedInCostingCheckBox
			// 
			this.ActionList1.SetAction(this.PostedInCostingCheckBox, null);
			this.PostedInCostingCheckBox.Location = new System.Drawing.Point(441, 177);
			this.PostedInCostingCheckBox.Name = "PostedInCostingCheckBox";
			this.PostedInCostingCheckBox.Size = new System.Drawing.Size(97, 17);
			this.PostedInCostingCheckBox.TabIndex = 12;
			this.PostedInCostingCheckBox.VLabel = this.PostedInCostingLabel;
			this.PostedInCostingCheckBox.Click += new System.EventHandler(this.DataChanged);
			// 
			// CancelDocumentDateLabel
			// 
			this.CancelDocumentDateLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.CancelDocumentDateLabel.AutoTruncate = false;
			this.CancelDocumentDateLabel.CheckBox = null;
			this.CancelDocumentDateLabel.FocusControl = null;
			this.CancelDocumentDateLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.CancelDocumentDateLabel.Location = new System.Drawing.Point(321, 63);
			this.CancelDocumentDateLabel.Margin = new System.Windows.Forms.Padding(0);
			this.CancelDocumentDateLabel.Name = "CancelDocumentDateLabel";
			this.CancelDocumentDateLabel.Size = new System.Drawing.Size(119, 13);
			this.CancelDocumentDateLabel.TabIndex = 12;
			this.CancelDocumentDateLabel.Text = "Cancel Document Date";
			this.CancelDocumentDateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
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
			this.CompanyComboBox.Location = new System.Drawing.Point(162, 10);
			this.CompanyComboBox.Name = "CompanyComboBox";
			this.CompanyComboBox.Required = false;
			this.CompanyComboBox.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.CompanyComboBox.Size = new System.Drawing.Size(121, 21);
			this.CompanyComboBox.TabIndex = 0;
			this.CompanyComboBox.Tag = "2022";
			this.CompanyComboBox.VItems = null;
			this.CompanyComboBox.SelectionChangeCommitted += new System.EventHandler(this.CompanyChanged);
			// 
			// CurrencyIDLabel
			// 
			this.CurrencyIDLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.CurrencyIDLabel.AutoTruncate = false;
			this.CurrencyIDLabel.CheckBox = null;
			this.CurrencyIDLabel.FocusControl = null;
			this.CurrencyIDLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.CurrencyIDLabel.Location = new System.Drawing.Point(107, 204);
			this.CurrencyIDLabel.Margin = new System.Windows.Forms.Padding(0);
			this.CurrencyIDLabel.Name = "CurrencyIDLabel";
			this.CurrencyIDLabel.Size = new System.Drawing.Size(54, 13);
			this.CurrencyIDLabel.TabIndex = 13;
			this.CurrencyIDLabel.Text = "Currency";
			this.CurrencyIDLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// NominalLedgerDetailDocumentDateField
			// 
			this.NominalLedgerDetailDocumentDateField.Location = new System.Drawing.Point(162, 59);
			this.NominalLedgerDetailDocumentDateField.Name = "NominalLedgerDetailDocumentDateField";
			this.NominalLedgerDetailDocumentDateField.Required = false;
			this.NominalLedgerDetailDocumentDateField.RequiredColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.NominalLedgerDetailDocumentDateField.Size = new System.Drawing.Size(121, 21);
			this.NominalLedgerDetailDocumentDateField.TabIndex = 2;
			this.NominalLedgerDetailDocumentDateField.Tag = "6025";
			this.NominalLedgerDetailDocumentDateField.VEmptyDateAllowed = false;
			this.NominalLedgerDetailDocumentDateField.TextChanged += new System.EventHandler(this.DataChanged);
			// 
			// NominalLedgerDetailSequenceNumberEdit
			// 
			this.NominalLedgerDetailSequenceNumberEdit.Location = new System.Drawing.Point(162, 128);
			this.NominalLedgerDetailSequenceNumberEdit.Name = "NominalLedgerDetailSequenceNumberEdit";
			this.NominalLedgerDetailSequenceNumberEdit.Required = false;
			this.NominalLedgerDetailSequenceNumberEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.NominalLedgerDetailSequenceNumberEdit.Size = new System.Drawing.Size(121, 21);
			this.NominalLedgerDetailSequenceNumberEdit.TabIndex = 7;
			this.NominalLedgerDetailSequenceNumberEdit.Tag = "6027";
			this.NominalLedgerDetailSequenceNumberEdit.TextChanged += new System.EventHandler(this.DataChanged);
			// 
			// NominalLedgerDetailReferenceEdit
			// 
			this.NominalLedgerDetailReferenceEdit.Location = new System.Drawing.Point(162, 105);
			this.NominalLedgerDetailReferenceEdit.Name = "NominalLedgerDetailReferenceEdit";
			this.NominalLedgerDetailReferenceEdit.Required = false;
			this.NominalLedgerDetailReferenceEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.NominalLedgerDetailReferenceEdit.Size = new System.Drawing.Size(121, 21);
			this.NominalLedgerDetailReferenceEdit.TabIndex = 5;
			this.NominalLedgerDetailReferenceEdit.Tag = "6026";
			this.NominalLedgerDetailReferenceEdit.TextChanged += new System.EventHandler(this.DataChanged);
			// 
			// TransactionDateDateField
			// 
			this.TransactionDateDateField.Location = new System.Drawing.Point(162, 36);
			this.TransactionDateDateField.Name = "TransactionDateDateField";
			this.TransactionDateDateField.Required = false;
			this.TransactionDateDateField.RequiredColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.TransactionDateDateField.Size = new System.Drawing.Size(121, 21);
			this.TransactionDateDateField.TabIndex = 1;
			this.TransactionDateDateField.Tag = "6025";
			this.TransactionDateDateField.TextChanged += new System.EventHandler(this.DataChanged);
			this.TransactionDateDateField.Leave += new System.EventHandler(this.TransactionDateDateFieldVOnExit);
			// 
			// TaxDateDateField
			// 
			this.TaxDateDateField.Location = new System.Drawing.Point(162, 81);
			this.TaxDateDateField.Name = "TaxDateDateField";
			this.TaxDateDateField.Required = false;
			this.TaxDateDateField.RequiredColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.TaxDateDateField.Size = new System.Drawing.Size(121, 21);
			this.TaxDateDateField.TabIndex = 4;
			this.TaxDateDateField.TextChanged += new System.EventHandler(this.DataChanged);
			this.TaxDateDateField.Leave += new System.EventHandler(this.TaxDateDateFieldExit);
			// 
			// ReferenceNumberCancelEdit
			// 
			this.ReferenceNumberCancelEdit.Location = new System.Drawing.Point(441, 105);
			this.ReferenceNumberCancelEdit.Name = "ReferenceNumberCancelEdit";
			this.ReferenceNumberCancelEdit.Required = false;
			this.ReferenceNumberCancelEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.ReferenceNumberCancelEdit.Size = new System.Drawing.Size(121, 21);
			this.ReferenceNumberCancelEdit.TabIndex = 6;
			this.ReferenceNumberCancelEdit.TextChanged += new System.EventHandler(this.DataChanged);
			// 
			// TaxTypeComboBox
			// 
			this.TaxTypeComboBox.AdditionalColor = System.Drawing.SystemColors.Info;
			this.TaxTypeComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.TaxTypeComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.TaxTypeComboBox.Delimiter = '|';
			this.TaxTypeComboBox.DropDownColumns = 1;
			this.TaxTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.TaxTypeComboBox.ItemHeight = 13;
			this.TaxTypeComboBox.ItemIndex = -1;
			this.TaxTypeComboBox.LicenseCode = null;
			this.TaxTypeComboBox.Location = new System.Drawing.Point(162, 175);
			this.TaxTypeComboBox.Name = "TaxTypeComboBox";
			this.TaxTypeComboBox.Required = false;
			this.TaxTypeComboBox.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.TaxTypeComboBox.Size = new System.Drawing.Size(121, 21);
			this.TaxTypeComboBox.TabIndex = 10;
			this.TaxTypeComboBox.VItems = null;
			this.TaxTypeComboBox.SelectionChangeCommitted += new System.EventHandler(this.DataChanged);
			this.TaxTypeComboBox.Leave += new System.EventHandler(this.TaxTypeComboBoxExit);
			// 
			// FinancialYearField1
			// 
			this.FinancialYearField1.Bitmap = null;
			this.FinancialYearField1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FinancialYearField1.Location = new System.Drawing.Point(656, 59);
			this.FinancialYearField1.MaxLength = 32767;
			this.FinancialYearField1.Name = "FinancialYearField1";
			this.FinancialYearField1.Required = false;
			this.FinancialYearField1.RequiredColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.FinancialYearField1.Size = new System.Drawing.Size(121, 21);
			this.FinancialYearField1.TabIndex = 11;
			this.FinancialYearField1.Visible = false;
			this.FinancialYearField1.OnEditChange += new ChangeEventHandler(this.DataChanged);
			// 
			// CancelSequenceNumberEdit
			// 
			this.CancelSequenceNumberEdit.Location = new System.Drawing.Point(441, 128);
			this.CancelSequenceNumberEdit.Name = "CancelSequenceNumberEdit";
			this.CancelSequenceNumberEdit.Required = false;
			this.CancelSequenceNumberEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.CancelSequenceNumberEdit.Size = new System.Drawing.Size(121, 21);
			this.CancelSequenceNumberEdit.TabIndex = 8;
			this.CancelSequenceNumberEdit.TextChanged += new System.EventHandler(this.DataChanged);
			// 
			// CancelDocumentDateField
			// 
			this.CancelDocumentDateField.Location = new System.Drawing.Point(441, 59);
			this.CancelDocumentDateField.Name = "CancelDocumentDateField";
			this.CancelDocumentDateField.Required = false;
			this.CancelDocumentDateField.RequiredColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.CancelDocumentDateField.Size = new System.Drawing.Size(121, 21);
			this.CancelDocumentDateField.TabIndex = 3;
			this.CancelDocumentDateField.TextChanged += new System.EventHandler(this.DataChanged);
			// 
			// CurrencyIDComboBox
			// 
			this.CurrencyIDComboBox.AdditionalColor = System.Drawing.SystemColors.Info;
			this.CurrencyIDComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.CurrencyIDComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.CurrencyIDComboBox.Delimiter = '|';
			this.CurrencyIDComboBox.DropDownColumns = 1;
			this.CurrencyIDComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CurrencyIDComboBox.ItemHeight = 13;
			this.CurrencyIDComboBox.ItemIndex = -1;
			this.CurrencyIDComboBox.LicenseCode = null;
			this.CurrencyIDComboBox.Location = new System.Drawing.Point(162, 200);
			this.CurrencyIDComboBox.Name = "CurrencyIDComboBox";
			this.CurrencyIDComboBox.Required = false;
			this.CurrencyIDComboBox.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.CurrencyIDComboBox.Size = new System.Drawing.Size(121, 21);
			this.CurrencyIDComboBox.TabIndex = 13;
			this.CurrencyIDComboBox.VItems = null;
			this.CurrencyIDComboBox.SelectionChangeCommitted += new System.EventHandler(this.DataChanged);
			// 
			// Translator
			// 
			this.Translator.BackgroundImage = (System.Drawing.Image)resources.GetObject("Translator.BackgroundImage");
			this.Translator.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.Translator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Translator.DifferentParent = null;
			this.Translator.Location = new System.Drawing.Point(16, 40);
			this.Translator.MaximumSize = new System.Drawing.Size(26, 26);
			this.Translator.MinimumSize = new System.Drawing.Size(26, 26);
			this.Translator.Module = "TransferCorrection";
			this.Translator.Name = "Translator";
			this.Translator.ParentControl = this;
			this.Translator.Size = new System.Drawing.Size(26, 26);
			this.Translator.TabIndex = 2;
			// 
			// TVTransferAuditNLTransactionDetailFrame
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.VBorderPanel1);
			this.Controls.Add(this.VBorderPanel2);
			this.Controls.Add(this.Translator);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "TVTransferAuditNLTransactionDetailFrame";
			this.Size = new System.Drawing.Size(1099, 747);
			this.VBorderPanel1.ResumeLayout(false);
			this.PageControl1.ResumeLayout(false);
			this.CostingTabSheet.ResumeLayout(false);
			this.NLTabSheet.ResumeLayout(false);
			this.VTransferEntryListFrame_1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ActionList1)).EndInit();
			this.ErrorTabSheet.ResumeLayout(false);
			this.ErrorTabSheet.PerformLayout();
			this.VBorderPanel2.ResumeLayout(false);
			this.VBorderPanel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.Translator)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

	}
}
