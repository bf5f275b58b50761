/*
 * A WinForms user control that shows account records in a read-only, multi-select grid of nine
 * columns. Above the grid sits a header panel with a checkbox. A context menu offers Detail,
 * Delete and Import items, each bound through an action list to a handler. Every handler forwards
 * to a state object supplied by SetState, and does nothing until that object is set.
 */
using Burkovsky.Controls;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Windows.Forms;
using VarCom10;

namespace VTransferCorrection
{
	public class TVTransferAuditPersonalAccountListFrame : ImageListUserControl
	{
		public TVPanel Panel_Aligner;
		public VStateGrid Grid;
		public TVPanel VPanel1;
		public TVLabel CustomeSupplierHeaderLabel;
		public TVLabel ErroneusRecordsOnlyLabel;
		public TVCheckBox ErroneusRecordsOnlyCheckBox;
		public TTntActionList ActionList1;
		public TTntAction DeleteAction;
		public TTntAction DetailAction;
		public TTntAction ImportAction;
		public ContextMenuStrip TablePopupMenu;
		public ToolStripMenuItem Detail1;
		public ToolStripMenuItem Delete1;
		public ToolStripMenuItem Import1;
		public TVTranslator ListTranslator;
		public VDataGridEditColumn Grid_PersonalAccountType;
		public VDataGridEditColumn Grid_Company;
		public VDataGridEditColumn Grid_Code;
		public VDataGridEditColumn Grid_Name;
		public VDataGridEditColumn Grid_Address;
		public VDataGridEditColumn Grid_Town;
		public VDataGridEditColumn Grid_Country;
		public VDataGridEditColumn Grid_IsSundryAccount;
		public VDataGridEditColumn Grid_HasError;

		/// <summary>
		/// Null until SetState is called, so each handler below checks it before use.
		/// </summary>
		protected TransferAuditPersonalAccountListState mState;

		private System.ComponentModel.IContainer components;

		public TVTransferAuditPersonalAccountListFrame() :
			base()
		{
			// If InitializeComponent throws, the flag stays false and the partly built control is
			// disposed through the base class before the exception propagates.
			bool InitializeComponentCalled = false;
			try {
				InitializeComponent();
				InitializeComponentCalled = true;
			} finally {
				if (!InitializeComponentCalled) {
					base.Dispose(true);
				}
			}
		}

		public void SetState(TransferAuditPersonalAccountListState state)
		{
			mState = state;
		}

		#region Form overrides

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
		protected override void Dispose(bool disposing)
		{
			// On explicit disposal, the component container is released first, and the base class
			// is still disposed even if that throws. The finalizer path disposes only the base
			// class.
			if (disposing) {
				try {
					this.ReleaseComponents();
				} finally {
					base.Dispose(true);
				}
			} else {
				base.Dispose(false);
			}
		}

		private void ReleaseComponents()
		{
			if (components != null) {
				System.ComponentModel.IContainer container = components;
				if (container != null) {
					container.Dispose();
				}
			}
		}

		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Windows.Forms.DataGridViewColumn[] columns = null;
			System.Windows.Forms.ToolStripItem[] menuItems = null;
			System.ComponentModel.ComponentResourceManager resources = null;

			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			resources = new System.ComponentModel.ComponentResourceManager(typeof(TVTransferAuditPersonalAccountListFrame));
			this.Panel_Aligner = new VarCom10.TVPanel();
			this.Grid = new VarCom10.VStateGrid();
			this.Grid_PersonalAccountType = new VarCom10.VDataGridEditColumn();
			this.Grid_Company = new VarCom10.VDataGridEditColumn();
			this.Grid_Code = new VarCom10.VDataGridEditColumn();
			this.Grid_Name = new VarCom10.VDataGridEditColumn();
			this.Grid_Address = new VarCom10.VDataGridEditColumn();
			this.Grid_Town = new VarCom10.VDataGridEditColumn();
			this.Grid_Country = new VarCom10.VDataGridEditColumn();
			this.Grid_IsSundryAccount = new VarCom10.VDataGridEditColumn();
			this.Grid_HasError = new VarCom10.VDataGridEditColumn();
			this.TablePopupMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.Detail1 = new System.Windows.Forms.ToolStripMenuItem();
			this.Delete1 = new System.Windows.Forms.ToolStripMenuItem();
			this.Import1 = new System.Windows.Forms.ToolStripMenuItem();
			this.VPanel1 = new VarCom10.TVPanel();
			this.CustomeSupplierHeaderLabel = new VarCom10.TVLabel();
			this.ErroneusRecordsOnlyCheckBox = new VarCom10.TVCheckBox();
			this.ErroneusRecordsOnlyLabel = new VarCom10.TVLabel();
			this.ActionList1 = new VarCom10.TTntActionList(this.components);
			this.DetailAction = new Burkovsky.Controls.TTntAction();
			this.DeleteAction = new Burkovsky.Controls.TTntAction();
			this.ImportAction = new Burkovsky.Controls.TTntAction();
			this.ListTranslator = new VarCom10.TVTranslator();
			this.Panel_Aligner.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.Grid).BeginInit();
			this.TablePopupMenu.SuspendLayout();
			this.VPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.ActionList1).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.ListTranslator).BeginInit();
			this.SuspendLayout();
			// 
			// Panel_Aligner
			// 
			this.ActionList1.SetAction(this.Panel_Aligner, null);
			this.Panel_Aligner.Controls.Add(this.Grid);
			this.Panel_Aligner.Controls.Add(this.VPanel1);
			this.Panel_Aligner.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Panel_Aligner.Location = new System.Drawing.Point(0, 0);
			this.Panel_Aligner.Name = "Panel_Aligner";
			this.Panel_Aligner.ShouldTranslate = true;
			this.Panel_Aligner.Size = new System.Drawing.Size(845, 584);
			this.Panel_Aligner.TabIndex = 0;
			this.Panel_Aligner.Text = null;
			// 
			// Grid
			// 
			this.Grid.AdditionalExcelInfo = null;
			this.Grid.AdvanceOnEnter = true;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Info;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Grid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
			this.Grid.BackgroundColor = System.Drawing.SystemColors.Control;
			this.Grid.ColumnHeadersHeight = 35;
			this.Grid.ColumnHidden = ((System.Collections.Specialized.StringCollection)(resources.GetObject("Grid.ColumnHidden")));
			this.Grid.ColumnHide = ((System.Collections.Specialized.StringCollection)(resources.GetObject("Grid.ColumnHide")));
			columns = new System.Windows.Forms.DataGridViewColumn[9];
			columns[0] = this.Grid_PersonalAccountType;
			columns[1] = this.Grid_Company;
			columns[2] = this.Grid_Code;
			columns[3] = this.Grid_Name;
			columns[4] = this.Grid_Address;
			columns[5] = this.Grid_Town;
			columns[6] = this.Grid_Country;
			columns[7] = this.Grid_IsSundryAccount;
			columns[8] = this.Grid_HasError;
			this.Grid.Columns.AddRange(columns);
			this.Grid.ContextMenuStrip = this.TablePopupMenu;
			this.Grid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Grid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.Grid.EditorMode = false;
			this.Grid.FixedCols = 0;
			this.Grid.GridImages = null;
			this.Grid.Location = new System.Drawing.Point(0, 35);
			this.Grid.Name = "Grid";
			this.Grid.ReadOnly = true;
			this.Grid.RowsCount = 1;
			this.Grid.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Grid.RowTemplate.Height = 21;
			this.Grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.Grid.ShowMaxMinDate = false;
			this.Grid.ShowZero = false;
			this.Grid.Size = new System.Drawing.Size(845, 549);
			this.Grid.TabIndex = 0;
			this.Grid.VFixedColumns = 0;
			this.Grid.VRowSelection = true;
			this.Grid.MultiSelect = true;
			// 
			// Grid.Grid_PersonalAccountType
			// 
			this.Grid_PersonalAccountType.HeaderText = "C/S";
			this.Grid_PersonalAccountType.Name = "Grid_PersonalAccountType";
			this.Grid_PersonalAccountType.ReadOnly = true;
			this.Grid_PersonalAccountType.Width = 79;
			// 
			// Grid.Grid_Company
			// 
			this.Grid_Company.HeaderText = "Company";
			this.Grid_Company.Name = "Grid_Company";
			this.Grid_Company.ReadOnly = true;
			this.Grid_Company.Width = 79;
			// 
			// Grid.Grid_Code
			// 
			this.Grid_Code.HeaderText = "Code";
			this.Grid_Code.Name = "Grid_Code";
			this.Grid_Code.ReadOnly = true;
			this.Grid_Code.Width = 79;
			// 
			// Grid.Grid_Name
			// 
			this.Grid_Name.HeaderText = "Name";
			this.Grid_Name.Name = "Grid_Name";
			this.Grid_Name.ReadOnly = true;
			this.Grid_Name.Width = 79;
			// 
			// Grid.Grid_Address
			// 
			this.Grid_Address.HeaderText = "Address";
			this.Grid_Address.Name = "Grid_Address";
			this.Grid_Address.ReadOnly = true;
			this.Grid_Address.Width = 79;
			// 
			// Grid.Grid_Town
			// 
			this.Grid_Town.HeaderText = "Town";
			this.Grid_Town.Name = "Grid_Town";
			this.Grid_Town.ReadOnly = true;
			this.Grid_Town.Width = 64;
			// 
			// Grid.Grid_Country
			// 
			this.Grid_Country.HeaderText = "Country";
			this.Grid_Country.Name = "Grid_Country";
			this.Grid_Country.ReadOnly = true;
			this.Grid_Country.Width = 79;
			// 
			// Grid.Grid_IsSundryAccount
			// 
			this.Grid_IsSundryAccount.HeaderText = "Is Sundry";
			this.Grid_IsSundryAccount.Name = "Grid_IsSundryAccount";
			this.Grid_IsSundryAccount.ReadOnly = true;
			this.Grid_IsSundryAccount.Width = 79;
			// 
			// Grid.Grid_HasError
			// 
			this.Grid_HasError.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.Grid_HasError.HeaderText = "Has Error";
			this.Grid_HasError.MinimumWidth = 50;
			this.Grid_HasError.Name = "Grid_HasError";
			this.Grid_HasError.ReadOnly = true;
			// 
			// TablePopupMenu
			// 
			menuItems = new System.Windows.Forms.ToolStripItem[3];
			menuItems[0] = this.Detail1;
			menuItems[1] = this.Delete1;
			menuItems[2] = this.Import1;
			this.TablePopupMenu.Items.AddRange(menuItems);
			this.TablePopupMenu.Name = "TablePopupMenu";
			this.TablePopupMenu.Size = new System.Drawing.Size(111, 70);
			// 
			// Detail1
			// 
			this.ActionList1.SetAction(this.Detail1, this.DetailAction);
			this.Detail1.ImageTransparentColor = System.Drawing.Color.White;
			this.Detail1.Name = "Detail1";
			this.Detail1.Size = new System.Drawing.Size(110, 22);
			this.Detail1.Text = "Detail";
			// 
			// Delete1
			// 
			this.ActionList1.SetAction(this.Delete1, this.DeleteAction);
			this.Delete1.ImageTransparentColor = System.Drawing.Color.White;
			this.Delete1.Name = "Delete1";
			this.Delete1.Size = new System.Drawing.Size(110, 22);
			this.Delete1.Text = "Delete";
			// 
			// Import1
			// 
			this.ActionList1.SetAction(this.Import1, this.ImportAction);
			this.Import1.ImageTransparentColor = System.Drawing.Color.White;
			this.Import1.Name = "Import1";
			this.Import1.Size = new System.Drawing.Size(110, 22);
			this.Import1.Text = "Import";
			// 
			// VPanel1
			// 
			this.ActionList1.SetAction(this.VPanel1, null);
			this.VPanel1.Controls.Add(this.CustomeSupplierHeaderLabel);
			this.VPanel1.Controls.Add(this.ErroneusRecordsOnlyCheckBox);
			this.VPanel1.Controls.Add(this.ErroneusRecordsOnlyLabel);
			this.VPanel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.VPanel1.Location = new System.Drawing.Point(0, 0);
			this.VPanel1.Name = "VPanel1";
			this.VPanel1.ShouldTranslate = true;
			this.VPanel1.Size = new System.Drawing.Size(845, 35);
			this.VPanel1.TabIndex = 1;
			this.VPanel1.Text = null;
			// 
			// CustomeSupplierHeaderLabel
			// 
			this.CustomeSupplierHeaderLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.CustomeSupplierHeaderLabel.AutoTruncate = false;
			this.CustomeSupplierHeaderLabel.CheckBox = null;
			this.CustomeSupplierHeaderLabel.FocusControl = null;
			this.CustomeSupplierHeaderLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.CustomeSupplierHeaderLabel.ForeColor = System.Drawing.SystemColors.ControlText;
			this.CustomeSupplierHeaderLabel.Location = new System.Drawing.Point(10, 10);
			this.CustomeSupplierHeaderLabel.Margin = new System.Windows.Forms.Padding(0);
			this.CustomeSupplierHeaderLabel.Name = "CustomeSupplierHeaderLabel";
			this.CustomeSupplierHeaderLabel.Size = new System.Drawing.Size(117, 13);
			this.CustomeSupplierHeaderLabel.TabIndex = 1;
			this.CustomeSupplierHeaderLabel.Text = "Customer/Supplier";
			this.CustomeSupplierHeaderLabel.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			// 
			// ErroneusRecordsOnlyCheckBox
			// 
			this.ActionList1.SetAction(this.ErroneusRecordsOnlyCheckBox, null);
			this.ErroneusRecordsOnlyCheckBox.Location = new System.Drawing.Point(400, 8);
			this.ErroneusRecordsOnlyCheckBox.Name = "ErroneusRecordsOnlyCheckBox";
			this.ErroneusRecordsOnlyCheckBox.Size = new System.Drawing.Size(14, 17);
			this.ErroneusRecordsOnlyCheckBox.TabIndex = 0;
			this.ErroneusRecordsOnlyCheckBox.VLabel = this.ErroneusRecordsOnlyLabel;
			this.ErroneusRecordsOnlyCheckBox.Click += new System.EventHandler(this.ErroneusRecordsOnlyCheckBoxClick);
			// 
			// ErroneusRecordsOnlyLabel
			// 
			this.ErroneusRecordsOnlyLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.ErroneusRecordsOnlyLabel.AutoTruncate = false;
			this.ErroneusRecordsOnlyLabel.CheckBox = this.ErroneusRecordsOnlyCheckBox;
			this.ErroneusRecordsOnlyLabel.FocusControl = null;
			this.ErroneusRecordsOnlyLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ErroneusRecordsOnlyLabel.Location = new System.Drawing.Point(275, 9);
			this.ErroneusRecordsOnlyLabel.Margin = new System.Windows.Forms.Padding(0);
			this.ErroneusRecordsOnlyLabel.Name = "ErroneusRecordsOnlyLabel";
			this.ErroneusRecordsOnlyLabel.Size = new System.Drawing.Size(120, 13);
			this.ErroneusRecordsOnlyLabel.TabIndex = 2;
			this.ErroneusRecordsOnlyLabel.Text = "Erroneus Records Only";
			this.ErroneusRecordsOnlyLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// ActionList1
			// 
			this.ActionList1.ActionImages = null;
			this.ActionList1.Actions.Add(this.ImportAction);
			this.ActionList1.Actions.Add(this.DeleteAction);
			this.ActionList1.Actions.Add(this.DetailAction);
			this.ActionList1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ActionList1.BackgroundImage")));
			this.ActionList1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.ActionList1.Location = new System.Drawing.Point(248, 48);
			this.ActionList1.MaximumSize = new System.Drawing.Size(26, 26);
			this.ActionList1.MinimumSize = new System.Drawing.Size(26, 26);
			this.ActionList1.Name = "ActionList1";
			this.ActionList1.Size = new System.Drawing.Size(26, 26);
			this.ActionList1.TabIndex = 1;
			this.ActionList1.Visible = false;
			// 
			// DetailAction
			// 
			this.DetailAction.Category = "";
			this.DetailAction.Checked = false;
			this.DetailAction.ID = "DetailAction";
			this.DetailAction.ShortcutKeys = System.Windows.Forms.Keys.None;
			this.DetailAction.Text = "Detail";
			this.DetailAction.ToolTipText = "";
			this.DetailAction.Execute += new System.EventHandler(this.DetailActionExecute);
			// 
			// DeleteAction
			// 
			this.DeleteAction.Category = "";
			this.DeleteAction.Checked = false;
			this.DeleteAction.ID = "DeleteAction";
			this.DeleteAction.ShortcutKeys = System.Windows.Forms.Keys.None;
			this.DeleteAction.Text = "Delete";
			this.DeleteAction.ToolTipText = "";
			this.DeleteAction.Execute += new System.EventHandler(this.DeleteActionExecute);
			// 
			// ImportAction
			// 
			this.ImportAction.Category = "";
			this.ImportAction.Checked = false;
			this.ImportAction.ID = "ImportAction";
			this.ImportAction.ShortcutKeys = System.Windows.Forms.Keys.None;
			this.ImportAction.Text = "Import";
			this.ImportAction.ToolTipText = "";
			this.ImportAction.Execute += new System.EventHandler(this.ImportActionExecute);
			// 
			// ListTranslator
			// 
			this.ListTranslator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ListTranslator.BackgroundImage")));
			this.ListTranslator.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.ListTranslator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ListTranslator.DifferentParent = null;
			this.ListTranslator.Location = new System.Drawing.Point(136, 16);
			this.ListTranslator.MaximumSize = new System.Drawing.Size(26, 26);
			this.ListTranslator.MinimumSize = new System.Drawing.Size(26, 26);
			this.ListTranslator.Module = "TransferCorrection";
			this.ListTranslator.Name = "ListTranslator";
			this.ListTranslator.ParentControl = this;
			this.ListTranslator.Size = new System.Drawing.Size(26, 26);
			this.ListTranslator.TabIndex = 2;
			// 
			// TVTransferAuditPersonalAccountListFrame
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.Panel_Aligner);
			this.Controls.Add(this.ActionList1);
			this.Controls.Add(this.ListTranslator);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "TVTransferAuditPersonalAccountListFrame";
			this.Size = new System.Drawing.Size(845, 584);
			this.Panel_Aligner.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.Grid).EndInit();
			this.TablePopupMenu.ResumeLayout(false);
			this.VPanel1.ResumeLayout(false);
			this.VPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.ActionList1).EndInit();
			((System.ComponentModel.ISupportInitialize)this.ListTranslator).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		private void ImportActionExecute(Object Sender, EventArgs e)
		{
			if (mState != null) {
				mState.Import();
			}
		}

		private void DetailActionExecute(Object Sender, EventArgs e)
		{
			if (mState != null) {
				// Detail moves the controller to its next page rather than opening a dialog here.
				mState.GetController().NextPage();
			}
		}

		private void DeleteActionExecute(Object Sender, EventArgs e)
		{
			if (mState != null) {
				mState.GetController().Delete();
			}
		}

		private void ErroneusRecordsOnlyCheckBoxClick(Object Sender, EventArgs e)
		{
			if (mState != null) {
				// The value passed is the inverse of the checkbox. A ticked box gives
				// SetWithImported(false), and an unticked box gives true.
				mState.SetWithImported(ErroneusRecordsOnlyCheckBox.Checked ? false : true);
			}
		}
	}
}
