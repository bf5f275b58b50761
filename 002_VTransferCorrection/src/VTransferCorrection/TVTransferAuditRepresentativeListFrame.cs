/*
 * A Windows Forms user control that lists representative transfer audit records in a grid, with a
 * header, an "erroneous records only" checkbox and a context menu offering Detail, Delete and
 * Import. Each menu item is bound through the action list to an action. Each action handler and
 * the checkbox handler forwards to the state object given through SetState, and does nothing until
 * one is set.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Burkovsky.Controls;
using VarCom10;

namespace VTransferCorrection
{
	public class TVTransferAuditRepresentativeListFrame : ImageListUserControl
	{
		public TVPanel Panel_Aligner;

		public VStateGrid Grid;

		public TVPanel VPanel1;

		public TVLabel HeaderLabel;

		public TVLabel ErroneusRecordsOnlyLabel;

		public TVCheckBox ErroneusRecordsOnlyCheckBox;

		public TTntActionList ActionList1;

		public TTntAction DeleteAction;

		public TTntAction DetailAction;

		public TTntAction ImportAction;

		public ContextMenuStrip TablePopupMenu;

		public ToolStripMenuItem Detail1;

		public ToolStripMenuItem Delete1;

		public ToolStripMenuItem ImportAction1;

		private VDataGridEditColumn Grid_Company;

		private VDataGridEditColumn Grid_ReferenceNumber;

		private VDataGridEditColumn Grid_SequenceNumber;

		private VDataGridEditColumn Grid_DocumenttDate;

		private VDataGridEditColumn Grid_TransactionDate;

		private VDataGridEditColumn Grid_HasError;

		public TVTranslator ListTranslator;

		/// <summary>
		/// Null until SetState is called, so every handler checks it before use.
		/// </summary>
		protected TransferAuditRepresentativeListState mState;

		private IContainer components;

		public TVTransferAuditRepresentativeListFrame()
		{
			// If InitializeComponent throws, the flag stays false and the finally block disposes
			// the partly built control before the exception propagates.
			var initializeDone = false;
			try
			{
				InitializeComponent();
				initializeDone = true;
				return;
			}
			finally
			{
				if (!initializeDone)
				{
					base.Dispose(true);
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					if (components != null)
					{
						var container = this.components;
						if (container == null)
						{
							return;
						}
						container.Dispose();
						return;
					}
				}
				finally
				{
					// Runs on every disposing path, including after the component container has
					// been disposed.
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}

		public void SetState(TransferAuditRepresentativeListState state)
		{
			mState = state;
		}

		private void InitializeComponent()
		{
			DataGridViewColumn[] columns;
			ToolStripItem[] items;
			components = new Container();
			var resources = new ComponentResourceManager(typeof(TVTransferAuditRepresentativeListFrame));
			Panel_Aligner = new TVPanel();
			Grid = new VStateGrid();
			TablePopupMenu = new ContextMenuStrip(components);
			Detail1 = new ToolStripMenuItem();
			Delete1 = new ToolStripMenuItem();
			ImportAction1 = new ToolStripMenuItem();
			VPanel1 = new TVPanel();
			HeaderLabel = new TVLabel();
			ErroneusRecordsOnlyLabel = new TVLabel();
			ErroneusRecordsOnlyCheckBox = new TVCheckBox();
			ActionList1 = new TTntActionList(components);
			DetailAction = new TTntAction();
			DeleteAction = new TTntAction();
			ImportAction = new TTntAction();
			ListTranslator = new TVTranslator();
			Grid_Company = new VDataGridEditColumn();
			Grid_ReferenceNumber = new VDataGridEditColumn();
			Grid_SequenceNumber = new VDataGridEditColumn();
			Grid_DocumenttDate = new VDataGridEditColumn();
			Grid_TransactionDate = new VDataGridEditColumn();
			Grid_HasError = new VDataGridEditColumn();
			Panel_Aligner.SuspendLayout();
			((ISupportInitialize) Grid).BeginInit();
			TablePopupMenu.SuspendLayout();
			VPanel1.SuspendLayout();
			((ISupportInitialize) ActionList1).BeginInit();
			((ISupportInitialize) ListTranslator).BeginInit();
			SuspendLayout();
			ActionList1.SetAction(Panel_Aligner, null);
			Panel_Aligner.Controls.Add(Grid);
			Panel_Aligner.Controls.Add(VPanel1);
			Panel_Aligner.Dock = DockStyle.Fill;
			Panel_Aligner.Location = new Point(0, 0);
			Panel_Aligner.Name = "Panel_Aligner";
			Panel_Aligner.ShouldTranslate = true;
			Panel_Aligner.Size = new Size(890, 542);
			Panel_Aligner.TabIndex = 0;
			Panel_Aligner.Text = null;
			Grid.AdditionalExcelInfo = null;
			Grid.AdvanceOnEnter = true;
			Grid.AlternatingRowsDefaultCellStyle = new DataGridViewCellStyle
			{
				BackColor = SystemColors.Info,
				Font =
					new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0)
			};
			Grid.BackgroundColor = SystemColors.Control;
			Grid.ColumnHeadersHeight = 35;
			Grid.ColumnHidden = (StringCollection) resources.GetObject("Grid.ColumnHidden");
			Grid.ColumnHide = (StringCollection) resources.GetObject("Grid.ColumnHide");
			columns = new DataGridViewColumn[] {Grid_Company, Grid_ReferenceNumber, Grid_SequenceNumber, Grid_DocumenttDate, Grid_TransactionDate, Grid_HasError};
			Grid.Columns.AddRange(columns);
			Grid.ContextMenuStrip = TablePopupMenu;
			Grid.Dock = DockStyle.Fill;
			Grid.EditMode = DataGridViewEditMode.EditOnEnter;
			Grid.EditorMode = false;
			Grid.FixedCols = 0;
			Grid.GridImages = null;
			Grid.Location = new Point(0, 35);
			Grid.Name = "Grid";
			Grid.RowsCount = 1;
			Grid.RowTemplate.DefaultCellStyle.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			Grid.RowTemplate.Height = 21;
			Grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			Grid.ShowMaxMinDate = false;
			Grid.ShowZero = false;
			Grid.Size = new Size(890, 507);
			Grid.TabIndex = 0;
			Grid.VFixedColumns = 0;
			Grid.VRowSelection = true;
			Grid.MultiSelect = true;
			items = new ToolStripItem[] {Detail1, Delete1, ImportAction1};
			TablePopupMenu.Items.AddRange(items);
			TablePopupMenu.Name = "TablePopupMenu";
			TablePopupMenu.Size = new Size(111, 70);
			ActionList1.SetAction(Detail1, DetailAction);
			Detail1.ImageTransparentColor = Color.White;
			Detail1.Name = "Detail1";
			Detail1.Size = new Size(110, 22);
			Detail1.Text = "Detail";
			ActionList1.SetAction(Delete1, DeleteAction);
			Delete1.ImageTransparentColor = Color.White;
			Delete1.Name = "Delete1";
			Delete1.Size = new Size(110, 22);
			Delete1.Text = "Delete";
			ActionList1.SetAction(ImportAction1, ImportAction);
			ImportAction1.ImageTransparentColor = Color.White;
			ImportAction1.Name = "ImportAction1";
			ImportAction1.Size = new Size(110, 22);
			ImportAction1.Text = "Import";
			ImportAction1.ToolTipText = "Import";
			ActionList1.SetAction(VPanel1, null);
			VPanel1.Controls.Add(HeaderLabel);
			VPanel1.Controls.Add(ErroneusRecordsOnlyLabel);
			VPanel1.Controls.Add(ErroneusRecordsOnlyCheckBox);
			VPanel1.Dock = DockStyle.Top;
			VPanel1.Location = new Point(0, 0);
			VPanel1.Name = "VPanel1";
			VPanel1.ShouldTranslate = true;
			VPanel1.Size = new Size(890, 35);
			VPanel1.TabIndex = 1;
			VPanel1.Text = null;
			HeaderLabel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			HeaderLabel.AutoTruncate = false;
			HeaderLabel.CheckBox = null;
			HeaderLabel.FocusControl = null;
			HeaderLabel.Font = new Font("Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			HeaderLabel.ForeColor = SystemColors.ControlText;
			HeaderLabel.Location = new Point(10, 10);
			HeaderLabel.Margin = new Padding(0);
			HeaderLabel.Name = "HeaderLabel";
			HeaderLabel.Size = new Size(98, 13);
			HeaderLabel.TabIndex = 0;
			HeaderLabel.Text = "Representative";
			HeaderLabel.TextAlign = ContentAlignment.TopLeft;
			ErroneusRecordsOnlyLabel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			ErroneusRecordsOnlyLabel.AutoTruncate = false;
			ErroneusRecordsOnlyLabel.CheckBox = ErroneusRecordsOnlyCheckBox;
			ErroneusRecordsOnlyLabel.FocusControl = null;
			ErroneusRecordsOnlyLabel.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			ErroneusRecordsOnlyLabel.Location = new Point(276, 10);
			ErroneusRecordsOnlyLabel.Margin = new Padding(0);
			ErroneusRecordsOnlyLabel.Name = "ErroneusRecordsOnlyLabel";
			ErroneusRecordsOnlyLabel.Size = new Size(120, 13);
			ErroneusRecordsOnlyLabel.TabIndex = 1;
			ErroneusRecordsOnlyLabel.Text = "Erroneus Records Only";
			ErroneusRecordsOnlyLabel.TextAlign = ContentAlignment.MiddleRight;
			ActionList1.SetAction(ErroneusRecordsOnlyCheckBox, null);
			ErroneusRecordsOnlyCheckBox.Location = new Point(400, 10);
			ErroneusRecordsOnlyCheckBox.Name = "ErroneusRecordsOnlyCheckBox";
			ErroneusRecordsOnlyCheckBox.Size = new Size(17, 17);
			ErroneusRecordsOnlyCheckBox.TabIndex = 0;
			ErroneusRecordsOnlyCheckBox.VLabel = ErroneusRecordsOnlyLabel;
			ErroneusRecordsOnlyCheckBox.Click += ErroneusRecordsOnlyCheckBoxClick;
			ActionList1.ActionImages = null;
			ActionList1.Actions.Add(ImportAction);
			ActionList1.Actions.Add(DeleteAction);
			ActionList1.Actions.Add(DetailAction);
			ActionList1.BackgroundImage = (Image) resources.GetObject("ActionList1.BackgroundImage");
			ActionList1.BackgroundImageLayout = ImageLayout.Center;
			ActionList1.Location = new Point(248, 48);
			ActionList1.MaximumSize = new Size(26, 26);
			ActionList1.MinimumSize = new Size(26, 26);
			ActionList1.Name = "ActionList1";
			ActionList1.Size = new Size(26, 26);
			ActionList1.TabIndex = 1;
			ActionList1.Visible = false;
			DetailAction.Category = "";
			DetailAction.Checked = false;
			DetailAction.ID = "DetailAction";
			DetailAction.ShortcutKeys = Keys.None;
			DetailAction.Text = "Detail";
			DetailAction.ToolTipText = "";
			DetailAction.Execute += DetailActionExecute;
			DeleteAction.Category = "";
			DeleteAction.Checked = false;
			DeleteAction.ID = "DeleteAction";
			DeleteAction.ShortcutKeys = Keys.None;
			DeleteAction.Text = "Delete";
			DeleteAction.ToolTipText = "";
			DeleteAction.Execute += DeleteActionExecute;
			ImportAction.Category = "";
			ImportAction.Checked = false;
			ImportAction.ID = "ImportAction";
			ImportAction.ShortcutKeys = Keys.None;
			ImportAction.Text = "Import";
			ImportAction.ToolTipText = "Import";
			ImportAction.Execute += ImportActionExecute;
			ListTranslator.BackgroundImage = (Image) resources.GetObject("ListTranslator.BackgroundImage");
			ListTranslator.BackgroundImageLayout = ImageLayout.Center;
			ListTranslator.BorderStyle = BorderStyle.FixedSingle;
			ListTranslator.DifferentParent = null;
			ListTranslator.Location = new Point(168, 112);
			ListTranslator.MaximumSize = new Size(26, 26);
			ListTranslator.MinimumSize = new Size(26, 26);
			ListTranslator.Module = "TransferCorrection";
			ListTranslator.Name = "ListTranslator";
			ListTranslator.ParentControl = this;
			ListTranslator.Size = new Size(26, 26);
			ListTranslator.TabIndex = 2;
			Grid_Company.HeaderText = "Company";
			Grid_Company.Name = "Grid_Company";
			Grid_Company.Width = 79;
			Grid_ReferenceNumber.HeaderText = "Representative Number";
			Grid_ReferenceNumber.Name = "Grid_ReferenceNumber";
			Grid_ReferenceNumber.Width = 79;
			Grid_SequenceNumber.HeaderText = "Manager Code";
			Grid_SequenceNumber.Name = "Grid_SequenceNumber";
			Grid_SequenceNumber.Width = 79;
			Grid_DocumenttDate.HeaderText = "Block From Date";
			Grid_DocumenttDate.Name = "Grid_DocumenttDate";
			Grid_DocumenttDate.Width = 79;
			Grid_TransactionDate.HeaderText = "Block Until Date";
			Grid_TransactionDate.Name = "Grid_TransactionDate";
			Grid_TransactionDate.Width = 79;
			Grid_HasError.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			Grid_HasError.HeaderText = "Has Error";
			Grid_HasError.MinimumWidth = 50;
			Grid_HasError.Name = "Grid_HasError";
			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(Panel_Aligner);
			Controls.Add(ActionList1);
			Controls.Add(ListTranslator);
			Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			Name = "TVTransferAuditRepresentativeListFrame";
			Size = new Size(890, 542);
			Panel_Aligner.ResumeLayout(false);
			((ISupportInitialize) Grid).EndInit();
			TablePopupMenu.ResumeLayout(false);
			VPanel1.ResumeLayout(false);
			VPanel1.PerformLayout();
			((ISupportInitialize) ActionList1).EndInit();
			((ISupportInitialize) ListTranslator).EndInit();
			ResumeLayout(false);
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
				// Detail moves the controller to its next page rather than showing anything in
				// this control.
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
				// The state receives the inverse of Checked: a ticked box passes false, a cleared
				// one passes true.
				mState.SetWithImported(!ErroneusRecordsOnlyCheckBox.Checked);
			}
		}
	}
}
