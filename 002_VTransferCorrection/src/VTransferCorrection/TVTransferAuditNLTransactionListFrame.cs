/*
 * A WinForms user control that shows a panel of filter fields above a read-only, full-row-select
 * grid of journal transactions, with a context menu for Detail, Delete and Import. The three menu
 * items are bound to actions through ActionList1, and each action's Execute handler forwards to
 * the state object held in mState. The checkbox click handler also forwards to that state object.
 * Until SetState supplies a state, every handler does nothing.
 */
namespace VTransferCorrection
{
	using System;
	using System.Drawing;
	public class TVTransferAuditNLTransactionListFrame : VarCom10.ImageListUserControl
	{
		public VarCom10.TVPanel Panel_Aligner;
		public VarCom10.VStateGrid Grid;
		public VarCom10.VDataGridEditColumn Grid_Company;
		public VarCom10.VDataGridEditColumn Grid_ReferenceNumber;
		public VarCom10.VDataGridEditColumn Grid_SequenceNumber;
		public VarCom10.VDataGridEditColumn Grid_DocumenttDate;
		public VarCom10.VDataGridEditColumn Grid_TransactionDate;
		public VarCom10.VDataGridEditColumn Grid_HasError;
		public System.Windows.Forms.ContextMenuStrip TablePopupMenu;
		public System.Windows.Forms.ToolStripMenuItem Detail1;
		public System.Windows.Forms.ToolStripMenuItem Delete1;
		public System.Windows.Forms.ToolStripMenuItem Import1;
		public VarCom10.TVPanel VPanel1;
		public VarCom10.TVLabel NLTransactionHeaderLabel;
		public VarCom10.TVLabel ErroneusRecordsOnlyLabel;
		public VarCom10.TVLabel UserLabel;
		public VarCom10.TVLabel FromTransactionDateLabel;
		public VarCom10.TVLabel FromDocumentDateLabel;
		public VarCom10.TVLabel ToTransactionDateLabel;
		public VarCom10.TVLabel ReferenceNumberLabel;
		public VarCom10.TVLabel ToDocumentDateLabel;
		public VarCom10.TVLabel FromAmountLabel;
		public VarCom10.TVLabel SequenceNumberLabel;
		public VarCom10.TVLabel CostcenterLabel;
		public VarCom10.TVLabel ToAmountLabel;
		public VarCom10.TVLabel DescriptionLabel;
		public VarCom10.TVCheckBox ErroneusRecordsOnlyCheckBox;
		public VarCom10.TVComboBox UserComboBox;
		public VarCom10.TVDateField FromTransactionDateField;
		public VarCom10.TVDateField ToTransactionDateField;
		public VarCom10.TVDateField FromDocumentDateField;
		public VarCom10.TVDateField ToDocumentDateField;
		public VarCom10.TVEdit ReferenceNumberEdit;
		public VarCom10.TVEdit SequenceNumberEdit;
		public VarCom10.TVNumberField FromAmountNumberField;
		public VarCom10.TVNumberField ToAmountNumberField;
		public VarCom10.TVComboBox CostcenterComboBox;
		public VarCom10.TVEdit DescriptionEdit;
		public VarCom10.TTntActionList ActionList1;
		public Burkovsky.Controls.TTntAction DeleteAction;
		public Burkovsky.Controls.TTntAction DetailAction;
		public Burkovsky.Controls.TTntAction ImportAction;
		public VarCom10.TVTranslator ListTranslator;
		private System.ComponentModel.IContainer components;
		
		public TVTransferAuditNLTransactionListFrame()
		{
			try
			{
				// If building the controls throws, the base disposal releases whatever was already
				// created, then the exception is rethrown to the caller.
				InitializeComponent();
			}
			catch ( Exception )
			{
				base.Dispose( true );
				throw;
			}
		}
		
		#region Module State
		
		/// <summary>
		/// Must be called after construction for any menu action or the checkbox to have an effect;
		/// calling it again replaces the previous state.
		/// </summary>
		public void SetState( TransferAuditNLTransactionListState state )
		{
			mState = state;
		}
		
		/// <summary>
		/// Null until SetState runs; each handler tests it before use.
		/// </summary>
		protected TransferAuditNLTransactionListState mState;
		
		#endregion
		
		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				// Container disposal sits in try so that base.Dispose(true) in the finally still
				// runs if a component throws while being disposed.
				try
				{
					if ( components != null )
						components.Dispose();
				}
				finally
				{
					base.Dispose( true );
				}
			}
			else
			{
				base.Dispose( false );
			}
		}
		
		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VTransferCorrection.TVTransferAuditNLTransactionListFrame));
			this.Panel_Aligner = new VarCom10.TVPanel();
			this.Grid = new VarCom10.VStateGrid();
			this.Grid_Company = new VarCom10.VDataGridEditColumn();
			this.Grid_ReferenceNumber = new VarCom10.VDataGridEditColumn();
			this.Grid_SequenceNumber = new VarCom10.VDataGridEditColumn();
			this.Grid_DocumenttDate = new VarCom10.VDataGridEditColumn();
			this.Grid_TransactionDate = new VarCom10.VDataGridEditColumn();
			this.Grid_HasError = new VarCom10.VDataGridEditColumn();
			this.TablePopupMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.Detail1 = new System.Windows.Forms.ToolStripMenuItem();
			this.Delete1 = new System.Windows.Forms.ToolStripMenuItem();
			this.Import1 = new System.Windows.Forms.ToolStripMenuItem();
			this.VPanel1 = new VarCom10.TVPanel();
			this.NLTransactionHeaderLabel = new VarCom10.TVLabel();
			this.ErroneusRecordsOnlyLabel = new VarCom10.TVLabel();
			this.UserLabel = new VarCom10.TVLabel();
			this.FromTransactionDateLabel = new VarCom10.TVLabel();
			this.FromDocumentDateLabel = new VarCom10.TVLabel();
			this.ToTransactionDateLabel = new VarCom10.TVLabel();
			this.ReferenceNumberLabel = new VarCom10.TVLabel();
			this.ToDocumentDateLabel = new VarCom10.TVLabel();
			this.FromAmountLabel = new VarCom10.TVLabel();
			this.SequenceNumberLabel = new VarCom10.TVLabel();
			this.CostcenterLabel = new VarCom10.TVLabel();
			this.ToAmountLabel = new VarCom10.TVLabel();
			this.DescriptionLabel = new VarCom10.TVLabel();
			this.ErroneusRecordsOnlyCheckBox = new VarCom10.TVCheckBox();
			this.UserComboBox = new VarCom10.TVComboBox();
			this.FromTransactionDateField = new VarCom10.TVDateField();
			this.ToTransactionDateField = new VarCom10.TVDateField();
			this.FromDocumentDateField = new VarCom10.TVDateField();
			this.ToDocumentDateField = new VarCom10.TVDateField();
			this.ReferenceNumberEdit = new VarCom10.TVEdit();
			this.SequenceNumberEdit = new VarCom10.TVEdit();
			this.FromAmountNumberField = new VarCom10.TVNumberField();
			this.ToAmountNumberField = new VarCom10.TVNumberField();
			this.CostcenterComboBox = new VarCom10.TVComboBox();
			this.DescriptionEdit = new VarCom10.TVEdit();
			this.ActionList1 = new VarCom10.TTntActionList(this.components);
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
			this.Panel_Aligner.Size = new System.Drawing.Size( 845, 584 );
			this.Panel_Aligner.TabIndex = 0;
			this.Panel_Aligner.Text = null;
			// 
			// Grid
			// 
			this.Grid.AdditionalExcelInfo = null;
			this.Grid.AdvanceOnEnter = true;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Info;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ));
			this.Grid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
			this.Grid.BackgroundColor = System.Drawing.SystemColors.Control;
			this.Grid.ColumnHeadersHeight = 35;
			this.Grid.ColumnHidden = ( (System.Collections.Specialized.StringCollection)( resources.GetObject( "Grid.ColumnHidden" ) ) );
			this.Grid.ColumnHide = ( (System.Collections.Specialized.StringCollection)( resources.GetObject( "Grid.ColumnHide" ) ) );
			this.Grid.Columns.AddRange( new System.Windows.Forms.DataGridViewColumn[] { this.Grid_Company, this.Grid_ReferenceNumber, this.Grid_SequenceNumber, this.Grid_DocumenttDate, this.Grid_TransactionDate, this.Grid_HasError } );
			this.Grid.ContextMenuStrip = this.TablePopupMenu;
			this.Grid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Grid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.Grid.EditorMode = false;
			this.Grid.FixedCols = 0;
			this.Grid.GridImages = null;
			this.Grid.Location = new System.Drawing.Point( 0, 232 );
			this.Grid.Name = "Grid";
			this.Grid.ReadOnly = true;
			this.Grid.RowsCount = 1;
			this.Grid.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ));
			this.Grid.RowTemplate.Height = 21;
			this.Grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.Grid.ShowMaxMinDate = false;
			this.Grid.ShowZero = false;
			this.Grid.Size = new System.Drawing.Size( 845, 352 );
			this.Grid.TabIndex = 1;
			this.Grid.VFixedColumns = 0;
			this.Grid.VRowSelection = true;
			this.Grid.MultiSelect = true;
			// 
			// Grid_Company
			// 
			this.Grid_Company.HeaderText = "Company";
			this.Grid_Company.Name = "Grid_Company";
			this.Grid_Company.ReadOnly = true;
			this.Grid_Company.Width = 80;
			// 
			// Grid_ReferenceNumber
			// 
			this.Grid_ReferenceNumber.HeaderText = "Reference Number";
			this.Grid_ReferenceNumber.Name = "Grid_ReferenceNumber";
			this.Grid_ReferenceNumber.ReadOnly = true;
			this.Grid_ReferenceNumber.Width = 79;
			// 
			// Grid_SequenceNumber
			// 
			this.Grid_SequenceNumber.HeaderText = "Sequence Number";
			this.Grid_SequenceNumber.Name = "Grid_SequenceNumber";
			this.Grid_SequenceNumber.ReadOnly = true;
			this.Grid_SequenceNumber.Width = 79;
			// 
			// Grid_DocumenttDate
			// 
			this.Grid_DocumenttDate.HeaderText = "Document Date";
			this.Grid_DocumenttDate.Name = "Grid_DocumenttDate";
			this.Grid_DocumenttDate.ReadOnly = true;
			this.Grid_DocumenttDate.Width = 79;
			// 
			// Grid_TransactionDate
			// 
			this.Grid_TransactionDate.HeaderText = "Transaction Date";
			this.Grid_TransactionDate.Name = "Grid_TransactionDate";
			this.Grid_TransactionDate.ReadOnly = true;
			this.Grid_TransactionDate.Width = 79;
			// 
			// Grid_HasError
			// 
			this.Grid_HasError.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.Grid_HasError.HeaderText = "Has Error";
			this.Grid_HasError.MinimumWidth = 50;
			this.Grid_HasError.Name = "Grid_HasError";
			this.Grid_HasError.ReadOnly = true;
			// 
			// TablePopupMenu
			// 
			this.TablePopupMenu.Items.AddRange( new System.Windows.Forms.ToolStripItem[] { this.Detail1, this.Delete1, this.Import1 } );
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
			// Import1
			// 
			this.ActionList1.SetAction( this.Import1, this.ImportAction );
			this.Import1.ImageTransparentColor = System.Drawing.Color.White;
			this.Import1.Name = "Import1";
			this.Import1.Size = new System.Drawing.Size( 110, 22 );
			this.Import1.Text = "Import";
			// 
			// VPanel1
			// 
			this.ActionList1.SetAction( this.VPanel1, null );
			this.VPanel1.Controls.Add( this.NLTransactionHeaderLabel );
			this.VPanel1.Controls.Add( this.ErroneusRecordsOnlyLabel );
			this.VPanel1.Controls.Add( this.UserLabel );
			this.VPanel1.Controls.Add( this.FromTransactionDateLabel );
			this.VPanel1.Controls.Add( this.FromDocumentDateLabel );
			this.VPanel1.Controls.Add( this.ToTransactionDateLabel );
			this.VPanel1.Controls.Add( this.ReferenceNumberLabel );
			this.VPanel1.Controls.Add( this.ToDocumentDateLabel );
			this.VPanel1.Controls.Add( this.FromAmountLabel );
			this.VPanel1.Controls.Add( this.SequenceNumberLabel );
			this.VPanel1.Controls.Add( this.CostcenterLabel );
			this.VPanel1.Controls.Add( this.ToAmountLabel );
			this.VPanel1.Controls.Add( this.DescriptionLabel );
			this.VPanel1.Controls.Add( this.ErroneusRecordsOnlyCheckBox );
			this.VPanel1.Controls.Add( this.UserComboBox );
			this.VPanel1.Controls.Add( this.FromTransactionDateField );
			this.VPanel1.Controls.Add( this.ToTransactionDateField );
			this.VPanel1.Controls.Add( this.FromDocumentDateField );
			this.VPanel1.Controls.Add( this.ToDocumentDateField );
			this.VPanel1.Controls.Add( this.ReferenceNumberEdit );
			this.VPanel1.Controls.Add( this.SequenceNumberEdit );
			this.VPanel1.Controls.Add( this.FromAmountNumberField );
			this.VPanel1.Controls.Add( this.ToAmountNumberField );
			this.VPanel1.Controls.Add( this.CostcenterComboBox );
			this.VPanel1.Controls.Add( this.DescriptionEdit );
			this.VPanel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.VPanel1.Location = new System.Drawing.Point( 0, 0 );
			this.VPanel1.Name = "VPanel1";
			this.VPanel1.ShouldTranslate = true;
			this.VPanel1.Size = new System.Drawing.Size( 845, 232 );
			this.VPanel1.TabIndex = 0;
			this.VPanel1.Text = null;
			// 
			// NLTransactionHeaderLabel
			// 
			this.NLTransactionHeaderLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.NLTransactionHeaderLabel.AutoTruncate = false;
			this.NLTransactionHeaderLabel.CheckBox = null;
			this.NLTransactionHeaderLabel.FocusControl = null;
			this.NLTransactionHeaderLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ));
			this.NLTransactionHeaderLabel.ForeColor = System.Drawing.SystemColors.ControlText;
			this.NLTransactionHeaderLabel.Location = new System.Drawing.Point( 10, 10 );
			this.NLTransactionHeaderLabel.Margin = new System.Windows.Forms.Padding( 0 );
			this.NLTransactionHeaderLabel.Name = "NLTransactionHeaderLabel";
			this.NLTransactionHeaderLabel.Size = new System.Drawing.Size( 144, 13 );
			this.NLTransactionHeaderLabel.TabIndex = 1;
			this.NLTransactionHeaderLabel.Text = "N/L Journal Transaction";
			this.NLTransactionHeaderLabel.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			// 
			// ErroneusRecordsOnlyLabel
			// 
			this.ErroneusRecordsOnlyLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.ErroneusRecordsOnlyLabel.AutoTruncate = false;
			this.ErroneusRecordsOnlyLabel.CheckBox = null;
			this.ErroneusRecordsOnlyLabel.FocusControl = null;
			this.ErroneusRecordsOnlyLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ));
			this.ErroneusRecordsOnlyLabel.Location = new System.Drawing.Point( 63, 210 );
			this.ErroneusRecordsOnlyLabel.Margin = new System.Windows.Forms.Padding( 0 );
			this.ErroneusRecordsOnlyLabel.Name = "ErroneusRecordsOnlyLabel";
			this.ErroneusRecordsOnlyLabel.Size = new System.Drawing.Size( 120, 13 );
			this.ErroneusRecordsOnlyLabel.TabIndex = 2;
			this.ErroneusRecordsOnlyLabel.Text = "Erroneus Records Only";
			this.ErroneusRecordsOnlyLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// UserLabel
			// 
			this.UserLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.UserLabel.AutoTruncate = false;
			this.UserLabel.CheckBox = null;
			this.UserLabel.FocusControl = null;
			this.UserLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ));
			this.UserLabel.Location = new System.Drawing.Point( 151, 42 );
			this.UserLabel.Margin = new System.Windows.Forms.Padding( 0 );
			this.UserLabel.Name = "UserLabel";
			this.UserLabel.Size = new System.Drawing.Size( 32, 13 );
			this.UserLabel.TabIndex = 3;
			this.UserLabel.Text = "User";
			this.UserLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// FromTransactionDateLabel
			// 
			this.FromTransactionDateLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.FromTransactionDateLabel.AutoTruncate = false;
			this.FromTransactionDateLabel.CheckBox = null;
			this.FromTransactionDateLabel.FocusControl = null;
			this.FromTransactionDateLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ));
			this.FromTransactionDateLabel.Location = new System.Drawing.Point( 64, 66 );
			this.FromTransactionDateLabel.Margin = new System.Windows.Forms.Padding( 0 );
			this.FromTransactionDateLabel.Name = "FromTransactionDateLabel";
			this.FromTransactionDateLabel.Size = new System.Drawing.Size( 119, 13 );
			this.FromTransactionDateLabel.TabIndex = 4;
			this.FromTransactionDateLabel.Text = "From Transaction Date";
			this.FromTransactionDateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// FromDocumentDateLabel
			// 
			this.FromDocumentDateLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.FromDocumentDateLabel.AutoTruncate = false;
			this.FromDocumentDateLabel.CheckBox = null;
			this.FromDocumentDateLabel.FocusControl = null;
			this.FromDocumentDateLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ));
			this.FromDocumentDateLabel.Location = new System.Drawing.Point( 72, 90 );
			this.FromDocumentDateLabel.Margin = new System.Windows.Forms.Padding( 0 );
			this.FromDocumentDateLabel.Name = "FromDocumentDateLabel";
			this.FromDocumentDateLabel.Size = new System.Drawing.Size( 111, 13 );
			this.FromDocumentDateLabel.TabIndex = 6;
			this.FromDocumentDateLabel.Text = "From Document Date";
			this.FromDocumentDateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// ToTransactionDateLabel
			// 
			this.ToTransactionDateLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.ToTransactionDateLabel.AutoTruncate = false;
			this.ToTransactionDateLabel.CheckBox = null;
			this.ToTransactionDateLabel.FocusControl = null;
			this.ToTransactionDateLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ));
			this.ToTransactionDateLabel.Location = new System.Drawing.Point( 346, 66 );
			this.ToTransactionDateLabel.Margin = new System.Windows.Forms.Padding( 0 );
			this.ToTransactionDateLabel.Name = "ToTransactionDateLabel";
			this.ToTransactionDateLabel.Size = new System.Drawing.Size( 107, 13 );
			this.ToTransactionDateLabel.TabIndex = 5;
			this.ToTransactionDateLabel.Text = "To Transaction Date";
			this.ToTransactionDateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// ReferenceNumberLabel
			// 
			this.ReferenceNumberLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.ReferenceNumberLabel.AutoTruncate = false;
			this.ReferenceNumberLabel.CheckBox = null;
			this.ReferenceNumberLabel.FocusControl = null;
			this.ReferenceNumberLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ));
			this.ReferenceNumberLabel.Location = new System.Drawing.Point( 83, 114 );
			this.ReferenceNumberLabel.Margin = new System.Windows.Forms.Padding( 0 );
			this.ReferenceNumberLabel.Name = "ReferenceNumberLabel";
			this.ReferenceNumberLabel.Size = new System.Drawing.Size( 100, 13 );
			this.ReferenceNumberLabel.TabIndex = 8;
			this.ReferenceNumberLabel.Text = "Reference Number";
			this.ReferenceNumberLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// ToDocumentDateLabel
			// 
			this.ToDocumentDateLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.ToDocumentDateLabel.AutoTruncate = false;
			this.ToDocumentDateLabel.CheckBox = null;
			this.ToDocumentDateLabel.FocusControl = null;
			this.ToDocumentDateLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ));
			this.ToDocumentDateLabel.Location = new System.Drawing.Point( 354, 90 );
			this.ToDocumentDateLabel.Margin = new System.Windows.Forms.Padding( 0 );
			this.ToDocumentDateLabel.Name = "ToDocumentDateLabel";
			this.ToDocumentDateLabel.Size = new System.Drawing.Size( 99, 13 );
			this.ToDocumentDateLabel.TabIndex = 7;
			this.ToDocumentDateLabel.Text = "To Document Date";
			this.ToDocumentDateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// FromAmountLabel
			// 
			this.FromAmountLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.FromAmountLabel.AutoTruncate = false;
			this.FromAmountLabel.CheckBox = null;
			this.FromAmountLabel.FocusControl = null;
			this.FromAmountLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ));
			this.FromAmountLabel.Location = new System.Drawing.Point( 109, 138 );
			this.FromAmountLabel.Margin = new System.Windows.Forms.Padding( 0 );
			this.FromAmountLabel.Name = "FromAmountLabel";
			this.FromAmountLabel.Size = new System.Drawing.Size( 74, 13 );
			this.FromAmountLabel.TabIndex = 10;
			this.FromAmountLabel.Text = "From Amount";
			this.FromAmountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// SequenceNumberLabel
			// 
			this.SequenceNumberLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.SequenceNumberLabel.AutoTruncate = false;
			this.SequenceNumberLabel.CheckBox = null;
			this.SequenceNumberLabel.FocusControl = null;
			this.SequenceNumberLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ));
			this.SequenceNumberLabel.Location = new System.Drawing.Point( 356, 114 );
			this.SequenceNumberLabel.Margin = new System.Windows.Forms.Padding( 0 );
			this.SequenceNumberLabel.Name = "SequenceNumberLabel";
			this.SequenceNumberLabel.Size = new System.Drawing.Size( 97, 13 );
			this.SequenceNumberLabel.TabIndex = 9;
			this.SequenceNumberLabel.Text = "Sequence Number";
			this.SequenceNumberLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// CostcenterLabel
			// 
			this.CostcenterLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.CostcenterLabel.AutoTruncate = false;
			this.CostcenterLabel.CheckBox = null;
			this.CostcenterLabel.FocusControl = null;
			this.CostcenterLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ));
			this.CostcenterLabel.Location = new System.Drawing.Point( 120, 162 );
			this.CostcenterLabel.Margin = new System.Windows.Forms.Padding( 0 );
			this.CostcenterLabel.Name = "CostcenterLabel";
			this.CostcenterLabel.Size = new System.Drawing.Size( 63, 13 );
			this.CostcenterLabel.TabIndex = 12;
			this.CostcenterLabel.Text = "Costcenter";
			this.CostcenterLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// ToAmountLabel
			// 
			this.ToAmountLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.ToAmountLabel.AutoTruncate = false;
			this.ToAmountLabel.CheckBox = null;
			this.ToAmountLabel.FocusControl = null;
			this.ToAmountLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ));
			this.ToAmountLabel.Location = new System.Drawing.Point( 391, 138 );
			this.ToAmountLabel.Margin = new System.Windows.Forms.Padding( 0 );
			this.ToAmountLabel.Name = "ToAmountLabel";
			this.ToAmountLabel.Size = new System.Drawing.Size( 62, 13 );
			this.ToAmountLabel.TabIndex = 11;
			this.ToAmountLabel.Text = "To Amount";
			this.ToAmountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// DescriptionLabel
			// 
			this.DescriptionLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.DescriptionLabel.AutoTruncate = false;
			this.DescriptionLabel.CheckBox = null;
			this.DescriptionLabel.FocusControl = null;
			this.DescriptionLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ));
			this.DescriptionLabel.Location = new System.Drawing.Point( 120, 186 );
			this.DescriptionLabel.Margin = new System.Windows.Forms.Padding( 0 );
			this.DescriptionLabel.Name = "DescriptionLabel";
			this.DescriptionLabel.Size = new System.Drawing.Size( 63, 13 );
			this.DescriptionLabel.TabIndex = 13;
			this.DescriptionLabel.Text = "Description";
			this.DescriptionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// ErroneusRecordsOnlyCheckBox
			// 
			this.ActionList1.SetAction( this.ErroneusRecordsOnlyCheckBox, null );
			this.ErroneusRecordsOnlyCheckBox.Location = new System.Drawing.Point( 188, 208 );
			this.ErroneusRecordsOnlyCheckBox.Name = "ErroneusRecordsOnlyCheckBox";
			this.ErroneusRecordsOnlyCheckBox.Size = new System.Drawing.Size( 121, 17 );
			this.ErroneusRecordsOnlyCheckBox.TabIndex = 11;
			this.ErroneusRecordsOnlyCheckBox.VLabel = this.ErroneusRecordsOnlyLabel;
			this.ErroneusRecordsOnlyCheckBox.Click += new System.EventHandler( this.ErroneusRecordsOnlyCheckBoxClick );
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
			this.UserComboBox.Location = new System.Drawing.Point( 188, 38 );
			this.UserComboBox.Name = "UserComboBox";
			this.UserComboBox.Required = false;
			this.UserComboBox.RequiredColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.UserComboBox.Size = new System.Drawing.Size( 121, 21 );
			this.UserComboBox.TabIndex = 0;
			this.UserComboBox.VItems = null;
			// 
			// FromTransactionDateField
			// 
			this.FromTransactionDateField.Location = new System.Drawing.Point( 188, 62 );
			this.FromTransactionDateField.Name = "FromTransactionDateField";
			( (VarCom10.TVEdit)this.FromTransactionDateField ).Required = false;
			( (VarCom10.TVEdit)this.FromTransactionDateField ).RequiredColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.FromTransactionDateField.Size = new System.Drawing.Size( 121, 21 );
			this.FromTransactionDateField.TabIndex = 1;
			// 
			// ToTransactionDateField
			// 
			this.ToTransactionDateField.Location = new System.Drawing.Point( 458, 62 );
			this.ToTransactionDateField.Name = "ToTransactionDateField";
			( (VarCom10.TVEdit)this.ToTransactionDateField ).Required = false;
			( (VarCom10.TVEdit)this.ToTransactionDateField ).RequiredColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.ToTransactionDateField.Size = new System.Drawing.Size( 121, 21 );
			this.ToTransactionDateField.TabIndex = 2;
			// 
			// FromDocumentDateField
			// 
			this.FromDocumentDateField.Location = new System.Drawing.Point( 188, 86 );
			this.FromDocumentDateField.Name = "FromDocumentDateField";
			( (VarCom10.TVEdit)this.FromDocumentDateField ).Required = false;
			( (VarCom10.TVEdit)this.FromDocumentDateField ).RequiredColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.FromDocumentDateField.Size = new System.Drawing.Size( 121, 21 );
			this.FromDocumentDateField.TabIndex = 3;
			// 
			// ToDocumentDateField
			// 
			this.ToDocumentDateField.Location = new System.Drawing.Point( 458, 86 );
			this.ToDocumentDateField.Name = "ToDocumentDateField";
			( (VarCom10.TVEdit)this.ToDocumentDateField ).Required = false;
			( (VarCom10.TVEdit)this.ToDocumentDateField ).RequiredColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.ToDocumentDateField.Size = new System.Drawing.Size( 121, 21 );
			this.ToDocumentDateField.TabIndex = 4;
			// 
			// ReferenceNumberEdit
			// 
			this.ReferenceNumberEdit.Location = new System.Drawing.Point( 188, 110 );
			this.ReferenceNumberEdit.Name = "ReferenceNumberEdit";
			this.ReferenceNumberEdit.Required = false;
			this.ReferenceNumberEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.ReferenceNumberEdit.Size = new System.Drawing.Size( 121, 21 );
			this.ReferenceNumberEdit.TabIndex = 5;
			// 
			// SequenceNumberEdit
			// 
			this.SequenceNumberEdit.Location = new System.Drawing.Point( 458, 110 );
			this.SequenceNumberEdit.Name = "SequenceNumberEdit";
			this.SequenceNumberEdit.Required = false;
			this.SequenceNumberEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.SequenceNumberEdit.Size = new System.Drawing.Size( 121, 21 );
			this.SequenceNumberEdit.TabIndex = 6;
			// 
			// FromAmountNumberField
			// 
			this.FromAmountNumberField.DecimalPlaces = 3;
			this.FromAmountNumberField.EmptyValueAllowed = false;
			this.FromAmountNumberField.IntegerOnly = false;
			this.FromAmountNumberField.Location = new System.Drawing.Point( 188, 134 );
			this.FromAmountNumberField.MinDigits = 0;
			this.FromAmountNumberField.Name = "FromAmountNumberField";
			this.FromAmountNumberField.PositiveValuesOnly = false;
			this.FromAmountNumberField.Required = false;
			this.FromAmountNumberField.RequiredColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.FromAmountNumberField.ShowThousandSeparator = true;
			this.FromAmountNumberField.ShowZero = true;
			this.FromAmountNumberField.Size = new System.Drawing.Size( 121, 21 );
			this.FromAmountNumberField.TabIndex = 7;
			// 
			// ToAmountNumberField
			// 
			this.ToAmountNumberField.DecimalPlaces = 3;
			this.ToAmountNumberField.EmptyValueAllowed = false;
			this.ToAmountNumberField.IntegerOnly = false;
			this.ToAmountNumberField.Location = new System.Drawing.Point( 458, 134 );
			this.ToAmountNumberField.MinDigits = 0;
			this.ToAmountNumberField.Name = "ToAmountNumberField";
			this.ToAmountNumberField.PositiveValuesOnly = false;
			this.ToAmountNumberField.Required = false;
			this.ToAmountNumberField.RequiredColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.ToAmountNumberField.ShowThousandSeparator = true;
			this.ToAmountNumberField.ShowZero = true;
			this.ToAmountNumberField.Size = new System.Drawing.Size( 121, 21 );
			this.ToAmountNumberField.TabIndex = 8;
			// 
			// CostcenterComboBox
			// 
			this.CostcenterComboBox.AdditionalColor = System.Drawing.SystemColors.Info;
			this.CostcenterComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.CostcenterComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.CostcenterComboBox.Delimiter = '|';
			this.CostcenterComboBox.DropDownColumns = 1;
			this.CostcenterComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CostcenterComboBox.ItemHeight = 13;
			this.CostcenterComboBox.ItemIndex = -1;
			this.CostcenterComboBox.LicenseCode = null;
			this.CostcenterComboBox.Location = new System.Drawing.Point( 188, 158 );
			this.CostcenterComboBox.Name = "CostcenterComboBox";
			this.CostcenterComboBox.Required = false;
			this.CostcenterComboBox.RequiredColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.CostcenterComboBox.Size = new System.Drawing.Size( 121, 21 );
			this.CostcenterComboBox.TabIndex = 9;
			this.CostcenterComboBox.VItems = null;
			// 
			// DescriptionEdit
			// 
			this.DescriptionEdit.Location = new System.Drawing.Point( 188, 182 );
			this.DescriptionEdit.Name = "DescriptionEdit";
			this.DescriptionEdit.Required = false;
			this.DescriptionEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.DescriptionEdit.Size = new System.Drawing.Size( 391, 21 );
			this.DescriptionEdit.TabIndex = 10;
			// 
			// ActionList1
			// 
			this.ActionList1.ActionImages = null;
			this.ActionList1.Actions.Add( this.ImportAction );
			this.ActionList1.Actions.Add( this.DeleteAction );
			this.ActionList1.Actions.Add( this.DetailAction );
			this.ActionList1.BackgroundImage = ( (System.Drawing.Image)( resources.GetObject( "ActionList1.BackgroundImage" ) ) );
			this.ActionList1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.ActionList1.Location = new System.Drawing.Point( 584, 56 );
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
			this.ListTranslator.BackgroundImage = ( (System.Drawing.Image)( resources.GetObject( "ListTranslator.BackgroundImage" ) ) );
			this.ListTranslator.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.ListTranslator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ListTranslator.DifferentParent = null;
			this.ListTranslator.Location = new System.Drawing.Point( 544, 56 );
			this.ListTranslator.MaximumSize = new System.Drawing.Size( 26, 26 );
			this.ListTranslator.MinimumSize = new System.Drawing.Size( 26, 26 );
			this.ListTranslator.Module = "TransferCorrection";
			this.ListTranslator.Name = "ListTranslator";
			this.ListTranslator.ParentControl = this;
			this.ListTranslator.Size = new System.Drawing.Size( 26, 26 );
			this.ListTranslator.TabIndex = 2;
			// 
			// TVTransferAuditNLTransactionListFrame
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add( this.Panel_Aligner );
			this.Controls.Add( this.ActionList1 );
			this.Controls.Add( this.ListTranslator );
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ));
			this.Name = "TVTransferAuditNLTransactionListFrame";
			this.Size = new System.Drawing.Size( 845, 584 );
			this.Panel_Aligner.ResumeLayout( false );
			( (System.ComponentModel.ISupportInitialize)( this.Grid ) ).EndInit();
			this.TablePopupMenu.ResumeLayout( false );
			this.VPanel1.ResumeLayout( false );
			this.VPanel1.PerformLayout();
			( (System.ComponentModel.ISupportInitialize)( this.ActionList1 ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize)( this.ListTranslator ) ).EndInit();
			this.ResumeLayout( false );
		}
		
		#region Action Event Handlers
		
		private void ImportActionExecute( object Sender, System.EventArgs e )
		{
			if ( mState != null )
				mState.Import();
		}
		
		private void DetailActionExecute( object Sender, System.EventArgs e )
		{
			// Detail has no handler of its own here; it asks the state's controller to move to its
			// next page.
			if ( mState != null )
				mState.GetController().NextPage();
		}
		
		private void DeleteActionExecute( object Sender, System.EventArgs e )
		{
			// Deletion goes to the controller, not to the state directly.
			if ( mState != null )
				mState.GetController().Delete();
		}
		
		#endregion
		
		#region Control Event Handlers
		
		private void ErroneusRecordsOnlyCheckBoxClick( object Sender, System.EventArgs e )
		{
			if ( mState != null )
			{
				// The value is inverted: a ticked box passes false to SetWithImported, and an
				// unticked box passes true.
				mState.SetWithImported( ErroneusRecordsOnlyCheckBox.Checked == false );
			}
		}
		
		#endregion
		#endregion
	}
}
