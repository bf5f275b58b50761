/*
 * A user control that lays out the costing-split grid above an info panel, with New and Delete
 * actions that also appear in the grid's context menu, and a translator for the TransferCorrection
 * module. The owning state is attached later through SetState, and every handler does nothing
 * while it is null. The actions call the state's Create and Delete. Row changes are posted to
 * GridRowChanging. Lookups in the cost centre and cost unit columns call the state's search
 * methods.
 */
using System;
using System.Windows.Forms;
using VarCom10;

namespace VTransferCorrection
{
  // The costing splits of the selected N/L entry: cost type, cost centre, cost unit, quantity, unit, amounts,
  // description (and the cost centre analysis codes the state appends); New/Delete split, cost centre and cost unit lookups.
  public class TVTransferAuditCostingSplitListFrame : ImageListUserControl
  {
    public VarCom10.TVPanel Panel_Aligner;
    public VarCom10.VStateGrid Grid;
    public VarCom10.TVPanel CostingAccountInfoPanel;
    public VarCom10.TTntActionList ActionList1;
    public Burkovsky.Controls.TTntAction NewAction;
    public Burkovsky.Controls.TTntAction DeleteAction;
    public System.Windows.Forms.ContextMenuStrip TablePopupMenu;
    public System.Windows.Forms.ToolStripMenuItem New1;
    public System.Windows.Forms.ToolStripMenuItem Delete1;
    public VarCom10.TVTranslator Translator;
    public VarCom10.VDataGridEditColumn Grid_column_costtype;
    public VarCom10.VDataGridEditColumn Grid_column_costcentre;
    public VarCom10.VDataGridEditColumn Grid_column_costunit;
    public VarCom10.VDataGridEditColumn Grid_column_quantity;
    public VarCom10.VDataGridEditColumn Grid_column_unit;
    public VarCom10.VDataGridEditColumn Grid_column_amountFC;
    public VarCom10.VDataGridEditColumn Grid_column_amountBC;
    public VarCom10.VDataGridEditColumn Grid_column_description;
    protected VTransferCorrection.TransferAuditCostingSplitListState mState;
    System.ComponentModel.IContainer components;

    public TVTransferAuditCostingSplitListFrame()
    {
      try
      {
        // If building the controls fails, the partly built control is disposed and the exception
        // rethrown.
        InitializeComponent();
      }
      catch
      {
        base.Dispose(true);
        throw;
      }
    }

    public void SetState(VTransferCorrection.TransferAuditCostingSplitListState state)
    {
      // May be null; all handlers check for that.
      mState = state;
    }

    void InitializeComponent()
    {
      components = new System.ComponentModel.Container();
      Panel_Aligner = new VarCom10.TVPanel();
      Grid = new VarCom10.VStateGrid();
      Grid_column_costtype = new VarCom10.VDataGridEditColumn();
      Grid_column_costcentre = new VarCom10.VDataGridEditColumn();
      Grid_column_costunit = new VarCom10.VDataGridEditColumn();
      Grid_column_quantity = new VarCom10.VDataGridEditColumn();
      Grid_column_unit = new VarCom10.VDataGridEditColumn();
      Grid_column_amountFC = new VarCom10.VDataGridEditColumn();
      Grid_column_amountBC = new VarCom10.VDataGridEditColumn();
      Grid_column_description = new VarCom10.VDataGridEditColumn();
      CostingAccountInfoPanel = new VarCom10.TVPanel();
      ActionList1 = new VarCom10.TTntActionList(components);
      NewAction = new Burkovsky.Controls.TTntAction();
      DeleteAction = new Burkovsky.Controls.TTntAction();
      New1 = new System.Windows.Forms.ToolStripMenuItem();
      Delete1 = new System.Windows.Forms.ToolStripMenuItem();
      TablePopupMenu = new System.Windows.Forms.ContextMenuStrip(components);
      Translator = new VarCom10.TVTranslator();
      Panel_Aligner.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)Grid).BeginInit();
      TablePopupMenu.SuspendLayout();
      SuspendLayout();
      Panel_Aligner.Controls.Add(Grid);
      Panel_Aligner.Controls.Add(CostingAccountInfoPanel);
      Panel_Aligner.Dock = System.Windows.Forms.DockStyle.Fill;
      Panel_Aligner.Name = "Panel_Aligner";
      Panel_Aligner.ShouldTranslate = true;
      Panel_Aligner.TabIndex = 0;
      Grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { Grid_column_costtype, Grid_column_costcentre,
        Grid_column_costunit, Grid_column_quantity, Grid_column_unit, Grid_column_amountFC, Grid_column_amountBC, Grid_column_description });
      Grid.ContextMenuStrip = TablePopupMenu;
      Grid.Dock = System.Windows.Forms.DockStyle.Fill;
      Grid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
      Grid.Name = "Grid";
      Grid.RowTemplate.Height = 21;
      Grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
      Grid.TabIndex = 0;
      Grid.CurrentCellChanged += new System.EventHandler(GridCurrentCellChanged);
      Grid.OnCellLookup += new VarCom10.OnCellLookupEvent(GridCellLookup);
      Grid_column_costtype.HeaderText = "Cost Type";
      Grid_column_costtype.Name = "Grid_column_costtype";
      Grid_column_costtype.Width = 70;
      Grid_column_costcentre.HeaderText = "Cost Centre";
      Grid_column_costcentre.Name = "Grid_column_costcentre";
      Grid_column_costcentre.Width = 80;
      Grid_column_costunit.HeaderText = "Cost Unit";
      Grid_column_costunit.Name = "Grid_column_costunit";
      Grid_column_costunit.Width = 80;
      Grid_column_quantity.HeaderText = "Quantity";
      Grid_column_quantity.Name = "Grid_column_quantity";
      Grid_column_quantity.Width = 60;
      Grid_column_unit.HeaderText = "Unit";
      Grid_column_unit.Name = "Grid_column_unit";
      Grid_column_unit.Width = 44;
      Grid_column_amountFC.HeaderText = "Amount";
      Grid_column_amountFC.Name = "Grid_column_amountFC";
      Grid_column_amountFC.Width = 80;
      Grid_column_amountBC.HeaderText = "Amount in BC";
      Grid_column_amountBC.Name = "Grid_column_amountBC";
      Grid_column_amountBC.Width = 80;
      Grid_column_description.HeaderText = "Description";
      Grid_column_description.MinimumWidth = 50;
      Grid_column_description.Name = "Grid_column_description";
      Grid_column_description.Width = 150;
      CostingAccountInfoPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
      CostingAccountInfoPanel.Name = "CostingAccountInfoPanel";
      CostingAccountInfoPanel.ShouldTranslate = false;
      CostingAccountInfoPanel.Size = new System.Drawing.Size(670, 33);
      CostingAccountInfoPanel.TabIndex = 1;
      ActionList1.Actions.Add(NewAction);
      ActionList1.Actions.Add(DeleteAction);
      ActionList1.Name = "ActionList1";
      ActionList1.Size = new System.Drawing.Size(26, 26);
      ActionList1.Visible = false;
      NewAction.ID = "NewAction";
      NewAction.Text = "New";
      NewAction.Execute += new System.EventHandler(NewActionExecute);
      DeleteAction.ID = "DeleteAction";
      DeleteAction.Text = "Delete";
      DeleteAction.Execute += new System.EventHandler(DeleteActionExecute);
      ActionList1.SetAction(New1, NewAction);
      New1.Name = "New1";
      New1.Text = "New";
      ActionList1.SetAction(Delete1, DeleteAction);
      Delete1.Name = "Delete1";
      Delete1.Text = "Delete";
      TablePopupMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { New1, Delete1 });
      TablePopupMenu.Name = "TablePopupMenu";
      Translator.Module = "TransferCorrection";
      Translator.Name = "Translator";
      Translator.ParentControl = this;
      Translator.Size = new System.Drawing.Size(26, 26);
      Translator.Visible = false;
      Controls.Add(Panel_Aligner);
      Controls.Add(ActionList1);
      Controls.Add(Translator);
      Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      Name = "TVTransferAuditCostingSplitListFrame";
      Size = new System.Drawing.Size(670, 466);
      Panel_Aligner.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)Grid).EndInit();
      TablePopupMenu.ResumeLayout(false);
      ResumeLayout(false);
    }

    void NewActionExecute(object Sender, System.EventArgs e)
    {
      if (mState != null)
        mState.Create();
    }

    void DeleteActionExecute(object Sender, System.EventArgs e)
    {
      if (mState != null)
        mState.Delete();
    }

    // another split row: show its account info once the grid has selected it
    void GridCurrentCellChanged(object sender, System.EventArgs e)
    {
      // BeginInvoke runs GridRowChanging after the grid has finished moving its current cell. It
      // needs a window handle, and it checks mState again because the state can be cleared before
      // the posted call runs.
      if (mState != null && IsHandleCreated)
        BeginInvoke((MethodInvoker)delegate { if (mState != null) mState.GridRowChanging(); });
    }

    // the cost centre and cost unit lookups
    void GridCellLookup(object sender, int ACol, int ARow)
    {
      if (mState == null)
        return;
      // Maps the shown column to its data column: 1 is the cost centre and 2 the cost unit, and
      // other columns have no lookup.
      int col = Grid.CellToDataColumnIndex(ACol);
      if (col == 1)
        mState.SearchCostCentre(true);
      else if (col == 2)
        mState.SearchCostUnit(true);
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        try
        {
          // components owns the action list and the popup menu; the base dispose runs in finally.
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
  }
}
