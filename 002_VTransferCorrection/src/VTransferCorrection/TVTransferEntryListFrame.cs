/*
 * A Windows Forms user control that lays out a main entry grid above a bottom-docked tax grid and
 * an account info panel, with New, Detail and Delete actions offered in a popup menu. The designer
 * setup builds both grids and hooks their format, edit, editor and change events to local
 * handlers. The handlers turn grid cell coordinates into data indices and pass the work to a state
 * object supplied through SetState. Until SetState runs, the handlers do nothing, so the grids
 * keep their default formatting, editability and editors.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Burkovsky.Controls;
using VarCom10;

namespace VTransferCorrection
{
  public class TVTransferEntryListFrame : VarCom10.ImageListUserControl
	{
    private System.ComponentModel.IContainer components;

		public VarCom10.TVPanel Panel_Aligner;
		public VarCom10.TVPanel NLAccountInfoPanel;
		public VarCom10.TVPanel VPanel1;
		public VarCom10.VStateGrid Grid;
		private VarCom10.VDataGridEditColumn Grid_column_0;
		public VarCom10.VGrid TaxGrid;
		public VarCom10.TTntActionList ActionList1;
		public Burkovsky.Controls.TTntAction NewAction;
		public Burkovsky.Controls.TTntAction DeleteAction;
		public Burkovsky.Controls.TTntAction DetailAction;
		public Burkovsky.Controls.TTntAction RemoveTaxEntryAction;
		/// <summary>
		/// The items New1, Detail1 and Delete1 are linked through ActionList1.SetAction to
		/// NewAction, DetailAction and DeleteAction.
		/// </summary>
		public System.Windows.Forms.ContextMenuStrip TablePopupMenu;
		public System.Windows.Forms.ToolStripMenuItem New1;
		public System.Windows.Forms.ToolStripMenuItem Detail1;
		public System.Windows.Forms.ToolStripMenuItem Delete1;

		public TVTransferEntryListFrame() : base ()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// When disposing, the finally block makes sure base.Dispose still runs if disposing the
		/// container's components throws.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing ) {
				try {
					if (components != null)
						components.Dispose();
				}
				finally {
					base.Dispose( disposing );
				}
			}
			else
            base.Dispose( disposing );
		}
		
		public VarCom10.TVTranslator Translator;
		private VarCom10.VDataGridEditColumn AnaCodes1;
		private VarCom10.VDataGridEditColumn AnaCodes2;
		private VarCom10.VDataGridEditColumn AnaCodes3;
		private VarCom10.VDataGridEditColumn AnaCodes4;
		private VarCom10.VDataGridEditColumn AnaCodes5;
		private VarCom10.VDataGridEditColumn AnaCodes6;
		private VarCom10.VDataGridEditColumn AnaCodes7;
		private VarCom10.VDataGridEditColumn AnaCodes8;
		private VarCom10.VDataGridEditColumn AnaCodes9;
		private VarCom10.VDataGridEditColumn AnaCodes10;
		private VarCom10.VDataGridEditColumn Grid_column_1;
		private VarCom10.VDataGridEditColumn Grid_column_2;
		private VarCom10.VDataGridEditColumn Grid_column_debitBC;
		private VarCom10.VDataGridEditColumn Grid_column_creditBC;
		private VarCom10.VDataGridEditColumn Grid_column_taxableAmount;
		private VarCom10.VDataGridEditColumn Grid_column_taxcode;
		private VarCom10.VDataGridEditColumn Grid_column_gross;
		private VarCom10.VDataGridEditColumn Grid_column_discount;
		private VarCom10.VDataGridEditColumn Grid_column_6;
		private VarCom10.VDataGridEditColumn Grid_column_7;
		private VarCom10.VDataGridEditColumn TaxGrid_column_0;
		private VarCom10.VDataGridEditColumn TaxAnaCodes1;
		private VarCom10.VDataGridEditColumn TaxAnaCodes2;
		private VarCom10.VDataGridEditColumn TaxAnaCodes3;
		private VarCom10.VDataGridEditColumn TaxAnaCodes4;
		private VarCom10.VDataGridEditColumn TaxAnaCodes5;
		private VarCom10.VDataGridEditColumn TaxAnaCodes6;
		private VarCom10.VDataGridEditColumn TaxAnaCodes7;
		private VarCom10.VDataGridEditColumn TaxAnaCodes8;
		private VarCom10.VDataGridEditColumn TaxAnaCodes9;
		private VarCom10.VDataGridEditColumn TaxAnaCodes10;
		private VarCom10.VDataGridEditColumn TaxGrid_column_1;
		private VarCom10.VDataGridEditColumn TaxGrid_column_2;
		private VarCom10.VDataGridEditColumn TaxGrid_column_3;
		private VarCom10.VDataGridEditColumn TaxGrid_column_4;
		private VarCom10.VDataGridEditColumn TaxGrid_column_5;
		private VarCom10.VDataGridEditColumn TaxGrid_column_6;
		private VarCom10.VDataGridEditColumn TaxGrid_column_7;
		private VarCom10.VDataGridEditColumn TaxGrid_column_8;
		private VarCom10.VDataGridEditColumn TaxGrid_column_9;
		private VarCom10.VDataGridEditColumn TaxGrid_column_10;
		private VarCom10.VDataGridEditColumn TaxGrid_column_11;
		private VarCom10.VDataGridEditColumn Grid_column_8;
		
		//Method to set the current state.
		protected TransferEntryListState mState;
		/// <summary>
		/// Handlers read mState each time an event fires, so replacing the state sends all later
		/// events to the new object without rewiring any handler.
		/// </summary>
		public void SetState(TransferEntryListState state)
		{ 
			mState = state;
		}
		
		/// <summary>
		/// Layout is suspended and both grids sit inside BeginInit/EndInit while columns and sizes
		/// are set, so they are not laid out part-way through. Each grid gets 22 columns: a leading
		/// column, ten hidden analysis-code columns, then eleven more, with the last one filling
		/// the remaining width down to a 50-pixel minimum. TaxGrid is docked at the bottom of
		/// VPanel1 at 53 pixels high, under the main grid.
		/// </summary>
		private void InitializeComponent()
		{
      this.components = new System.ComponentModel.Container();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TVTransferEntryListFrame));
      this.Panel_Aligner = new VarCom10.TVPanel();
      this.VPanel1 = new VarCom10.TVPanel();
      this.Grid = new VarCom10.VStateGrid();
      this.Grid_column_0 = new VarCom10.VDataGridEditColumn();
      this.AnaCodes1 = new VarCom10.VDataGridEditColumn();
      this.AnaCodes2 = new VarCom10.VDataGridEditColumn();
      this.AnaCodes3 = new VarCom10.VDataGridEditColumn();
      this.AnaCodes4 = new VarCom10.VDataGridEditColumn();
      this.AnaCodes5 = new VarCom10.VDataGridEditColumn();
      this.AnaCodes6 = new VarCom10.VDataGridEditColumn();
      this.AnaCodes7 = new VarCom10.VDataGridEditColumn();
      this.AnaCodes8 = new VarCom10.VDataGridEditColumn();
      this.AnaCodes9 = new VarCom10.VDataGridEditColumn();
      this.AnaCodes10 = new VarCom10.VDataGridEditColumn();
      this.Grid_column_1 = new VarCom10.VDataGridEditColumn();
      this.Grid_column_2 = new VarCom10.VDataGridEditColumn();
      this.Grid_column_debitBC = new VarCom10.VDataGridEditColumn();
      this.Grid_column_creditBC = new VarCom10.VDataGridEditColumn();
      this.Grid_column_taxableAmount = new VarCom10.VDataGridEditColumn();
      this.Grid_column_taxcode = new VarCom10.VDataGridEditColumn();
      this.Grid_column_gross = new VarCom10.VDataGridEditColumn();
      this.Grid_column_discount = new VarCom10.VDataGridEditColumn();
      this.Grid_column_6 = new VarCom10.VDataGridEditColumn();
      this.Grid_column_7 = new VarCom10.VDataGridEditColumn();
      this.Grid_column_8 = new VarCom10.VDataGridEditColumn();
      this.TaxGrid = new VarCom10.VGrid();
      this.TaxGrid_column_0 = new VarCom10.VDataGridEditColumn();
      this.TaxAnaCodes1 = new VarCom10.VDataGridEditColumn();
      this.TaxAnaCodes2 = new VarCom10.VDataGridEditColumn();
      this.TaxAnaCodes3 = new VarCom10.VDataGridEditColumn();
      this.TaxAnaCodes4 = new VarCom10.VDataGridEditColumn();
      this.TaxAnaCodes5 = new VarCom10.VDataGridEditColumn();
      this.TaxAnaCodes6 = new VarCom10.VDataGridEditColumn();
      this.TaxAnaCodes7 = new VarCom10.VDataGridEditColumn();
      this.TaxAnaCodes8 = new VarCom10.VDataGridEditColumn();
      this.TaxAnaCodes9 = new VarCom10.VDataGridEditColumn();
      this.TaxAnaCodes10 = new VarCom10.VDataGridEditColumn();
      this.TaxGrid_column_1 = new VarCom10.VDataGridEditColumn();
      this.TaxGrid_column_2 = new VarCom10.VDataGridEditColumn();
      this.TaxGrid_column_3 = new VarCom10.VDataGridEditColumn();
      this.TaxGrid_column_4 = new VarCom10.VDataGridEditColumn();
      this.TaxGrid_column_5 = new VarCom10.VDataGridEditColumn();
      this.TaxGrid_column_6 = new VarCom10.VDataGridEditColumn();
      this.TaxGrid_column_7 = new VarCom10.VDataGridEditColumn();
      this.TaxGrid_column_8 = new VarCom10.VDataGridEditColumn();
      this.TaxGrid_column_9 = new VarCom10.VDataGridEditColumn();
      this.TaxGrid_column_10 = new VarCom10.VDataGridEditColumn();
      this.TaxGrid_column_11 = new VarCom10.VDataGridEditColumn();
      this.NLAccountInfoPanel = new VarCom10.TVPanel();
      this.ActionList1 = new VarCom10.TTntActionList(this.components);
      this.DeleteAction = new Burkovsky.Controls.TTntAction();
      this.DetailAction = new Burkovsky.Controls.TTntAction();
      this.NewAction = new Burkovsky.Controls.TTntAction();
      this.New1 = new System.Windows.Forms.ToolStripMenuItem();
      this.Detail1 = new System.Windows.Forms.ToolStripMenuItem();
      this.Delete1 = new System.Windows.Forms.ToolStripMenuItem();
      this.RemoveTaxEntryAction = new Burkovsky.Controls.TTntAction();
      this.TablePopupMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.Translator = new VarCom10.TVTranslator();
      this.Panel_Aligner.SuspendLayout();
      this.VPanel1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.Grid)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.TaxGrid)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ActionList1)).BeginInit();
      this.TablePopupMenu.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.Translator)).BeginInit();
      this.SuspendLayout();
      // 
      // Panel_Aligner
      // 
      ((Burkovsky.Controls.ActionListProvider)(this.ActionList1)).SetAction((System.ComponentModel.Component)(this.Panel_Aligner), null);
      this.Panel_Aligner.Controls.Add(this.VPanel1);
      this.Panel_Aligner.Controls.Add(this.NLAccountInfoPanel);
      this.Panel_Aligner.Dock = System.Windows.Forms.DockStyle.Fill;
      this.Panel_Aligner.Location = new System.Drawing.Point(0, 0);
      this.Panel_Aligner.Name = "Panel_Aligner";
      this.Panel_Aligner.ShouldTranslate = true;
      this.Panel_Aligner.Size = new System.Drawing.Size(845, 584);
      this.Panel_Aligner.TabIndex = 0;
      this.Panel_Aligner.Text = null;
      // 
      // VPanel1
      // 
      ((Burkovsky.Controls.ActionListProvider)(this.ActionList1)).SetAction((System.ComponentModel.Component)(this.VPanel1), null);
      this.VPanel1.Controls.Add(this.Grid);
      this.VPanel1.Controls.Add(this.TaxGrid);
      this.VPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.VPanel1.Location = new System.Drawing.Point(0, 0);
      this.VPanel1.Name = "VPanel1";
      this.VPanel1.ShouldTranslate = true;
      this.VPanel1.Size = new System.Drawing.Size(845, 551);
      this.VPanel1.TabIndex = 1;
      this.VPanel1.Text = null;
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
      this.Grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] 
        {
            this.Grid_column_0,
            this.AnaCodes1,
            this.AnaCodes2,
            this.AnaCodes3,
            this.AnaCodes4,
            this.AnaCodes5,
            this.AnaCodes6,
            this.AnaCodes7,
            this.AnaCodes8,
            this.AnaCodes9,
            this.AnaCodes10,
            this.Grid_column_1,
            this.Grid_column_2,
            this.Grid_column_debitBC,
            this.Grid_column_creditBC,
            this.Grid_column_taxableAmount,
            this.Grid_column_taxcode,
            this.Grid_column_gross,
            this.Grid_column_discount,
            this.Grid_column_6,
            this.Grid_column_7,
            this.Grid_column_8});
      this.Grid.Dock = System.Windows.Forms.DockStyle.Fill;
      this.Grid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
      this.Grid.EditorMode = false;
      this.Grid.FixedCols = 0;
      this.Grid.GridImages = null;
      this.Grid.Location = new System.Drawing.Point(0, 0);
      this.Grid.Name = "Grid";
      this.Grid.RowsCount = 1;
      this.Grid.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.Grid.RowTemplate.Height = 21;
      this.Grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
      this.Grid.ShowMaxMinDate = false;
      this.Grid.ShowZero = false;
      this.Grid.Size = new System.Drawing.Size(845, 498);
      this.Grid.TabIndex = 0;
      this.Grid.VFixedColumns = 0;
      this.Grid.VRowSelection = false;
      this.Grid.VOnFormatCell += new VarCom10.OnFormatCellEvent(this.Grid_VOnFormatCell);
      this.Grid.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.GridEndColumnSize);
      // 
      // Grid_column_0
      // 
      this.Grid_column_0.HeaderText = "Nominal Account";
      this.Grid_column_0.Name = "Grid_column_0";
      this.Grid_column_0.Width = 88;
      // 
      // AnaCodes1
      // 
      this.AnaCodes1.HeaderText = "AnaCodes1";
      this.AnaCodes1.Name = "AnaCodes1";
      this.AnaCodes1.Visible = false;
      // 
      // AnaCodes2
      // 
      this.AnaCodes2.HeaderText = "AnaCodes2";
      this.AnaCodes2.Name = "AnaCodes2";
      this.AnaCodes2.Visible = false;
      // 
      // AnaCodes3
      // 
      this.AnaCodes3.HeaderText = "AnaCodes3";
      this.AnaCodes3.Name = "AnaCodes3";
      this.AnaCodes3.Visible = false;
      // 
      // AnaCodes4
      // 
      this.AnaCodes4.HeaderText = "AnaCodes4";
      this.AnaCodes4.Name = "AnaCodes4";
      this.AnaCodes4.Visible = false;
      // 
      // AnaCodes5
      // 
      this.AnaCodes5.HeaderText = "AnaCodes5";
      this.AnaCodes5.Name = "AnaCodes5";
      this.AnaCodes5.Visible = false;
      // 
      // AnaCodes6
      // 
      this.AnaCodes6.HeaderText = "AnaCodes6";
      this.AnaCodes6.Name = "AnaCodes6";
      this.AnaCodes6.Visible = false;
      // 
      // AnaCodes7
      // 
      this.AnaCodes7.HeaderText = "AnaCodes7";
      this.AnaCodes7.Name = "AnaCodes7";
      this.AnaCodes7.Visible = false;
      // 
      // AnaCodes8
      // 
      this.AnaCodes8.HeaderText = "AnaCodes8";
      this.AnaCodes8.Name = "AnaCodes8";
      this.AnaCodes8.Visible = false;
      // 
      // AnaCodes9
      // 
      this.AnaCodes9.HeaderText = "AnaCodes9";
      this.AnaCodes9.Name = "AnaCodes9";
      this.AnaCodes9.Visible = false;
      // 
      // AnaCodes10
      // 
      this.AnaCodes10.HeaderText = "AnaCodes10";
      this.AnaCodes10.Name = "AnaCodes10";
      this.AnaCodes10.Visible = false;
      // 
      // Grid_column_1
      // 
      this.Grid_column_1.HeaderText = "Debit";
      this.Grid_column_1.Name = "Grid_column_1";
      this.Grid_column_1.Width = 80;
      // 
      // Grid_column_2
      // 
      this.Grid_column_2.HeaderText = "Credit";
      this.Grid_column_2.Name = "Grid_column_2";
      this.Grid_column_2.Width = 80;
      // 
      // Grid_column_debitBC
      // 
      this.Grid_column_debitBC.HeaderText = "Debit in BC";
      this.Grid_column_debitBC.Name = "Grid_column_debitBC";
      this.Grid_column_debitBC.Width = 80;
      // 
      // Grid_column_creditBC
      // 
      this.Grid_column_creditBC.HeaderText = "Credit in BC";
      this.Grid_column_creditBC.Name = "Grid_column_creditBC";
      this.Grid_column_creditBC.Width = 81;
      // 
      // Grid_column_taxableAmount
      // 
      this.Grid_column_taxableAmount.HeaderText = "Taxable Amount";
      this.Grid_column_taxableAmount.Name = "Grid_column_taxableAmount";
      this.Grid_column_taxableAmount.Width = 70;
      // 
      // Grid_column_taxcode
      // 
      this.Grid_column_taxcode.HeaderText = "Tax Code";
      this.Grid_column_taxcode.Name = "Grid_column_taxcode";
      this.Grid_column_taxcode.Width = 60;
      // 
      // Grid_column_gross
      // 
      this.Grid_column_gross.HeaderText = "Gross";
      this.Grid_column_gross.Name = "Grid_column_gross";
      this.Grid_column_gross.Width = 37;
      // 
      // Grid_column_discount
      // 
      this.Grid_column_discount.HeaderText = "Discount";
      this.Grid_column_discount.Name = "Grid_column_discount";
      this.Grid_column_discount.Width = 54;
      // 
      // Grid_column_6
      // 
      this.Grid_column_6.HeaderText = "Quantity";
      this.Grid_column_6.Name = "Grid_column_6";
      this.Grid_column_6.Width = 55;
      // 
      // Grid_column_7
      // 
      this.Grid_column_7.HeaderText = "Unit";
      this.Grid_column_7.Name = "Grid_column_7";
      this.Grid_column_7.Width = 44;
      // 
      // Grid_column_8
      // 
      this.Grid_column_8.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
      this.Grid_column_8.HeaderText = "Description";
      this.Grid_column_8.MinimumWidth = 50;
      this.Grid_column_8.Name = "Grid_column_8";
      // 
      // TaxGrid
      // 
      this.TaxGrid.AdditionalExcelInfo = null;
      this.TaxGrid.AdvanceOnEnter = true;
      this.TaxGrid.BackgroundColor = System.Drawing.SystemColors.Control;
      this.TaxGrid.ColumnHeadersVisible = false;
      this.TaxGrid.ColumnHidden = ((System.Collections.Specialized.StringCollection)(resources.GetObject("TaxGrid.ColumnHidden")));
      this.TaxGrid.ColumnHide = ((System.Collections.Specialized.StringCollection)(resources.GetObject("TaxGrid.ColumnHide")));
      this.TaxGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.TaxGrid_column_0,
            this.TaxAnaCodes1,
            this.TaxAnaCodes2,
            this.TaxAnaCodes3,
            this.TaxAnaCodes4,
            this.TaxAnaCodes5,
            this.TaxAnaCodes6,
            this.TaxAnaCodes7,
            this.TaxAnaCodes8,
            this.TaxAnaCodes9,
            this.TaxAnaCodes10,
            this.TaxGrid_column_1,
            this.TaxGrid_column_2,
            this.TaxGrid_column_3,
            this.TaxGrid_column_4,
            this.TaxGrid_column_5,
            this.TaxGrid_column_6,
            this.TaxGrid_column_7,
            this.TaxGrid_column_8,
            this.TaxGrid_column_9,
            this.TaxGrid_column_10,
            this.TaxGrid_column_11});
      this.TaxGrid.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.TaxGrid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
      this.TaxGrid.EditorMode = false;
      this.TaxGrid.FixedCols = 0;
      this.TaxGrid.GridImages = null;
      this.TaxGrid.Location = new System.Drawing.Point(0, 498);
      this.TaxGrid.Name = "TaxGrid";
      this.TaxGrid.RowsCount = 1;
      this.TaxGrid.RowTemplate.Height = 21;
      this.TaxGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
      this.TaxGrid.ShowMaxMinDate = false;
      this.TaxGrid.ShowZero = false;
      this.TaxGrid.Size = new System.Drawing.Size(845, 53);
      this.TaxGrid.TabIndex = 1;
      this.TaxGrid.VFixedColumns = 0;
      this.TaxGrid.VRowSelection = false;
      this.TaxGrid.OnCanEditCell += new VarCom10.OnCanEditCellEvent(this.TaxGridVOnCanEditCell);
      this.TaxGrid.VOnFormatCell += new VarCom10.OnFormatCellEvent(this.TaxGridVOnFormatCell);
      this.TaxGrid.OnGetEditorType += new VarCom10.OnGetEditorTypeEvent(this.TaxGridGetEditorType);
      this.TaxGrid.CurrentCellDirtyStateChanged += new System.EventHandler(this.TaxGridChange);
      // 
      // TaxGrid_column_0
      // 
      this.TaxGrid_column_0.HeaderText = "column#0";
      this.TaxGrid_column_0.Name = "TaxGrid_column_0";
      this.TaxGrid_column_0.Width = 88;
      // 
      // TaxAnaCodes1
      // 
      this.TaxAnaCodes1.HeaderText = "TaxAnaCodes1";
      this.TaxAnaCodes1.Name = "TaxAnaCodes1";
      this.TaxAnaCodes1.Visible = false;
      // 
      // TaxAnaCodes2
      // 
      this.TaxAnaCodes2.HeaderText = "TaxAnaCodes2";
      this.TaxAnaCodes2.Name = "TaxAnaCodes2";
      this.TaxAnaCodes2.Visible = false;
      // 
      // TaxAnaCodes3
      // 
      this.TaxAnaCodes3.HeaderText = "TaxAnaCodes3";
      this.TaxAnaCodes3.Name = "TaxAnaCodes3";
      this.TaxAnaCodes3.Visible = false;
      // 
      // TaxAnaCodes4
      // 
      this.TaxAnaCodes4.HeaderText = "TaxAnaCodes4";
      this.TaxAnaCodes4.Name = "TaxAnaCodes4";
      this.TaxAnaCodes4.Visible = false;
      // 
      // TaxAnaCodes5
      // 
      this.TaxAnaCodes5.HeaderText = "TaxAnaCodes5";
      this.TaxAnaCodes5.Name = "TaxAnaCodes5";
      this.TaxAnaCodes5.Visible = false;
      // 
      // TaxAnaCodes6
      // 
      this.TaxAnaCodes6.HeaderText = "TaxAnaCodes6";
      this.TaxAnaCodes6.Name = "TaxAnaCodes6";
      this.TaxAnaCodes6.Visible = false;
      // 
      // TaxAnaCodes7
      // 
      this.TaxAnaCodes7.HeaderText = "TaxAnaCodes7";
      this.TaxAnaCodes7.Name = "TaxAnaCodes7";
      this.TaxAnaCodes7.Visible = false;
      // 
      // TaxAnaCodes8
      // 
      this.TaxAnaCodes8.HeaderText = "TaxAnaCodes8";
      this.TaxAnaCodes8.Name = "TaxAnaCodes8";
      this.TaxAnaCodes8.Visible = false;
      // 
      // TaxAnaCodes9
      // 
      this.TaxAnaCodes9.HeaderText = "TaxAnaCodes9";
      this.TaxAnaCodes9.Name = "TaxAnaCodes9";
      this.TaxAnaCodes9.Visible = false;
      // 
      // TaxAnaCodes10
      // 
      this.TaxAnaCodes10.HeaderText = "TaxAnaCodes10";
      this.TaxAnaCodes10.Name = "TaxAnaCodes10";
      this.TaxAnaCodes10.Visible = false;
      // 
      // TaxGrid_column_1
      // 
      this.TaxGrid_column_1.HeaderText = "column#1";
      this.TaxGrid_column_1.Name = "TaxGrid_column_1";
      this.TaxGrid_column_1.Width = 80;
      // 
      // TaxGrid_column_2
      // 
      this.TaxGrid_column_2.HeaderText = "column#2";
      this.TaxGrid_column_2.Name = "TaxGrid_column_2";
      this.TaxGrid_column_2.Width = 80;
      // 
      // TaxGrid_column_3
      // 
      this.TaxGrid_column_3.HeaderText = "column#3";
      this.TaxGrid_column_3.Name = "TaxGrid_column_3";
      this.TaxGrid_column_3.Width = 80;
      // 
      // TaxGrid_column_4
      // 
      this.TaxGrid_column_4.HeaderText = "column#4";
      this.TaxGrid_column_4.Name = "TaxGrid_column_4";
      this.TaxGrid_column_4.Width = 81;
      // 
      // TaxGrid_column_5
      // 
      this.TaxGrid_column_5.HeaderText = "column#5";
      this.TaxGrid_column_5.Name = "TaxGrid_column_5";
      this.TaxGrid_column_5.Width = 90;
      // 
      // TaxGrid_column_6
      // 
      this.TaxGrid_column_6.HeaderText = "column#6";
      this.TaxGrid_column_6.Name = "TaxGrid_column_6";
      this.TaxGrid_column_6.Width = 60;
      // 
      // TaxGrid_column_7
      // 
      this.TaxGrid_column_7.HeaderText = "column#7";
      this.TaxGrid_column_7.Name = "TaxGrid_column_7";
      this.TaxGrid_column_7.Width = 37;
      // 
      // TaxGrid_column_8
      // 
      this.TaxGrid_column_8.HeaderText = "column#8";
      this.TaxGrid_column_8.Name = "TaxGrid_column_8";
      this.TaxGrid_column_8.Width = 54;
      // 
      // TaxGrid_column_9
      // 
      this.TaxGrid_column_9.HeaderText = "column#9";
      this.TaxGrid_column_9.Name = "TaxGrid_column_9";
      this.TaxGrid_column_9.Width = 49;
      // 
      // TaxGrid_column_10
      // 
      this.TaxGrid_column_10.HeaderText = "column#10";
      this.TaxGrid_column_10.Name = "TaxGrid_column_10";
      this.TaxGrid_column_10.Width = 44;
      // 
      // TaxGrid_column_11
      // 
      this.TaxGrid_column_11.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
      this.TaxGrid_column_11.HeaderText = "column#11";
      this.TaxGrid_column_11.MinimumWidth = 50;
      this.TaxGrid_column_11.Name = "TaxGrid_column_11";
      // 
      // NLAccountInfoPanel
      // 
      ((Burkovsky.Controls.ActionListProvider)(this.ActionList1)).SetAction((System.ComponentModel.Component)(this.NLAccountInfoPanel), null);
      this.NLAccountInfoPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.NLAccountInfoPanel.Location = new System.Drawing.Point(0, 551);
      this.NLAccountInfoPanel.Name = "NLAccountInfoPanel";
      this.NLAccountInfoPanel.ShouldTranslate = true;
      this.NLAccountInfoPanel.Size = new System.Drawing.Size(845, 33);
      this.NLAccountInfoPanel.TabIndex = 0;
      this.NLAccountInfoPanel.Text = null;
      // 
      // ActionList1
      // 
      ((Burkovsky.Controls.ActionListProvider)(this.ActionList1)).ActionImages = null;
      ((Burkovsky.Controls.ActionListProvider)(this.ActionList1)).Actions.Add(this.DeleteAction);
      ((Burkovsky.Controls.ActionListProvider)(this.ActionList1)).Actions.Add(this.DetailAction);
      ((Burkovsky.Controls.ActionListProvider)(this.ActionList1)).Actions.Add(this.NewAction);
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
      // NewAction
      // 
      this.NewAction.Category = "";
      this.NewAction.Checked = false;
      this.NewAction.ID = "NewAction";
      this.NewAction.ShortcutKeys = System.Windows.Forms.Keys.None;
      this.NewAction.Text = "New";
      this.NewAction.ToolTipText = "";
      this.NewAction.Execute += new System.EventHandler(this.NewActionExecute);
      // 
      // New1
      // 
      ((Burkovsky.Controls.ActionListProvider)(this.ActionList1)).SetAction((System.ComponentModel.Component)(this.New1), this.NewAction);
      this.New1.ImageTransparentColor = System.Drawing.Color.White;
      this.New1.Name = "New1";
      this.New1.Size = new System.Drawing.Size(107, 22);
      this.New1.Text = "New";
      // 
      // Detail1
      // 
      ((Burkovsky.Controls.ActionListProvider)(this.ActionList1)).SetAction((System.ComponentModel.Component)(this.Detail1), this.DetailAction);
      this.Detail1.ImageTransparentColor = System.Drawing.Color.White;
      this.Detail1.Name = "Detail1";
      this.Detail1.Size = new System.Drawing.Size(107, 22);
      this.Detail1.Text = "Detail";
      // 
      // Delete1
      // 
      ((Burkovsky.Controls.ActionListProvider)(this.ActionList1)).SetAction((System.ComponentModel.Component)(this.Delete1), this.DeleteAction);
      this.Delete1.ImageTransparentColor = System.Drawing.Color.White;
      this.Delete1.Name = "Delete1";
      this.Delete1.Size = new System.Drawing.Size(107, 22);
      this.Delete1.Text = "Delete";
      // 
      // RemoveTaxEntryAction
      // 
      this.RemoveTaxEntryAction.Category = "";
      this.RemoveTaxEntryAction.Checked = false;
      this.RemoveTaxEntryAction.ID = "";
      this.RemoveTaxEntryAction.ShortcutKeys = System.Windows.Forms.Keys.None;
      this.RemoveTaxEntryAction.Text = "Remove Tax Entry";
      this.RemoveTaxEntryAction.ToolTipText = "Remove Tax Entry";
      this.RemoveTaxEntryAction.Execute += new System.EventHandler(this.RemoveTaxEntryActionExecute);
      // 
      // TablePopupMenu
      // 
      this.TablePopupMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.New1,
            this.Detail1,
            this.Delete1});
      this.TablePopupMenu.Name = "TablePopupMenu";
      this.TablePopupMenu.Size = new System.Drawing.Size(108, 70);
      // 
      // Translator
      // 
      this.Translator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Translator.BackgroundImage")));
      this.Translator.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
      this.Translator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.Translator.DifferentParent = "VTransferAuditInvoiceEntryListFrame_1";
      this.Translator.Location = new System.Drawing.Point(152, 104);
      this.Translator.MaximumSize = new System.Drawing.Size(26, 26);
      this.Translator.MinimumSize = new System.Drawing.Size(26, 26);
      this.Translator.Module = "TransferCorrection";
      this.Translator.Name = "Translator";
      this.Translator.ParentControl = this;
      this.Translator.Size = new System.Drawing.Size(26, 26);
      this.Translator.TabIndex = 2;
      // 
      // TVTransferEntryListFrame
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.AutoSize = true;
      this.Controls.Add(this.Panel_Aligner);
      this.Controls.Add(this.ActionList1);
      this.Controls.Add(this.Translator);
      this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.Name = "TVTransferEntryListFrame";
      this.Size = new System.Drawing.Size(845, 584);
      this.Panel_Aligner.ResumeLayout(false);
      this.VPanel1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.TaxGrid)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ActionList1)).EndInit();
      this.TablePopupMenu.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.Translator)).EndInit();
      this.ResumeLayout(false);

		}

		/// <summary>
		/// Removing a tax entry is done entirely by the state, with no grid indices passed in.
		/// </summary>
		private void RemoveTaxEntryActionExecute(Object Sender, System.EventArgs e) {
			if (mState != null)
				mState.RemoveTaxEntryActionExecute();
		}

		private void DetailActionExecute(Object Sender, System.EventArgs e) {
			
		}

		/// <summary>
		/// New and Delete both go through the state's controller rather than the state itself.
		/// </summary>
		private void DeleteActionExecute(Object Sender, System.EventArgs e) {
			if (mState != null)
				mState.GetController().Delete();
		}

		private void NewActionExecute(Object Sender, System.EventArgs e) {
			if (mState != null)
				mState.GetController().Create();
		}

		/// <summary>
		/// The visual column and row are converted to data indices before the state is asked,
		/// because hidden columns mean a visual position may not match a data column. With no state
		/// set, the formatter is left as it came in.
		/// </summary>
		private void TaxGridVOnFormatCell(Int32 col, Int32 row, ref VarCom10.VCellFormatter formatter) {
			if (mState != null) {
				formatter = mState.TaxGridGetCellFormatter(TaxGrid.CellToDataColumnIndex(col), TaxGrid.CellToDataRowIndex(row));
			}
		}

		/// <summary>
		/// CanEdit keeps the grid's own value when no state is set.
		/// </summary>
		private void TaxGridVOnCanEditCell(Object Sender, Int32 ACol, Int32 ARow, ref Boolean CanEdit) {
			if (mState != null) 
				CanEdit = mState.TaxGridIsCellEditable(TaxGrid.CellToDataColumnIndex(ACol), TaxGrid.CellToDataRowIndex(ARow));
		}

		private void TaxGridGetEditorType(Int32 ACol, Int32 ARow, ref TEditorType AEditor) { 
			if (mState != null)
				AEditor = mState.TaxGridGetEditor(TaxGrid.CellToDataColumnIndex(ACol), TaxGrid.CellToDataRowIndex(ARow));						 
		}

		/// <summary>
		/// CurrentCellDirtyStateChanged fires as soon as a cell is edited, before the value is
		/// committed, so saving is enabled on the first change.
		/// </summary>
		private void TaxGridChange(Object Sender, System.EventArgs e) {
			if (mState != null) 
				mState.EnableSave();				
		}

		/// <summary>
		/// This is hooked only to the main grid's ColumnWidthChanged, so widths are synchronised
		/// only after the main grid is resized. It returns early at design time so that no state
		/// calls are made in the designer.
		/// </summary>
		private void GridEndColumnSize(object sender, System.Windows.Forms.DataGridViewColumnEventArgs e)
		{
			if (DesignMode || VarCom10.NetHelpers.Designing())
				return;
		  // Synchronise subgrid with main grid or visa versa
		  if (mState != null)
			mState.SynchronizeGridColumns();
		}

		/// <summary>
		/// This works like the tax grid formatter, but it asks the state for the main grid's
		/// formatter instead.
		/// </summary>
		private void Grid_VOnFormatCell(Int32 ACol, Int32 ARow, ref VarCom10.VCellFormatter formatter)
		{
			if (mState != null) {
				formatter = mState.GridGetCellFormatter(Grid.CellToDataColumnIndex(ACol), Grid.CellToDataRowIndex(ARow));
			}
		}
	}
}
