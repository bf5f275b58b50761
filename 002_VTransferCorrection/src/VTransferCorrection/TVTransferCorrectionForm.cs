/*
 * Hosts a window that lists transfer sessions and lets the user drill into audit lists and detail
 * views for personal accounts, NL transactions, invoices, cash transactions, cash transfers and
 * representatives. Initialize builds a graph of thirteen states (one session list, six lists, six
 * details), each bound to a frame on its own page of a tabless page control. Every state is
 * registered with a single TransferCorrectionController and linked to its neighbours by
 * StateNavigation keys. UpdateVActions asks the controller and the states which toolbar commands
 * apply, and the action handlers forward to whichever state is current. Closing is vetoed or
 * allowed by the controller, and once closed the states and the controller are disposed.
 */
namespace VTransferCorrection
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Windows.Forms;
	using Burkovsky.Controls;
	using FrameworkWrapper;
	using ForwardSoftware.Windows.Forms;
	using TransferWrapper;
	using VCashbookDialogs;
	using VFrameworkComponents;
	using VFrameworkDialogs;
	using VNomledgerComponents;
	using VPersonalAccountAssociation;
	using VPersonalAccountDialogs;
	using VTransferComponents;
	using VTransferStringLists;
	using VarCom10;
	
	/// <summary>
	/// A document window whose behaviour is driven by the controller and the state objects wired up
	/// in Initialize; the designer fields below only supply the visual pieces those states bind to.
	/// </summary>
	public class TVTransferCorrectionForm : TVDocument
	{
		/// <summary>
		/// Container for the components built with it in InitializeComponent (the action list, the
		/// shared image list and the help info); DisposeInternal disposes it.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Holds twenty-one items in a fixed order; most buttons start with no action and are bound
		/// to the main window's actions in the Load handler.
		/// </summary>
		public VarCom10.TVToolBar ClientToolBar;
		public System.Windows.Forms.ToolStripButton BackToolButton;
		public System.Windows.Forms.ToolStripButton DetailToolButton;
		public System.Windows.Forms.ToolStripSeparator ToolButton1;
		public System.Windows.Forms.ToolStripSplitButton NewButton;
		public System.Windows.Forms.ToolStripButton SaveButton;
		public System.Windows.Forms.ToolStripButton DeleteButton;
		public System.Windows.Forms.ToolStripSeparator ToolButton7;
		public System.Windows.Forms.ToolStripSplitButton PrintButton;
		public System.Windows.Forms.ToolStripSeparator ToolButton8;
		public System.Windows.Forms.ToolStripButton FirstToolButton;
		public System.Windows.Forms.ToolStripButton UpToolButton;
		public System.Windows.Forms.ToolStripButton DownToolButton;
		public System.Windows.Forms.ToolStripButton LastToolButton;
		public System.Windows.Forms.ToolStripSeparator ToolButton3;
		public System.Windows.Forms.ToolStripButton ProtokollButton;
		public System.Windows.Forms.ToolStripSeparator ToolButton2;
		public VarCom10.TVCompanyComboBox FirmaComboBox;
		public System.Windows.Forms.ToolStripButton ReloadToolButton;
		public System.Windows.Forms.ToolStripButton StopToolButton;
		public System.Windows.Forms.ToolStripButton ImportToolButton;
		public System.Windows.Forms.ToolStripButton ArchiveToolButton;
		/// <summary>
		/// Page order here is the order in which InitializeComponent adds the thirteen pages, and
		/// it must match the SetPageIndex numbers given in Initialize, otherwise a state would show
		/// another state's frame.
		/// </summary>
		public VarCom10.TVPageControlWithoutTabs VPageControlWithoutTabs1;
		public System.Windows.Forms.TabPage ListTabSheet;
		public VFrameworkComponents.TTransferSessionListPanel TransferSessionListPanel1;
		public System.Windows.Forms.TabPage PersonalAccountDetailTabSheet;
		public TVTransferAuditPersonalAccountDetailFrame VTransferAuditPersonalAccountDetailFrame1;
		public System.Windows.Forms.TabPage InvoiceDetailTabSheet;
		public TVTransferAuditInvoiceDetailFrame VTransferAuditInvoiceDetailFrame1;
		public System.Windows.Forms.TabPage NLTransactionDetailTabSheet;
		public TVTransferAuditNLTransactionDetailFrame VTransferAuditNLTransactionDetailFrame1;
		public System.Windows.Forms.TabPage PAListTabSheet;
		public TVTransferAuditPersonalAccountListFrame VTransferAuditPersonalAccountListFrame1;
		public System.Windows.Forms.TabPage NLTransactionListTabSheet;
		public TVTransferAuditNLTransactionListFrame VTransferAuditNLTransactionListFrame1;
		public System.Windows.Forms.TabPage InvoiceListTabSheet;
		public TVTransferAuditInvoiceListFrame VTransferAuditInvoiceListFrame1;
		public System.Windows.Forms.TabPage CashTransactionTabSheet;
		public TVTransferAuditCashTransactionListFrame VTransferAuditCashTransactionListFrame1;
		public System.Windows.Forms.TabPage CashTransactionDetailTabSheet;
		public TVTransferAuditCashTransactionDetailFrame VTransferAuditCashTransactionDetailFrame1;
		public System.Windows.Forms.TabPage CashTransferTabSheet;
		public TVTransferAuditCashTransferListFrame VTransferAuditCashTransferListFrame1;
		public System.Windows.Forms.TabPage CashTransferDetailTabSheet;
		public TVTransferAuditCashTransferDetailFrame VTransferAuditCashTransferDetailFrame1;
		public System.Windows.Forms.StatusStrip BoStatusBar;
		/// <summary>
		/// Owns this form's own actions (Stop, Import, Archive); every other toolbar button is
		/// handed to the main window's action list on Load.
		/// </summary>
		public VarCom10.TTntActionList ActionList1;
		public Burkovsky.Controls.TTntAction StopAction;
		public Burkovsky.Controls.TTntAction ImportAction;
		public System.Windows.Forms.ImageList VImageList1;
		/// <summary>
		/// FormTranslator works on the whole form under the module "TransferCorrection", while
		/// ToolbarTranslator below works only on ClientToolBar under "base".
		/// </summary>
		public VarCom10.TVTranslator FormTranslator;
		public VarCom10.TVTranslator ToolbarTranslator;
		public VarCom10.TVHelpInfo VHelpInfo1;
		public Burkovsky.Controls.TTntAction ArchiveAction;
		public System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel3;
		public System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
		public System.Windows.Forms.TabPage RepresentativeTabPage;
		public System.Windows.Forms.TabPage RepresentativeDetailTabPage;
		public TVTransferAuditRepresentativeListFrame VTransferAuditRepresentativeListFrame1;
		public TVTransferAuditRepresentativeDetailFrame VTransferAuditRepresentativeDetailFrame1;
		public System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
		/// <summary>
		/// Provides the shared small image list that becomes BaseImageListSmall, from which
		/// ActionList1 takes the images of its actions by index.
		/// </summary>
		private VarCom10.SharedImageList1 sharedImageList11;
		protected internal System.Windows.Forms.ImageList BaseImageListSmall;

		/// <summary>
		/// Builds the designer layout; if InitializeComponent throws, the finally block disposes
		/// the partly built base form before the exception propagates.
		/// </summary>
		public TVTransferCorrectionForm() : base()
		{
			bool initializeDone = false;
			try
			{
				InitializeComponent();
				initializeDone = true;
			}			
			finally
			{
				if (!initializeDone)
					base.Dispose(true);
			}
		}

		/// <summary>
		/// Order matters: the controller must exist before any state, and each list state needs the
		/// session-list state, and each detail state its list state, as constructor arguments, so
		/// parents are always created first.
		/// </summary>
		public override void Initialize()
		{
			mTransferCorrectionController = new TransferCorrectionController(this);
			// The session-list state is the root of the graph and is bound to its panel
			// immediately; it is bound again with the other frames further down.
			mTransferSessionListState = new FATransferSessionListState(this.TransferSessionListPanel1, mTransferCorrectionController);
			TransferSessionListPanel1.SetState(mTransferSessionListState);
			
			// Each list state gets the session-list state as its parent, and the detail state
			// built after it gets that list state as its parent.
			mTransferAuditPersonalAccountListState = new TransferAuditPersonalAccountListState(VTransferAuditPersonalAccountListFrame1, mTransferCorrectionController, mTransferSessionListState);
			mTransferAuditPersonalAccountDetailState = new TransferAuditPersonalAccountDetailState(VTransferAuditPersonalAccountDetailFrame1, mTransferCorrectionController, mTransferAuditPersonalAccountListState);
			mTransferAuditNLTransactionListState = new TransferAuditNLTransactionListState(VTransferAuditNLTransactionListFrame1, mTransferCorrectionController, mTransferSessionListState);
			mTransferAuditNLTransactionDetailState = new TransferAuditNLTransactionDetailState(VTransferAuditNLTransactionDetailFrame1, mTransferCorrectionController, mTransferAuditNLTransactionListState);
			mTransferAuditInvoiceListState = new TransferAuditInvoiceListState(VTransferAuditInvoiceListFrame1, mTransferCorrectionController, mTransferSessionListState);
			mTransferAuditInvoiceDetailState = new TransferAuditInvoiceDetailState(VTransferAuditInvoiceDetailFrame1, mTransferCorrectionController, mTransferAuditInvoiceListState);
			mTransferAuditCashTransactionListState = new TransferAuditCashTransactionListState(VTransferAuditCashTransactionListFrame1, mTransferCorrectionController, mTransferSessionListState);
			mTransferAuditCashTransactionDetailState = new TransferAuditCashTransactionDetailState(VTransferAuditCashTransactionDetailFrame1, mTransferCorrectionController, mTransferAuditCashTransactionListState);
			mTransferAuditCashTransferListState = new TransferAuditCashTransferListState(VTransferAuditCashTransferListFrame1, mTransferCorrectionController, mTransferSessionListState);
			mTransferAuditCashTransferDetailState = new TransferAuditCashTransferDetailState(VTransferAuditCashTransferDetailFrame1, mTransferCorrectionController, mTransferAuditCashTransferListState);
			mTransferAuditRepresentativeListState = new TransferAuditRepresentativeListState(VTransferAuditRepresentativeListFrame1, mTransferCorrectionController, mTransferSessionListState);
			mTransferAuditRepresentativeDetailState = new TransferAuditRepresentativeDetailState(VTransferAuditRepresentativeDetailFrame1, mTransferCorrectionController, mTransferAuditRepresentativeListState);

			// Registers all thirteen states with the controller, which later answers questions
			// such as IsSaveable or IsFirstItem for whichever of them is current.
			mTransferCorrectionController.AddState(mTransferSessionListState);
			mTransferCorrectionController.AddState(mTransferAuditPersonalAccountListState);
			mTransferCorrectionController.AddState(mTransferAuditNLTransactionListState);
			mTransferCorrectionController.AddState(mTransferAuditInvoiceListState);
			mTransferCorrectionController.AddState(mTransferAuditPersonalAccountDetailState);
			mTransferCorrectionController.AddState(mTransferAuditNLTransactionDetailState);
			mTransferCorrectionController.AddState(mTransferAuditInvoiceDetailState);
			mTransferCorrectionController.AddState(mTransferAuditCashTransactionListState);
			mTransferCorrectionController.AddState(mTransferAuditCashTransactionDetailState);
			mTransferCorrectionController.AddState(mTransferAuditCashTransferListState);
			mTransferCorrectionController.AddState(mTransferAuditCashTransferDetailState);
			mTransferCorrectionController.AddState(mTransferAuditRepresentativeListState);
			mTransferCorrectionController.AddState(mTransferAuditRepresentativeDetailState);

			// Lists use the session-list state as their navigator, and each detail state uses its
			// own list, mirroring the parent arguments given to the constructors.
			mTransferAuditPersonalAccountListState.SetNavigator(mTransferSessionListState);
			mTransferAuditNLTransactionListState.SetNavigator(mTransferSessionListState);
			mTransferAuditInvoiceListState.SetNavigator(mTransferSessionListState);
			mTransferAuditCashTransactionListState.SetNavigator(mTransferSessionListState);
			mTransferAuditCashTransferListState.SetNavigator(mTransferSessionListState);
			mTransferAuditRepresentativeListState.SetNavigator(mTransferSessionListState);
			mTransferAuditPersonalAccountDetailState.SetNavigator(mTransferAuditPersonalAccountListState);
			mTransferAuditNLTransactionDetailState.SetNavigator(mTransferAuditNLTransactionListState);
			mTransferAuditInvoiceDetailState.SetNavigator(mTransferAuditInvoiceListState);
			mTransferAuditCashTransactionDetailState.SetNavigator(mTransferAuditCashTransactionListState);
			mTransferAuditCashTransferDetailState.SetNavigator(mTransferAuditCashTransferListState);
			mTransferAuditRepresentativeDetailState.SetNavigator(mTransferAuditRepresentativeListState);

			// Outgoing edges from the session list: the personal-account list is reached under
			// NEXT_STATE, and each of the other five lists has its own key.
			mTransferSessionListState.AddState(StateNavigation.NEXT_STATE, mTransferAuditPersonalAccountListState);
			mTransferSessionListState.AddState(StateNavigation.TRANSACTION_STATE, mTransferAuditNLTransactionListState);
			mTransferSessionListState.AddState(StateNavigation.INVOICE_STATE, mTransferAuditInvoiceListState);
			mTransferSessionListState.AddState(StateNavigation.CASH_STATE, mTransferAuditCashTransactionListState);
			mTransferSessionListState.AddState(StateNavigation.CASHTRANSFER_STATE, mTransferAuditCashTransferListState);
			mTransferSessionListState.AddState(StateNavigation.REPRESENTATIVE_STATE, mTransferAuditRepresentativeListState);
	
			// Each list goes back to the session list under PREVIOUS_STATE and forward to its
			// detail state under NEXT_STATE, and each detail goes back to its list.
			mTransferAuditPersonalAccountListState.AddState(StateNavigation.PREVIOUS_STATE, mTransferSessionListState);
			mTransferAuditPersonalAccountListState.AddState(StateNavigation.NEXT_STATE, mTransferAuditPersonalAccountDetailState);
			mTransferAuditPersonalAccountDetailState.AddState(StateNavigation.PREVIOUS_STATE, mTransferAuditPersonalAccountListState);

			mTransferAuditNLTransactionListState.AddState(StateNavigation.PREVIOUS_STATE, mTransferSessionListState);
			mTransferAuditNLTransactionListState.AddState(StateNavigation.NEXT_STATE, mTransferAuditNLTransactionDetailState);
			mTransferAuditNLTransactionDetailState.AddState(StateNavigation.PREVIOUS_STATE, mTransferAuditNLTransactionListState);
			
			mTransferAuditInvoiceListState.AddState(StateNavigation.PREVIOUS_STATE, mTransferSessionListState);
			mTransferAuditInvoiceListState.AddState(StateNavigation.NEXT_STATE, mTransferAuditInvoiceDetailState);
			mTransferAuditInvoiceDetailState.AddState(StateNavigation.PREVIOUS_STATE, mTransferAuditInvoiceListState);

			mTransferAuditCashTransactionListState.AddState(StateNavigation.PREVIOUS_STATE, mTransferSessionListState);
			mTransferAuditCashTransactionListState.AddState(StateNavigation.NEXT_STATE, mTransferAuditCashTransactionDetailState);

			mTransferAuditCashTransferListState.AddState(StateNavigation.PREVIOUS_STATE, mTransferSessionListState);
			mTransferAuditCashTransferListState.AddState(StateNavigation.NEXT_STATE, mTransferAuditCashTransferDetailState);

			// Back edges for the two cash detail states are added here rather than beside their
			// lists; the finished graph is the same.
			mTransferAuditCashTransactionDetailState.AddState(StateNavigation.PREVIOUS_STATE, mTransferAuditCashTransactionListState);
			mTransferAuditCashTransferDetailState.AddState(StateNavigation.PREVIOUS_STATE, mTransferAuditCashTransferListState);

			mTransferAuditRepresentativeListState.AddState(StateNavigation.PREVIOUS_STATE, mTransferSessionListState);
			mTransferAuditRepresentativeListState.AddState(StateNavigation.NEXT_STATE, mTransferAuditRepresentativeDetailState);
			mTransferAuditRepresentativeDetailState.AddState(StateNavigation.PREVIOUS_STATE, mTransferAuditRepresentativeListState);

			// Page numbers must equal each page's position in VPageControlWithoutTabs1, e.g. 4 is
			// PAListTabSheet, the fifth page added.
			mTransferSessionListState.SetPageIndex(0);
			mTransferAuditPersonalAccountDetailState.SetPageIndex(1);
			mTransferAuditInvoiceDetailState.SetPageIndex(2);
			mTransferAuditNLTransactionDetailState.SetPageIndex(3);
			mTransferAuditPersonalAccountListState.SetPageIndex(4);
			mTransferAuditNLTransactionListState.SetPageIndex(5);
			mTransferAuditInvoiceListState.SetPageIndex(6);
			
			// Passes ApplicationEnum.FA to the session-list state; the remaining page indices
			// follow.
			mTransferSessionListState.SetApplication(ApplicationEnum.FA);

			mTransferAuditCashTransactionListState.SetPageIndex(7);
			mTransferAuditCashTransactionDetailState.SetPageIndex(8);
			mTransferAuditCashTransferListState.SetPageIndex(9);
			mTransferAuditCashTransferDetailState.SetPageIndex(10);
			mTransferAuditRepresentativeListState.SetPageIndex(11);
			mTransferAuditRepresentativeDetailState.SetPageIndex(12);
			
			// Gives every frame its state so user actions in a frame reach the matching state
			// object.
			TransferSessionListPanel1.SetState(mTransferSessionListState);
			VTransferAuditPersonalAccountDetailFrame1.SetState(mTransferAuditPersonalAccountDetailState);
			VTransferAuditPersonalAccountListFrame1.SetState(mTransferAuditPersonalAccountListState);
			VTransferAuditNLTransactionDetailFrame1.SetState(mTransferAuditNLTransactionDetailState);
			VTransferAuditNLTransactionListFrame1.SetState(mTransferAuditNLTransactionListState);
			VTransferAuditInvoiceDetailFrame1.SetState(mTransferAuditInvoiceDetailState);
			VTransferAuditInvoiceListFrame1.SetState(mTransferAuditInvoiceListState);
			VTransferAuditCashTransactionDetailFrame1.SetState(mTransferAuditCashTransactionDetailState);
			VTransferAuditCashTransactionListFrame1.SetState(mTransferAuditCashTransactionListState);
			VTransferAuditCashTransferDetailFrame1.SetState(mTransferAuditCashTransferDetailState);
			VTransferAuditCashTransferListFrame1.SetState(mTransferAuditCashTransferListState);
			VTransferAuditRepresentativeDetailFrame1.SetState(mTransferAuditRepresentativeDetailState);
			VTransferAuditRepresentativeListFrame1.SetState(mTransferAuditRepresentativeListState);
			
			// The controller fills FirmaComboBox; UpdateVActions later decides whether it is
			// visible and enabled.
			mTransferCorrectionController.InitCompanyComboBox(FirmaComboBox);

			// Makes the session list the first current state, which is done only after all links,
			// page indices and frames are in place.
			mTransferCorrectionController.SetState(mTransferSessionListState);			
		}

		/// <summary>
		/// Refreshes toolbar and action availability from the current state; the null check skips
		/// all work once FormDestroy has cleared the controller, or before Initialize has set it.
		/// </summary>
		public override void UpdateVActions()
		{
			if (mTransferCorrectionController != null)
			{
				// The separator ToolButton2 is shown or hidden together with the company box so no
				// lone separator remains.
				this.FirmaComboBox.Visible = mTransferCorrectionController.IsCompanySelectionEnabled();
				this.ToolButton2.Visible = FirmaComboBox.Visible;
				this.FirmaComboBox.Enabled = mTransferCorrectionController.IsCompanySelectable();
				
				// GetDocumentController returns the same controller, so these checks reflect
				// whichever registered state is current.
				this.SetSave(GetDocumentController().IsSaveable());
				this.SetNew(GetDocumentController().IsCreateable());
				this.SetDelete(GetDocumentController().IsDeleteable());
				this.SetReload(GetDocumentController().IsReloadable());
				this.SetBack(GetDocumentController().IsStateEnabled(StateNavigation.PREVIOUS_STATE));
				this.SetDetail(mTransferCorrectionController.IsDetailable());
				
				// True when the session list is current and none of the six list states is, so the
				// four record-paging buttons are turned off on the session list.
				if (!this.mTransferAuditPersonalAccountListState.IsCurrentState() && !this.mTransferAuditInvoiceListState.IsCurrentState() && !this.mTransferAuditNLTransactionListState.IsCurrentState() && !this.mTransferAuditCashTransactionListState.IsCurrentState() && !this.mTransferAuditCashTransferListState.IsCurrentState() && !this.mTransferAuditRepresentativeListState.IsCurrentState() && this.mTransferSessionListState.IsCurrentState())
				{
					this.SetNext(false);
					this.SetPrevious(false);
					this.SetLast(false);
					this.SetFirst(false);
				}
				else
				{
					// In any detail state paging is also turned off.
					if (this.mTransferAuditInvoiceDetailState.IsCurrentState() || this.mTransferAuditPersonalAccountDetailState.IsCurrentState() || this.mTransferAuditNLTransactionDetailState.IsCurrentState() || this.mTransferAuditCashTransactionDetailState.IsCurrentState() || this.mTransferAuditCashTransferDetailState.IsCurrentState() || this.mTransferAuditRepresentativeDetailState.IsCurrentState())
					{
						this.SetNext(false);
						this.SetPrevious(false);
					
						this.SetLast(false);
						this.SetFirst(false);
					}
					else
					{
						// In a list, paging follows the position of the selection: with the first
						// of three rows selected, IsFirstItem is true, so First and Previous are
						// off while Next and Last stay on.
						this.SetNext(!GetDocumentController().IsLastItem());
						this.SetPrevious(!GetDocumentController().IsFirstItem());
			
						this.SetLast(!GetDocumentController().IsLastItem());
						this.SetFirst(!GetDocumentController().IsFirstItem());
					}
				}
				
				this.SetPrint(GetDocumentController().IsPrintable());

				// Stop is enabled when any one of the six list states reports it, regardless of
				// which state is current.
				StopAction.Enabled = this.mTransferAuditPersonalAccountListState.IsStopActionEnabled() || this.mTransferAuditInvoiceListState.IsStopActionEnabled() || this.mTransferAuditNLTransactionListState.IsStopActionEnabled() || this.mTransferAuditCashTransactionListState.IsStopActionEnabled() || this.mTransferAuditCashTransferListState.IsStopActionEnabled() || this.mTransferAuditRepresentativeListState.IsStopActionEnabled();
				// Archiving needs a printable state and a selected session whose state is not
				// TRANSFERRED; because of &&, GetSelected is only evaluated when IsPrintable
				// returns true.
				ArchiveAction.Enabled = GetDocumentController().IsPrintable() && mTransferSessionListState.GetSelected().SessionState != SessionStateEnum.TRANSFERRED;
			}
		}

		/// <summary>
		/// Shows the page with the given index; the indices are the ones assigned with SetPageIndex
		/// in Initialize.
		/// </summary>
		public override void SetActivePageIndex(System.Int32 index)
		{
			VPageControlWithoutTabs1.ActivePageIndex = index;
		}

		/// <summary>
		/// Exposes the single controller to the base document class and to UpdateVActions.
		/// </summary>
		public override VarCom10.VDocumentController GetDocumentController()
		{
			return mTransferCorrectionController;
		}

		/// <summary>
		/// Only the NL transaction list and the invoice list print a report; when any other state
		/// is current nothing happens.
		/// </summary>
		public override void DoPrint()
		{
			if (this.mTransferAuditNLTransactionListState.IsCurrentState())
			{
				this.mTransferAuditNLTransactionListState.PrintAReport();
			}
			else
			{
				if (this.mTransferAuditInvoiceListState.IsCurrentState())
				{
					this.mTransferAuditInvoiceListState.PrintAReport();
				}
			}
		}

		/// <summary>
		/// Created in Initialize and cleared in FormDestroy; the state fields below are public and
		/// assigned only in Initialize.
		/// </summary>
		private TransferCorrectionController mTransferCorrectionController;
		public FATransferSessionListState mTransferSessionListState;
		public TransferAuditPersonalAccountListState mTransferAuditPersonalAccountListState;
		public TransferAuditPersonalAccountDetailState mTransferAuditPersonalAccountDetailState;
		public TransferAuditNLTransactionDetailState mTransferAuditNLTransactionDetailState;
		public TransferAuditNLTransactionListState mTransferAuditNLTransactionListState;
		public TransferAuditInvoiceDetailState mTransferAuditInvoiceDetailState;
		public TransferAuditInvoiceListState mTransferAuditInvoiceListState;
		public TransferAuditCashTransactionDetailState mTransferAuditCashTransactionDetailState;
		public TransferAuditCashTransactionListState mTransferAuditCashTransactionListState;
		public TransferAuditCashTransferDetailState mTransferAuditCashTransferDetailState;
		public TransferAuditCashTransferListState mTransferAuditCashTransferListState;
		public TransferAuditRepresentativeDetailState mTransferAuditRepresentativeDetailState;
		public TransferAuditRepresentativeListState mTransferAuditRepresentativeListState;

		
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Windows.Forms.ToolStripItem[] ClientToolBarItems = null;
			System.Windows.Forms.ToolStripItem[] BoStatusBarItems = null;

			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TVTransferCorrectionForm));
			this.ClientToolBar = new VarCom10.TVToolBar();
            this.BackToolButton = new System.Windows.Forms.ToolStripButton();
            this.DetailToolButton = new System.Windows.Forms.ToolStripButton();
            this.ToolButton1 = new System.Windows.Forms.ToolStripSeparator();
            this.NewButton = new System.Windows.Forms.ToolStripSplitButton();
            this.SaveButton = new System.Windows.Forms.ToolStripButton();
            this.DeleteButton = new System.Windows.Forms.ToolStripButton();
            this.ToolButton7 = new System.Windows.Forms.ToolStripSeparator();
            this.PrintButton = new System.Windows.Forms.ToolStripSplitButton();
            this.ToolButton8 = new System.Windows.Forms.ToolStripSeparator();
            this.FirstToolButton = new System.Windows.Forms.ToolStripButton();
            this.UpToolButton = new System.Windows.Forms.ToolStripButton();
            this.DownToolButton = new System.Windows.Forms.ToolStripButton();
            this.LastToolButton = new System.Windows.Forms.ToolStripButton();
            this.ToolButton3 = new System.Windows.Forms.ToolStripSeparator();
            this.ProtokollButton = new System.Windows.Forms.ToolStripButton();
            this.ToolButton2 = new System.Windows.Forms.ToolStripSeparator();
            this.FirmaComboBox = new VarCom10.TVCompanyComboBox();
            this.ReloadToolButton = new System.Windows.Forms.ToolStripButton();
            this.StopToolButton = new System.Windows.Forms.ToolStripButton();
            this.ImportToolButton = new System.Windows.Forms.ToolStripButton();
            this.ArchiveToolButton = new System.Windows.Forms.ToolStripButton();
            this.VPageControlWithoutTabs1 = new VarCom10.TVPageControlWithoutTabs();
            this.ListTabSheet = new System.Windows.Forms.TabPage();
            this.TransferSessionListPanel1 = new VFrameworkComponents.TTransferSessionListPanel();
            this.PersonalAccountDetailTabSheet = new System.Windows.Forms.TabPage();
            this.VTransferAuditPersonalAccountDetailFrame1 = new VTransferCorrection.TVTransferAuditPersonalAccountDetailFrame();
            this.InvoiceDetailTabSheet = new System.Windows.Forms.TabPage();
            this.VTransferAuditInvoiceDetailFrame1 = new VTransferCorrection.TVTransferAuditInvoiceDetailFrame();
            this.NLTransactionDetailTabSheet = new System.Windows.Forms.TabPage();
            this.VTransferAuditNLTransactionDetailFrame1 = new VTransferCorrection.TVTransferAuditNLTransactionDetailFrame();
            this.PAListTabSheet = new System.Windows.Forms.TabPage();
            this.VTransferAuditPersonalAccountListFrame1 = new VTransferCorrection.TVTransferAuditPersonalAccountListFrame();
            this.NLTransactionListTabSheet = new System.Windows.Forms.TabPage();
            this.VTransferAuditNLTransactionListFrame1 = new VTransferCorrection.TVTransferAuditNLTransactionListFrame();
            this.InvoiceListTabSheet = new System.Windows.Forms.TabPage();
            this.VTransferAuditInvoiceListFrame1 = new VTransferCorrection.TVTransferAuditInvoiceListFrame();
            this.CashTransactionTabSheet = new System.Windows.Forms.TabPage();
            this.VTransferAuditCashTransactionListFrame1 = new VTransferCorrection.TVTransferAuditCashTransactionListFrame();
            this.CashTransactionDetailTabSheet = new System.Windows.Forms.TabPage();
            this.VTransferAuditCashTransactionDetailFrame1 = new VTransferCorrection.TVTransferAuditCashTransactionDetailFrame();
            this.CashTransferTabSheet = new System.Windows.Forms.TabPage();
            this.VTransferAuditCashTransferListFrame1 = new VTransferCorrection.TVTransferAuditCashTransferListFrame();
            this.CashTransferDetailTabSheet = new System.Windows.Forms.TabPage();
            this.VTransferAuditCashTransferDetailFrame1 = new VTransferCorrection.TVTransferAuditCashTransferDetailFrame();
            this.RepresentativeTabPage = new System.Windows.Forms.TabPage();
            this.VTransferAuditRepresentativeListFrame1 = new VTransferCorrection.TVTransferAuditRepresentativeListFrame();
            this.RepresentativeDetailTabPage = new System.Windows.Forms.TabPage();
            this.VTransferAuditRepresentativeDetailFrame1 = new VTransferCorrection.TVTransferAuditRepresentativeDetailFrame();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.BoStatusBar = new System.Windows.Forms.StatusStrip();
            this.ActionList1 = new VarCom10.TTntActionList(this.components);
            this.StopAction = new Burkovsky.Controls.TTntAction();
            this.ImportAction = new Burkovsky.Controls.TTntAction();
            this.ArchiveAction = new Burkovsky.Controls.TTntAction();
            this.sharedImageList11 = new VarCom10.SharedImageList1(this.components);
            this.BaseImageListSmall = this.sharedImageList11.NewImageList(this.components, ((VarCom10.SharedImageList1)(this.sharedImageList11.GetSharedImageLists())).BaseImageListSmall);
            this.FormTranslator = new VarCom10.TVTranslator();
            this.ToolbarTranslator = new VarCom10.TVTranslator();
            this.VHelpInfo1 = new VarCom10.TVHelpInfo(this.components);
            this.ClientToolBar.SuspendLayout();
            this.VPageControlWithoutTabs1.SuspendLayout();
            this.ListTabSheet.SuspendLayout();
            this.PersonalAccountDetailTabSheet.SuspendLayout();
            this.InvoiceDetailTabSheet.SuspendLayout();
            this.NLTransactionDetailTabSheet.SuspendLayout();
            this.PAListTabSheet.SuspendLayout();
            this.NLTransactionListTabSheet.SuspendLayout();
            this.InvoiceListTabSheet.SuspendLayout();
            this.CashTransactionTabSheet.SuspendLayout();
            this.CashTransactionDetailTabSheet.SuspendLayout();
            this.CashTransferTabSheet.SuspendLayout();
            this.CashTransferDetailTabSheet.SuspendLayout();
            this.RepresentativeTabPage.SuspendLayout();
            this.RepresentativeDetailTabPage.SuspendLayout();
            this.BoStatusBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ActionList1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FormTranslator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ToolbarTranslator)).BeginInit();
            this.SuspendLayout();
            // 
            // ClientToolBar
            // 
            ClientToolBarItems = new System.Windows.Forms.ToolStripItem[21];
            ClientToolBarItems[0] = this.BackToolButton;
            ClientToolBarItems[1] = this.DetailToolButton;
            ClientToolBarItems[2] = this.ToolButton1;
            ClientToolBarItems[3] = this.NewButton;
            ClientToolBarItems[4] = this.SaveButton;
            ClientToolBarItems[5] = this.DeleteButton;
            ClientToolBarItems[6] = this.ToolButton7;
            ClientToolBarItems[7] = this.PrintButton;
            ClientToolBarItems[8] = this.ToolButton8;
            ClientToolBarItems[9] = this.FirstToolButton;
            ClientToolBarItems[10] = this.UpToolButton;
            ClientToolBarItems[11] = this.DownToolButton;
            ClientToolBarItems[12] = this.LastToolButton;
            ClientToolBarItems[13] = this.ToolButton3;
            ClientToolBarItems[14] = this.ProtokollButton;
            ClientToolBarItems[15] = this.ToolButton2;
            ClientToolBarItems[16] = this.FirmaComboBox;
            ClientToolBarItems[17] = this.ReloadToolButton;
            ClientToolBarItems[18] = this.StopToolButton;
            ClientToolBarItems[19] = this.ImportToolButton;
            ClientToolBarItems[20] = this.ArchiveToolButton;
            this.ClientToolBar.Items.AddRange(ClientToolBarItems);
            this.ClientToolBar.Location = new System.Drawing.Point(0, 0);
            this.ClientToolBar.Name = "ClientToolBar";
            this.ClientToolBar.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.ClientToolBar.Size = new System.Drawing.Size(414, 26);
            this.ClientToolBar.TabIndex = 0;
            this.ClientToolBar.Text = "ClientToolBar";
            this.ClientToolBar.LicensedButtons = (System.Collections.Generic.List<string>)resources.GetObject("ClientToolBar.LicensedButtons");
            // 
            // BackToolButton
            // 
            this.ActionList1.SetAction(this.BackToolButton, null);
            this.BackToolButton.Name = "BackToolButton";
            this.BackToolButton.Size = new System.Drawing.Size(41, 23);
            this.BackToolButton.Text = "Detail";
            // 
            // DetailToolButton
            // 
            this.ActionList1.SetAction(this.DetailToolButton, null);
            this.DetailToolButton.Name = "DetailToolButton";
            this.DetailToolButton.Size = new System.Drawing.Size(41, 23);
            this.DetailToolButton.Text = "Detail";
            // 
            // ToolButton1
            // 
            this.ActionList1.SetAction(this.ToolButton1, null);
            this.ToolButton1.Name = "ToolButton1";
            this.ToolButton1.Size = new System.Drawing.Size(6, 26);
            // 
            // NewButton
            // 
            this.ActionList1.SetAction(this.NewButton, null);
            this.NewButton.Name = "NewButton";
            this.NewButton.Size = new System.Drawing.Size(83, 23);
            this.NewButton.Text = "NewButton";
            // 
            // SaveButton
            // 
            this.ActionList1.SetAction(this.SaveButton, null);
            this.SaveButton.Name = "SaveButton";
            this.SaveButton.Size = new System.Drawing.Size(71, 23);
            this.SaveButton.Text = "SaveButton";
            // 
            // DeleteButton
            // 
            this.ActionList1.SetAction(this.DeleteButton, null);
            this.DeleteButton.Name = "DeleteButton";
            this.DeleteButton.Size = new System.Drawing.Size(80, 23);
            this.DeleteButton.Text = "DeleteButton";
            // 
            // ToolButton7
            // 
            this.ActionList1.SetAction(this.ToolButton7, null);
            this.ToolButton7.Name = "ToolButton7";
            this.ToolButton7.Size = new System.Drawing.Size(6, 26);
            // 
            // PrintButton
            // 
            this.ActionList1.SetAction(this.PrintButton, null);
            this.PrintButton.Name = "PrintButton";
            this.PrintButton.Size = new System.Drawing.Size(84, 19);
            this.PrintButton.Text = "PrintButton";
            // 
            // ToolButton8
            // 
            this.ActionList1.SetAction(this.ToolButton8, null);
            this.ToolButton8.Name = "ToolButton8";
            this.ToolButton8.Size = new System.Drawing.Size(6, 26);
            // 
            // FirstToolButton
            // 
            this.ActionList1.SetAction(this.FirstToolButton, null);
            this.FirstToolButton.Name = "FirstToolButton";
            this.FirstToolButton.Size = new System.Drawing.Size(33, 19);
            this.FirstToolButton.Text = "First";
            this.FirstToolButton.ToolTipText = "First";
            // 
            // UpToolButton
            // 
            this.ActionList1.SetAction(this.UpToolButton, null);
            this.UpToolButton.Name = "UpToolButton";
            this.UpToolButton.Size = new System.Drawing.Size(26, 19);
            this.UpToolButton.Text = "Up";
            this.UpToolButton.ToolTipText = "Previous";
            // 
            // DownToolButton
            // 
            this.ActionList1.SetAction(this.DownToolButton, null);
            this.DownToolButton.Name = "DownToolButton";
            this.DownToolButton.Size = new System.Drawing.Size(42, 19);
            this.DownToolButton.Text = "Down";
            this.DownToolButton.ToolTipText = "Next";
            // 
            // LastToolButton
            // 
            this.ActionList1.SetAction(this.LastToolButton, null);
            this.LastToolButton.Name = "LastToolButton";
            this.LastToolButton.Size = new System.Drawing.Size(67, 19);
            this.LastToolButton.Text = "LastAction";
            this.LastToolButton.ToolTipText = "Last";
            // 
            // ToolButton3
            // 
            this.ActionList1.SetAction(this.ToolButton3, null);
            this.ToolButton3.Name = "ToolButton3";
            this.ToolButton3.Size = new System.Drawing.Size(6, 26);
            this.ToolButton3.Visible = false;
            // 
            // ProtokollButton
            // 
            this.ActionList1.SetAction(this.ProtokollButton, null);
            this.ProtokollButton.Name = "ProtokollButton";
            this.ProtokollButton.Size = new System.Drawing.Size(59, 19);
            this.ProtokollButton.Text = "Protokoll";
            this.ProtokollButton.Visible = false;
            // 
            // ToolButton2
            // 
            this.ActionList1.SetAction(this.ToolButton2, null);
            this.ToolButton2.Name = "ToolButton2";
            this.ToolButton2.Size = new System.Drawing.Size(6, 26);
            // 
            // FirmaComboBox
            // 
            this.ActionList1.SetAction(this.FirmaComboBox, null);
            this.FirmaComboBox.Name = "FirmaComboBox";
            this.FirmaComboBox.Size = new System.Drawing.Size(192, 23);
            // 
            // ReloadToolButton
            // 
            this.ActionList1.SetAction(this.ReloadToolButton, null);
            this.ReloadToolButton.Name = "ReloadToolButton";
            this.ReloadToolButton.Size = new System.Drawing.Size(47, 19);
            this.ReloadToolButton.Text = "Reload";
            // 
            // StopToolButton
            // 
            this.ActionList1.SetAction(this.StopToolButton, this.StopAction);
            this.StopToolButton.Image = ((System.Drawing.Image)(resources.GetObject("StopToolButton.Image")));
            this.StopToolButton.ImageTransparentColor = System.Drawing.Color.White;
            this.StopToolButton.Name = "StopToolButton";
            this.StopToolButton.Size = new System.Drawing.Size(99, 20);
            this.StopToolButton.Text = "Stop Callback";
            this.StopToolButton.ToolTipText = "Stop Callback";
            // 
            // ImportToolButton
            // 
            this.ActionList1.SetAction(this.ImportToolButton, this.ImportAction);
            this.ImportToolButton.Image = ((System.Drawing.Image)(resources.GetObject("ImportToolButton.Image")));
            this.ImportToolButton.ImageTransparentColor = System.Drawing.Color.White;
            this.ImportToolButton.Name = "ImportToolButton";
            this.ImportToolButton.Size = new System.Drawing.Size(63, 20);
            this.ImportToolButton.Text = "Import";
            this.ImportToolButton.Visible = false;
            // 
            // ArchiveToolButton
            // 
            this.ActionList1.SetAction(this.ArchiveToolButton, this.ArchiveAction);
            this.ArchiveToolButton.Image = ((System.Drawing.Image)(resources.GetObject("ArchiveToolButton.Image")));
            this.ArchiveToolButton.ImageTransparentColor = System.Drawing.Color.White;
            this.ArchiveToolButton.Name = "ArchiveToolButton";
            this.ArchiveToolButton.Size = new System.Drawing.Size(63, 20);
            this.ArchiveToolButton.Text = "Archive";
            this.ArchiveToolButton.ToolTipText = "Archive";
            // 
            // VPageControlWithoutTabs1
            // 
			this.VPageControlWithoutTabs1.ActivePage = this.ListTabSheet;
			this.VPageControlWithoutTabs1.ActivePageIndex = 0;
            this.VPageControlWithoutTabs1.Controls.Add(this.ListTabSheet);
            this.VPageControlWithoutTabs1.Controls.Add(this.PersonalAccountDetailTabSheet);
            this.VPageControlWithoutTabs1.Controls.Add(this.InvoiceDetailTabSheet);
            this.VPageControlWithoutTabs1.Controls.Add(this.NLTransactionDetailTabSheet);
            this.VPageControlWithoutTabs1.Controls.Add(this.PAListTabSheet);
            this.VPageControlWithoutTabs1.Controls.Add(this.NLTransactionListTabSheet);
            this.VPageControlWithoutTabs1.Controls.Add(this.InvoiceListTabSheet);
            this.VPageControlWithoutTabs1.Controls.Add(this.CashTransactionTabSheet);
            this.VPageControlWithoutTabs1.Controls.Add(this.CashTransactionDetailTabSheet);
            this.VPageControlWithoutTabs1.Controls.Add(this.CashTransferTabSheet);
            this.VPageControlWithoutTabs1.Controls.Add(this.CashTransferDetailTabSheet);
            this.VPageControlWithoutTabs1.Controls.Add(this.RepresentativeTabPage);
            this.VPageControlWithoutTabs1.Controls.Add(this.RepresentativeDetailTabPage);
            this.VPageControlWithoutTabs1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.VPageControlWithoutTabs1.Location = new System.Drawing.Point(0, 26);
            this.VPageControlWithoutTabs1.Multiline = true;
            this.VPageControlWithoutTabs1.Name = "VPageControlWithoutTabs1";
            this.VPageControlWithoutTabs1.SelectedIndex = 0;
            this.VPageControlWithoutTabs1.Size = new System.Drawing.Size(414, 284);
            this.VPageControlWithoutTabs1.TabIndex = 1;
            this.VPageControlWithoutTabs1.TabStop = false;
            // 
            // ListTabSheet
            // 
            this.ActionList1.SetAction(this.ListTabSheet, null);
            this.ListTabSheet.Controls.Add(this.TransferSessionListPanel1);
            this.ListTabSheet.ImageIndex = 1;
            this.ListTabSheet.Location = new System.Drawing.Point(4, 94);
            this.ListTabSheet.Name = "ListTabSheet";
            this.ListTabSheet.Size = new System.Drawing.Size(406, 186);
            this.ListTabSheet.TabIndex = 0;
            // 
            // TransferSessionListPanel1
            // 
            this.TransferSessionListPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TransferSessionListPanel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TransferSessionListPanel1.Location = new System.Drawing.Point(0, 0);
            this.TransferSessionListPanel1.Name = "TransferSessionListPanel1";
            this.TransferSessionListPanel1.Size = new System.Drawing.Size(406, 186);
            this.TransferSessionListPanel1.TabIndex = 0;
            // 
            // PersonalAccountDetailTabSheet
            // 
            this.ActionList1.SetAction(this.PersonalAccountDetailTabSheet, null);
            this.PersonalAccountDetailTabSheet.Controls.Add(this.VTransferAuditPersonalAccountDetailFrame1);
            this.PersonalAccountDetailTabSheet.ImageIndex = 2;
            this.PersonalAccountDetailTabSheet.Location = new System.Drawing.Point(4, 58);
            this.PersonalAccountDetailTabSheet.Name = "PersonalAccountDetailTabSheet";
            this.PersonalAccountDetailTabSheet.Size = new System.Drawing.Size(694, 534);
            this.PersonalAccountDetailTabSheet.TabIndex = 1;
            // 
            // VTransferAuditPersonalAccountDetailFrame1
            // 
            this.VTransferAuditPersonalAccountDetailFrame1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.VTransferAuditPersonalAccountDetailFrame1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VTransferAuditPersonalAccountDetailFrame1.Location = new System.Drawing.Point(0, 0);
            this.VTransferAuditPersonalAccountDetailFrame1.Name = "VTransferAuditPersonalAccountDetailFrame1";
            this.VTransferAuditPersonalAccountDetailFrame1.Size = new System.Drawing.Size(694, 534);
            this.VTransferAuditPersonalAccountDetailFrame1.TabIndex = 0;
            // 
            // InvoiceDetailTabSheet
            // 
            this.ActionList1.SetAction(this.InvoiceDetailTabSheet, null);
            this.InvoiceDetailTabSheet.Controls.Add(this.VTransferAuditInvoiceDetailFrame1);
            this.InvoiceDetailTabSheet.ImageIndex = 3;
            this.InvoiceDetailTabSheet.Location = new System.Drawing.Point(4, 58);
            this.InvoiceDetailTabSheet.Name = "InvoiceDetailTabSheet";
            this.InvoiceDetailTabSheet.Size = new System.Drawing.Size(694, 534);
            this.InvoiceDetailTabSheet.TabIndex = 2;
            // 
            // VTransferAuditInvoiceDetailFrame1
            // 
            this.VTransferAuditInvoiceDetailFrame1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.VTransferAuditInvoiceDetailFrame1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VTransferAuditInvoiceDetailFrame1.Location = new System.Drawing.Point(0, 0);
            this.VTransferAuditInvoiceDetailFrame1.Name = "VTransferAuditInvoiceDetailFrame1";
            this.VTransferAuditInvoiceDetailFrame1.Size = new System.Drawing.Size(694, 534);
            this.VTransferAuditInvoiceDetailFrame1.TabIndex = 0;
            // 
            // NLTransactionDetailTabSheet
            // 
            this.ActionList1.SetAction(this.NLTransactionDetailTabSheet, null);
            this.NLTransactionDetailTabSheet.Controls.Add(this.VTransferAuditNLTransactionDetailFrame1);
            this.NLTransactionDetailTabSheet.ImageIndex = 4;
            this.NLTransactionDetailTabSheet.Location = new System.Drawing.Point(4, 58);
            this.NLTransactionDetailTabSheet.Name = "NLTransactionDetailTabSheet";
            this.NLTransactionDetailTabSheet.Size = new System.Drawing.Size(694, 534);
            this.NLTransactionDetailTabSheet.TabIndex = 3;
            // 
            // VTransferAuditNLTransactionDetailFrame1
            // 
            this.VTransferAuditNLTransactionDetailFrame1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.VTransferAuditNLTransactionDetailFrame1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VTransferAuditNLTransactionDetailFrame1.Location = new System.Drawing.Point(0, 0);
            this.VTransferAuditNLTransactionDetailFrame1.Name = "VTransferAuditNLTransactionDetailFrame1";
            this.VTransferAuditNLTransactionDetailFrame1.Size = new System.Drawing.Size(694, 534);
            this.VTransferAuditNLTransactionDetailFrame1.TabIndex = 0;
            // 
            // PAListTabSheet
            // 
            this.ActionList1.SetAction(this.PAListTabSheet, null);
            this.PAListTabSheet.Controls.Add(this.VTransferAuditPersonalAccountListFrame1);
            this.PAListTabSheet.ImageIndex = 5;
            this.PAListTabSheet.Location = new System.Drawing.Point(4, 58);
            this.PAListTabSheet.Name = "PAListTabSheet";
            this.PAListTabSheet.Size = new System.Drawing.Size(694, 534);
            this.PAListTabSheet.TabIndex = 4;
            // 
            // VTransferAuditPersonalAccountListFrame1
            // 
            this.VTransferAuditPersonalAccountListFrame1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.VTransferAuditPersonalAccountListFrame1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VTransferAuditPersonalAccountListFrame1.Location = new System.Drawing.Point(0, 0);
            this.VTransferAuditPersonalAccountListFrame1.Name = "VTransferAuditPersonalAccountListFrame1";
            this.VTransferAuditPersonalAccountListFrame1.Size = new System.Drawing.Size(694, 534);
            this.VTransferAuditPersonalAccountListFrame1.TabIndex = 0;
            // 
            // NLTransactionListTabSheet
            // 
            this.ActionList1.SetAction(this.NLTransactionListTabSheet, null);
            this.NLTransactionListTabSheet.Controls.Add(this.VTransferAuditNLTransactionListFrame1);
            this.NLTransactionListTabSheet.ImageIndex = 6;
            this.NLTransactionListTabSheet.Location = new System.Drawing.Point(4, 58);
            this.NLTransactionListTabSheet.Name = "NLTransactionListTabSheet";
            this.NLTransactionListTabSheet.Size = new System.Drawing.Size(694, 534);
            this.NLTransactionListTabSheet.TabIndex = 5;
            this.NLTransactionListTabSheet.Text = "NLTransactionListTabSheet";
            // 
            // VTransferAuditNLTransactionListFrame1
            // 
            this.VTransferAuditNLTransactionListFrame1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.VTransferAuditNLTransactionListFrame1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VTransferAuditNLTransactionListFrame1.Location = new System.Drawing.Point(0, 0);
            this.VTransferAuditNLTransactionListFrame1.Name = "VTransferAuditNLTransactionListFrame1";
            this.VTransferAuditNLTransactionListFrame1.Size = new System.Drawing.Size(694, 534);
            this.VTransferAuditNLTransactionListFrame1.TabIndex = 0;
            // 
            // InvoiceListTabSheet
            // 
            this.ActionList1.SetAction(this.InvoiceListTabSheet, null);
            this.InvoiceListTabSheet.Controls.Add(this.VTransferAuditInvoiceListFrame1);
            this.InvoiceListTabSheet.ImageIndex = 7;
            this.InvoiceListTabSheet.Location = new System.Drawing.Point(4, 58);
            this.InvoiceListTabSheet.Name = "InvoiceListTabSheet";
            this.InvoiceListTabSheet.Size = new System.Drawing.Size(694, 534);
            this.InvoiceListTabSheet.TabIndex = 6;
            this.InvoiceListTabSheet.Text = "InvoiceListTabSheet";
            // 
            // VTransferAuditInvoiceListFrame1
            // 
            this.VTransferAuditInvoiceListFrame1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.VTransferAuditInvoiceListFrame1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VTransferAuditInvoiceListFrame1.Location = new System.Drawing.Point(0, 0);
            this.VTransferAuditInvoiceListFrame1.Name = "VTransferAuditInvoiceListFrame1";
            this.VTransferAuditInvoiceListFrame1.Size = new System.Drawing.Size(694, 534);
            this.VTransferAuditInvoiceListFrame1.TabIndex = 0;
            // 
            // CashTransactionTabSheet
            // 
            this.ActionList1.SetAction(this.CashTransactionTabSheet, null);
            this.CashTransactionTabSheet.Controls.Add(this.VTransferAuditCashTransactionListFrame1);
            this.CashTransactionTabSheet.ImageIndex = 7;
            this.CashTransactionTabSheet.Location = new System.Drawing.Point(4, 58);
            this.CashTransactionTabSheet.Name = "CashTransactionTabSheet";
            this.CashTransactionTabSheet.Size = new System.Drawing.Size(694, 534);
            this.CashTransactionTabSheet.TabIndex = 7;
            this.CashTransactionTabSheet.Text = "CashTransactionTabSheet";
            // 
            // VTransferAuditCashTransactionListFrame1
            // 
            this.VTransferAuditCashTransactionListFrame1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.VTransferAuditCashTransactionListFrame1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VTransferAuditCashTransactionListFrame1.Location = new System.Drawing.Point(0, 0);
            this.VTransferAuditCashTransactionListFrame1.Name = "VTransferAuditCashTransactionListFrame1";
            this.VTransferAuditCashTransactionListFrame1.Size = new System.Drawing.Size(694, 534);
            this.VTransferAuditCashTransactionListFrame1.TabIndex = 0;
            // 
            // CashTransactionDetailTabSheet
            // 
            this.ActionList1.SetAction(this.CashTransactionDetailTabSheet, null);
            this.CashTransactionDetailTabSheet.Controls.Add(this.VTransferAuditCashTransactionDetailFrame1);
            this.CashTransactionDetailTabSheet.ImageIndex = 8;
            this.CashTransactionDetailTabSheet.Location = new System.Drawing.Point(4, 58);
            this.CashTransactionDetailTabSheet.Name = "CashTransactionDetailTabSheet";
            this.CashTransactionDetailTabSheet.Size = new System.Drawing.Size(694, 534);
            this.CashTransactionDetailTabSheet.TabIndex = 8;
            this.CashTransactionDetailTabSheet.Text = "CashTransactionDetailTabSheet";
            // 
            // VTransferAuditCashTransactionDetailFrame1
            // 
            this.VTransferAuditCashTransactionDetailFrame1.AutoSize = true;
            this.VTransferAuditCashTransactionDetailFrame1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.VTransferAuditCashTransactionDetailFrame1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VTransferAuditCashTransactionDetailFrame1.Location = new System.Drawing.Point(0, 0);
            this.VTransferAuditCashTransactionDetailFrame1.Name = "VTransferAuditCashTransactionDetailFrame1";
            this.VTransferAuditCashTransactionDetailFrame1.Size = new System.Drawing.Size(694, 534);
            this.VTransferAuditCashTransactionDetailFrame1.TabIndex = 0;
            // 
            // CashTransferTabSheet
            // 
            this.ActionList1.SetAction(this.CashTransferTabSheet, null);
            this.CashTransferTabSheet.Controls.Add(this.VTransferAuditCashTransferListFrame1);
            this.CashTransferTabSheet.ImageIndex = 9;
            this.CashTransferTabSheet.Location = new System.Drawing.Point(4, 58);
            this.CashTransferTabSheet.Name = "CashTransferTabSheet";
            this.CashTransferTabSheet.Size = new System.Drawing.Size(694, 534);
            this.CashTransferTabSheet.TabIndex = 9;
            this.CashTransferTabSheet.Text = "CashTransferTabSheet";
            // 
            // VTransferAuditCashTransferListFrame1
            // 
            this.VTransferAuditCashTransferListFrame1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.VTransferAuditCashTransferListFrame1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VTransferAuditCashTransferListFrame1.Location = new System.Drawing.Point(0, 0);
            this.VTransferAuditCashTransferListFrame1.Name = "VTransferAuditCashTransferListFrame1";
            this.VTransferAuditCashTransferListFrame1.Size = new System.Drawing.Size(694, 534);
            this.VTransferAuditCashTransferListFrame1.TabIndex = 0;
            // 
            // CashTransferDetailTabSheet
            // 
            this.ActionList1.SetAction(this.CashTransferDetailTabSheet, null);
            this.CashTransferDetailTabSheet.Controls.Add(this.VTransferAuditCashTransferDetailFrame1);
            this.CashTransferDetailTabSheet.Location = new System.Drawing.Point(4, 58);
            this.CashTransferDetailTabSheet.Name = "CashTransferDetailTabSheet";
            this.CashTransferDetailTabSheet.Size = new System.Drawing.Size(694, 534);
            this.CashTransferDetailTabSheet.TabIndex = 10;
            this.CashTransferDetailTabSheet.Text = "CashTransferDetailTabSheet";
            // 
            // VTransferAuditCashTransferDetailFrame1
            // 
            this.VTransferAuditCashTransferDetailFrame1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.VTransferAuditCashTransferDetailFrame1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VTransferAuditCashTransferDetailFrame1.Location = new System.Drawing.Point(0, 0);
            this.VTransferAuditCashTransferDetailFrame1.Name = "VTransferAuditCashTransferDetailFrame1";
            this.VTransferAuditCashTransferDetailFrame1.Size = new System.Drawing.Size(694, 534);
            this.VTransferAuditCashTransferDetailFrame1.TabIndex = 0;
            // 
            // RepresentativeTabPage
            // 
            this.ActionList1.SetAction(this.RepresentativeTabPage, null);
            this.RepresentativeTabPage.Controls.Add(this.VTransferAuditRepresentativeListFrame1);
            this.RepresentativeTabPage.Location = new System.Drawing.Point(4, 58);
            this.RepresentativeTabPage.Name = "RepresentativeTabPage";
            this.RepresentativeTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.RepresentativeTabPage.Size = new System.Drawing.Size(694, 534);
            this.RepresentativeTabPage.TabIndex = 11;
            this.RepresentativeTabPage.Text = "RepresentativeTabSheet";
            // 
            // VTransferAuditRepresentativeListFrame1
            // 
            this.VTransferAuditRepresentativeListFrame1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.VTransferAuditRepresentativeListFrame1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VTransferAuditRepresentativeListFrame1.Location = new System.Drawing.Point(3, 3);
            this.VTransferAuditRepresentativeListFrame1.Name = "VTransferAuditRepresentativeListFrame1";
            this.VTransferAuditRepresentativeListFrame1.Size = new System.Drawing.Size(688, 528);
            this.VTransferAuditRepresentativeListFrame1.TabIndex = 0;
            // 
            // RepresentativeDetailTabPage
            // 
            this.ActionList1.SetAction(this.RepresentativeDetailTabPage, null);
            this.RepresentativeDetailTabPage.Controls.Add(this.VTransferAuditRepresentativeDetailFrame1);
            this.RepresentativeDetailTabPage.Location = new System.Drawing.Point(4, 58);
            this.RepresentativeDetailTabPage.Name = "RepresentativeDetailTabPage";
            this.RepresentativeDetailTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.RepresentativeDetailTabPage.Size = new System.Drawing.Size(694, 534);
            this.RepresentativeDetailTabPage.TabIndex = 12;
            this.RepresentativeDetailTabPage.Text = "RepresentativeDetailTabPage";
            // 
            // VTransferAuditRepresentativeDetailFrame1
            // 
            this.VTransferAuditRepresentativeDetailFrame1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.VTransferAuditRepresentativeDetailFrame1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VTransferAuditRepresentativeDetailFrame1.Location = new System.Drawing.Point(3, 3);
            this.VTransferAuditRepresentativeDetailFrame1.Name = "VTransferAuditRepresentativeDetailFrame1";
            this.VTransferAuditRepresentativeDetailFrame1.Size = new System.Drawing.Size(688, 528);
            this.VTransferAuditRepresentativeDetailFrame1.TabIndex = 0;
            // 
            // toolStripStatusLabel1
            // 
            this.ActionList1.SetAction(this.toolStripStatusLabel1, null);
            this.toolStripStatusLabel1.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
			this.toolStripStatusLabel1.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(87, 19);
            this.toolStripStatusLabel1.Text = "\'Last changed\'";
            // 
            // toolStripStatusLabel2
            // 
            this.ActionList1.SetAction(this.toolStripStatusLabel2, null);
			this.toolStripStatusLabel2.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
			this.toolStripStatusLabel2.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(156, 19);
            this.toolStripStatusLabel2.Spring = true;
            // 
            // toolStripStatusLabel3
            // 
            this.ActionList1.SetAction(this.toolStripStatusLabel3, null);
			this.toolStripStatusLabel3.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
			this.toolStripStatusLabel3.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            this.toolStripStatusLabel3.Size = new System.Drawing.Size(156, 19);
            this.toolStripStatusLabel3.Spring = true;
            // 
            // BoStatusBar
            // 
            BoStatusBarItems = new System.Windows.Forms.ToolStripItem[3];
            BoStatusBarItems[0] = this.toolStripStatusLabel1;
            BoStatusBarItems[1] = this.toolStripStatusLabel2;
            BoStatusBarItems[2] = this.toolStripStatusLabel3;
            this.BoStatusBar.Items.AddRange(BoStatusBarItems);
            this.BoStatusBar.Location = new System.Drawing.Point(0, 310);
            this.BoStatusBar.Name = "BoStatusBar";
            this.BoStatusBar.Size = new System.Drawing.Size(414, 24);
            this.BoStatusBar.TabIndex = 2;
            this.BoStatusBar.Tag = "950";
            // 
            // ActionList1
            // 
            this.ActionList1.ActionImages = this.BaseImageListSmall;
            this.ActionList1.Actions.Add(this.StopAction);
            this.ActionList1.Actions.Add(this.ImportAction);
            this.ActionList1.Actions.Add(this.ArchiveAction);
            this.ActionList1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ActionList1.BackgroundImage")));
            this.ActionList1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ActionList1.Location = new System.Drawing.Point(316, 32692);
            this.ActionList1.MaximumSize = new System.Drawing.Size(26, 26);
            this.ActionList1.MinimumSize = new System.Drawing.Size(26, 26);
            this.ActionList1.Name = "ActionList1";
            this.ActionList1.Size = new System.Drawing.Size(26, 26);
            this.ActionList1.TabIndex = 3;
            this.ActionList1.Visible = false;
            // 
            // StopAction
            // 
            this.StopAction.Category = "";
            this.StopAction.Checked = false;
            this.StopAction.ID = "StopAction";
            this.StopAction.ImageIndex = 42;
            this.StopAction.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.StopAction.Text = "Stop Callback";
            this.StopAction.ToolTipText = "Stop Callback";
            this.StopAction.Execute += new System.EventHandler(this.StopActionExecute);
            // 
            // ImportAction
            // 
            this.ImportAction.Category = "";
            this.ImportAction.Checked = false;
            this.ImportAction.ID = "ImportAction";
            this.ImportAction.ImageIndex = 54;
            this.ImportAction.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.ImportAction.Text = "Import";
			this.ImportAction.ToolTipText = "";
            this.ImportAction.Execute += new System.EventHandler(this.ImportActionExecute);
            // 
            // ArchiveAction
            // 
            this.ArchiveAction.Category = "";
            this.ArchiveAction.Checked = false;
            this.ArchiveAction.ID = "ArchiveAction";
			this.ArchiveAction.ImageIndex = 100;
            this.ArchiveAction.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.ArchiveAction.Text = "Archive";
            this.ArchiveAction.ToolTipText = "Archive";
            this.ArchiveAction.Execute += new System.EventHandler(this.ArchiveActionExecute);
            // 
            // FormTranslator
            // 
            this.FormTranslator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("FormTranslator.BackgroundImage")));
            this.FormTranslator.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.FormTranslator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.FormTranslator.DifferentParent = null;
            this.FormTranslator.Location = new System.Drawing.Point(10, 10);
            this.FormTranslator.MaximumSize = new System.Drawing.Size(26, 26);
            this.FormTranslator.MinimumSize = new System.Drawing.Size(26, 26);
            this.FormTranslator.Module = "TransferCorrection";
            this.FormTranslator.Name = "FormTranslator";
            this.FormTranslator.ParentControl = this;
            this.FormTranslator.Size = new System.Drawing.Size(26, 26);
            this.FormTranslator.TabIndex = 4;
            // 
            // ToolbarTranslator
            // 
            this.ToolbarTranslator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ToolbarTranslator.BackgroundImage")));
            this.ToolbarTranslator.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ToolbarTranslator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ToolbarTranslator.DifferentParent = "toolbar";
            this.ToolbarTranslator.Location = new System.Drawing.Point(604, 8);
            this.ToolbarTranslator.MaximumSize = new System.Drawing.Size(26, 26);
            this.ToolbarTranslator.MinimumSize = new System.Drawing.Size(26, 26);
            this.ToolbarTranslator.Module = "base";
            this.ToolbarTranslator.Name = "ToolbarTranslator";
            this.ToolbarTranslator.ParentControl = this.ClientToolBar;
            this.ToolbarTranslator.Size = new System.Drawing.Size(26, 26);
            this.ToolbarTranslator.TabIndex = 5;
            // 
            // VHelpInfo1
            // 
            this.VHelpInfo1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("VHelpInfo1.BackgroundImage")));
            this.VHelpInfo1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.VHelpInfo1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.VHelpInfo1.HelpFile = "Accounting";
            this.VHelpInfo1.HelpPage = "TransferCorrection";
            this.VHelpInfo1.Location = new System.Drawing.Point(112, 80);
            this.VHelpInfo1.MaximumSize = new System.Drawing.Size(26, 26);
            this.VHelpInfo1.MinimumSize = new System.Drawing.Size(26, 26);
            this.VHelpInfo1.Name = "VHelpInfo1";
            this.VHelpInfo1.Size = new System.Drawing.Size(26, 26);
            this.VHelpInfo1.TabIndex = 6;
            // 
            // TVTransferCorrectionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.VPageControlWithoutTabs1);
            this.Controls.Add(this.ClientToolBar);
            this.Controls.Add(this.BoStatusBar);
            this.Controls.Add(this.ActionList1);
            this.Controls.Add(this.FormTranslator);
            this.Controls.Add(this.ToolbarTranslator);
            this.Controls.Add(this.VHelpInfo1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ID = "VTransferCorrectionForm";
            this.Location = new System.Drawing.Point(185, 196);
			this.Name = "TVTransferCorrectionForm";
            this.Tag = "1000";
            this.Text = "Transfer Correction";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormDestroy);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormCloseQuery);
            this.Load += new System.EventHandler(this.TVTransferCorrectionForm_Load);
            this.ClientToolBar.ResumeLayout(false);
            this.ClientToolBar.PerformLayout();
            this.VPageControlWithoutTabs1.ResumeLayout(false);
            this.ListTabSheet.ResumeLayout(false);
            this.PersonalAccountDetailTabSheet.ResumeLayout(false);
            this.InvoiceDetailTabSheet.ResumeLayout(false);
            this.NLTransactionDetailTabSheet.ResumeLayout(false);
            this.PAListTabSheet.ResumeLayout(false);
            this.NLTransactionListTabSheet.ResumeLayout(false);
            this.InvoiceListTabSheet.ResumeLayout(false);
            this.CashTransactionTabSheet.ResumeLayout(false);
            this.CashTransactionDetailTabSheet.ResumeLayout(false);
            this.CashTransactionDetailTabSheet.PerformLayout();
            this.CashTransferTabSheet.ResumeLayout(false);
            this.CashTransferDetailTabSheet.ResumeLayout(false);
            this.RepresentativeTabPage.ResumeLayout(false);
            this.RepresentativeDetailTabPage.ResumeLayout(false);
            this.BoStatusBar.ResumeLayout(false);
            this.BoStatusBar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ActionList1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FormTranslator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ToolbarTranslator)).EndInit();
            this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		#region "Form Events"

		/// <summary>
		/// Runs after the form has closed: disposes every state that was created, then the
		/// controller. Each check guards the case where Initialize never ran.
		/// </summary>
		private void FormDestroy(System.Object Sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			// empty all wrapper objects
			if (mTransferSessionListState != null)
				mTransferSessionListState.Dispose();
			if (mTransferAuditPersonalAccountDetailState != null)
				mTransferAuditPersonalAccountDetailState.Dispose();
			if (mTransferAuditPersonalAccountListState != null)
				mTransferAuditPersonalAccountListState.Dispose();
			if (mTransferAuditInvoiceListState != null)
				mTransferAuditInvoiceListState.Dispose();
			if (mTransferAuditInvoiceDetailState != null)
				mTransferAuditInvoiceDetailState.Dispose();
			if (mTransferAuditNLTransactionListState != null)
				mTransferAuditNLTransactionListState.Dispose();
			if (mTransferAuditNLTransactionDetailState != null)
				mTransferAuditNLTransactionDetailState.Dispose();
			if (mTransferAuditCashTransactionListState != null)
				mTransferAuditCashTransactionListState.Dispose();
			if (mTransferAuditCashTransactionDetailState != null)
				mTransferAuditCashTransactionDetailState.Dispose();
			if (mTransferAuditCashTransferListState != null)
				mTransferAuditCashTransferListState.Dispose();
			if (mTransferAuditCashTransferDetailState != null)
				mTransferAuditCashTransferDetailState.Dispose();
			if (mTransferAuditRepresentativeListState != null)
				mTransferAuditRepresentativeListState.Dispose();
			if (mTransferAuditRepresentativeDetailState != null)
				mTransferAuditRepresentativeDetailState.Dispose();

			if (mTransferCorrectionController != null)
				mTransferCorrectionController.Dispose();
			// Clearing the field makes later UpdateVActions calls do nothing.
			mTransferCorrectionController = null;
		}

		/// <summary>
		/// The controller decides whether closing may go ahead; OnClose returning false sets Cancel
		/// and keeps the form open.
		/// </summary>
		private void FormCloseQuery(System.Object Sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			e.Cancel = !mTransferCorrectionController.OnClose();
		}

		/// <summary>
		/// Forwards Stop to the first current state in the order NL transactions, invoices,
		/// personal accounts, cash transactions, cash transfers, representatives, so at most one
		/// StopCallback is called.
		/// </summary>
		private void StopActionExecute(System.Object Sender, System.EventArgs e)
		{
			if (this.mTransferAuditNLTransactionListState.IsCurrentState())
			{
				this.mTransferAuditNLTransactionListState.StopCallback();
			}
			else
			{
				if (this.mTransferAuditInvoiceListState.IsCurrentState())
				{
					this.mTransferAuditInvoiceListState.StopCallback();
				}
				else
				{
					if (this.mTransferAuditPersonalAccountListState.IsCurrentState())
					{
						this.mTransferAuditPersonalAccountListState.StopCallback();
					}
					else
					{
						if (this.mTransferAuditCashTransactionListState.IsCurrentState())
						{
							this.mTransferAuditCashTransactionListState.StopCallback();
						}
						else
						{
							if (this.mTransferAuditCashTransferListState.IsCurrentState())
							{
								this.mTransferAuditCashTransferListState.StopCallback();
							}
							else
							{
								if (this.mTransferAuditRepresentativeListState.IsCurrentState())
								{
									this.mTransferAuditRepresentativeListState.StopCallback();
								}
							}
						}
					}
				}
			}
		}

		private void ImportActionExecute(System.Object Sender, System.EventArgs e)
		{
		}

		#endregion

		/// <summary>
		/// Makes this form an MDI child of the first open form, takes its icon, and binds the
		/// shared toolbar buttons to that form's actions of the same names.
		/// </summary>
		private void TVTransferCorrectionForm_Load(object sender, EventArgs e)
		{
			VarCom10.TTntActionList actionList = null;
			TTntAction action = null;
			
			this.MdiParent = Application.OpenForms[0];
            this.Icon = Application.OpenForms[0].Icon;

            actionList = null;
            // The action list is taken from the main window's SaveAction, and all later SetAction
            // calls go through that list, replacing the null actions set in InitializeComponent.
            action = VarCom10.NetHelpers.FindActionByName(Application.OpenForms[0], "SaveAction");
            if ((action) != null)
            {
                actionList = (VarCom10.TTntActionList)(action).ActionList;
            }
            actionList.SetAction(this.SaveButton, VarCom10.NetHelpers.FindActionByName(Application.OpenForms[0], "SaveAction"));
			actionList.SetAction(this.BackToolButton, VarCom10.NetHelpers.FindActionByName(Application.OpenForms[0], "BackAction"));
			actionList.SetAction(this.DetailToolButton, VarCom10.NetHelpers.FindActionByName(Application.OpenForms[0], "DetailAction"));
			actionList.SetAction(this.NewButton, VarCom10.NetHelpers.FindActionByName(Application.OpenForms[0], "NewAction"));
			actionList.SetAction(this.DeleteButton, VarCom10.NetHelpers.FindActionByName(Application.OpenForms[0], "DeleteAction"));
			actionList.SetAction(this.PrintButton, VarCom10.NetHelpers.FindActionByName(Application.OpenForms[0], "PrintAction"));
			actionList.SetAction(this.FirstToolButton, VarCom10.NetHelpers.FindActionByName(Application.OpenForms[0], "FirstAction"));
			// The Up and Down buttons are bound to PreviousAction and NextAction respectively.
			actionList.SetAction(this.UpToolButton, VarCom10.NetHelpers.FindActionByName(Application.OpenForms[0], "PreviousAction"));
			actionList.SetAction(this.DownToolButton, VarCom10.NetHelpers.FindActionByName(Application.OpenForms[0], "NextAction"));
			actionList.SetAction(this.LastToolButton, VarCom10.NetHelpers.FindActionByName(Application.OpenForms[0], "LastAction"));
			actionList.SetAction(this.ReloadToolButton, VarCom10.NetHelpers.FindActionByName(Application.OpenForms[0], "ReloadAction"));
		}

		/// <summary>
		/// Archiving follows the same routing as DoPrint: only the NL transaction list and the
		/// invoice list archive a report.
		/// </summary>
		private void ArchiveActionExecute(object Sender, EventArgs e)
		{
			if (this.mTransferAuditNLTransactionListState.IsCurrentState())
			{
				this.mTransferAuditNLTransactionListState.ArchiveAReport();
			}
			else
			{
				if (this.mTransferAuditInvoiceListState.IsCurrentState())
				{
					this.mTransferAuditInvoiceListState.ArchiveAReport();
				}
			}
		}
		#region Dispose

		/// <summary>
		/// On explicit disposal the form's own components are released first, and base.Dispose runs
		/// in finally so the base form is torn down even if that throws; the attribute lets this
		/// method see corrupted-state exceptions on the .NET Framework.
		/// </summary>
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					DisposeInternal();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
				base.Dispose(false);
		}
		
		/// <summary>
		/// Disposes the component container, which releases the components built with it in
		/// InitializeComponent.
		/// </summary>
		private void DisposeInternal()
		{
			if (components != null)
			{
				components.Dispose();
			}
		}
		#endregion
	}
}
