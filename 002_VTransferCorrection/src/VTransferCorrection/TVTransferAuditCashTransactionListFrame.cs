/*
 * Shows cash transaction audit records in a grid beneath a header row that holds an "Erroneus
 * Records Only" checkbox, with a context menu offering Detail, Delete and Import. Each menu item
 * is bound through ActionList1 to an action whose Execute handler forwards to the state passed to
 * SetState, either directly or through that state's controller. The checkbox click likewise
 * updates the state's import filter. Every handler does nothing while no state is attached, so the
 * menu and the checkbox have no effect until SetState is called with a non-null state.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

using VarCom10;
using VarCom10.Dialogs.Data;

namespace VTransferCorrection
{
    public class TVTransferAuditCashTransactionListFrame :
        ImageListUserControl
    {
        /// <summary>
        /// Stays null until SetState runs, and SetState can also set it back to null, so every
        /// handler below checks it before use.
        /// </summary>
        protected TransferAuditCashTransactionListState mState;

        public TVTransferAuditCashTransactionListFrame()
        {
            InitializeComponent();
        }

        public void SetState( TransferAuditCashTransactionListState state )
        {
            this.mState = state;
        }

        public System.Windows.Forms.ContextMenuStrip TablePopupMenu;
        public System.Windows.Forms.ToolStripMenuItem Detail1;
        public System.Windows.Forms.ToolStripMenuItem Delete1;
        private System.ComponentModel.IContainer components;
        public VarCom10.TVPanel Panel_Aligner;
        public VarCom10.VStateGrid Grid;
        public VarCom10.TVPanel VPanel1;
        public VarCom10.TVLabel HeaderLabel;
        public VarCom10.TVLabel ErroneusRecordsOnlyLabel;
        public VarCom10.TVCheckBox ErroneusRecordsOnlyCheckBox;
        public VarCom10.TTntActionList ActionList1;
        public Burkovsky.Controls.TTntAction DeleteAction;
        public Burkovsky.Controls.TTntAction DetailAction;
        public System.Windows.Forms.ToolStripMenuItem ImportAction1;
        public Burkovsky.Controls.TTntAction ImportAction;
        public VarCom10.TVTranslator ListTranslator;
        public VarCom10.VDataGridEditColumn Grid_Company;
        public VarCom10.VDataGridEditColumn Grid_ReferenceNumber;
        public VarCom10.VDataGridEditColumn Grid_SequenceNumber;
        public VarCom10.VDataGridEditColumn Grid_DocumenttDate;
        public VarCom10.VDataGridEditColumn Grid_TransactionDate;
        public VarCom10.VDataGridEditColumn Grid_HasError;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The try/finally makes base.Dispose run even if disposing the designer container
            // throws.
            try
            {
                if (disposing)
                {
                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = null;
            this.components = new System.ComponentModel.Container();
            dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( TVTransferAuditCashTransactionListFrame ) );
            this.Panel_Aligner = new VarCom10.TVPanel();
            this.Grid = new VarCom10.VStateGrid();
            this.Grid_Company = new VarCom10.VDataGridEditColumn();
            this.Grid_ReferenceNumber = new VarCom10.VDataGridEditColumn();
            this.Grid_SequenceNumber = new VarCom10.VDataGridEditColumn();
            this.Grid_DocumenttDate = new VarCom10.VDataGridEditColumn();
            this.Grid_TransactionDate = new VarCom10.VDataGridEditColumn();
            this.Grid_HasError = new VarCom10.VDataGridEditColumn();
            this.TablePopupMenu = new System.Windows.Forms.ContextMenuStrip( this.components );
            this.Detail1 = new System.Windows.Forms.ToolStripMenuItem();
            this.Delete1 = new System.Windows.Forms.ToolStripMenuItem();
            this.ImportAction1 = new System.Windows.Forms.ToolStripMenuItem();
            this.VPanel1 = new VarCom10.TVPanel();
            this.HeaderLabel = new VarCom10.TVLabel();
            this.ErroneusRecordsOnlyLabel = new VarCom10.TVLabel();
            this.ErroneusRecordsOnlyCheckBox = new VarCom10.TVCheckBox();
            this.ActionList1 = new VarCom10.TTntActionList( this.components );
            this.DetailAction = new Burkovsky.Controls.TTntAction();
            this.DeleteAction = new Burkovsky.Controls.TTntAction();
            this.ImportAction = new Burkovsky.Controls.TTntAction();
            this.ListTranslator = new VarCom10.TVTranslator();
            this.Panel_Aligner.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.Grid ) ).BeginInit();
            this.TablePopupMenu.SuspendLayout();
            this.VPanel1.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.ActionList1 ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.ListTranslator ) ).BeginInit();
            this.SuspendLayout();
            // 
            // Panel_Aligner
            // 
            this.ActionList1.SetAction( this.Panel_Aligner, null );
            this.Panel_Aligner.Controls.Add( this.Grid );
            this.Panel_Aligner.Controls.Add( this.VPanel1 );
            this.Panel_Aligner.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Panel_Aligner.Location = new System.Drawing.Point( 0, 0 );
            this.Panel_Aligner.Name = "Panel_Aligner";
            this.Panel_Aligner.ShouldTranslate = true;
            this.Panel_Aligner.Size = new System.Drawing.Size( 890, 542 );
            this.Panel_Aligner.TabIndex = 0;
            this.Panel_Aligner.Text = null;
            // 
            // Grid
            // 
            this.Grid.AdditionalExcelInfo = null;
            this.Grid.AdvanceOnEnter = true;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Info;
            dataGridViewCellStyle3.Font = new System.Drawing.Font( "Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.Grid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle3;
            this.Grid.BackgroundColor = System.Drawing.SystemColors.Control;
            this.Grid.ColumnHeadersHeight = 35;
            this.Grid.ColumnHidden = (System.Collections.Specialized.StringCollection)( resources.GetObject( "Grid.ColumnHidden" ) );
            this.Grid.ColumnHide = (System.Collections.Specialized.StringCollection)( resources.GetObject( "Grid.ColumnHide" ) );
            this.Grid.Columns.AddRange( new System.Windows.Forms.DataGridViewColumn[] {
            this.Grid_Company,
            this.Grid_ReferenceNumber,
            this.Grid_SequenceNumber,
            this.Grid_DocumenttDate,
            this.Grid_TransactionDate,
            this.Grid_HasError} );
            this.Grid.ContextMenuStrip = this.TablePopupMenu;
            this.Grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Grid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.Grid.EditorMode = false;
            this.Grid.FixedCols = 0;
            this.Grid.GridImages = null;
            this.Grid.Location = new System.Drawing.Point( 0, 35 );
            this.Grid.Name = "Grid";
            this.Grid.RowsCount = 1;
            this.Grid.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font( "Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.Grid.RowTemplate.Height = 21;
            this.Grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.Grid.ShowMaxMinDate = false;
            this.Grid.ShowZero = false;
            this.Grid.Size = new System.Drawing.Size( 890, 507 );
            this.Grid.TabIndex = 0;
            this.Grid.VFixedColumns = 0;
            this.Grid.MultiSelect = true;
            this.Grid.VRowSelection = true;
            // 
            // Grid_Company
            // 
            this.Grid_Company.HeaderText = "Company";
            this.Grid_Company.Name = "Grid_Company";
            this.Grid_Company.Width = 79;
            // 
            // Grid_ReferenceNumber
            // 
            this.Grid_ReferenceNumber.HeaderText = "Reference Number";
            this.Grid_ReferenceNumber.Name = "Grid_ReferenceNumber";
            this.Grid_ReferenceNumber.Width = 79;
            // 
            // Grid_SequenceNumber
            // 
            this.Grid_SequenceNumber.HeaderText = "Sequence Number";
            this.Grid_SequenceNumber.Name = "Grid_SequenceNumber";
            this.Grid_SequenceNumber.Width = 79;
            // 
            // Grid_DocumenttDate
            // 
            this.Grid_DocumenttDate.HeaderText = "Document Date";
            this.Grid_DocumenttDate.Name = "Grid_DocumenttDate";
            this.Grid_DocumenttDate.Width = 79;
            // 
            // Grid_TransactionDate
            // 
            this.Grid_TransactionDate.HeaderText = "Transaction Date";
            this.Grid_TransactionDate.Name = "Grid_TransactionDate";
            this.Grid_TransactionDate.Width = 79;
            // 
            // Grid_HasError
            // 
            this.Grid_HasError.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Grid_HasError.HeaderText = "Has Error";
            this.Grid_HasError.MinimumWidth = 50;
            this.Grid_HasError.Name = "Grid_HasError";
            // 
            // TablePopupMenu
            // 
            this.TablePopupMenu.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.Detail1,
            this.Delete1,
            this.ImportAction1} );
            this.TablePopupMenu.Name = "TablePopupMenu";
            this.TablePopupMenu.Size = new System.Drawing.Size( 111, 70 );
            // 
            // Detail1
            // 
            this.ActionList1.SetAction( this.Detail1, this.DetailAction );
            this.Detail1.ImageTransparentColor = System.Drawing.Color.White;
            this.Detail1.Name = "Detail1";
            this.Detail1.Size = new System.Drawing.Size( 110, 22 );
            this.Detail1.Text = "Detail";
            // 
            // Delete1
            // 
            this.ActionList1.SetAction( this.Delete1, this.DeleteAction );
            this.Delete1.ImageTransparentColor = System.Drawing.Color.White;
            this.Delete1.Name = "Delete1";
            this.Delete1.Size = new System.Drawing.Size( 110, 22 );
            this.Delete1.Text = "Delete";
            // 
            // ImportAction1
            // 
            this.ActionList1.SetAction( this.ImportAction1, this.ImportAction );
            this.ImportAction1.ImageTransparentColor = System.Drawing.Color.White;
            this.ImportAction1.Name = "ImportAction1";
            this.ImportAction1.Size = new System.Drawing.Size( 110, 22 );
            this.ImportAction1.Text = "Import";
            this.ImportAction1.ToolTipText = "Import";
            // 
            // VPanel1
            // 
            this.ActionList1.SetAction( this.VPanel1, null );
            this.VPanel1.Controls.Add( this.HeaderLabel );
            this.VPanel1.Controls.Add( this.ErroneusRecordsOnlyLabel );
            this.VPanel1.Controls.Add( this.ErroneusRecordsOnlyCheckBox );
            this.VPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.VPanel1.Location = new System.Drawing.Point( 0, 0 );
            this.VPanel1.Name = "VPanel1";
            this.VPanel1.ShouldTranslate = true;
            this.VPanel1.Size = new System.Drawing.Size( 890, 35 );
            this.VPanel1.TabIndex = 1;
            this.VPanel1.Text = null;
            // 
            // HeaderLabel
            // 
            this.HeaderLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.HeaderLabel.AutoTruncate = false;
            this.HeaderLabel.CheckBox = null;
            this.HeaderLabel.FocusControl = null;
            this.HeaderLabel.Font = new System.Drawing.Font( "Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.HeaderLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.HeaderLabel.Location = new System.Drawing.Point( 10, 10 );
            this.HeaderLabel.Margin = new System.Windows.Forms.Padding( 0 );
            this.HeaderLabel.Name = "HeaderLabel";
            this.HeaderLabel.Size = new System.Drawing.Size( 110, 13 );
            this.HeaderLabel.TabIndex = 0;
            this.HeaderLabel.Text = "CashTransactions";
            this.HeaderLabel.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // ErroneusRecordsOnlyLabel
            // 
            this.ErroneusRecordsOnlyLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ErroneusRecordsOnlyLabel.AutoTruncate = false;
            this.ErroneusRecordsOnlyLabel.CheckBox = this.ErroneusRecordsOnlyCheckBox;
            this.ErroneusRecordsOnlyLabel.FocusControl = null;
            this.ErroneusRecordsOnlyLabel.Font = new System.Drawing.Font( "Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.ErroneusRecordsOnlyLabel.Location = new System.Drawing.Point( 276, 10 );
            this.ErroneusRecordsOnlyLabel.Margin = new System.Windows.Forms.Padding( 0 );
            this.ErroneusRecordsOnlyLabel.Name = "ErroneusRecordsOnlyLabel";
            this.ErroneusRecordsOnlyLabel.Size = new System.Drawing.Size( 120, 13 );
            this.ErroneusRecordsOnlyLabel.TabIndex = 1;
            this.ErroneusRecordsOnlyLabel.Text = "Erroneus Records Only";
            this.ErroneusRecordsOnlyLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ErroneusRecordsOnlyCheckBox
            // 
            this.ActionList1.SetAction( this.ErroneusRecordsOnlyCheckBox, null );
            this.ErroneusRecordsOnlyCheckBox.Location = new System.Drawing.Point( 400, 10 );
            this.ErroneusRecordsOnlyCheckBox.Name = "ErroneusRecordsOnlyCheckBox";
            this.ErroneusRecordsOnlyCheckBox.Size = new System.Drawing.Size( 17, 17 );
            this.ErroneusRecordsOnlyCheckBox.TabIndex = 0;
            this.ErroneusRecordsOnlyCheckBox.VLabel = this.ErroneusRecordsOnlyLabel;
            this.ErroneusRecordsOnlyCheckBox.Click += new System.EventHandler( this.ErroneusRecordsOnlyCheckBoxClick );
            // 
            // ActionList1
            // 
            this.ActionList1.ActionImages = null;
            this.ActionList1.Actions.Add( this.ImportAction );
            this.ActionList1.Actions.Add( this.DeleteAction );
            this.ActionList1.Actions.Add( this.DetailAction );
            this.ActionList1.BackgroundImage = ( (System.Drawing.Image)( resources.GetObject( "ActionList1.BackgroundImage" ) ) );
            this.ActionList1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ActionList1.Location = new System.Drawing.Point( 248, 48 );
            this.ActionList1.MaximumSize = new System.Drawing.Size( 26, 26 );
            this.ActionList1.MinimumSize = new System.Drawing.Size( 26, 26 );
            this.ActionList1.Name = "ActionList1";
            this.ActionList1.Size = new System.Drawing.Size( 26, 26 );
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
            this.DetailAction.Execute += new System.EventHandler( this.DetailActionExecute );
            // 
            // DeleteAction
            // 
            this.DeleteAction.Category = "";
            this.DeleteAction.Checked = false;
            this.DeleteAction.ID = "DeleteAction";
            this.DeleteAction.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.DeleteAction.Text = "Delete";
            this.DeleteAction.ToolTipText = "";
            this.DeleteAction.Execute += new System.EventHandler( this.DeleteActionExecute );
            // 
            // ImportAction
            // 
            this.ImportAction.Category = "";
            this.ImportAction.Checked = false;
            this.ImportAction.ID = "ImportAction";
            this.ImportAction.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.ImportAction.Text = "Import";
            this.ImportAction.ToolTipText = "Import";
            this.ImportAction.Execute += new System.EventHandler( this.ImportActionExecute );
            // 
            // ListTranslator
            // 
            this.ListTranslator.BackgroundImage = ( (System.Drawing.Image)( resources.GetObject( "ListTranslator.BackgroundImage" ) ) );
            this.ListTranslator.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ListTranslator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ListTranslator.DifferentParent = null;
            this.ListTranslator.Location = new System.Drawing.Point( 168, 112 );
            this.ListTranslator.MaximumSize = new System.Drawing.Size( 26, 26 );
            this.ListTranslator.MinimumSize = new System.Drawing.Size( 26, 26 );
            this.ListTranslator.Module = "TransferCorrection";
            this.ListTranslator.Name = "ListTranslator";
            this.ListTranslator.ParentControl = ( (System.Windows.Forms.Control)( this ) );
            this.ListTranslator.Size = new System.Drawing.Size( 26, 26 );
            this.ListTranslator.TabIndex = 2;
            // 
            // TVTransferAuditCashTransactionListFrame
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add( this.Panel_Aligner );
            this.Controls.Add( this.ActionList1 );
            this.Controls.Add( this.ListTranslator );
            this.Font = new System.Drawing.Font( "Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.Name = "TVTransferAuditCashTransactionListFrame";
            this.Size = new System.Drawing.Size( 890, 542 );
            this.Panel_Aligner.ResumeLayout( false );
            ( (System.ComponentModel.ISupportInitialize)( this.Grid ) ).EndInit();
            this.TablePopupMenu.ResumeLayout( false );
            this.VPanel1.ResumeLayout( false );
            this.VPanel1.PerformLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.ActionList1 ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.ListTranslator ) ).EndInit();
            this.ResumeLayout( false );

        }
        #endregion

        /// <summary>
        /// Import goes to the state itself, while Detail and Delete go through the state's
        /// controller.
        /// </summary>
        private void ImportActionExecute( System.Object Sender, System.EventArgs e )
        {
            if ( this.mState != null )
            {
                this.mState.Import();
            }
        }

        private void DetailActionExecute( System.Object Sender, System.EventArgs e )
        {
            if ( this.mState != null )
            {
                // Opening the detail view is a page step on the controller, not an action on the
                // selected grid row.
                this.mState.GetController().NextPage();
            }
        }

        private void DeleteActionExecute( System.Object Sender, System.EventArgs e )
        {
            if ( this.mState != null )
            {
                this.mState.GetController().Delete();
            }
        }

        /// <summary>
        /// The value passed is always the inverse of the box: checked sends false and unchecked
        /// sends true.
        /// </summary>
        private void ErroneusRecordsOnlyCheckBoxClick( System.Object Sender, System.EventArgs e )
        {
            if( mState != null )
            {
                if( ErroneusRecordsOnlyCheckBox.Checked == false )
                {
                    mState.SetWithImported( true );
                }
                else
                {
                    mState.SetWithImported( false );
                }
            }
        }

    }
}
