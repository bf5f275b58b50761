/*
 * A Windows Forms user control that holds the controls for one cash transaction detail view. It
 * keeps page controls, tab pages, labels, edit fields, grids and nested list frames as fields. The
 * constructor builds the controls through InitializeComponent and disposes the half-built control
 * if that call throws. SetState attaches a TransferAuditCashTransactionDetailState object, kept in
 * mState, for later use. ReleaseResources disposes the Allocations and AdjustmentsTabSheet pages
 * when they are no longer shown in CashTransactionPageControl, then disposes the component
 * container.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using CostingStringLists;
using ForwardSoftware.Windows.Forms.SharedImageLists;
using Framework;
using IGF.Framework;
using Nomledger;
using NomledgerHelpers;
using PersonalAccountHelpers;
using TransferWrapper;
using VarCom10;
using WEBuss.TransferUtils;
using WEBuss.Button;
using WEBuss.DataContainer.Param;
using VCostingBaseDialogs;
using VCostUnit;
using VFrameworkComponents;
using VFrameworkDialogs;
using VNomledgerComponents;
using VNomledgerDialogs;
using VNomledgerStringLists;
using VPersonalAccComponents;
using VPersonalAccountDialogs;
using VTransferComponents;
using VWE.BaseFunctions;

using VarCom10.Internationalisation;

namespace VTransferCorrection
{
	public partial class TVTransferAuditCashTransactionDetailFrame : VarCom10.ImageListUserControl
	{
		/// <summary>
		/// The control fields are public, so code outside this class can read and change them
		/// directly. Nothing in this class checks that they are not null, so each one is only
		/// usable after InitializeComponent has created it.
		/// </summary>
		public VarCom10.TVPanel CompanyPanel ;
		public VarCom10.TVLabel CompanyLabel ;
		public VarCom10.TVComboBox CompanyComboBox ;
		public VarCom10.TVPanel VPanel1 ;
		/// <summary>
		/// Outer page control of the view. ReleaseResources checks its TabPages collection to
		/// decide which detachable pages to dispose, so it must be non-null whenever
		/// ReleaseResources runs.
		/// </summary>
		public VarCom10.TVPageControl CashTransactionPageControl ;
		public System.Windows.Forms.TabPage Payments ;
		public VarCom10.TVPageControl DetailsPageControl ;
		public System.Windows.Forms.TabPage DetailTabSheet ;
		public VarCom10.TVLabel TypeLabel ;
		public VarCom10.TVLabel AccountLabel ;
		public VarCom10.TVLabel DocumentDateLabel ;
		public VarCom10.TVLabel ReferenceNumberLabel ;
		public VarCom10.TVLabel SequenceNumberLabel ;
		public VarCom10.TVLabel ProcessIdLabel ;
		public VarCom10.TVLabel ValueDateLabel ;
		public VarCom10.TVLabel TaxPointLabel ;
		public VarCom10.TVLabel TransactionDateLabel ;
		public VarCom10.TVLabel PreviousYearLabel ;
		public VarCom10.TVLabel DocumentTypeIdLabel ;
		public VarCom10.TVComboBox TypeComboBox ;
		public VPersonalAccountDialogs.BankAccountField AccountEditPanel ;
		public VarCom10.TVDateField DocumentDateDateField ;
		public VarCom10.TVEdit ReferenceNumberEdit ;
		public VarCom10.TVEdit SequenceNumberEdit ;
		public VarCom10.TVEdit ProcessIdEdit ;
		public VarCom10.TVDateField ValueDateDateField ;
		public VarCom10.TVDateField TaxPointDateField ;
		public VarCom10.TVDateField TransactionDateDateField ;
		public VarCom10.TVCheckBox PreviousYearCheckBox ;
		public NomledgerComponents.TVDocumentTypeComboBox DocumentTypeIdComboBox ;
		public System.Windows.Forms.TabPage AnalysisTabSheet ;
		public VarCom10.TVLabel AnalysisOpenItemLabel ;
		public VFrameworkComponents.TAnalysisFilterPanel OpenItemAnalysisFilterPanel ;
		public System.Windows.Forms.TabPage NotesTabSheet ;
		public VarCom10.TVMemo NoteMemo ;
		public System.Windows.Forms.TabPage ExceptionTabSheet ;
		public VarCom10.TVMemo ExceptionMemo ;
		/// <summary>
		/// Its name says it shows no tabs, so switching between its pages has to be done in code
		/// rather than by the user.
		/// </summary>
		public VarCom10.TVPageControlWithoutTabs VPageControlWithoutTabs1 ;
		public System.Windows.Forms.TabPage SplitTabSheet ;
		public VarCom10.TVPageControl SplitPageControl ;
		public System.Windows.Forms.TabPage NLTabSheet ;
		public TVTransferEntryListFrame VTransferEntryListFrame_1 ;
		public System.Windows.Forms.TabPage CostingTabSheet ;
		public System.Windows.Forms.Splitter Splitter1 ;
		/// <summary>
		/// This costing split list frame and the costing entry list frame below sit on the costing
		/// tab, next to Splitter1.
		/// </summary>
		public TVTransferAuditCostingSplitListFrame VTransferAuditCostingSplitListFrame1 ;
		public TVTransferCostingEntryListFrame VTransferCostingEntryListFrame_1 ;
		/// <summary>
		/// Tax type selector panel, kept as a public field like the other controls.
		/// </summary>
		public VarCom10.TVPanel TaxTypeSelectionPanel ;
		public VarCom10.TVLabel TaxTypeLabel ;
		public VarCom10.TVComboBox TaxTypeComboBox ;
		public System.Windows.Forms.TabPage PKTabSheet ;
		public VarCom10.TVPageControl PageControl1 ;
		public System.Windows.Forms.TabPage PKDetailsTabSheet ;
		public VarCom10.TVLabel CodeLabel ;
		public VarCom10.TVLabel ModeOfPaymentLabel ;
		public VarCom10.TVLabel DescriptionLabel ;
		public VarCom10.TVLabel TaxCodeLabel ;
		public VarCom10.TVLabel DownPaymentLabel ;
		public VarCom10.TVLabel DiscountAmountLabel ;
		public VarCom10.TVComboBox ModeOfPaymentComboBox ;
		public VarCom10.TVEdit DescriptionEdit ;
		public VarCom10.TVComboBox TaxCodeComboBox ;
		public VPersonalAccountDialogs.PersonalAccountShortField PersonalAccountShortField1 ;
		public VarCom10.TVCheckBox DownPaymentCheckBox ;
		public VarCom10.TVNumberField DiscountNumberField ;
		public System.Windows.Forms.TabPage PKAddressTabSheet ;
		public VarCom10.TVLabel FaxLabel ;
		public VarCom10.TVLabel CorrespondanceLanguageLabel ;
		public VarCom10.TVLabel EmailLabel ;
		public VarCom10.TVLabel PhoneLabel ;
		public VarCom10.TVLabel DataNameLabel ;
		public VarCom10.TVLabel DataAddressLabel ;
		public VarCom10.TVLabel DataTownLabel ;
		public VarCom10.TVLabel DataPostalCodeLabel ;
		public VarCom10.TVLabel DataCountyLabel ;
		public VarCom10.TVLabel DataCountryLabel ;
		public VarCom10.TVComboBox CorrespondanceLanguageComboBox ;
		public VarCom10.TVEdit FaxEdit ;
		public VarCom10.TVEdit EmailEdit ;
		public VarCom10.TVEdit PhoneEdit ;
		public VarCom10.TVMemo DataNameMemo ;
		public VarCom10.TVMemo DataAddressMemo ;
		public VarCom10.TVEdit DataTownEdit ;
		public VarCom10.TVEdit DataPostalCodeEdit ;
		public VarCom10.TVEdit DataCountyEdit ;
		public VarCom10.TVComboBox DataCountryComboBox ;
		public VarCom10.TVPanel AmountPanel ;
		public VarCom10.TVLabel AmountLabel ;
		public VarCom10.TVLabel LedgerLabel ;
		public VarCom10.TVNumberField AmountNumberField ;
		public VarCom10.TVComboBox CurrencyComboBox ;
		public VarCom10.TVComboBox LedgerComboBox ;
		public VarCom10.TVNumberField BaseAmountNumberField ;
		/// <summary>
		/// A page of CashTransactionPageControl that may be taken out of that control's TabPages.
		/// ReleaseResources disposes it itself when it is not in that collection.
		/// </summary>
		public System.Windows.Forms.TabPage Allocations ;
		public VarCom10.TVPageControl AllocationsPageControl ;
		public System.Windows.Forms.TabPage TntTabSheet3 ;
		public VarCom10.TVLabel AllocationNoteLabel ;
		public VarCom10.TVLabel RemainderNoteLabel ;
		public VarCom10.TVLabel AssociationIdLabel ;
		public VarCom10.TVLabel HeaderAllocation ;
		public VarCom10.TVEdit AllocationNoteEdit ;
		public VarCom10.TVEdit RemainderNoteEdit ;
		public VarCom10.TVEdit AssociationIdEdit ;
		/// <summary>
		/// Grids are VarCom10.VGrid controls. Their column objects are the private
		/// VDataGridEditColumn fields declared further down.
		/// </summary>
		public VarCom10.VGrid OpItAllocGrid ;
		public System.Windows.Forms.TabPage RemainderOpenItems ;
		public VarCom10.VGrid RemOpItGrid ;
		public VarCom10.TVPanel RemainderDetailPanel ;
		public VarCom10.TVPageControl RemainderDetailPageControl ;
		public System.Windows.Forms.TabPage TntTabSheet2 ;
		public VarCom10.TVPanel RemainderOpDetailPanel ;
		public VarCom10.TVLabel DocumentDateRemainderLabel ;
		public VarCom10.TVLabel ReferenceLabel ;
		public VarCom10.TVLabel ProcessIdRemainderLabel ;
		public VarCom10.TVLabel TaxCodeIdLabel ;
		public VarCom10.TVLabel ValueDateRemainderLabel ;
		public VarCom10.TVLabel ValueDaysLabel ;
		public VarCom10.TVLabel VLabel13 ;
		public VarCom10.TVDateField DocumentDateEditField ;
		public VarCom10.TVEdit ReferenceEditField ;
		public VarCom10.TVEdit ProcessIdEditField ;
		public VarCom10.TVComboBox TaxCodeIdComboBox ;
		public VarCom10.TVDateField ValueDateRemainderDateField ;
		public VarCom10.TVNumberField ValueDaysRemainderNumberField ;
		public VarCom10.TVNumberField BaseAmountRemainderNumberField ;
		public VarCom10.TVComboBox CurrencyRemainderComboBox ;
		public VarCom10.TVNumberField ForeignAmountRemainderNumberField ;
		public VarCom10.TVPanel PaymentTermsPanel ;
		public VarCom10.TVLabel SettlementDiscountLabel ;
		public VarCom10.TVLabel DueDateLabel ;
		public VarCom10.TVLabel DueDaysLabel ;
		public VPersonalAccountDialogs.TermOfPaymentField TermsOfPaymentField ;
		public VarCom10.TVDateField DueDateDateField ;
		public VarCom10.TVNumberField DueDaysNumberField ;
		public System.Windows.Forms.TabPage TermsTabSheet ;
		public VarCom10.TVPanel ReceivableSpecificPanel ;
		public VarCom10.TVLabel WithholdReminderToDateLabel ;
		public VarCom10.TVLabel TypeOfPaymentLabel ;
		public VarCom10.TVLabel DetailForDirectDebitLabel ;
		public VarCom10.TVLabel WithholdPaymentLabel ;
		public VarCom10.TVDateField WithholdReminderDateDateField ;
		public VarCom10.TVComboBox TypeOfPaymentComboBox ;
		public VarCom10.TVEdit DetailTermsEditField ;
		public VarCom10.TVDateField WithholdPaymentDateField ;
		public VarCom10.TVPanel BankPanel ;
		public VarCom10.TVLabel AccountNumberLabel ;
		public VarCom10.TVLabel BanknameLabel ;
		public VarCom10.TVLabel SortingCodeLabel ;
		public VarCom10.TVLabel CountryLabel ;
		public VarCom10.TVLabel IbanLabel ;
		public VarCom10.TVLabel SwiftLabel ;
		public VarCom10.TVLabel BranchLabel ;
		public VarCom10.TVLabel PCCodeLabel ;
		public VarCom10.TVLabel VLabel4 ;
		public VarCom10.TVLabel VLabel5 ;
		public VarCom10.TVLabel PostalCodeLabel ;
		public VarCom10.TVLabel TownLabel ;
		public VarCom10.TVLabel CountyLabel ;
		public VarCom10.TVEdit AccountNumberEdit ;
		public VarCom10.TVEdit BanknameEdit ;
		public VarCom10.TVEdit SortingCodeEdit ;
		public VarCom10.TVComboBox CountryComboBox ;
		public VarCom10.TVEdit IbanVEdit ;
		public VarCom10.TVEdit SwiftVEdit ;
		public VarCom10.TVEdit BranchVEdit ;
		public VarCom10.TVEdit PCCodeEdit ;
		public VarCom10.TVEdit AddressEditField ;
		public VarCom10.TVEdit DeviatingOwnerEditField ;
		public VarCom10.TVEdit PostalCodeEditField ;
		public VarCom10.TVEdit TownEditField ;
		public VarCom10.TVEdit CountyEditField ;
		public System.Windows.Forms.TabPage AddressTabSheet ;
		public VarCom10.TVLabel EcTaxNumberLabel ;
		public VarCom10.TVLabel VLabel1 ;
		public VarCom10.TVLabel VLabel2 ;
		public VarCom10.TVLabel VLabel3 ;
		public VarCom10.TVLabel VLabel6 ;
		public VarCom10.TVLabel VLabel7 ;
		public VarCom10.TVLabel VLabel8 ;
		public VarCom10.TVLabel VLabel9 ;
		public VarCom10.TVLabel VLabel10 ;
		public VarCom10.TVLabel VLabel11 ;
		public VarCom10.TVLabel VLabel12 ;
		public VarCom10.TVLabel CompanyNumberLabel ;
		public VarCom10.TVLabel VatNumberLabel ;
		public VarCom10.TVLabel HomePageLabel ;
		public VarCom10.TVLabel ShortNameLabel ;
		public VarCom10.TVLabel PostOfficeBoxLabel ;
		public VarCom10.TVLabel PostOfficeBoxPostCodeLabel ;
		public VarCom10.TVEdit EcTaxNumberEditField ;
		public VarCom10.TVComboBox CorrespondanceComboBox ;
		public VarCom10.TVEdit FaxEditField ;
		public VarCom10.TVEdit EmailEditField ;
		public VarCom10.TVEdit PhoneEditField ;
		public VarCom10.TVMemo NameMemoField ;
		public VarCom10.TVMemo AddressMemoField ;
		public VarCom10.TVMemo MemoAdj ;
		public VarCom10.TVEdit TownAddressEditField ;
		public VarCom10.TVEdit PostcodeEditField ;
		public VarCom10.TVEdit CountyAddressEditField ;
		public VarCom10.TVEdit CompanyNumberEditField ;
		public VarCom10.TVComboBox CountryAddressComboBox ;
		public VarCom10.TVEdit VatNumberEditField ;
		public VarCom10.TVEdit HomePageEditField ;
		public VarCom10.TVEdit ShortNameEditField ;
		public VarCom10.TVEdit PostOfficeBoxEditField ;
		public VarCom10.TVEdit PostOfficeBoxPostCodeEditField ;
		public System.Windows.Forms.TabPage TntTabSheet4 ;
		public VarCom10.TVLabel AnalysisLabel ;
		public VFrameworkComponents.TAnalysisFilterPanel RemainderAnalysisFilterPanel1 ;
		public System.Windows.Forms.TabPage NoteTabSheet ;
		public VarCom10.TVMemo RemainderMemoField ;
		/// <summary>
		/// Like Allocations, this page is disposed by ReleaseResources only when
		/// CashTransactionPageControl no longer lists it among its tab pages.
		/// </summary>
		public System.Windows.Forms.TabPage AdjustmentsTabSheet ;
		public VarCom10.TVPageControl AdjustmentsPageControl ;
		public System.Windows.Forms.TabPage TntTabSheet1 ;
		public System.Windows.Forms.TabPage NotesAdj ;
		public VarCom10.VGrid AdjuGrid ;
		public VarCom10.TVPageControl AdjustmentSplitPageControl ;
		public System.Windows.Forms.TabPage AdjustmentFinanceSplitTabSheet ;
		/// <summary>
		/// Finance and costing list frames for adjustments, using the same frame types as the
		/// payment split tab.
		/// </summary>
		public TVTransferEntryListFrame VTransferEntryAdjustmentListFrame ;
		public System.Windows.Forms.TabPage AdjustmentCostingSplitTabSheet ;
		public System.Windows.Forms.Splitter Splitter2 ;
		public TVTransferAuditCostingSplitListFrame VTransferAuditCostingSplitAdjustmentListFrame ;
		public TVTransferCostingEntryListFrame VTransferCostingEntryAdjustmentListFrame ;
		public System.Windows.Forms.TabPage AnalysisCodes ;
		public VFrameworkComponents.TAnalysisFilterPanel PersonalEntryAnalysisFilterPanel ;
		public VarCom10.TVPanel AdjustmentDetailPanel ;
		public VarCom10.TVLabel AdjDetailDocumentDateLabel ;
		public VarCom10.TVLabel AdjDetailReferenceNumberLabel ;
		public VarCom10.TVLabel AdjDetailSequenceNumberLabel ;
		public VarCom10.TVLabel AdjDetailProcessIdLabel ;
		public VarCom10.TVLabel AdjDetailDocumentTypeIdLabel ;
		public VarCom10.TVLabel AdjDetailAmountLabel ;
		public VarCom10.TVLabel AdjDetailDescriptionLabel ;
		public VarCom10.TVDateField AdjDetailDocumentDateEdit ;
		public VarCom10.TVEdit AdjDetailReferenceNumberEdit ;
		public VarCom10.TVEdit AdjDetailSequenceNumberEdit ;
		public VarCom10.TVEdit AdjDetailProcessIdEdit ;
		public VarCom10.TVNumberField AdjDetailBaseAmountNumberField ;
		public VarCom10.TVComboBox AdjDetailCurrencyIdComboBox ;
		public VarCom10.TVNumberField AdjDetailForeignAmountNumberField ;
		public VarCom10.TVEdit AdjDetailDescriptionEdit ;
		public NomledgerComponents.TVDocumentTypeComboBox AdjDetailDocumentTypeIdComboBox ;
		/// <summary>
		/// Translator component for the detail view. Its type sits in the same VarCom10 library as
		/// the other controls.
		/// </summary>
		public VarCom10.TVTranslator DetailTranslator ;
		public VarCom10.TVLabel PersonalAccountVLabel;
		public VarCom10.TVCheckBox RemainderCustomerCheckBox;
		public VarCom10.TVLabel RemainderCustomerLabel;
		public VarCom10.TVEdit ControlAccountIdEdit;
		public VarCom10.TVLabel ControlAccountIDLabel;
		public VPersonalAccountDialogs.PersonalAccountShortField RemainderPersAccShortField;
		/// <summary>
		/// Grid column objects are private, unlike the controls, so outside code cannot reach them
		/// through this class.
		/// </summary>
		private VarCom10.VDataGridEditColumn OpItAllocGrid_ReferenceNumber_col;
		private VarCom10.VDataGridEditColumn OpItAllocGrid_PersonalAccountId_col;
		private VarCom10.VDataGridEditColumn OpItAllocGrid_Customer_col;
		private VarCom10.VDataGridEditColumn OpItAllocGrid_ControlAccountId_col;
		private VarCom10.VDataGridEditColumn OpItAllocGrid_DiscountAmount_col;
		private VarCom10.VDataGridEditColumn OpItAllocGrid_AllocBaseAmount_col;
		private VarCom10.VDataGridEditColumn OpItAllocGrid_AllocForeignAmount_col;
		private VarCom10.VDataGridEditColumn OpItAllocGrid_Oidts_Opitall_col;
		private VarCom10.VDataGridEditColumn AdjuGrid_AdjustmentType_Adj_column;
		private VarCom10.VDataGridEditColumn AdjuGrid_ReferenceNumber_Adj_column;
		private VarCom10.VDataGridEditColumn AdjuGrid_SequenceNumber_Adj_column;
		private VarCom10.VDataGridEditColumn AdjuGrid_DocumentDate_Adj_column;
		private VarCom10.VDataGridEditColumn AdjuGrid_BaseAmount_Adj_column;
		private VarCom10.VDataGridEditColumn AdjuGrid_ForeignAmount_Adj_column;
		private VarCom10.VDataGridEditColumn AdjuGrid_Description_Adj_column;
		private VarCom10.VDataGridEditColumn RemOpItGrid_ReferenceNumber_Rem_column;
		private VarCom10.VDataGridEditColumn RemOpItGrid_PersAccID;
		private VarCom10.VDataGridEditColumn RemOpItGrid_IsCustomer;
		private VarCom10.VDataGridEditColumn RemOpItGrid_ControlAccID;
		private VarCom10.VDataGridEditColumn RemOpItGrid_DocumentDate_Rem_column;
		private VarCom10.VDataGridEditColumn RemOpItGrid_BaseAmount_Rem_column;
		private VarCom10.VDataGridEditColumn RemOpItGrid_ForeignAmount_Rem_column;
		private VarCom10.VDataGridEditColumn RemOpItGrid_Note_Rem_column;
		private VarCom10.VDataGridEditColumn RemOpItGrid_OidTs_Rem_column;
		public VarCom10.TVLabel AccDescriptionLabel;
		public VarCom10.TVEdit AccDescriptionEdit;
		private VarCom10.VDataGridEditColumn AdjuGrid_OidTs_Adj_column;
		/// <summary>
		/// Protected, so subclasses can read it. It stays null until SetState is called, so code
		/// that uses it must not run before then.
		/// </summary>
		protected TransferAuditCashTransactionDetailState mState = null;
		/// <summary>
		/// Designer component container. It is null unless something assigns it, which is why
		/// ReleaseResources checks it before disposing.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		/// <summary>
		/// Builds the control by calling InitializeComponent. If that call throws, the base control
		/// is disposed before the exception leaves the constructor, so no half-built control is
		/// left alive.
		/// </summary>
		public TVTransferAuditCashTransactionDetailFrame() : base()
		{
			// Stays false until InitializeComponent returns normally. The finally block reads it
			// to tell success from failure without catching the exception.
			bool bInitializingComponentCreated = false;
			try
			{
				// Creates and configures the child controls. It can throw part way through,
				// leaving some fields set and others null.
				InitializeComponent();
				// Only reached when InitializeComponent did not throw, so this flag marks a fully
				// built control.
				bInitializingComponentCreated = true;
			}
			finally
			{
				// The finally block runs on both success and failure. This test limits the cleanup
				// to the failure case; the exception then carries on to the caller.
				if (!bInitializingComponentCreated)
				{
					// Disposes the partly built control through the base class with disposing set
					// to true. The finally block does not catch the exception, so the caller still
					// receives it and never gets an object.
					base.Dispose(true);
				}
			}
		}
		
		/// <summary>
		/// Replaces the stored state object. The previous value is dropped without being disposed,
		/// and null is accepted because nothing checks the argument.
		/// </summary>
		public void SetState( TransferAuditCashTransactionDetailState state )
		{
			// Plain reference assignment. The caller and this control then share the same state
			// object, so changes made through one are seen by the other.
			mState = state;
		}
		
		/// <summary>
		///  Clean up any resources being used.
		/// </summary>
		private void ReleaseResources()
		{
			// A TabPage that is still in CashTransactionPageControl.TabPages is disposed along
			// with that control. A page that was removed from the collection has no parent there,
			// so it is disposed here. Example: if Allocations was removed, Contains returns false
			// and the page is disposed on the next line.
			if (!CashTransactionPageControl.TabPages.Contains(this.Allocations))
			{
				// Null check guards the case where the field was never set or was cleared. The
				// page is disposed only when both tests pass.
				if (this.Allocations != null) { this.Allocations.Dispose(); }
			}
			// Same rule for the adjustments page. Each page is tested on its own, so one page can
			// be disposed while the other is left to its parent.
			if (!CashTransactionPageControl.TabPages.Contains(this.AdjustmentsTabSheet))
			{
				if (this.AdjustmentsTabSheet != null) { this.AdjustmentsTabSheet.Dispose(); }
			}
			// The container is disposed last, after both tab pages, and only when it exists; a
			// null container is skipped.
			if (null != components)
			{
				// Disposes every component held in the container.
				components.Dispose();
			}
		}
	}
}
