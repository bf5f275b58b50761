/*
 * A WinForms user control shows audit cash-transfer records in a read-only, full-row-select grid,
 * with a header and an "erroneous records only" check box above it. The grid's context menu offers
 * Delete, Detail and Import items, each routed through an action to a handler here. Each handler
 * forwards to the state object given by SetState and does nothing while that state is null.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Burkovsky.Controls;
using VarCom10;

namespace VTransferCorrection;

public class TVTransferAuditCashTransferListFrame : ImageListUserControl
{
	public TVPanel Panel_Aligner;

	public TVPanel VPanel1;

	public TVLabel HeaderLabel;

	public TVLabel ErroneusRecordsOnlyLabel;

	public TVCheckBox ErroneusRecordsOnlyCheckBox;

	public VStateGrid Grid;

	public TVTranslator ListTranslator;

	public ContextMenuStrip TablePopupMenu;

	public ToolStripMenuItem Delete1;

	public ToolStripMenuItem Detail1;

	public ToolStripMenuItem Import1;

	public TTntActionList ActionList1;

	public TTntAction DeleteAction;

	public TTntAction DetailAction;

	public TTntAction ImportAction;

	public VDataGridEditColumn Grid_Company;

	public VDataGridEditColumn Grid_ReferenceNumber;

	public VDataGridEditColumn Grid_SequenceNumber;

	public VDataGridEditColumn Grid_DocumenttDate;

	public VDataGridEditColumn Grid_TransactionDate;

	public VDataGridEditColumn Grid_HasError;

	protected TransferAuditCashTransferListState mState;

	private IContainer components = null;

	public TVTransferAuditCashTransferListFrame()
	{
		// If InitializeComponent throws, the finally block disposes the partly built control.
		bool ctorCompleted = false;
		try
		{
			InitializeComponent();
			ctorCompleted = true;
		}
		finally
		{
			if (!ctorCompleted)
			{
				base.Dispose(true);
			}
		}
	}

	/// <summary>
	/// Until this is called, the menu actions and the check box have no effect.
	/// </summary>
	public void SetState(TransferAuditCashTransferListState state)
	{
		mState = state;
	}

	private void DisposeComponents()
	{
		if (components != null)
		{
			components.Dispose();
		}
	}

	private void InitializeComponent()
	{
		global::System.Windows.Forms.DataGridViewColumn[] gridColumns = null;
		global::System.Windows.Forms.ToolStripItem[] popupMenuItems = null;
		ComponentResourceManager componentResourceManager = null;
		global::System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle = null;
		this.components = new Container();
		dataGridViewCellStyle = new global::System.Windows.Forms.DataGridViewCellStyle();
		componentResourceManager = new ComponentResourceManager(typeof(TVTransferAuditCashTransferListFrame));
		this.Panel_Aligner = new TVPanel();
		this.Grid = new VStateGrid();
		this.Grid_Company = new VDataGridEditColumn();
		this.Grid_ReferenceNumber = new VDataGridEditColumn();
		this.Grid_SequenceNumber = new VDataGridEditColumn();
		this.Grid_DocumenttDate = new VDataGridEditColumn();
		this.Grid_TransactionDate = new VDataGridEditColumn();
		this.Grid_HasError = new VDataGridEditColumn();
		this.TablePopupMenu = new ContextMenuStrip(components);
		this.Delete1 = new ToolStripMenuItem();
		this.Detail1 = new ToolStripMenuItem();
		this.Import1 = new ToolStripMenuItem();
		this.VPanel1 = new TVPanel();
		this.HeaderLabel = new TVLabel();
		this.ErroneusRecordsOnlyCheckBox = new TVCheckBox();
		this.ErroneusRecordsOnlyLabel = new TVLabel();
		this.ListTranslator = new TVTranslator();
		this.ActionList1 = new TTntActionList(components);
		this.DeleteAction = new TTntAction();
		this.DetailAction = new TTntAction();
		this.ImportAction = new TTntAction();
		this.Panel_Aligner.SuspendLayout();
		((global::System.ComponentModel.ISupportInitialize)this.Grid).BeginInit();
		this.TablePopupMenu.SuspendLayout();
		this.VPanel1.SuspendLayout();
		((global::System.ComponentModel.ISupportInitialize)this.ListTranslator).BeginInit();
		((global::System.ComponentModel.ISupportInitialize)this.ActionList1).BeginInit();
		base.SuspendLayout();
		this.ActionList1.SetAction(this.Panel_Aligner, null);
		this.Panel_Aligner.Controls.Add(this.Grid);
		this.Panel_Aligner.Controls.Add(this.VPanel1);
		this.Panel_Aligner.Dock = DockStyle.Fill;
		this.Panel_Aligner.Location = new global::System.Drawing.Point(0, 0);
		this.Panel_Aligner.Name = "Panel_Aligner";
		this.Panel_Aligner.ShouldTranslate = true;
		this.Panel_Aligner.Size = new global::System.Drawing.Size(592, 376);
		this.Panel_Aligner.TabIndex = 0;
		this.Panel_Aligner.Text = null;
		this.Grid.AdditionalExcelInfo = null;
		this.Grid.AdvanceOnEnter = true;
		dataGridViewCellStyle.BackColor = global::System.Drawing.SystemColors.Info;
		dataGridViewCellStyle.Font = new global::System.Drawing.Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.Grid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle;
		this.Grid.BackgroundColor = global::System.Drawing.SystemColors.Control;
		this.Grid.ColumnHeadersHeight = 35;
		this.Grid.ColumnHidden = (global::System.Collections.Specialized.StringCollection)componentResourceManager.GetObject("Grid.ColumnHidden");
		this.Grid.ColumnHide = (global::System.Collections.Specialized.StringCollection)componentResourceManager.GetObject("Grid.ColumnHide");
		gridColumns = new global::System.Windows.Forms.DataGridViewColumn[6] { this.Grid_Company, this.Grid_ReferenceNumber, this.Grid_SequenceNumber, this.Grid_DocumenttDate, this.Grid_TransactionDate, this.Grid_HasError };
		this.Grid.Columns.AddRange(gridColumns);
		this.Grid.ContextMenuStrip = this.TablePopupMenu;
		this.Grid.Dock = DockStyle.Fill;
		this.Grid.EditMode = DataGridViewEditMode.EditOnEnter;
		this.Grid.EditorMode = false;
		this.Grid.FixedCols = 0;
		this.Grid.GridImages = null;
		this.Grid.Location = new global::System.Drawing.Point(0, 35);
		this.Grid.Name = "Grid";
		this.Grid.ReadOnly = true;
		this.Grid.RowsCount = 1;
		this.Grid.RowTemplate.DefaultCellStyle.Font = new global::System.Drawing.Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.Grid.RowTemplate.Height = 21;
		this.Grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
		this.Grid.ShowMaxMinDate = false;
		this.Grid.ShowZero = false;
		this.Grid.Size = new global::System.Drawing.Size(592, 341);
		this.Grid.TabIndex = 1;
		this.Grid.VFixedColumns = 0;
		this.Grid.VRowSelection = true;
		this.Grid.MultiSelect = true;
		this.Grid_Company.HeaderText = "Company";
		this.Grid_Company.Name = "Grid_Company";
		this.Grid_Company.ReadOnly = true;
		this.Grid_Company.Width = 79;
		this.Grid_ReferenceNumber.HeaderText = "Reference Number";
		this.Grid_ReferenceNumber.Name = "Grid_ReferenceNumber";
		this.Grid_ReferenceNumber.ReadOnly = true;
		this.Grid_ReferenceNumber.Width = 79;
		this.Grid_SequenceNumber.HeaderText = "Sequence Number";
		this.Grid_SequenceNumber.Name = "Grid_SequenceNumber";
		this.Grid_SequenceNumber.ReadOnly = true;
		this.Grid_SequenceNumber.Width = 79;
		this.Grid_DocumenttDate.HeaderText = "Document Date";
		this.Grid_DocumenttDate.Name = "Grid_DocumenttDate";
		this.Grid_DocumenttDate.ReadOnly = true;
		this.Grid_DocumenttDate.Width = 79;
		this.Grid_TransactionDate.HeaderText = "Transaction Date";
		this.Grid_TransactionDate.Name = "Grid_TransactionDate";
		this.Grid_TransactionDate.ReadOnly = true;
		this.Grid_TransactionDate.Width = 79;
		this.Grid_HasError.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
		this.Grid_HasError.HeaderText = "Has Error";
		this.Grid_HasError.MinimumWidth = 50;
		this.Grid_HasError.Name = "Grid_HasError";
		this.Grid_HasError.ReadOnly = true;
		popupMenuItems = new global::System.Windows.Forms.ToolStripItem[3] { this.Delete1, this.Detail1, this.Import1 };
		this.TablePopupMenu.Items.AddRange(popupMenuItems);
		this.TablePopupMenu.Name = "TablePopupMenu";
		this.TablePopupMenu.Size = new global::System.Drawing.Size(111, 70);
		this.ActionList1.SetAction(this.Delete1, this.DeleteAction);
		this.Delete1.ImageTransparentColor = global::System.Drawing.Color.White;
		this.Delete1.Name = "Delete1";
		this.Delete1.Size = new global::System.Drawing.Size(110, 22);
		this.Delete1.Text = "Delete";
		this.ActionList1.SetAction(this.Detail1, this.DetailAction);
		this.Detail1.ImageTransparentColor = global::System.Drawing.Color.White;
		this.Detail1.Name = "Detail1";
		this.Detail1.Size = new global::System.Drawing.Size(110, 22);
		this.Detail1.Text = "Detail";
		this.ActionList1.SetAction(this.Import1, this.ImportAction);
		this.Import1.ImageTransparentColor = global::System.Drawing.Color.White;
		this.Import1.Name = "Import1";
		this.Import1.Size = new global::System.Drawing.Size(110, 22);
		this.Import1.Text = "Import";
		this.Import1.ToolTipText = "Import";
		this.ActionList1.SetAction(this.VPanel1, null);
		this.VPanel1.Controls.Add(this.HeaderLabel);
		this.VPanel1.Controls.Add(this.ErroneusRecordsOnlyCheckBox);
		this.VPanel1.Controls.Add(this.ErroneusRecordsOnlyLabel);
		this.VPanel1.Dock = DockStyle.Top;
		this.VPanel1.Location = new global::System.Drawing.Point(0, 0);
		this.VPanel1.Name = "VPanel1";
		this.VPanel1.ShouldTranslate = true;
		this.VPanel1.Size = new global::System.Drawing.Size(592, 35);
		this.VPanel1.TabIndex = 0;
		this.VPanel1.Text = null;
		this.HeaderLabel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
		this.HeaderLabel.AutoTruncate = false;
		this.HeaderLabel.CheckBox = null;
		this.HeaderLabel.FocusControl = null;
		this.HeaderLabel.Font = new global::System.Drawing.Font("Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
		this.HeaderLabel.ForeColor = global::System.Drawing.SystemColors.ControlText;
		this.HeaderLabel.Location = new global::System.Drawing.Point(10, 10);
		this.HeaderLabel.Margin = new Padding(0);
		this.HeaderLabel.Name = "HeaderLabel";
		this.HeaderLabel.Size = new global::System.Drawing.Size(85, 13);
		this.HeaderLabel.TabIndex = 1;
		this.HeaderLabel.Text = "CashTransfer";
		this.HeaderLabel.TextAlign = global::System.Drawing.ContentAlignment.TopLeft;
		this.ActionList1.SetAction(this.ErroneusRecordsOnlyCheckBox, null);
		this.ErroneusRecordsOnlyCheckBox.Location = new global::System.Drawing.Point(400, 8);
		this.ErroneusRecordsOnlyCheckBox.Name = "ErroneusRecordsOnlyCheckBox";
		this.ErroneusRecordsOnlyCheckBox.Size = new global::System.Drawing.Size(17, 17);
		this.ErroneusRecordsOnlyCheckBox.TabIndex = 0;
		this.ErroneusRecordsOnlyCheckBox.VLabel = this.ErroneusRecordsOnlyLabel;
		this.ErroneusRecordsOnlyCheckBox.Click += ErroneusRecordsOnlyCheckBoxClick;
		this.ErroneusRecordsOnlyLabel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
		this.ErroneusRecordsOnlyLabel.AutoTruncate = false;
		this.ErroneusRecordsOnlyLabel.CheckBox = null;
		this.ErroneusRecordsOnlyLabel.FocusControl = null;
		this.ErroneusRecordsOnlyLabel.Font = new global::System.Drawing.Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.ErroneusRecordsOnlyLabel.Location = new global::System.Drawing.Point(275, 9);
		this.ErroneusRecordsOnlyLabel.Margin = new Padding(0);
		this.ErroneusRecordsOnlyLabel.Name = "ErroneusRecordsOnlyLabel";
		this.ErroneusRecordsOnlyLabel.Size = new global::System.Drawing.Size(120, 13);
		this.ErroneusRecordsOnlyLabel.TabIndex = 2;
		this.ErroneusRecordsOnlyLabel.Text = "Erroneus Records Only";
		this.ErroneusRecordsOnlyLabel.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
		this.ListTranslator.BackgroundImage = (global::System.Drawing.Image)componentResourceManager.GetObject("ListTranslator.BackgroundImage");
		this.ListTranslator.BackgroundImageLayout = ImageLayout.Center;
		this.ListTranslator.BorderStyle = BorderStyle.FixedSingle;
		this.ListTranslator.DifferentParent = null;
		this.ListTranslator.Location = new global::System.Drawing.Point(128, 304);
		this.ListTranslator.MaximumSize = new global::System.Drawing.Size(26, 26);
		this.ListTranslator.MinimumSize = new global::System.Drawing.Size(26, 26);
		this.ListTranslator.Module = "TransferCorrection";
		this.ListTranslator.Name = "ListTranslator";
		this.ListTranslator.ParentControl = this;
		this.ListTranslator.Size = new global::System.Drawing.Size(26, 26);
		this.ListTranslator.TabIndex = 1;
		this.ActionList1.ActionImages = null;
		this.ActionList1.Actions.Add(this.DeleteAction);
		this.ActionList1.Actions.Add(this.DetailAction);
		this.ActionList1.Actions.Add(this.ImportAction);
		this.ActionList1.BackgroundImage = (global::System.Drawing.Image)componentResourceManager.GetObject("ActionList1.BackgroundImage");
		this.ActionList1.BackgroundImageLayout = ImageLayout.Center;
		this.ActionList1.Location = new global::System.Drawing.Point(48, 304);
		this.ActionList1.MaximumSize = new global::System.Drawing.Size(26, 26);
		this.ActionList1.MinimumSize = new global::System.Drawing.Size(26, 26);
		this.ActionList1.Name = "ActionList1";
		this.ActionList1.Size = new global::System.Drawing.Size(26, 26);
		this.ActionList1.TabIndex = 3;
		this.ActionList1.Visible = false;
		this.DeleteAction.Category = "";
		this.DeleteAction.Checked = false;
		this.DeleteAction.ID = "DeleteAction";
		this.DeleteAction.ShortcutKeys = Keys.None;
		this.DeleteAction.Text = "Delete";
		this.DeleteAction.ToolTipText = "";
		this.DeleteAction.Execute += DeleteActionExecute;
		this.DetailAction.Category = "";
		this.DetailAction.Checked = false;
		this.DetailAction.ID = "DetailAction";
		this.DetailAction.ShortcutKeys = Keys.None;
		this.DetailAction.Text = "Detail";
		this.DetailAction.ToolTipText = "";
		this.DetailAction.Execute += DetailActionExecute;
		this.ImportAction.Category = "";
		this.ImportAction.Checked = false;
		this.ImportAction.ID = "ImportAction";
		this.ImportAction.ShortcutKeys = Keys.None;
		this.ImportAction.Text = "Import";
		this.ImportAction.ToolTipText = "Import";
		this.ImportAction.Execute += ImportActionExecute;
		this.AutoScaleDimensions = new global::System.Drawing.SizeF(6f, 13f);
		this.AutoScaleMode = AutoScaleMode.Font;
		base.Controls.Add(this.Panel_Aligner);
		base.Controls.Add(this.ListTranslator);
		base.Controls.Add(this.ActionList1);
		this.Font = new global::System.Drawing.Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		base.Name = "TVTransferAuditCashTransferListFrame";
		base.Size = new global::System.Drawing.Size(592, 376);
		this.Panel_Aligner.ResumeLayout(false);
		((global::System.ComponentModel.ISupportInitialize)this.Grid).EndInit();
		this.TablePopupMenu.ResumeLayout(false);
		this.VPanel1.ResumeLayout(false);
		this.VPanel1.PerformLayout();
		((global::System.ComponentModel.ISupportInitialize)this.ListTranslator).EndInit();
		((global::System.ComponentModel.ISupportInitialize)this.ActionList1).EndInit();
		base.ResumeLayout(false);
	}

	private void ImportActionExecute(object Sender, EventArgs e)
	{
		if (mState != null)
		{
			mState.Import();
		}
	}

	private void DetailActionExecute(object Sender, EventArgs e)
	{
		if (mState != null)
		{
			// Detail moves to the state's controller's next page.
			mState.GetController().NextPage();
		}
	}

	private void DeleteActionExecute(object Sender, EventArgs e)
	{
		if (mState != null)
		{
			mState.GetController().Delete();
		}
	}

	private void ErroneusRecordsOnlyCheckBoxClick(object Sender, EventArgs e)
	{
		if (mState != null)
		{
			// Imported records are included only while the box is unchecked.
			mState.SetWithImported(!ErroneusRecordsOnlyCheckBox.Checked);
		}
	}

	[global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
	protected override void Dispose(bool disposing)
	{
		if (disposing)
		{
			try
			{
				// The finally block makes base disposal run even if releasing the component
				// container throws.
				DisposeComponents();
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
}
