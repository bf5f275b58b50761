/*
 * Lists costing entries in a read-only, full-row-select grid with nominal account, debit and
 * credit columns above a bottom-docked panel. A popup menu's New, Detail and Delete items are
 * bound to actions. New and Delete forward to the state object given through SetState, so they do
 * nothing until it is set.
 */
using VarCom10;
namespace VTransferCorrection
{
  public class TVTransferCostingEntryListFrame : ImageListUserControl
  {
    public VarCom10.TVPanel Panel_Aligner;
    public VarCom10.VStateGrid Grid;
    public VarCom10.TVPanel NLAccountInfoPanel;
    public VarCom10.TTntActionList ActionList1;
    public Burkovsky.Controls.TTntAction NewAction;
    public Burkovsky.Controls.TTntAction DeleteAction;
    public System.Windows.Forms.ContextMenuStrip TablePopupMenu;
    public System.Windows.Forms.ToolStripMenuItem New1;
    public System.Windows.Forms.ToolStripMenuItem Delete1;
    public VarCom10.TVTranslator Translator;
    public VarCom10.VDataGridEditColumn Grid_column_0;
    public VarCom10.VDataGridEditColumn Grid_column_1;
    public VarCom10.VDataGridEditColumn Grid_column_2;
    public System.Windows.Forms.ToolStripMenuItem Detail1;
    public Burkovsky.Controls.TTntAction DetailAction;
    protected VTransferCorrection.TransferCostingEntryListState mState;
    System.ComponentModel.IContainer components;
    public TVTransferCostingEntryListFrame() 
    {
      // If building the controls throws, the partly built control is disposed before rethrowing.
      try
      {
        InitializeComponent();
      }
      catch
      {
        base.Dispose(true);
        throw;
      }
    }

    /// <summary>
    /// Passing null turns New and Delete into no-ops.
    /// </summary>
    public void SetState(VTransferCorrection.TransferCostingEntryListState state)
    {
      mState = state;
    }
    void InitializeComponent()
    {
      System.Windows.Forms.DataGridViewCellStyle Grid_column_0_CellStyle = null;
      System.ComponentModel.ComponentResourceManager resources = null;
      System.Windows.Forms.DataGridViewColumn[] Grid_Columns = null;
      System.Windows.Forms.ToolStripItem[] TablePopupMenu_Items = null;
      components = new System.ComponentModel.Container();
      Grid_column_0_CellStyle = new System.Windows.Forms.DataGridViewCellStyle();
      resources = new System.ComponentModel.ComponentResourceManager(typeof(VTransferCorrection.TVTransferCostingEntryListFrame));
      Panel_Aligner = new VarCom10.TVPanel();
      Grid = new VarCom10.VStateGrid();
      Grid_column_0 = new VarCom10.VDataGridEditColumn();
      Grid_column_1 = new VarCom10.VDataGridEditColumn();
      Grid_column_2 = new VarCom10.VDataGridEditColumn();
      NLAccountInfoPanel = new VarCom10.TVPanel();
      ActionList1 = new VarCom10.TTntActionList(components);
      DeleteAction = new Burkovsky.Controls.TTntAction();
      DetailAction = new Burkovsky.Controls.TTntAction();
      NewAction = new Burkovsky.Controls.TTntAction();
      New1 = new System.Windows.Forms.ToolStripMenuItem();
      Detail1 = new System.Windows.Forms.ToolStripMenuItem();
      Delete1 = new System.Windows.Forms.ToolStripMenuItem();
      TablePopupMenu = new System.Windows.Forms.ContextMenuStrip(components);
      Translator = new VarCom10.TVTranslator();
      Panel_Aligner.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)Grid).BeginInit();
      ((System.ComponentModel.ISupportInitialize)ActionList1).BeginInit();
      TablePopupMenu.SuspendLayout();
      SuspendLayout();
      ActionList1.SetAction(Panel_Aligner, null);
      Panel_Aligner.Controls.Add(Grid);
      Panel_Aligner.Controls.Add(NLAccountInfoPanel);
      Panel_Aligner.Dock = System.Windows.Forms.DockStyle.Fill;
      Panel_Aligner.Location = new System.Drawing.Point(0, 0);
      Panel_Aligner.Name = "Panel_Aligner";
      Panel_Aligner.ShouldTranslate = true;
      Panel_Aligner.Size = new System.Drawing.Size(845, 584);
      Panel_Aligner.TabIndex = 0;
      Grid.AdditionalExcelInfo = null;
      Grid.AdvanceOnEnter = true;
      Grid_column_0_CellStyle.BackColor = System.Drawing.SystemColors.Info;
      Grid_column_0_CellStyle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      Grid.AlternatingRowsDefaultCellStyle = Grid_column_0_CellStyle;
      Grid.BackgroundColor = System.Drawing.SystemColors.Control;
      Grid.ColumnHidden = ((System.Collections.Specialized.StringCollection)(resources.GetObject("Grid.ColumnHidden")));
      Grid.ColumnHide = ((System.Collections.Specialized.StringCollection)(resources.GetObject("Grid.ColumnHide")));
      Grid_Columns = new System.Windows.Forms.DataGridViewColumn[]{Grid_column_0, Grid_column_1, Grid_column_2};
      Grid.Columns.AddRange(Grid_Columns);
      Grid.Dock = System.Windows.Forms.DockStyle.Fill;
      Grid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
      Grid.EditorMode = false;
      Grid.FixedCols = 0;
      Grid.GridImages = null;
      Grid.Location = new System.Drawing.Point(0, 0);
      Grid.Name = "Grid";
      Grid.ReadOnly = true;
      Grid.RowsCount = 1;
      Grid.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      Grid.RowTemplate.Height = 21;
      Grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      Grid.ShowMaxMinDate = false;
      Grid.ShowZero = false;
      Grid.Size = new System.Drawing.Size(845, 551);
      Grid.TabIndex = 0;
      Grid.VFixedColumns = 0;
      Grid.VRowSelection = true;
      Grid_column_0.HeaderText = "Nominal Account";
      Grid_column_0.Name = "Grid_column_0";
      Grid_column_0.ReadOnly = true;
      Grid_column_0.Width = 107;
      Grid_column_1.HeaderText = "Debit";
      Grid_column_1.Name = "Grid_column_1";
      Grid_column_1.ReadOnly = true;
      Grid_column_1.Width = 85;
      Grid_column_2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
      Grid_column_2.HeaderText = "Credit";
      Grid_column_2.MinimumWidth = 50;
      Grid_column_2.Name = "Grid_column_2";
      Grid_column_2.ReadOnly = true;
      ActionList1.SetAction(NLAccountInfoPanel, null);
      NLAccountInfoPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
      NLAccountInfoPanel.Location = new System.Drawing.Point(0, 551);
      NLAccountInfoPanel.Name = "NLAccountInfoPanel";
      NLAccountInfoPanel.ShouldTranslate = true;
      NLAccountInfoPanel.Size = new System.Drawing.Size(845, 33);
      NLAccountInfoPanel.TabIndex = 1;
      ActionList1.ActionImages = null;
      ActionList1.Actions.Add(DeleteAction);
      ActionList1.Actions.Add(DetailAction);
      ActionList1.Actions.Add(NewAction);
      ActionList1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ActionList1.BackgroundImage")));
      ActionList1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
      ActionList1.Location = new System.Drawing.Point(248, 48);
      ActionList1.MaximumSize = new System.Drawing.Size(26, 26);
      ActionList1.MinimumSize = new System.Drawing.Size(26, 26);
      ActionList1.Name = "ActionList1";
      ActionList1.Size = new System.Drawing.Size(26, 26);
      ActionList1.TabIndex = 1;
      ActionList1.Visible = false;
      DeleteAction.Category = "";
      DeleteAction.Checked = false;
      DeleteAction.ID = "DeleteAction";
      DeleteAction.ShortcutKeys = System.Windows.Forms.Keys.None;
      DeleteAction.Text = "Delete";
      DeleteAction.ToolTipText = "";
      DeleteAction.Execute += new System.EventHandler(DeleteActionExecute);
      DetailAction.Category = "";
      DetailAction.Checked = false;
      DetailAction.ID = "DetailAction";
      DetailAction.ShortcutKeys = System.Windows.Forms.Keys.None;
      DetailAction.Text = "Detail";
      DetailAction.ToolTipText = "";
      DetailAction.Execute += new System.EventHandler(DetailActionExecute);
      NewAction.Category = "";
      NewAction.Checked = false;
      NewAction.ID = "NewAction";
      NewAction.ShortcutKeys = System.Windows.Forms.Keys.None;
      NewAction.Text = "New";
      NewAction.ToolTipText = "";
      NewAction.Execute += new System.EventHandler(NewActionExecute);
      ActionList1.SetAction(New1, NewAction);
      New1.ImageTransparentColor = System.Drawing.Color.White;
      New1.Name = "New1";
      New1.Size = new System.Drawing.Size(117, 22);
      New1.Text = "New";
      ActionList1.SetAction(Detail1, DetailAction);
      Detail1.ImageTransparentColor = System.Drawing.Color.White;
      Detail1.Name = "Detail1";
      Detail1.Size = new System.Drawing.Size(117, 22);
      Detail1.Text = "Detail";
      ActionList1.SetAction(Delete1, DeleteAction);
      Delete1.ImageTransparentColor = System.Drawing.Color.White;
      Delete1.Name = "Delete1";
      Delete1.Size = new System.Drawing.Size(117, 22);
      Delete1.Text = "Delete";
      TablePopupMenu_Items = new System.Windows.Forms.ToolStripItem[]{New1, Detail1, Delete1};
      TablePopupMenu.Items.AddRange(TablePopupMenu_Items);
      TablePopupMenu.Name = "TablePopupMenu";
      TablePopupMenu.Size = new System.Drawing.Size(118, 70);
      Translator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Translator.BackgroundImage")));
      Translator.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
      Translator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      Translator.DifferentParent = null;
      Translator.Location = new System.Drawing.Point(152, 104);
      Translator.MaximumSize = new System.Drawing.Size(26, 26);
      Translator.MinimumSize = new System.Drawing.Size(26, 26);
      Translator.Module = "TransferCorrection";
      Translator.Name = "Translator";
      Translator.ParentControl = this;
      Translator.Size = new System.Drawing.Size(26, 26);
      Translator.TabIndex = 2;
      AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      Controls.Add(Panel_Aligner);
      Controls.Add(ActionList1);
      Controls.Add(Translator);
      Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      Name = "TVTransferCostingEntryListFrame";
      Size = new System.Drawing.Size(845, 584);
      Panel_Aligner.ResumeLayout(false);
      Panel_Aligner.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)Grid).EndInit();
      ((System.ComponentModel.ISupportInitialize)ActionList1).EndInit();
      TablePopupMenu.ResumeLayout(false);
      ResumeLayout(false);
    }

    void DetailActionExecute(object Sender, System.EventArgs e)
    {
    }
    void DeleteActionExecute(object Sender, System.EventArgs e)
    {
      if(mState != null)
      {
        mState.Delete();
      }
    }
    void NewActionExecute(object Sender, System.EventArgs e)
    {
      if(mState != null)
      {
        mState.Create();
      }
    }
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
    protected override void Dispose(bool disposing)
    {
      if(disposing)
      {
        try
        {
          // The container owns the action list and popup menu, so this disposes them too.
          if(components != null)
          {
            components.Dispose();
          }
        }
        finally
        {
          // Sits in finally so the base control is disposed even if the container throws.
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
