/*
 * Binds one InvoiceAudit record to the invoice detail frame in both directions. FillData copies
 * the shadow record into the frame's controls, and RetrieveData copies the edited controls back
 * and makes the record the data source's selected one. The constructor builds the string lists
 * behind the combo boxes. It also creates three child list states for entries, costing entries and
 * costing splits, attaches each to its sub-frame, registers it with the controller and links them
 * to one another. Initialize must run first, because it loads the selected record and builds the
 * term-of-payment list that FillData reads. Handlers such as CompanyChanged and
 * AccountTypeComboBoxExit switch the form between customer and supplier mode through mIsCustomer,
 * which chooses payment lists, tax code lists, entry type and the visible JPKVAT controls.
 */
namespace VTransferCorrection
{
	using System;

	using System.Collections.Generic;



	using System.Drawing;

	using System.Windows.Forms;



	using System.Xml.XPath;

	using System.Runtime.CompilerServices;

	using System.Runtime.ExceptionServices;

	using System.ComponentModel;

	using VarCom10;

	using BaseWrapper;

	using CashbookWrapper;

	using PersonalAccWrapper;

	using NomledgerWrapper;

	using FrameworkWrapper;

	using FrameworkComponents;

	using PersonalAccountComponents;

	using NomledgerComponents;

	using VCashbookDialogs;

	using VCostingBaseDialogs;

	using VFrameworkDialogs;

	using VPersonalAccountDialogs;

	using VNomledgerDialogs;

	using VPersonalAccStringLists;

	using VFrameworkStringLists;

	using FrameworkStringLists;

	using VNomledgerStringLists;

	using NomledgerStringLists;

	using VCostCentreBase;

	using ForwardSoftware.Windows.Forms.SharedImageLists;

	using CostingWrapper;

	using VWE.Framework.Base;

	using VCostingBaseComponents;

	using VPersonalAccountAssociation;

	using XLSExporter;

	using TransferWrapper;

	using VTransferComponents;

	using NomledgerHelpers;

	public partial class TransferAuditInvoiceDetailState : VNewDetailState<InvoiceAudit, EmptyData>, ITransferParentInterface
	{
		
		/// <summary>
		/// Identifier that GetId returns for this state.
		/// </summary>
		public static string STATE_ID = "TransferAuditInvoiceDetailState";
		
		/// <summary>
		/// Working copy of the record. Initialize loads it from the data source's selected record,
		/// FillData reads every field from it, and RetrieveData writes the controls back into it
		/// before assigning it to mBo. ReleaseResources disposes it when it is IDisposable and then
		/// sets it to null.
		/// </summary>
		private InvoiceAudit mShadowBo;
		
		private TVTransferAuditInvoiceDetailFrame mFrame;
		
		/// <summary>
		/// Controller passed to the base class and to every child state. The child list states are
		/// registered with it, and the currency and country string lists are looked up through it.
		/// </summary>
		private TransferCorrectionController mController;
		
		/// <summary>
		/// Grid state for the nominal ledger and tax entries. FillData hands it the converted
		/// record entries, and RetrieveData reads them back unless the invoice type is
		/// DOWNPAYMENT_FINAL_DEBIT.
		/// </summary>
		private TransferEntryListState mTransferEntryListState;

		/// <summary>
		/// Costing entry grid state. The constructor links it to the entry list state, and the
		/// entry list state gets a link back to it.
		/// </summary>
		private TransferCostingEntryListState mTransferCostingEntryListState;

		/// <summary>
		/// Costing split grid state. The entry list state receives it through SetCostingState.
		/// RetrieveData flushes it right after the entry list state.
		/// </summary>
		private TransferAuditCostingSplitListState mTransferAuditCostingSplitListState;
		
		/// <summary>
		/// Companies allowed for a TRANSFER session. It backs the company combo box, and HasCompany
		/// and GetCompany resolve the combo text against it.
		/// </summary>
		private VTransferStringLists.AllowedCompaniesForSessionTypeStringList mAllCompanies;
		
		/// <summary>
		/// Holds the current company and transaction date for this form. It supplies the
		/// jurisdiction flags (JPKVAT, delivery address, KSeF number), the base currency and the
		/// financial-year check.
		/// </summary>
		private VAccountingStateHelper mStateHelper;
		
		private VTransferStringLists.TransferTransactionTypeStringList mTransactionTypeStringList;
		
		private VTransferStringLists.TransferPACustomerPaymentTypeStringList mCustomerPaymentTypeStringList;
		
		private VTransferStringLists.TransferPASupplierPaymentTypeStringList mSupplierPaymentTypeStringList;
		
		/// <summary>
		/// Shared currency list. The constructor takes it from the controller's cache and creates
		/// and caches it only when none is found. It feeds both currency combo boxes and
		/// GetForeignCurrency.
		/// </summary>
		private CurrencyImportStringList mCurrencyImportStringList;
		
		private VTransferStringLists.InvoiceTypeStringList mInvoiceTypeStringList;
		
		private VTransferStringLists.LanguageCodeStringList mLanguageStringList;
		
		/// <summary>
		/// Stays null until Initialize calls InitializeTermOfPaymentStringLists. FillData and
		/// RetrieveData check it for null and fall back to the combo box's raw text.
		/// </summary>
		private VTransferStringLists.TermOfPaymentImportStringList mTermOfPaymentImportStringList;
		
		/// <summary>
		/// Three translatable captions. Index 0 becomes the withhold label in customer mode, and
		/// index 1 in supplier mode.
		/// </summary>
		private VarCom10.TTntStringList mStringList;
		
		private VTransferStringLists.FactoringTypeEnumStringList mFactoringTypeEnumStringList;
		
		private VTransferStringLists.DirectDebitTypeEnumStringList mDirectDebitTypeEnumStringList;
		
		/// <summary>
		/// True while the form is in customer (receivable) mode. It starts true and is changed only
		/// by SetCustomerPaymentParameters and SetSupplierPaymentParameters. It decides which
		/// withhold date, payment type list, tax code list and JPKVAT controls are used.
		/// </summary>
		private bool mIsCustomer;
		
		private VPersonalAccountDialogs.TVSelectPersonalAccountForm mPersonalAccountSelectionDialog;
		
		private VTransferStringLists.CountryCodeStringList mCountryCodeStringList;
		
		/// <summary>
		/// Owned tax code list for customer mode. CompanyChanged rebuilds it for each company and
		/// disposes the previous instance.
		/// </summary>
		private InvoiceTaxCodeWithAccountStringList mCustomerTaxCodeStringList;
		
		private InvoiceTaxCodeWithAccountStringList mSupplierTaxCodeStringList;
		
		/// <summary>
		/// Aliases either the customer or the supplier tax code list and is never disposed on its
		/// own. It feeds the down-payment tax code combo box and is null until CompanyChanged first
		/// runs.
		/// </summary>
		private InvoiceTaxCodeWithAccountStringList mTaxCodeStringList;
		
		/// <summary>
		/// Instalment grid state. FillData gives it the record's InstalmentOI, and RetrieveData
		/// reads them back. Its customer flag follows the payment-parameter methods.
		/// </summary>
		private TransferInstalmentListState mTransferInstalmentListState;
		
		private VTransferStringLists.InvoiceTaxTypeEnumStringList mInvoiceTaxTypeEnumStringList;

        
        /// <summary>
        /// Designer positions of the movable JPKVAT controls, captured once in the constructor.
        /// AdjustJPKVAT restores them before each re-layout, so switching between customer and
        /// supplier repeatedly does not keep shifting the controls.
        /// </summary>
        private Point mMKLabelLocation;
        
        private Point mMKCheckBoxLocation;
        
        private Point mVATRRLabelLocation;
        
        private Point mVATRRCheckBoxLocation;
        
        private Point mMPPLabelLocation;
        
        private Point mMPPCheckBoxLocation;
        
        private Point mIndicatorsLabelLocation;
        
        private Point mTPLabelLocation;
        
        private Point mTPCheckBoxLocation;
        
        private Point mTTWNTLabelLocation;
        
        private Point mTTWNTCheckBoxLocation;
        
		private VTransferStringLists.KSeFNumberTypeStringList mKSeFNumberTypeStringList;
		
		/// <summary>
		/// Builds every string list and child state once per frame and binds them to the combo
		/// boxes and sub-frames. Combo selections are left at -1 so that nothing looks chosen
		/// before FillData runs.
		/// </summary>
		public TransferAuditInvoiceDetailState(TVTransferAuditInvoiceDetailFrame frame, TransferCorrectionController controller, VarCom10.DataSource<InvoiceAudit, EmptyData> dataSource)
			: 
				base(controller, dataSource)
		{
			// Placeholder record. Initialize replaces it with the data source's selected record.
			this.mShadowBo = new InvoiceAudit();
			this.mFrame = frame;
			this.mController = controller;
			this.mAllCompanies = null;
			this.mTransactionTypeStringList = null;
			this.mCustomerPaymentTypeStringList = null;
			this.mSupplierPaymentTypeStringList = null;
			this.mCurrencyImportStringList = null;
			this.mInvoiceTypeStringList = null;
			this.mTermOfPaymentImportStringList = null;
			this.mStringList = null;
			this.mIsCustomer = true;
			this.mCustomerTaxCodeStringList = null;
			this.mSupplierTaxCodeStringList = null;
			this.mTaxCodeStringList = null;
			this.mKSeFNumberTypeStringList = null;
			// The filter lives only for this constructor. Its only use is to configure the control
			// account field further down.
			using (NomledgerWrapper.NominalAccountFilter nominalAccountFilter = new NomledgerWrapper.NominalAccountFilter())
			{
				this.mStateHelper = new VAccountingStateHelper();
				this.mAllCompanies = new VTransferStringLists.AllowedCompaniesForSessionTypeStringList(FrameworkWrapper.SessionTypeEnum.TRANSFER);
				this.mFrame.CompanyComboBox.VItems = this.mAllCompanies;
				// No company is preselected. FillData picks the record's company or shows its raw
				// ID.
				this.mFrame.CompanyComboBox.SelectedIndex = -1;
				// Each child list state is created for its own sub-frame, set as that frame's
				// state and added to the controller. All three exist before the cross-links below
				// are made.
				this.mTransferEntryListState = new TransferEntryListState(this.mFrame.VTransferEntryListFrame_1, this.mController, this);
				this.mFrame.VTransferEntryListFrame_1.SetState(this.mTransferEntryListState);
				this.mController.AddState(this.mTransferEntryListState);
				this.mTransferCostingEntryListState = new TransferCostingEntryListState(this.mFrame.VTransferCostingEntryListFrame_1, this.mController, this);
				this.mFrame.VTransferCostingEntryListFrame_1.SetState(this.mTransferCostingEntryListState);
				this.mController.AddState(this.mTransferCostingEntryListState);
				this.mTransferAuditCostingSplitListState = new TransferAuditCostingSplitListState(this.mFrame.VTransferAuditCostingSplitListFrame1, this.mController, this);
				this.mFrame.VTransferAuditCostingSplitListFrame1.SetState(this.mTransferAuditCostingSplitListState);
				this.mController.AddState(this.mTransferAuditCostingSplitListState);
				// Cross-links. The entry list state knows both costing states, and the costing
				// entry state knows the entry list state, so changes in one grid can reach the
				// others.
				this.mTransferEntryListState.SetCostingState(this.mTransferAuditCostingSplitListState);
				this.mTransferEntryListState.SetNLCostingState(this.mTransferCostingEntryListState);
				this.mTransferCostingEntryListState.SetEntryListState(this.mTransferEntryListState);
				this.mTransactionTypeStringList = new VTransferStringLists.TransferTransactionTypeStringList();
				// Registering under a key lets the frame's translator replace the list's strings.
				// TranslationStarted then reloads the combo items from them.
				this.GetTranslator().Register(this.mTransactionTypeStringList, "TransferTransactionTypeStringList");
				this.mInvoiceTypeStringList = new VTransferStringLists.InvoiceTypeStringList();
				this.GetTranslator().Register(this.mInvoiceTypeStringList, "InvoiceTypeStringList");
				string languageListName = "LanguageCodeStringList";

                // The language list is shared through the document controller's cache. It is
                // fetched by name and, on a miss, created and cached so other states reuse the
                // same instance.
                this.mLanguageStringList = (VTransferStringLists.LanguageCodeStringList)this.mDocumentController.GetStringList(ref languageListName);
				if (this.mLanguageStringList == null)
				{
					this.mLanguageStringList = new VTransferStringLists.LanguageCodeStringList();
					string languageListKey = "LanguageCodeStringList";
					this.mDocumentController.AddStringList(ref languageListKey, this.mLanguageStringList);
				}
				this.mFrame.CorrespondanceLanguageComboBox.VItems = this.mLanguageStringList;
				this.mFrame.CorrespondanceLanguageComboBox.SelectedIndex = -1;
				this.mFrame.DeviatingLanguageComboBox.VItems = this.mLanguageStringList;
				this.mFrame.DeviatingLanguageComboBox.SelectedIndex = -1;
				string currencyListName = "CurrencyImportStringList";
				// The currency list is looked up through mController. On a miss, a new list is
				// added to the document controller's cache.
				this.mCurrencyImportStringList = (CurrencyImportStringList)this.mController.GetStringList(ref currencyListName);
				if (this.mCurrencyImportStringList == null)
				{
					this.mCurrencyImportStringList = new CurrencyImportStringList();
					string currencyListKey = "CurrencyImportStringList";
					this.mDocumentController.AddStringList(ref currencyListKey, this.mCurrencyImportStringList);
				}
				this.mFrame.BaseCurrencyComboBox.VItems = this.mCurrencyImportStringList;
				this.mFrame.BaseCurrencyComboBox.SelectedIndex = -1;
				this.mFrame.ForeignCurrencyComboBox.VItems = this.mCurrencyImportStringList;
				this.mFrame.ForeignCurrencyComboBox.SelectedIndex = -1;
				this.mCustomerPaymentTypeStringList = new VTransferStringLists.TransferPACustomerPaymentTypeStringList();
				this.GetTranslator().Register(this.mCustomerPaymentTypeStringList, "TransferCustomerPaymentTypeStringList");
				this.mSupplierPaymentTypeStringList = new VTransferStringLists.TransferPASupplierPaymentTypeStringList();
				this.GetTranslator().Register(this.mSupplierPaymentTypeStringList, "TransferSupplierPaymentTypeStringList");
				this.mStringList = new VarCom10.TTntStringList();
				// The order matters: SetCustomerPaymentParameters reads index 0 and
				// SetSupplierPaymentParameters reads index 1.
				this.mStringList.Add("Withhold Reminder until");
				this.mStringList.Add("Withhold Payment until");
				this.mStringList.Add("Selected NL-Account has no costing set!");
				this.GetTranslator().Register(this.mStringList, "TransferAuditInvoiceStrings");
				this.mPersonalAccountSelectionDialog = new VPersonalAccountDialogs.TVSelectPersonalAccountForm(this.mController);
				string countryListName = "CountryCodeStringList";
                // The country list comes from the controller's cache. It is reused by the bank and
                // data country combos here and later by the delivery and deviating country combos
                // in FillData.
                this.mCountryCodeStringList = (VTransferStringLists.CountryCodeStringList)this.mController.GetStringList(ref countryListName);
				this.mFrame.BankCountryComboBox.VItems = this.mCountryCodeStringList;
				this.mFrame.DataCountryComboBox.VItems = this.mCountryCodeStringList;
				this.mFactoringTypeEnumStringList = new VTransferStringLists.FactoringTypeEnumStringList();
				this.GetTranslator().Register(this.mFactoringTypeEnumStringList, "FactoringTypeEnumStringList");
				// The tax register and document type panel is set to work with import codes, which
				// FillData and RetrieveData pass as strings.
				this.mFrame.VTaxRegisterAndDocumentTypePanel1.SetWithoutTaxRegister(false);
				this.mFrame.VTaxRegisterAndDocumentTypePanel1.SetWithImportCode(true);
				this.mFrame.FinancialYearField1.SetIsImport(true);
				this.mFrame.CostCentreBaseField1.SetSearchOnExit(false);
				// Limits the control account field's lookup to control accounts.
				nominalAccountFilter.SetControl(true);
				this.mFrame.ControlAccountNominalLedgerItemShortField.SetNominalAccountFilter(nominalAccountFilter);
				// The instalment state works on the whole frame rather than a sub-frame.
				this.mTransferInstalmentListState = new TransferInstalmentListState(frame, controller);
				this.mInvoiceTaxTypeEnumStringList = new VTransferStringLists.InvoiceTaxTypeEnumStringList();
				this.GetTranslator().Register(this.mInvoiceTaxTypeEnumStringList, "InvoiceTaxTypeEnumStringList");
				this.mDirectDebitTypeEnumStringList = new VTransferStringLists.DirectDebitTypeEnumStringList();
				this.GetTranslator().Register(this.mDirectDebitTypeEnumStringList, "DirectDebitTypeEnumStringList");
				// Captures the designer layout for AdjustJPKVAT; see the location fields above.
				this.mMKLabelLocation = this.mFrame.MKLabel.Location;
				this.mMKCheckBoxLocation = this.mFrame.MKCheckBox.Location;
				this.mVATRRLabelLocation = this.mFrame.VATRRLabel.Location;
				this.mVATRRCheckBoxLocation = this.mFrame.VATRRCheckBox.Location;
				this.mMPPLabelLocation = this.mFrame.MPPLabel.Location;
				this.mMPPCheckBoxLocation = this.mFrame.MPPCheckBox.Location;
				this.mIndicatorsLabelLocation = this.mFrame.IndicatorsLabel.Location;
				this.mTPLabelLocation = this.mFrame.TPLabel.Location;
				this.mTPCheckBoxLocation = this.mFrame.TPCheckBox.Location;
				this.mTTWNTLabelLocation = this.mFrame.TTWNTLabel.Location;
				this.mTTWNTCheckBoxLocation = this.mFrame.TTWNTCheckBox.Location;
				this.mKSeFNumberTypeStringList = new VTransferStringLists.KSeFNumberTypeStringList();
				this.GetTranslator().Register(this.mKSeFNumberTypeStringList, "KSeFNumberTypeStringList");
			}
		}
		
		/// <summary>
		/// Detaches the frame from this state first, then disposes each owned list, the selection
		/// dialog, the three child states, the state helper and the company list.
		/// mTaxCodeStringList is skipped because it always points at the customer or supplier list
		/// disposed here. The cached language, currency and country lists were obtained from or
		/// added to the controllers' caches and are not disposed.
		/// </summary>
		private void ReleaseResources()
		{
			this.mFrame.SetState(null);
			if (this.mSupplierTaxCodeStringList != null)
			{
				this.mSupplierTaxCodeStringList.Dispose();
			}
			if (this.mCustomerTaxCodeStringList != null)
			{
				this.mCustomerTaxCodeStringList.Dispose();
			}
			if (this.mFactoringTypeEnumStringList != null)
			{
				this.mFactoringTypeEnumStringList.Dispose();
			}
			if (this.mPersonalAccountSelectionDialog != null)
			{
				this.mPersonalAccountSelectionDialog.Dispose();
			}
			if (this.mTermOfPaymentImportStringList != null)
			{
				this.mTermOfPaymentImportStringList.Dispose();
			}
			if (this.mTransactionTypeStringList != null)
			{
				this.mTransactionTypeStringList.Dispose();
			}
			if (this.mCustomerPaymentTypeStringList != null)
			{
				this.mCustomerPaymentTypeStringList.Dispose();
			}
			if (this.mSupplierPaymentTypeStringList != null)
			{
				this.mSupplierPaymentTypeStringList.Dispose();
			}
			if (this.mDirectDebitTypeEnumStringList != null)
			{
				this.mDirectDebitTypeEnumStringList.Dispose();
			}
			if (this.mTransferAuditCostingSplitListState != null)
			{
				this.mTransferAuditCostingSplitListState.Dispose();
			}
			if (this.mTransferEntryListState != null)
			{
				this.mTransferEntryListState.Dispose();
			}
			if (this.mTransferCostingEntryListState != null)
			{
				this.mTransferCostingEntryListState.Dispose();
			}
			if (this.mStateHelper != null)
			{
				this.mStateHelper.Dispose();
			}
			if (this.mAllCompanies != null)
			{
				this.mAllCompanies.Dispose();
			}
			// mStringList is disposed only when its runtime type implements IDisposable.
			IDisposable stringListDisposable = this.mStringList as IDisposable;
			if (stringListDisposable != null)
			{
				stringListDisposable.Dispose();
			}
			IDisposable shadowBoDisposable = this.mShadowBo as IDisposable;
			if (shadowBoDisposable != null)
			{
				shadowBoDisposable.Dispose();
			}
			this.mShadowBo = null;
		}
		
		/// <summary>
		/// Every Register call in the constructor goes to the frame's translator through this
		/// method.
		/// </summary>
		public override TVTranslator GetTranslator()
		{
			return this.mFrame.Translator;
		}
		
		/// <summary>
		/// Copies every field of mShadowBo into the frame. Lookup failures for company, language,
		/// currency, payment type, terms of payment and the country and tax code combos are caught
		/// per field. In those cases the raw record value is shown as editable text, so
		/// RetrieveData writes it back unchanged. Problems that do not throw are collected in
		/// exceptions and appended to the exception memo at the end.
		/// </summary>
		public override void FillData()
		{
			using (Guard guard = new Guard(this.mDocumentController))
			{
				List<VException> exceptions = new List<VException>();
				// Clears messages left from the previous record before new ones are added.
				this.mFrame.ExceptionMemo.Text = "";
				try
				{
					// A known company gets DropDownList style and a real selection. An unknown ID
					// switches the combo to DropDown and shows the raw ID as text.
					if (this.mAllCompanies.GetIndex(this.mShadowBo.CompanyID) == -1)
					{
						this.mFrame.CompanyComboBox.DropDownStyle = ComboBoxStyle.DropDown;
						this.mFrame.CompanyComboBox.Text = this.mShadowBo.CompanyID;
					}
					else
					{
						this.mFrame.CompanyComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
						this.mFrame.CompanyComboBox.SelectedIndex = this.mAllCompanies.GetIndex(this.mShadowBo.CompanyID);
					}
				}
				catch (VException)
				{
					this.mFrame.CompanyComboBox.DropDownStyle = ComboBoxStyle.DropDown;
					this.mFrame.CompanyComboBox.SelectedIndex = -1;
					this.mFrame.CompanyComboBox.Text = this.mShadowBo.CompanyID;
				}
				this.mFrame.DocumentDateDateField.SetDate(new VDate(this.mShadowBo.DocumentDate));
				this.mFrame.AccountTypeComboBox.SelectedIndex = this.mTransactionTypeStringList.GetIndex(this.mShadowBo.Type);
				InvoiceTypeEnum invoiceTypeEnum = this.mShadowBo.InvoiceType;
				this.mFrame.TransactionTypeComboBox.SelectedIndex = this.mInvoiceTypeStringList.GetIndex(invoiceTypeEnum);
				// The order matters. CompanyChanged rebuilds the tax code lists and the helper's
				// company first. AccountTypeComboBoxExit then applies customer or supplier mode
				// from the account type just selected, and that mode picks one of the rebuilt
				// lists.
				this.CompanyChanged();
				this.mFrame.TaxTypeComboBox.SelectedIndex = this.mInvoiceTaxTypeEnumStringList.GetIndex(this.mShadowBo.TaxType);
				this.AccountTypeComboBoxExit();
				this.mFrame.ReferenceEdit.Text = this.mShadowBo.ReferenceNumber;
				this.mFrame.ReferenceNumberCancelEdit.Text = this.mShadowBo.ReferenceNumberCancel;
				this.mFrame.SequenceNumberEdit.Text = this.mShadowBo.SequenceNumber;
				this.mFrame.ProcessIdEdit.Text = this.mShadowBo.ProcessId;
				this.mFrame.TaxDateDateField.SetDate(this.mShadowBo.TaxDate);
				this.mFrame.TransactionDateField.SetDate(this.mShadowBo.TransactionDate);
				// The record's tax register string is wrapped in a VString for the panel. The
				// using block disposes the wrapper right after the call.
				using (VString vString = new VString(this.mShadowBo.TaxRegister))
				{
					this.mFrame.VTaxRegisterAndDocumentTypePanel1.SetTaxRegisterImportCode(vString);
				}
				using (VString vString = new VString(this.mShadowBo.DocumentType))
				{
					// When the panel does not accept the document type import code, the error
					// (domain DocumentType, number 10001) is queued for the memo instead of being
					// thrown.
					if (!this.mFrame.VTaxRegisterAndDocumentTypePanel1.SetDocumentTypeImportCode(vString))
					{
						exceptions.Add(VExceptionMgr.GetException("DocumentType", 10001));
					}
				}
				// Passes false so the transaction date reaches the helper without the
				// financial-year check during loading.
				this.TransactionDateChanged(false);
				this.mFrame.PostInPreviousFYCheckBox.Checked = this.mShadowBo.PostInPreviousFY;
				this.mFrame.FinancialYearField1.Text = this.mShadowBo.FinancialYearID;
				this.mFrame.ValueDateDateField.SetDate(this.mShadowBo.ValueDate);
				this.mFrame.ValueDaysNumberField.SetInt(this.mShadowBo.ValueDays);
				// Enables or disables the date and tax controls for the invoice type. The
				// down-payments tab is shown, and its grid filled, only for DOWNPAYMENT_INITIAL
				// and DOWNPAYMENT_REDUCE.
				this.InvoiceTypeChanged();
				if (invoiceTypeEnum == InvoiceTypeEnum.DOWNPAYMENT_INITIAL || invoiceTypeEnum == InvoiceTypeEnum.DOWNPAYMENT_REDUCE)
				{
					this.mFrame.PageControl1.ShowPage(this.mFrame.TabSheetDownPayments);
					this.FillDownPaymentGrid();
				}
				else
				{
					this.mFrame.PageControl1.HidePage(this.mFrame.TabSheetDownPayments);
				}
				this.mFrame.PersonalAccountEditPanel.Text = this.mShadowBo.PersonalAccountID;
				this.mFrame.EcTaxNumberEdit.Text = this.mShadowBo.EcTaxNumber;
				this.mFrame.VatNumberEdit.Text = this.mShadowBo.VatTaxNumber;
				try
				{
					string languageId = this.mShadowBo.LanguageID;
					// Looks the language up by import code. An empty ID keeps DropDownList style,
					// and a non-empty one gets DropDown style. When the lookup throws, the raw ID
					// is shown as text.
					this.mFrame.CorrespondanceLanguageComboBox.SelectedIndex = this.mLanguageStringList.GetIndexForImportCode(ref languageId);
					if (string.IsNullOrEmpty(this.mShadowBo.LanguageID))
					{
						this.mFrame.CorrespondanceLanguageComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
					}
					else
					{
						this.mFrame.CorrespondanceLanguageComboBox.DropDownStyle = ComboBoxStyle.DropDown;
					}
				}
				catch (VException)
				{
					this.mFrame.CorrespondanceLanguageComboBox.DropDownStyle = ComboBoxStyle.DropDown;
					this.mFrame.CorrespondanceLanguageComboBox.Text = this.mShadowBo.LanguageID;
				}
				this.mFrame.FaxEdit.Text = this.mShadowBo.Fax;
				this.mFrame.EmailEdit.Text = this.mShadowBo.Email;
				this.mFrame.PhoneEdit.Text = this.mShadowBo.Phone;
				this.mFrame.DataNameMemo.Text = this.mShadowBo.Name;
				this.mFrame.DataAddressMemo.Text = this.mShadowBo.Address;
				this.mFrame.DataTownEdit.Text = this.mShadowBo.Town;
				this.mFrame.DataPostalCodeEdit.Text = this.mShadowBo.Postcode;
				this.mFrame.DataCountyEdit.Text = this.mShadowBo.County;
				this.mFrame.DataCountryComboBox.Text = this.mShadowBo.Country;
				this.mFrame.CompanyNumberEdit.Text = this.mShadowBo.CompanyNumber;
				this.mFrame.NoteMemo.Text = this.mShadowBo.Description;
				this.mFrame.BaseAmountNumberField.SetFixed(new VFixed(this.mShadowBo.AmountBaseCurrency));
				this.mFrame.ForeignAmountNumberField.SetFixed(new VFixed(this.mShadowBo.AmountForeignCurrency));
				try
				{
					// An unknown currency code stays visible as free text. RetrieveData stores the
					// combo's Text, so the code survives the round trip.
					this.mFrame.ForeignCurrencyComboBox.SelectedIndex = this.mCurrencyImportStringList.GetIndex(this.mShadowBo.CurrencyID);
					this.mFrame.ForeignCurrencyComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
				}
				catch (VException)
				{
					this.mFrame.ForeignCurrencyComboBox.DropDownStyle = ComboBoxStyle.DropDown;
					this.mFrame.ForeignCurrencyComboBox.Text = this.mShadowBo.CurrencyID;
				}
				// Both amount fields take the decimal places of their currency. With no foreign
				// currency selected, GetForeignCurrency returns -3, and that value is applied as
				// is.
				this.mFrame.BaseAmountNumberField.DecimalPlaces = this.GetBaseCurrency().DecimalPlaces;
				this.mFrame.ForeignAmountNumberField.DecimalPlaces = this.GetForeignCurrency().DecimalPlaces;
				try
				{
					// The short address is looked up only when the helper holds an existing
					// company. Any VException from the lookup leaves the address empty.
					if (this.mStateHelper.HasExistingCompany())
					{
						using (VString vString = new VString(this.mShadowBo.PersonalAccountID))
						{
							using (ObjectID objectID = new ObjectID(this.mStateHelper.GetCompanyShort().ObjectID))
							{
								using (PersonalAccountShort personalAccountShort = new PersonalAccountShort(PersonalAccountShort.GetPersonalAccountShortByCode(objectID, this.IsCustomer(), vString)))
								{
									this.mFrame.PersonalAccountShortAddressEdit.Text = personalAccountShort.GetShortAddress().ToString();
								}
							}
						}
					}
				}
				catch (VException)
				{
					this.mFrame.PersonalAccountShortAddressEdit.Text = "";
				}
				try
				{
					// This must run after AccountTypeComboBoxExit, which refills the payment combo
					// and resets it to index 0. Customers use the reminder date and customer
					// payment types, suppliers the payment date and supplier types. A failed
					// lookup falls back to index 0.
					if (this.mIsCustomer)
					{
						this.mFrame.WithholdPaymentDateField.SetDate(this.mShadowBo.WithholdReminderToDate);
						this.mFrame.TypeOfPayment1ComboBox.SelectedIndex = this.mCustomerPaymentTypeStringList.GetIndex(this.mShadowBo.ModeOfPayment);
					}
					else
					{
						this.mFrame.WithholdPaymentDateField.SetDate(this.mShadowBo.WithholdPaymentToDate);
						this.mFrame.TypeOfPayment1ComboBox.SelectedIndex = this.mSupplierPaymentTypeStringList.GetIndex(this.mShadowBo.ModeOfPayment);
					}
				}
				catch (VException)
				{
					this.mFrame.TypeOfPayment1ComboBox.SelectedIndex = 0;
				}
				this.FillJPKVAT();
				this.mFrame.KSeFNumberTypeComboBox.SelectedIndex = this.mKSeFNumberTypeStringList.GetIndex(this.mShadowBo.KsefNumberType);
				this.mFrame.KSeFNumberTypeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
				this.mFrame.KSeFNumberEdit.Text = this.mShadowBo.KsefNumber;
				this.mFrame.IsSplitPaymentBankCheckBox.Checked = this.mShadowBo.IsSplitPaymentBank;
				// When the jurisdiction uses KSeF numbers, KSeFNumberEditExit corrects the type
				// combo to match the loaded number. Otherwise both KSeF controls are disabled.
				if (this.mStateHelper.GetJurisdiction().UsesKsefNumber)
				{
					this.mFrame.KSeFNumberEdit.Enabled = true;
					this.KSeFNumberEditExit();
				}
				else
				{
					this.mFrame.KSeFNumberTypeComboBox.Enabled = false;
					this.mFrame.KSeFNumberEdit.Enabled = false;
				}
				this.mFrame.FactoringComboBox.SelectedIndex = this.mFactoringTypeEnumStringList.GetIndex(this.mShadowBo.Factoring);
				this.mFrame.FactoringComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
				this.mFrame.FactoringNoteMemo.Text = this.mShadowBo.FactoringNote;
				this.mFrame.DunningGradeNumberField.SetInt(this.mShadowBo.DunningGrade);
				this.mFrame.LastDunningDateField.SetDate(this.mShadowBo.LastDunningDate);
				try
				{
					// A non-empty ID is resolved by import code when the list exists. Otherwise,
					// or if resolving throws, the raw ID is shown with DropDown style.
					if (this.mTermOfPaymentImportStringList != null && !string.IsNullOrEmpty(this.mShadowBo.TermsOfPaymentID))
					{
						string termsOfPaymentId = this.mShadowBo.TermsOfPaymentID;
						this.mFrame.TermOfPaymentComboBox.SelectedIndex = this.mTermOfPaymentImportStringList.GetIndexForImportCode(ref termsOfPaymentId);
						this.mFrame.TermOfPaymentComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
					}
					else
					{
						this.mFrame.TermOfPaymentComboBox.DropDownStyle = ComboBoxStyle.DropDown;
						this.mFrame.TermOfPaymentComboBox.Text = this.mShadowBo.TermsOfPaymentID;
					}
				}
				catch (VException)
				{
					this.mFrame.TermOfPaymentComboBox.DropDownStyle = ComboBoxStyle.DropDown;
					this.mFrame.TermOfPaymentComboBox.Text = this.mShadowBo.TermsOfPaymentID;
				}
				// The day counts are cast to int so they can be wrapped as VFixed values for the
				// number fields.
				this.mFrame.Discount1DaysNumberField.SetFixed(new VFixed((int)this.mShadowBo.Discount1Days));
				this.mFrame.Discount1PercentNumberField.SetFixed(new VFixed(this.mShadowBo.Discount1Percent));
				this.mFrame.Discount1DateField.SetDate(this.mShadowBo.Discount1Date);
				this.mFrame.Discount2DaysNumberField.SetFixed(new VFixed((int)this.mShadowBo.Discount2Days));
				this.mFrame.Discount2PercentNumberField.SetFixed(new VFixed(this.mShadowBo.Discount2Percent));
				this.mFrame.Discount2DateField.SetDate(this.mShadowBo.Discount2Date);
				this.mFrame.Discount3DaysNumberField.SetFixed(new VFixed((int)this.mShadowBo.Discount3Days));
				this.mFrame.Discount3PercentNumberField.SetFixed(new VFixed(this.mShadowBo.Discount3Percent));
				this.mFrame.Discount3DateField.SetDate(this.mShadowBo.Discount3Date);
				this.mFrame.DueDaysNumberField.SetFixed(new VFixed((int)this.mShadowBo.DueDays));
				this.mFrame.DueDateField.SetDate(this.mShadowBo.DueDate);
				this.mFrame.BankCountryComboBox.Text = this.mShadowBo.BankCountry;
				this.mFrame.SortingCodeComboBox.Text = this.mShadowBo.BankSortingCode;
				this.mFrame.OtherReferenceEdit.Text = this.mShadowBo.OtherReference;
				this.mFrame.BankNameEdit.Text = this.mShadowBo.BankName;
				this.mFrame.BankBranchEdit.Text = this.mShadowBo.BankBranch;
				this.mFrame.BankAddressEdit.Text = this.mShadowBo.BankAddress;
				this.mFrame.BankPostCodeEdit.Text = this.mShadowBo.BankPostcode;
				this.mFrame.BankTownEdit.Text = this.mShadowBo.BankTown;
				this.mFrame.BankCountyEdit.Text = this.mShadowBo.BankCounty;
				this.mFrame.BankAccountNumberEdit.Text = this.mShadowBo.BankAccountNumber;
				this.mFrame.SwiftEdit.Text = this.mShadowBo.Swift;
				this.mFrame.DeviatingOwnerEdit.Text = this.mShadowBo.DeviatingOwner;
				this.mFrame.ESRNumberEdit.Text = this.mShadowBo.EsrNumber;
				this.mFrame.OCRBDataEdit.Text = this.mShadowBo.OcrbData;
				this.mFrame.HomePageEdit.Text = this.mShadowBo.Homepage;
				// Delivery fields are filled only when the jurisdiction uses them. RetrieveData
				// also writes them back only then, so otherwise they keep their record values.
				if (this.mStateHelper.GetJurisdiction().UsesDeliveryAddress)
				{
					this.mFrame.DeliveryNameMemo.Text = this.mShadowBo.DeliveryName;
					this.mFrame.DeliveryAddressMemo.Text = this.mShadowBo.DeliveryAddress;
					this.mFrame.DeliveryTownEdit.Text = this.mShadowBo.DeliveryTown;
					this.mFrame.DeliveryPostcodeEdit.Text = this.mShadowBo.DeliveryPostcode;
					this.mFrame.DeliveryCountyEdit.Text = this.mShadowBo.DeliveryCounty;
					try
					{
						this.mFrame.DeliveryCountryComboBox.VItems = this.mCountryCodeStringList;
						this.mFrame.DeliveryCountryComboBox.SelectedIndex = this.mCountryCodeStringList.GetIndex(this.mShadowBo.DeliveryCountry);
						this.mFrame.DeliveryCountryComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
					}
					catch (VException)
					{
						this.mFrame.DeliveryCountryComboBox.DropDownStyle = ComboBoxStyle.DropDown;
						this.mFrame.DeliveryCountryComboBox.Text = this.mShadowBo.DeliveryCountry;
					}
				}
				// Analysis codes are loaded only when the company text resolves. The open-item
				// category follows the mode, CUSTOMER or SUPPLIER.
				if (this.HasCompany())
				{
					if (this.mIsCustomer)
					{
						this.mFrame.OpenItemAnalysisFilterPanel.SetAnalysisCodeCategory(AnalysisCodeCategoryEnum.CUSTOMER);
					}
					else
					{
						this.mFrame.OpenItemAnalysisFilterPanel.SetAnalysisCodeCategory(AnalysisCodeCategoryEnum.SUPPLIER);
					}
					this.mFrame.OpenItemAnalysisFilterPanel.SetAnalysisCodesStringList(this.mShadowBo.OpenItemAnalysisCodes);
					this.mFrame.PersonalEntryAnalysisFilterPanel.SetAnalysisCodesStringList(this.mShadowBo.AnalysisCodesObjects);
				}
				try
				{
					// With no tax code list yet, which happens when CompanyChanged has not run,
					// the record's code is shown as plain text.
					if (this.mTaxCodeStringList == null)
					{
						this.mFrame.DownpaymentTaxCodeComboBox.DropDownStyle = ComboBoxStyle.DropDown;
						this.mFrame.DownpaymentTaxCodeComboBox.Text = this.mShadowBo.DownpaymentRequestTaxCodeID;
					}
					else
					{
						this.mFrame.DownpaymentTaxCodeComboBox.SelectedIndex = this.mTaxCodeStringList.GetIndex(this.mShadowBo.DownpaymentRequestTaxCodeID);
						this.mFrame.DownpaymentTaxCodeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
					}
				}
				catch (VException)
				{
					this.mFrame.DownpaymentTaxCodeComboBox.DropDownStyle = ComboBoxStyle.DropDown;
					this.mFrame.DownpaymentTaxCodeComboBox.Text = this.mShadowBo.DownpaymentRequestTaxCodeID;
				}
				// Record entries and tax entries are converted for the entry grid according to the
				// current mode, which is why the mode must be settled before this point.
				this.mTransferEntryListState.SetEntries(TransferEntry.ConvertAndDelete(this.mShadowBo.Entries, this.mIsCustomer));
				this.mTransferEntryListState.SetTaxEntries(TransferTaxEntry.ConvertAndDelete(this.mShadowBo.TaxEntries, this.mIsCustomer));
				this.mFrame.DeviatingNameMemo.Text = this.mShadowBo.DeviatingName;
				this.mFrame.DeviatingAddressMemo.Text = this.mShadowBo.DeviatingAddress;
				this.mFrame.DeviatingTownEdit.Text = this.mShadowBo.DeviatingTown;
				this.mFrame.DeviatingPostcodeEdit.Text = this.mShadowBo.DeviatingPostcode;
				this.mFrame.DeviatingCountyEdit.Text = this.mShadowBo.DeviatingCounty;
				try
				{
					this.mFrame.DeviatingCountryComboBox.VItems = this.mCountryCodeStringList;
					this.mFrame.DeviatingCountryComboBox.SelectedIndex = this.mCountryCodeStringList.GetIndex(this.mShadowBo.DeviatingCountry);
					this.mFrame.DeviatingCountryComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
				}
				catch (VException)
				{
					this.mFrame.DeviatingCountryComboBox.DropDownStyle = ComboBoxStyle.DropDown;
					this.mFrame.DeviatingCountryComboBox.Text = this.mShadowBo.DeviatingCountry;
				}
				this.mFrame.DeviatingVatTaxNumberEdit.Text = this.mShadowBo.DeviatingVattaxnumber;
				this.mFrame.DeviatingEcTaxNumberEdit.Text = this.mShadowBo.DeviatingEctaxnumber;
				this.mFrame.DeviatingPhoneEdit.Text = this.mShadowBo.DeviatingPhone;
				this.mFrame.DeviatingFaxEdit.Text = this.mShadowBo.DeviatingFax;
				this.mFrame.DeviatingCompanyNumberEdit.Text = this.mShadowBo.DeviatingCompanynumber;
				try
				{
					string deviatingLanguageId = this.mShadowBo.DeviatingLanguageID;
					this.mFrame.DeviatingLanguageComboBox.SelectedIndex = this.mLanguageStringList.GetIndexForImportCode(ref deviatingLanguageId);
					if (string.IsNullOrEmpty(this.mShadowBo.DeviatingLanguageID))
					{
						this.mFrame.DeviatingLanguageComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
					}
					else
					{
						this.mFrame.DeviatingLanguageComboBox.DropDownStyle = ComboBoxStyle.DropDown;
					}
				}
				catch (VException)
				{
					this.mFrame.DeviatingLanguageComboBox.DropDownStyle = ComboBoxStyle.DropDown;
					this.mFrame.DeviatingLanguageComboBox.Text = this.mShadowBo.DeviatingLanguageID;
				}
				this.mFrame.DeviatingEmailEditPanel.Text = this.mShadowBo.DeviatingEmail;
				this.mFrame.DeviatingHomepageEditPanel.Text = this.mShadowBo.DeviatingHomepage;
				this.mFrame.PostOfficeBoxEdit.Text = this.mShadowBo.PostOfficeBox;
				this.mFrame.PostOfficeBoxPostcodeEdit.Text = this.mShadowBo.PostOfficeBoxPostcode;
				this.mFrame.RepresentativeShortField1.Text = this.mShadowBo.RepresentativeID;
				this.mFrame.CostCentreBaseField1.Text = this.mShadowBo.CostCentreID;
				this.mFrame.NoNetBalanceCheckBox.Checked = this.mShadowBo.NoNetBalance;
				this.mFrame.AllocationReferenceNumberEdit.Text = this.mShadowBo.AllocationReferenceNumber;
				this.mFrame.AllocationDocumentDateDateField.SetDate(this.mShadowBo.AllocationDocumentDate);
				this.mFrame.ControlAccountNominalLedgerItemShortField.Text = this.mShadowBo.ControlAccountID;
				this.mFrame.CorrectionReferenceNumberEdit.Text = this.mShadowBo.CorrectionReferenceNumber;
				this.mFrame.CorrectionDocumentDateField.SetDate(this.mShadowBo.CorrectionDocumentDate);
				this.mFrame.CancelCheckBox.Checked = this.mShadowBo.IsCancel;
				this.mFrame.CorrectionCheckBox.Checked = this.mShadowBo.Correction;
				this.mFrame.DeliveryEcTaxNumberEdit.Text = this.mShadowBo.DeliveryEcTaxNumber;
				this.mFrame.DetailsForCollectionEdit.Text = this.mShadowBo.Details;
				this.mTransferInstalmentListState.SetOpenItemAudits(this.mShadowBo.InstalmentOI);
				this.mFrame.TaxTypeComboBox.SelectedIndex = this.mInvoiceTaxTypeEnumStringList.GetIndex(this.mShadowBo.TaxType);
				this.mFrame.SepaMandateEdit.Text = this.mShadowBo.SepaMandate;
				// Default or empty SEPA dates are shown exactly as stored. Other values are
				// converted from the database format to a short date string in the current
				// culture. RetrieveData converts them back with GetDbDate.
				if (this.mController.IsDefaultOrEmpty(this.mShadowBo.SepaMandateDate))
				{
					this.mFrame.SepaMandateDateField.Text = this.mShadowBo.SepaMandateDate;
				}
				else
				{
					DateTime sepaMandateDate = DateHelper.DBDateToVcl(this.mShadowBo.SepaMandateDate);
					this.mFrame.SepaMandateDateField.Text = sepaMandateDate.ToShortDateString();
				}
				this.mFrame.OneOffDirectDebitCheckBox.Checked = this.mShadowBo.OneOffDirectDebit;
				if (this.mController.IsDefaultOrEmpty(this.mShadowBo.SepaLastUsage))
				{
					this.mFrame.SepaLastUsageDateField.Text = this.mShadowBo.SepaLastUsage;
				}
				else
				{
					DateTime sepaLastUsage = DateHelper.DBDateToVcl(this.mShadowBo.SepaLastUsage);
					this.mFrame.SepaLastUsageDateField.Text = sepaLastUsage.ToShortDateString();
				}
				this.mFrame.SepaDirectDebitComboBox.SelectedIndex = this.mDirectDebitTypeEnumStringList.GetIndex(this.mShadowBo.SepaDirectDebit);
				// The record's own exception replaces the memo text first. Queued problems are
				// then appended on new lines.
				if (this.mShadowBo.HasException)
				{
					this.ShowException(this.mShadowBo.Exception);
				}
				for (int index = 0; index < exceptions.Count; index = index + 1)
				{
					this.ShowException(exceptions[index], true);
				}
			}
		}
		
		/// <summary>
		/// Does nothing unless mChanged is set. Otherwise it copies every control back into
		/// mShadowBo, then assigns the shadow record to mBo and makes it the data source's selected
		/// record.
		/// </summary>
		public override void RetrieveData()
		{
			string text = null;
			if (!this.mChanged)
			{
				return;
			}
			this.mShadowBo.CompanyID = this.mFrame.CompanyComboBox.Text;
			this.mShadowBo.DocumentDate = this.mFrame.DocumentDateDateField.GetDate();
			this.mShadowBo.TaxDate = this.mFrame.TaxDateDateField.GetDate();
			this.mShadowBo.TransactionDate = this.mFrame.TransactionDateField.GetDate();
			this.mShadowBo.PostInPreviousFY = this.mFrame.PostInPreviousFYCheckBox.Checked;
			this.mShadowBo.FinancialYearID = this.mFrame.FinancialYearField1.Text;
			VString taxRegister = null;
			// The panel fills taxRegister through the ref parameter. The using block disposes it
			// once its string has been read.
			this.mFrame.VTaxRegisterAndDocumentTypePanel1.GetTaxRegisterImportCode(ref taxRegister);
			using (taxRegister)
			{
				this.mShadowBo.TaxRegister = taxRegister.op_Implicit();
			}
			VString documentType = null;
			this.mFrame.VTaxRegisterAndDocumentTypePanel1.GetDocumentTypeImportCode(ref documentType);
			using (documentType)
			{
				this.mShadowBo.DocumentType = documentType.op_Implicit();
			}
			this.mShadowBo.ReferenceNumber = this.mFrame.ReferenceEdit.Text;
			this.mShadowBo.ReferenceNumberCancel = this.mFrame.ReferenceNumberCancelEdit.Text;
			this.mShadowBo.SequenceNumber = this.mFrame.SequenceNumberEdit.Text;
			this.mShadowBo.ProcessId = this.mFrame.ProcessIdEdit.Text;
			this.mShadowBo.ValueDate = this.mFrame.ValueDateDateField.GetDate();
			this.mShadowBo.ValueDays = (short)this.mFrame.ValueDaysNumberField.GetInt();
			// Read early because the entries branch further down depends on it.
			InvoiceTypeEnum invoiceTypeEnum = this.mInvoiceTypeStringList.GetEnum(this.mFrame.TransactionTypeComboBox.SelectedIndex);
			this.mShadowBo.InvoiceType = invoiceTypeEnum;
			this.mShadowBo.PersonalAccountID = this.mFrame.PersonalAccountEditPanel.Text;
			if (this.mIsCustomer)
			{
				this.mShadowBo.WithholdReminderToDate = this.mFrame.WithholdPaymentDateField.GetDate();
				this.mShadowBo.ModeOfPayment = this.mCustomerPaymentTypeStringList.GetEnum(this.mFrame.TypeOfPayment1ComboBox.SelectedIndex);
			}
			else
			{
				this.mShadowBo.WithholdPaymentToDate = this.mFrame.WithholdPaymentDateField.GetDate();
				this.mShadowBo.ModeOfPayment = this.mSupplierPaymentTypeStringList.GetEnum(this.mFrame.TypeOfPayment1ComboBox.SelectedIndex);
			}
			if (this.mFactoringTypeEnumStringList != null && this.mFrame.FactoringComboBox.SelectedIndex >= 0)
			{
				this.mShadowBo.Factoring = this.mFactoringTypeEnumStringList.GetEnum(this.mFrame.FactoringComboBox.SelectedIndex);
			}
			this.mShadowBo.FactoringNote = this.mFrame.FactoringNoteMemo.Text;
			this.mShadowBo.DunningGrade = this.mFrame.DunningGradeNumberField.GetInt();
			this.mShadowBo.LastDunningDate = this.mFrame.LastDunningDateField.GetDate();
			this.mShadowBo.EcTaxNumber = this.mFrame.EcTaxNumberEdit.Text;
			this.mShadowBo.VatTaxNumber = this.mFrame.VatNumberEdit.Text;
			int index = this.mFrame.CorrespondanceLanguageComboBox.SelectedIndex;
			text = "";
			// The index must be greater than 0, so both index 0 and -1 store an empty LanguageID.
			if (this.mLanguageStringList != null && index > 0)
			{
				text = this.mLanguageStringList.GetObject(ref index).ImportCode;
			}
			this.mShadowBo.LanguageID = text;
			this.mShadowBo.Fax = this.mFrame.FaxEdit.Text;
			this.mShadowBo.Email = this.mFrame.EmailEdit.Text;
			this.mShadowBo.Phone = this.mFrame.PhoneEdit.Text;
			this.mShadowBo.Name = this.mFrame.DataNameMemo.Text;
			this.mShadowBo.Address = this.mFrame.DataAddressMemo.Text;
			this.mShadowBo.Town = this.mFrame.DataTownEdit.Text;
			this.mShadowBo.Postcode = this.mFrame.DataPostalCodeEdit.Text;
			this.mShadowBo.County = this.mFrame.DataCountyEdit.Text;
			this.mShadowBo.Country = this.mFrame.DataCountryComboBox.Text;
			this.mShadowBo.CompanyNumber = this.mFrame.CompanyNumberEdit.Text;
			this.mShadowBo.Description = this.mFrame.NoteMemo.Text;
			this.mShadowBo.AmountBaseCurrency = this.mFrame.BaseAmountNumberField.GetFixed().ToDecimal();
			this.mShadowBo.AmountForeignCurrency = this.mFrame.ForeignAmountNumberField.GetFixed().ToDecimal();
			// Stored from Text rather than from the selection, so a free-text code not in the list
			// is kept.
			this.mShadowBo.CurrencyID = this.mFrame.ForeignCurrencyComboBox.Text;
			this.mShadowBo.Type = this.mTransactionTypeStringList.GetEnum(this.mFrame.AccountTypeComboBox.SelectedIndex);
			index = this.mFrame.TermOfPaymentComboBox.SelectedIndex;
			// A selected term of payment is stored as its import code. Otherwise whatever text the
			// combo shows is stored.
			if (this.mTermOfPaymentImportStringList != null && index >= 0)
			{
				this.mShadowBo.TermsOfPaymentID = this.mTermOfPaymentImportStringList.GetObject(ref index).GetImportCode().op_Implicit();
			}
			else
			{
				this.mShadowBo.TermsOfPaymentID = this.mFrame.TermOfPaymentComboBox.Text;
			}
			// The int is narrowed to short. In an unchecked context, values outside -32768..32767
			// wrap; for example, 40000 becomes -25536.
			this.mShadowBo.Discount1Days = (short)this.mFrame.Discount1DaysNumberField.GetInt();
			this.mShadowBo.Discount1Percent = this.mFrame.Discount1PercentNumberField.GetFixed().ToDecimal();
			this.mShadowBo.Discount1Date = this.mFrame.Discount1DateField.GetDate();
			this.mShadowBo.Discount2Days = (short)this.mFrame.Discount2DaysNumberField.GetInt();
			this.mShadowBo.Discount2Percent = this.mFrame.Discount2PercentNumberField.GetFixed().ToDecimal();
			this.mShadowBo.Discount2Date = this.mFrame.Discount2DateField.GetDate();
			this.mShadowBo.Discount3Days = (short)this.mFrame.Discount3DaysNumberField.GetInt();
			this.mShadowBo.Discount3Percent = this.mFrame.Discount3PercentNumberField.GetFixed().ToDecimal();
			this.mShadowBo.Discount3Date = this.mFrame.Discount3DateField.GetDate();
			this.mShadowBo.DueDays = (short)this.mFrame.DueDaysNumberField.GetInt();
			this.mShadowBo.DueDate = this.mFrame.DueDateField.GetDate();
			this.mShadowBo.BankCountry = this.mFrame.BankCountryComboBox.Text;
			this.mShadowBo.BankSortingCode = this.mFrame.SortingCodeComboBox.Text;
			this.mShadowBo.OtherReference = this.mFrame.OtherReferenceEdit.Text;
			this.mShadowBo.BankName = this.mFrame.BankNameEdit.Text;
			this.mShadowBo.BankBranch = this.mFrame.BankBranchEdit.Text;
			this.mShadowBo.BankAddress = this.mFrame.BankAddressEdit.Text;
			this.mShadowBo.BankPostcode = this.mFrame.BankPostCodeEdit.Text;
			this.mShadowBo.BankTown = this.mFrame.BankTownEdit.Text;
			this.mShadowBo.BankCounty = this.mFrame.BankCountyEdit.Text;
			this.mShadowBo.BankAccountNumber = this.mFrame.BankAccountNumberEdit.Text;
			this.mShadowBo.Swift = this.mFrame.SwiftEdit.Text;
			this.mShadowBo.DeviatingOwner = this.mFrame.DeviatingOwnerEdit.Text;
			this.mShadowBo.EsrNumber = this.mFrame.ESRNumberEdit.Text;
			this.mShadowBo.OcrbData = this.mFrame.OCRBDataEdit.Text;
			this.mShadowBo.Homepage = this.mFrame.HomePageEdit.Text;
			if (this.mStateHelper.GetJurisdiction().UsesDeliveryAddress)
			{
				this.mShadowBo.DeliveryName = this.mFrame.DeliveryNameMemo.Text;
				this.mShadowBo.DeliveryAddress = this.mFrame.DeliveryAddressMemo.Text;
				this.mShadowBo.DeliveryTown = this.mFrame.DeliveryTownEdit.Text;
				this.mShadowBo.DeliveryPostcode = this.mFrame.DeliveryPostcodeEdit.Text;
				this.mShadowBo.DeliveryCounty = this.mFrame.DeliveryCountyEdit.Text;
				this.mShadowBo.DeliveryCountry = this.mFrame.DeliveryCountryComboBox.Text;
			}
			this.mShadowBo.DownpaymentRequestTaxCodeID = this.mFrame.DownpaymentTaxCodeComboBox.Text;
			this.mShadowBo.OpenItemAnalysisCodes = this.mFrame.OpenItemAnalysisFilterPanel.GetAnalysisCodesStringList();
			this.mShadowBo.AnalysisCodesObjects = this.mFrame.PersonalEntryAnalysisFilterPanel.GetAnalysisCodesStringList();
			// DOWNPAYMENT_FINAL_DEBIT records carry no entries, so both lists are set to null. For
			// other types, both grid states flush their edits first, and then the entries are
			// converted back according to the mode.
			if (invoiceTypeEnum == InvoiceTypeEnum.DOWNPAYMENT_FINAL_DEBIT)
			{
				this.mShadowBo.Entries = null;
				this.mShadowBo.TaxEntries = null;
			}
			else
			{
				this.mTransferEntryListState.RetrieveData();
				this.mTransferAuditCostingSplitListState.RetrieveData();
				List<TransferEntry> entries = this.mTransferEntryListState.GetEntries();
				this.mShadowBo.Entries = TransferEntry.ToNominalLedgerSplitAudits(entries, this.mIsCustomer);
				List<TransferTaxEntry> taxEntries = this.mTransferEntryListState.GetTaxEntries();
				this.mShadowBo.TaxEntries = TransferTaxEntry.ToInvoiceTaxAudits(taxEntries, this.mIsCustomer);
				// The intermediate tax entry list is released with delVec after conversion.
				NetHelpers.delVec<TransferTaxEntry>(ref taxEntries);
			}
			this.mShadowBo.DeviatingName = this.mFrame.DeviatingNameMemo.Text;
			this.mShadowBo.DeviatingAddress = this.mFrame.DeviatingAddressMemo.Text;
			this.mShadowBo.DeviatingTown = this.mFrame.DeviatingTownEdit.Text;
			this.mShadowBo.DeviatingPostcode = this.mFrame.DeviatingPostcodeEdit.Text;
			this.mShadowBo.DeviatingCounty = this.mFrame.DeviatingCountyEdit.Text;
			this.mShadowBo.DeviatingCountry = this.mFrame.DeviatingCountryComboBox.Text;
			this.mShadowBo.DeviatingVattaxnumber = this.mFrame.DeviatingVatTaxNumberEdit.Text;
			this.mShadowBo.DeviatingEctaxnumber = this.mFrame.DeviatingEcTaxNumberEdit.Text;
			this.mShadowBo.DeviatingPhone = this.mFrame.DeviatingPhoneEdit.Text;
			this.mShadowBo.DeviatingFax = this.mFrame.DeviatingFaxEdit.Text;
			this.mShadowBo.DeviatingCompanynumber = this.mFrame.DeviatingCompanyNumberEdit.Text;
			index = this.mFrame.DeviatingLanguageComboBox.SelectedIndex;
			text = "";
			// Same rule as for the correspondence language: index 0 or -1 stores an empty ID.
			if (this.mLanguageStringList != null && index > 0)
			{
				text = this.mLanguageStringList.GetObject(ref index).ImportCode;
			}
			this.mShadowBo.DeviatingLanguageID = text;
			this.mShadowBo.DeviatingEmail = this.mFrame.DeviatingEmailEditPanel.Text;
			this.mShadowBo.DeviatingHomepage = this.mFrame.DeviatingHomepageEditPanel.Text;
			this.mShadowBo.PostOfficeBox = this.mFrame.PostOfficeBoxEdit.Text;
			this.mShadowBo.PostOfficeBoxPostcode = this.mFrame.PostOfficeBoxPostcodeEdit.Text;
			this.mShadowBo.RepresentativeID = this.mFrame.RepresentativeShortField1.Text;
			this.mShadowBo.CostCentreID = this.mFrame.CostCentreBaseField1.Text;
			this.mShadowBo.NoNetBalance = this.mFrame.NoNetBalanceCheckBox.Checked;
			this.mShadowBo.AllocationReferenceNumber = this.mFrame.AllocationReferenceNumberEdit.Text;
			this.mShadowBo.AllocationDocumentDate = this.mFrame.AllocationDocumentDateDateField.GetDate();
			this.mShadowBo.ControlAccountID = this.mFrame.ControlAccountNominalLedgerItemShortField.Text;
			this.mShadowBo.CorrectionReferenceNumber = this.mFrame.CorrectionReferenceNumberEdit.Text;
			this.mShadowBo.CorrectionDocumentDate = this.mFrame.CorrectionDocumentDateField.GetDate();
			this.mShadowBo.IsCancel = this.mFrame.CancelCheckBox.Checked;
			this.mShadowBo.Correction = this.mFrame.CorrectionCheckBox.Checked;
			this.mShadowBo.DeliveryEcTaxNumber = this.mFrame.DeliveryEcTaxNumberEdit.Text;
			this.mShadowBo.Details = this.mFrame.DetailsForCollectionEdit.Text;
			this.mShadowBo.InstalmentOI = this.mTransferInstalmentListState.GetOpenItemAudits();
			this.mShadowBo.TaxType = this.mInvoiceTaxTypeEnumStringList.GetEnum(this.mFrame.TaxTypeComboBox.SelectedIndex);
			this.mShadowBo.SepaMandate = this.mFrame.SepaMandateEdit.Text;
			// A literal "*" is kept as is instead of being parsed as a date.
			if (this.mFrame.SepaMandateDateField.Text.Equals("*"))
			{
				this.mShadowBo.SepaMandateDate = "*";
			}
			else
			{
				this.mShadowBo.SepaMandateDate = DateHelper.GetDbDate(this.mFrame.SepaMandateDateField.Text);
			}
			this.mShadowBo.OneOffDirectDebit = this.mFrame.OneOffDirectDebitCheckBox.Checked;
			this.mShadowBo.SepaDirectDebit = this.mDirectDebitTypeEnumStringList.GetEnum(this.mFrame.SepaDirectDebitComboBox.SelectedIndex);
			if (this.mFrame.SepaLastUsageDateField.Text.Equals("*"))
			{
				this.mShadowBo.SepaLastUsage = "*";
			}
			else
			{
				this.mShadowBo.SepaLastUsage = DateHelper.GetDbDate(this.mFrame.SepaLastUsageDateField.Text);
			}
			// Rebuilds the JPKVAT data from the checkboxes, or clears it when the jurisdiction
			// does not use JPKVAT.
			this.RetrieveJPKVAT();
			this.mShadowBo.KsefNumberType = this.mKSeFNumberTypeStringList.GetEnum(this.mFrame.KSeFNumberTypeComboBox.SelectedIndex);
			this.mShadowBo.KsefNumber = this.mFrame.KSeFNumberEdit.Text;
			this.mShadowBo.IsSplitPaymentBank = this.mFrame.IsSplitPaymentBankCheckBox.Checked;
			this.mBo = this.mShadowBo;
			this.mDataSource.SetSelectedBo(this.mBo);
		}

		/// <summary>
		/// The order matters. The frame is attached and the record loaded before the
		/// term-of-payment list is built, because FillData reads that list. UpdateActions runs last
		/// so the actions reflect the filled form.
		/// </summary>
		public override void Initialize()
		{
			this.mFrame.SetState(this);
			this.mBo = this.mDataSource.GetSelected();
			this.mShadowBo = this.mDataSource.GetSelected();
			this.mDocumentController.SetBoInterface(this.mBo);
			this.InitializeTermOfPaymentStringLists();
			this.FillData();
			this.mDocumentController.UpdateActions();
		}
		
		public override string GetId()
		{
			return TransferAuditInvoiceDetailState.STATE_ID;
		}
		
		/// <summary>
		/// Reloads the combo items from the freshly translated string lists. The account type,
		/// invoice type and SEPA combos are left unselected. Factoring and KSeF type go to their
		/// first entry. The tax type combo is refilled without setting a selection.
		/// </summary>
		public override void TranslationStarted()
		{
			this.mFrame.AccountTypeComboBox.Items.Clear();
			this.mFrame.AccountTypeComboBox.Items.AddRange(this.mTransactionTypeStringList.Strings.ToArray());
			this.mFrame.AccountTypeComboBox.SelectedIndex = -1;
			this.mFrame.TransactionTypeComboBox.Items.Clear();
			this.mFrame.TransactionTypeComboBox.Items.AddRange(this.mInvoiceTypeStringList.Strings.ToArray());
			this.mFrame.TransactionTypeComboBox.SelectedIndex = -1;
			this.mFrame.FactoringComboBox.Items.Clear();
			this.mFrame.FactoringComboBox.Items.AddRange(this.mFactoringTypeEnumStringList.Strings.ToArray());
			this.mFrame.FactoringComboBox.SelectedIndex = 0;
			this.mFrame.TaxTypeComboBox.Items.Clear();
			this.mFrame.TaxTypeComboBox.Items.AddRange(this.mInvoiceTaxTypeEnumStringList.Strings.ToArray());
			this.mFrame.SepaDirectDebitComboBox.Items.Clear();
			this.mFrame.SepaDirectDebitComboBox.Items.AddRange(this.mDirectDebitTypeEnumStringList.Strings.ToArray());
			this.mFrame.SepaDirectDebitComboBox.SelectedIndex = -1;
			this.mFrame.KSeFNumberTypeComboBox.Items.Clear();
			this.mFrame.KSeFNumberTypeComboBox.Items.AddRange(this.mKSeFNumberTypeStringList.Strings.ToArray());
			this.mFrame.KSeFNumberTypeComboBox.SelectedIndex = 0;
		}
		
		public virtual VAccountingStateHelper GetStateHelper()
		{
			return this.mStateHelper;
		}
		
		/// <summary>
		/// Reports whether the company held by the helper is not new. TransactionDateChanged uses
		/// it to decide whether the financial year can be checked.
		/// </summary>
		public virtual bool CompanyExists()
		{
			bool exists;
			if (this.mStateHelper.GetCompanyShort().IsNew())
			{
				exists = false;
			}
			else
			{
				exists = true;
			}
			return exists;
		}

		public override void EnableSave()
		{
			base.EnableSave();
		}
		
		/// <summary>
		/// Pushes the transaction date into the helper. When a company exists and
		/// testForFinanceSetup is true, GetFinancialYear is called only to surface a VException
		/// through GeneralExceptionHandler; its result is discarded.
		/// </summary>
		public void TransactionDateChanged(bool testForFinanceSetup)
		{
			if (this.mStateHelper != null)
			{
				this.mStateHelper.SetDate(this.mFrame.TransactionDateField.GetVDate());
				if (this.CompanyExists() && testForFinanceSetup)
				{
					try
					{
						this.mStateHelper.GetFinancialYear();
					}
					catch (VException exception)
					{
						this.GeneralExceptionHandler(exception);
					}
				}
			}
		}

		public void TaxDateFieldExit()
		{
			// Forwards the tax date to the entry grid only when the user changed it outside an
			// update.
			if (!this.mDocumentController.IsInUpdate() && this.mFrame.TaxDateDateField.IsChanged())
			{
				this.mTransferEntryListState.SetTaxDate(this.mFrame.TaxDateDateField.GetVDate());
			}
		}

		/// <summary>
		/// Switches to supplier mode. It sets the withhold caption, the supplier payment types with
		/// the first one selected, LIABILITY tax, Debit entries, the supplier tax codes and
		/// supplier instalments.
		/// </summary>
		public void SetSupplierPaymentParameters()
		{
			this.mFrame.WithholdPaymentLabel.Text = this.mStringList.Strings[1];
			this.mFrame.TypeOfPayment1ComboBox.Items.Clear();
			this.mFrame.TypeOfPayment1ComboBox.Items.AddRange(this.mSupplierPaymentTypeStringList.Strings.ToArray());
			this.mFrame.TypeOfPayment1ComboBox.SelectedIndex = 0;
			this.mIsCustomer = false;
			this.mTransferEntryListState.SetTaxType(TaxTypeEnum.LIABILITY);
			this.mTaxCodeStringList = this.mSupplierTaxCodeStringList;
			this.mTransferEntryListState.SetEntryType(EntryTypeEnum.Debit);
			this.mTransferInstalmentListState.SetCustomer(false);
		}
		
		/// <summary>
		/// Mirror of the supplier setup for customers: customer payment types, ASSET tax, Credit
		/// entries, customer tax codes and customer instalments.
		/// </summary>
		public void SetCustomerPaymentParameters()
		{
			this.mFrame.WithholdPaymentLabel.Text = this.mStringList.Strings[0];
			this.mFrame.TypeOfPayment1ComboBox.Items.Clear();
			this.mFrame.TypeOfPayment1ComboBox.Items.AddRange(this.mCustomerPaymentTypeStringList.Strings.ToArray());
			this.mFrame.TypeOfPayment1ComboBox.SelectedIndex = 0;
			this.mIsCustomer = true;
			this.mTransferEntryListState.SetTaxType(TaxTypeEnum.ASSET);
			this.mTaxCodeStringList = this.mCustomerTaxCodeStringList;
			this.mTransferEntryListState.SetEntryType(EntryTypeEnum.Credit);
			this.mTransferInstalmentListState.SetCustomer(true);
		}
		
		/// <summary>
		/// A selected currency locks the combo to its list, and an unselected one allows free text.
		/// All three grids are reformatted so amounts follow the currency's decimal places.
		/// </summary>
		public void ForeignCurrencyComboBoxExit()
		{
			if (this.mFrame.ForeignCurrencyComboBox.SelectedIndex >= 0)
			{
				this.mFrame.ForeignCurrencyComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			}
			else
			{
				this.mFrame.ForeignCurrencyComboBox.DropDownStyle = ComboBoxStyle.DropDown;
			}
			this.mTransferEntryListState.Reformat();
			this.mTransferAuditCostingSplitListState.Reformat();
			this.mTransferCostingEntryListState.Reformat();
		}

		/// <summary>
		/// Resolves the combo's company, or uses an empty CompanyShort when none resolves, and
		/// gives it to the helper, the panels and the child grids. It shows or hides the JPKVAT and
		/// delivery address tabs according to the jurisdiction. The financial year is checked only
		/// when the change does not happen during an update.
		/// </summary>
		public void CompanyChanged()
		{
			BaseWrapper.CompanyShort company = new BaseWrapper.CompanyShort();
			if (this.HasCompany())
			{
				int index = this.mAllCompanies.GetIndex(this.mFrame.CompanyComboBox.Text);
				this.mFrame.CompanyComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
				this.mFrame.CompanyComboBox.SelectedIndex = index;
				company = this.GetCompany();
			}
			this.mStateHelper.SetCompanyShort(company);
			// New tax code lists are built and bound to the combo before the old ones are
			// disposed, so the combo is never left bound to a disposed list.
			InvoiceTaxCodeWithAccountStringList oldCustomerTaxCodes = this.mCustomerTaxCodeStringList;
			InvoiceTaxCodeWithAccountStringList oldSupplierTaxCodes = this.mSupplierTaxCodeStringList;
			this.mCustomerTaxCodeStringList = new InvoiceTaxCodeWithAccountStringList(company, true);
			this.mSupplierTaxCodeStringList = new InvoiceTaxCodeWithAccountStringList(company, false);
			this.mTaxCodeStringList = this.mIsCustomer ? this.mCustomerTaxCodeStringList : this.mSupplierTaxCodeStringList;
			this.UpdateTaxCodeComboBox();
			if (oldCustomerTaxCodes != null)
			{
				oldCustomerTaxCodes.Dispose();
			}
			if (oldSupplierTaxCodes != null)
			{
				oldSupplierTaxCodes.Dispose();
			}
			this.mFrame.VTaxRegisterAndDocumentTypePanel1.SetCompany(company);
			this.mFrame.VTaxRegisterAndDocumentTypePanel1.SetDocumentCategory(this.GetCategory());
			this.mFrame.OpenItemAnalysisFilterPanel.SetCompanyShort(company);
			this.mFrame.PersonalEntryAnalysisFilterPanel.SetCompanyShort(company);
			Jurisdiction jurisdiction = this.mStateHelper.GetJurisdiction();
			if (jurisdiction.UsesJPKVAT)
			{
				this.mFrame.PageControl2.ShowPage(this.mFrame.JpkVatTabSheet);
			}
			else
			{
				this.mFrame.PageControl2.HidePage(this.mFrame.JpkVatTabSheet);
			}
			if (jurisdiction.UsesDeliveryAddress)
			{
				this.mFrame.PageControl2.ShowPage(this.mFrame.DeliveryAddressTabSheet);
			}
			else
			{
				this.mFrame.PageControl2.HidePage(this.mFrame.DeliveryAddressTabSheet);
			}
			this.mTransferEntryListState.CompanyChanged();
			this.mTransferAuditCostingSplitListState.CompanyChanged();
			this.mTransferCostingEntryListState.CompanyChanged();
			this.TransactionDateChanged(!this.mDocumentController.IsInUpdate());
			this.EnableSave();
		}

		public void AccountTypeComboBoxExit()
		{
			// Receivable means customer mode, and any other account type means supplier mode.
			bool isCustomer = this.mTransactionTypeStringList.GetEnum(this.mFrame.AccountTypeComboBox.SelectedIndex) == TransactionTypeEnum.TRANSACTIONTYPE_RECEIVABLE;
			// A user exit that leaves the mode unchanged does nothing. During an update, such as
			// the call from FillData, the mode is always reapplied so the payment combo, JPKVAT
			// layout and tax codes match the record.
			if (!this.mDocumentController.IsInUpdate() && isCustomer == this.mIsCustomer)
			{
				return;
			}
			if (isCustomer)
			{
				this.SetCustomerPaymentParameters();
				this.mFrame.OpenItemAnalysisFilterPanel.SetAnalysisCodeCategory(AnalysisCodeCategoryEnum.CUSTOMER);
			}
			else
			{
				this.SetSupplierPaymentParameters();
				this.mFrame.OpenItemAnalysisFilterPanel.SetAnalysisCodeCategory(AnalysisCodeCategoryEnum.SUPPLIER);
			}
			this.AdjustJPKVAT();
			this.mFrame.VTaxRegisterAndDocumentTypePanel1.SetDocumentCategory(this.GetCategory());
			this.UpdateTaxCodeComboBox();
			this.EnableSave();
		}
		
		/// <summary>
		/// Skips the lookup unless a search is forced or the code edit changed. It requires a
		/// resolvable company and filters by code, mode-dependent account type and company. The
		/// dialog opens only when forced or when a code was typed. Any VException, including the
		/// missing-company one, is shown through the document controller.
		/// </summary>
		public void SearchPersonalAccount(bool mustShow)
		{
			try
			{
				if (!mustShow && !this.mFrame.PersonalAccountEditPanel.IsChanged())
				{
					return;
				}
				if (!this.HasCompany())
				{
					throw new InternalException("Select a company first!");
				}
				using (PersonalAccountFilter personalAccountFilter = new PersonalAccountFilter())
				{
					string code = this.mFrame.PersonalAccountEditPanel.Text;
					using (VString vString = new VString(code))
					{
						personalAccountFilter.SetCode(vString);
					}
					if (this.mIsCustomer)
					{
						personalAccountFilter.SetPersonalAccountType(PersonalAccountTypeEnum.CUSTOMER);
					}
					else
					{
						personalAccountFilter.SetPersonalAccountType(PersonalAccountTypeEnum.SUPPLIER);
					}
					personalAccountFilter.SetCompany(this.mStateHelper.GetCompanyShort());
					if (mustShow || code.Length != 0)
					{
						if (this.mPersonalAccountSelectionDialog.ShowForm(personalAccountFilter, false, mustShow) == DialogResult.OK)
						{
							PersonalAccountShort selectedAccount = this.mPersonalAccountSelectionDialog.GetSelectedAccount();
							// Only an OK result with a selected account overwrites the code and
							// short address.
							if (selectedAccount != null)
							{
								this.mFrame.PersonalAccountEditPanel.Text = selectedAccount.GetCode().ToString();
								this.mFrame.PersonalAccountShortAddressEdit.Text = selectedAccount.GetShortAddress().ToString();
							}
						}
					}
				}
			}
			catch (VException exception)
			{
				this.mDocumentController.ShowException(exception);
			}
		}
		
		public override bool IsCreateable()
		{
			return false;
		}
		
		/// <summary>
		/// Without a selection, it returns a new VCurrency with DecimalPlaces set to -3 rather than
		/// null.
		/// </summary>
		public virtual FrameworkWrapper.VCurrency GetForeignCurrency()
		{
			FrameworkWrapper.VCurrency currency = null;
			if (this.mFrame.ForeignCurrencyComboBox.SelectedIndex >= 0)
			{
				int selectedIndex = this.mFrame.ForeignCurrencyComboBox.SelectedIndex;
				currency = new FrameworkWrapper.VCurrency(this.mCurrencyImportStringList.GetObject(ref selectedIndex));
			}
			else
			{
				currency = new FrameworkWrapper.VCurrency();
				currency.DecimalPlaces = -3;
			}
			return currency;
		}
		
		public FrameworkWrapper.VCurrency GetBaseCurrency()
		{
			return new FrameworkWrapper.VCurrency(this.mStateHelper.GetBaseCurrency());
		}
		
		/// <summary>
		/// Refreshes the lookup combos and the entry and costing split grids from their sources.
		/// </summary>
		public override void Reload()
		{
			this.mFrame.BankCountryComboBox.Reload();
			this.mFrame.DataCountryComboBox.Reload();
			this.mFrame.CorrespondanceLanguageComboBox.Reload();
			this.mFrame.DeviatingLanguageComboBox.Reload();
			this.mFrame.TermOfPaymentComboBox.Reload();
			this.mFrame.ForeignCurrencyComboBox.Reload();
			this.mFrame.BaseCurrencyComboBox.Reload();
			this.mFrame.CompanyComboBox.Reload();
			this.mTransferEntryListState.Reload();
			this.mTransferAuditCostingSplitListState.Reload();
		}
		
		public override bool IsReloadable()
		{
			return true;
		}
		
		/// <summary>
		/// Ignored during updates, because FillData calls InvoiceTypeChanged itself. A user change
		/// also refreshes the document category and tax codes.
		/// </summary>
		public void TransactionTypeComboBoxChanged()
		{
			if (this.mDocumentController.IsInUpdate())
			{
				return;
			}
			this.InvoiceTypeChanged();
			this.mFrame.VTaxRegisterAndDocumentTypePanel1.SetDocumentCategory(this.GetCategory());
			this.UpdateTaxCodeComboBox();
			this.EnableSave();
		}

		public void DocumentDateDateFieldExit()
		{
			if (this.mFrame.DocumentDateDateField.IsChanged())
			{
				this.DocumentDateChanged();
			}
		}
		
		/// <summary>
		/// Maps the grid column to its data column. Data column 3 gets a date formatter and column
		/// 4 a three-decimal fixed formatter; other columns get null. In FillDownPaymentGrid's row
		/// layout, position 3 is DocumentDate and position 4 is Amount.
		/// </summary>
		public VCellFormatter GetCellFormatter(int column, int row)
		{
			VCellFormatter cellFormatter;
			VarCom10.VDateCellFormatter dateCellFormatter = new VarCom10.VDateCellFormatter();
			VarCom10.VFixedCellFormatter fixedCellFormatter = new VarCom10.VFixedCellFormatter();
			int index = this.mFrame.VGridDownPayments.CellToDataColumnIndex(column);
			switch (index)
			{
				case 3:
					cellFormatter = dateCellFormatter;
					break;
				case 4:
					fixedCellFormatter.SetDecimalPlaces(3);
					cellFormatter = fixedCellFormatter;
					break;
				default:
					cellFormatter = null;
					break;
			}
			return cellFormatter;
		}
		
		public override void UpdateActions()
		{
			this.mTransferEntryListState.UpdateActions();
		}
		
		public override bool IsPrintable()
		{
			return false;
		}
		
		public void InitializeTermOfPaymentStringLists()
		{
			this.mTermOfPaymentImportStringList = new VTransferStringLists.TermOfPaymentImportStringList(true);
			this.mFrame.TermOfPaymentComboBox.VItems = this.mTermOfPaymentImportStringList;
			this.mFrame.TermOfPaymentComboBox.SelectedIndex = -1;
		}
		
		/// <summary>
		/// Keeps the five JPKVAT document type checkboxes mutually exclusive. Checking one clears
		/// the other four under a Guard. Unchecking the sender changes nothing else. Sender is cast
		/// to TVCheckBox, so another sender type throws.
		/// </summary>
		public void JPKVATDocumentTypeChange(object Sender)
		{
			if (this.mDocumentController.IsInUpdate())
			{
				return;
			}
			this.EnableSave();
			string senderName = ((TVCheckBox)Sender).Name;
			using (Guard guard = new Guard(this.mDocumentController))
			{
				if (senderName.CompareTo(this.mFrame.WEWCheckBox.Name) == 0 && ((TVCheckBox)Sender).Checked)
				{
					this.mFrame.ROCheckBox.Checked = false;
					this.mFrame.FPCheckBox.Checked = false;
					this.mFrame.MKCheckBox.Checked = false;
					this.mFrame.VATRRCheckBox.Checked = false;
				}
				else if (senderName.CompareTo(this.mFrame.ROCheckBox.Name) == 0 && ((TVCheckBox)Sender).Checked)
				{
					this.mFrame.WEWCheckBox.Checked = false;
					this.mFrame.FPCheckBox.Checked = false;
					this.mFrame.MKCheckBox.Checked = false;
					this.mFrame.VATRRCheckBox.Checked = false;
				}
				else if (senderName.CompareTo(this.mFrame.FPCheckBox.Name) == 0 && ((TVCheckBox)Sender).Checked)
				{
					this.mFrame.WEWCheckBox.Checked = false;
					this.mFrame.ROCheckBox.Checked = false;
					this.mFrame.MKCheckBox.Checked = false;
					this.mFrame.VATRRCheckBox.Checked = false;
				}
				else if (senderName.CompareTo(this.mFrame.MKCheckBox.Name) == 0 && ((TVCheckBox)Sender).Checked)
				{
					this.mFrame.WEWCheckBox.Checked = false;
					this.mFrame.ROCheckBox.Checked = false;
					this.mFrame.FPCheckBox.Checked = false;
					this.mFrame.VATRRCheckBox.Checked = false;
				}
				else if (senderName.CompareTo(this.mFrame.VATRRCheckBox.Name) == 0 && ((TVCheckBox)Sender).Checked)
				{
					this.mFrame.WEWCheckBox.Checked = false;
					this.mFrame.ROCheckBox.Checked = false;
					this.mFrame.FPCheckBox.Checked = false;
					this.mFrame.MKCheckBox.Checked = false;
				}
			}
		}
		
		/// <summary>
		/// Sets the KSeF type from the text. Text longer than 4 characters that starts with a digit
		/// moves type index 0 to 1 and leaves other types alone. For example, "12345" selects 1,
		/// while "1234" or "ABCDE" selects 0. The type combo is enabled only while the edit has
		/// text.
		/// </summary>
		public void KSeFNumberEditExit()
		{
			string text = this.mFrame.KSeFNumberEdit.Text;
			bool hasText = !string.IsNullOrEmpty(text);
			bool isLongEnough = hasText && text.Length > 4;
			bool startsWithDigit = false;
			if (isLongEnough)
			{
				startsWithDigit = Char.IsDigit(text[0]);
			}
			bool isFirstType = this.mFrame.KSeFNumberTypeComboBox.SelectedIndex == 0;
			if (isLongEnough && startsWithDigit)
			{
				if (isFirstType)
				{
					this.mFrame.KSeFNumberTypeComboBox.SelectedIndex = 1;
				}
			}
			else
			{
				this.mFrame.KSeFNumberTypeComboBox.SelectedIndex = 0;
			}
			this.mFrame.KSeFNumberTypeComboBox.Enabled = hasText;
		}
		
		/// <summary>
		/// An empty invoice type selection counts as not a credit note.
		/// </summary>
		private bool IsCreditNote()
		{
			int selectedIndex = this.mFrame.TransactionTypeComboBox.SelectedIndex;
			bool isCreditNote;
			if (selectedIndex >= 0)
			{
				isCreditNote = this.mInvoiceTypeStringList.GetEnum(selectedIndex) == InvoiceTypeEnum.CREDIT_NOTE;
			}
			else
			{
				isCreditNote = false;
			}
			return isCreditNote;
		}
		
		private bool IsCustomer()
		{
			return this.mIsCustomer;
		}
		
		private void ShowException(VException ex)
		{
			this.ShowException(ex, false);
		}

		/// <summary>
		/// With error number 0, only the message is shown. Otherwise the message is prefixed, for
		/// example "DocumentType 10001: " followed by the message. Appending happens only when the
		/// memo already has text; otherwise the text replaces it.
		/// </summary>
		private void ShowException(VException ex, bool append)
		{
			string text = ex.ErrorNumber() == 0 ? ex.Message : ex.Domain() + " " + ex.ErrorNumber() + ": " + ex.Message;
			if (append && this.mFrame.ExceptionMemo.Text.Length > 0)
			{
				this.mFrame.ExceptionMemo.Text = this.mFrame.ExceptionMemo.Text + Environment.NewLine + text;
			}
			else
			{
				this.mFrame.ExceptionMemo.Text = text;
			}
		}

		/// <summary>
		/// Customer mode maps to SALES and supplier mode to PURCHASE. The tax register panel
		/// receives this category.
		/// </summary>
		private DocumentCategoryEnum GetCategory()
		{
			return this.mIsCustomer ? DocumentCategoryEnum.SALES : DocumentCategoryEnum.PURCHASE;
		}

		/// <summary>
		/// Rebuilds the grid with one row per down payment in record order. The column positions
		/// here are the ones GetCellFormatter relies on.
		/// </summary>
		private void FillDownPaymentGrid()
		{
			this.mFrame.VGridDownPayments.Rows.Clear();
			foreach (DownPaymentAudit downPayment in this.mShadowBo.DownPayments)
			{
				this.mFrame.VGridDownPayments.Rows.Add(downPayment.Order, downPayment.DocumentType, downPayment.DocumentNumber, downPayment.DocumentDate, downPayment.Amount, downPayment.CurrencyID);
			}
		}
		
		/// <summary>
		/// True whenever GetIndex returns for the combo text without throwing a VException.
		/// </summary>
		private bool HasCompany()
		{
			bool hasCompany;
			try
			{
				this.mAllCompanies.GetIndex(this.mFrame.CompanyComboBox.Text);
				hasCompany = true;
			}
			catch (VException)
			{
				hasCompany = false;
			}
			return hasCompany;
		}
		
		/// <summary>
		/// Throws InternalException when the combo text does not resolve, so callers check
		/// HasCompany first.
		/// </summary>
		private BaseWrapper.CompanyShort GetCompany()
		{
			BaseWrapper.CompanyShort company;
			if (this.HasCompany())
			{
				company = this.mAllCompanies.GetObject(this.mFrame.CompanyComboBox.Text);
			}
			else
			{
				throw new InternalException("TransferAuditInvoiceDetailState::GetCompany: no company selected!");
			}
			return company;
		}
		
		/// <summary>
		/// For DOWNPAYMENT_FINAL_DEBIT, it hides VBorderPanel1, disables the transaction date, tax
		/// register panel, cancel reference and tax date, and shows the down-payment tax code
		/// controls. Every other type gets the reverse.
		/// </summary>
		private void InvoiceTypeChanged()
		{
			InvoiceTypeEnum invoiceTypeEnum = this.mInvoiceTypeStringList.GetEnum(this.mFrame.TransactionTypeComboBox.SelectedIndex);
			this.mFrame.VBorderPanel1.Visible = invoiceTypeEnum != InvoiceTypeEnum.DOWNPAYMENT_FINAL_DEBIT;
			bool isNotFinalDebit = invoiceTypeEnum != InvoiceTypeEnum.DOWNPAYMENT_FINAL_DEBIT;
			this.mFrame.TransactionDateField.Enabled = isNotFinalDebit;
			this.mFrame.VTaxRegisterAndDocumentTypePanel1.Enabled = isNotFinalDebit;
			this.mFrame.ReferenceNumberCancelEdit.Enabled = isNotFinalDebit;
			this.mFrame.TaxDateDateField.Enabled = isNotFinalDebit;
			this.mFrame.DownpaymentTaxCodeComboBox.Enabled = !isNotFinalDebit;
			this.mFrame.DownpaymentTaxCodeComboBox.Visible = !isNotFinalDebit;
			this.mFrame.DownpaymentTaxCodeLabel.Visible = !isNotFinalDebit;
		}
		
		/// <summary>
		/// Rebinds the combo to the current mode's tax code list while keeping the typed code. A
		/// code found in the list is selected. An unknown one stays as free text with DropDown
		/// style. Does nothing while the list is null.
		/// </summary>
		private void UpdateTaxCodeComboBox()
		{
			string text = null;
			if (this.mTaxCodeStringList != null)
			{
				text = this.mFrame.DownpaymentTaxCodeComboBox.Text;
				this.mFrame.DownpaymentTaxCodeComboBox.VItems = this.mTaxCodeStringList;
				try
				{
					this.mFrame.DownpaymentTaxCodeComboBox.SelectedIndex = this.mTaxCodeStringList.GetIndex(text);
					this.mFrame.DownpaymentTaxCodeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
				}
				catch (VException)
				{
					this.mFrame.DownpaymentTaxCodeComboBox.DropDownStyle = ComboBoxStyle.DropDown;
					this.mFrame.DownpaymentTaxCodeComboBox.Text = text;
				}
			}
		}
		
		private void DocumentDateChanged()
		{
			this.UpdateTaxCodeComboBox();
		}
		
		/// <summary>
		/// When the record has JPKVAT data, at most one of the five document type checkboxes is
		/// checked from its single enum value, and the GTU and indicator flags are copied. Without
		/// JPKVAT data, every checkbox is cleared.
		/// </summary>
		private void FillJPKVAT()
		{
			IndicatorsJPKVAT indicators = null;
			GTU gtu = null;
			JPKVAT jpkvat = null;
			if (this.mBo.HasJPKVAT)
			{
				jpkvat = this.mShadowBo.JPKVAT;
				DocumentTypeJPKVATEnum documentTypeJPKVATEnum = jpkvat.DocumentTypeJPKVAT;
				this.mFrame.WEWCheckBox.Checked = documentTypeJPKVATEnum == DocumentTypeJPKVATEnum.WEW;
				this.mFrame.ROCheckBox.Checked = documentTypeJPKVATEnum == DocumentTypeJPKVATEnum.RO;
				this.mFrame.FPCheckBox.Checked = documentTypeJPKVATEnum == DocumentTypeJPKVATEnum.FP;
				this.mFrame.MKCheckBox.Checked = documentTypeJPKVATEnum == DocumentTypeJPKVATEnum.MK;
				this.mFrame.VATRRCheckBox.Checked = documentTypeJPKVATEnum == DocumentTypeJPKVATEnum.VAT_RR;
				gtu = jpkvat.GTU;
				this.mFrame.GTU01CheckBox.Checked = gtu.IsGtu01;
				this.mFrame.GTU02CheckBox.Checked = gtu.IsGtu02;
				this.mFrame.GTU03CheckBox.Checked = gtu.IsGtu03;
				this.mFrame.GTU04CheckBox.Checked = gtu.IsGtu04;
				this.mFrame.GTU05CheckBox.Checked = gtu.IsGtu05;
				this.mFrame.GTU06CheckBox.Checked = gtu.IsGtu06;
				this.mFrame.GTU07CheckBox.Checked = gtu.IsGtu07;
				this.mFrame.GTU08CheckBox.Checked = gtu.IsGtu08;
				this.mFrame.GTU09CheckBox.Checked = gtu.IsGtu09;
				this.mFrame.GTU10CheckBox.Checked = gtu.IsGtu10;
				this.mFrame.GTU11CheckBox.Checked = gtu.IsGtu11;
				this.mFrame.GTU12CheckBox.Checked = gtu.IsGtu12;
				this.mFrame.GTU13CheckBox.Checked = gtu.IsGtu13;
				this.mFrame.TaxcorrectionCheckBox.Checked = jpkvat.IsTaxCorrection;
				indicators = jpkvat.IndicatorsJPKVAT;
				this.mFrame.SWCheckBox.Checked = indicators.IsSW;
				this.mFrame.EECheckBox.Checked = indicators.IsEE;
				this.mFrame.WstoeeCheckBox.Checked = indicators.IsWstoee;
				this.mFrame.TPCheckBox.Checked = indicators.IsTP;
				this.mFrame.TTWNTCheckBox.Checked = indicators.IsTTWNT;
				this.mFrame.TTDCheckBox.Checked = indicators.IsTTD;
				this.mFrame.MRTCheckBox.Checked = indicators.IsMRT;
				this.mFrame.MRUZCheckBox.Checked = indicators.IsMRUZ;
				this.mFrame.I42CheckBox.Checked = indicators.IsI42;
				this.mFrame.I63CheckBox.Checked = indicators.IsI63;
				this.mFrame.BSPVCheckBox.Checked = indicators.IsBSPV;
				this.mFrame.BSPVDostavaCheckBox.Checked = indicators.IsBSPVDostava;
				this.mFrame.BMPVProvicjaCheckBox.Checked = indicators.IsBMPVProvicja;
				this.mFrame.MPPCheckBox.Checked = indicators.IsMPP;
				this.mFrame.IedCheckBox.Checked = indicators.IsIed;
			}
			else
			{
				this.mFrame.WEWCheckBox.Checked = false;
				this.mFrame.ROCheckBox.Checked = false;
				this.mFrame.FPCheckBox.Checked = false;
				this.mFrame.MKCheckBox.Checked = false;
				this.mFrame.VATRRCheckBox.Checked = false;
				this.mFrame.GTU01CheckBox.Checked = false;
				this.mFrame.GTU02CheckBox.Checked = false;
				this.mFrame.GTU03CheckBox.Checked = false;
				this.mFrame.GTU04CheckBox.Checked = false;
				this.mFrame.GTU05CheckBox.Checked = false;
				this.mFrame.GTU06CheckBox.Checked = false;
				this.mFrame.GTU07CheckBox.Checked = false;
				this.mFrame.GTU08CheckBox.Checked = false;
				this.mFrame.GTU09CheckBox.Checked = false;
				this.mFrame.GTU10CheckBox.Checked = false;
				this.mFrame.GTU11CheckBox.Checked = false;
				this.mFrame.GTU12CheckBox.Checked = false;
				this.mFrame.GTU13CheckBox.Checked = false;
				this.mFrame.TaxcorrectionCheckBox.Checked = false;
				this.mFrame.SWCheckBox.Checked = false;
				this.mFrame.EECheckBox.Checked = false;
				this.mFrame.WstoeeCheckBox.Checked = false;
				this.mFrame.TPCheckBox.Checked = false;
				this.mFrame.TTWNTCheckBox.Checked = false;
				this.mFrame.TTDCheckBox.Checked = false;
				this.mFrame.MRTCheckBox.Checked = false;
				this.mFrame.MRUZCheckBox.Checked = false;
				this.mFrame.I42CheckBox.Checked = false;
				this.mFrame.I63CheckBox.Checked = false;
				this.mFrame.BSPVCheckBox.Checked = false;
				this.mFrame.BSPVDostavaCheckBox.Checked = false;
				this.mFrame.BMPVProvicjaCheckBox.Checked = false;
				this.mFrame.MPPCheckBox.Checked = false;
				this.mFrame.MPPCheckBox.Checked = false;
				this.mFrame.IedCheckBox.Checked = false;
			}
		}
		
		/// <summary>
		/// Builds a new JPKVAT object only for jurisdictions that use it; otherwise the record's
		/// JPKVAT is set to null. The first checked document type, in the order WEW, RO, FP, MK,
		/// VAT_RR, wins, and none checked gives NONE.
		/// </summary>
		private void RetrieveJPKVAT()
		{
			IndicatorsJPKVAT indicators = null;
			GTU gtu = null;
			JPKVAT jpkvat = null;
			if (this.mStateHelper.GetJurisdiction().UsesJPKVAT)
			{
				jpkvat = new JPKVAT();
				if (this.mFrame.WEWCheckBox.Checked)
				{
					jpkvat.DocumentTypeJPKVAT = DocumentTypeJPKVATEnum.WEW;
				}
				else if (this.mFrame.ROCheckBox.Checked)
				{
					jpkvat.DocumentTypeJPKVAT = DocumentTypeJPKVATEnum.RO;
				}
				else if (this.mFrame.FPCheckBox.Checked)
				{
					jpkvat.DocumentTypeJPKVAT = DocumentTypeJPKVATEnum.FP;
				}
				else if (this.mFrame.MKCheckBox.Checked)
				{
					jpkvat.DocumentTypeJPKVAT = DocumentTypeJPKVATEnum.MK;
				}
				else if (this.mFrame.VATRRCheckBox.Checked)
				{
					jpkvat.DocumentTypeJPKVAT = DocumentTypeJPKVATEnum.VAT_RR;
				}
				else
				{
					jpkvat.DocumentTypeJPKVAT = DocumentTypeJPKVATEnum.NONE;
				}
				gtu = new GTU();
				gtu.IsGtu01 = this.mFrame.GTU01CheckBox.Checked;
				gtu.IsGtu02 = this.mFrame.GTU02CheckBox.Checked;
				gtu.IsGtu03 = this.mFrame.GTU03CheckBox.Checked;
				gtu.IsGtu04 = this.mFrame.GTU04CheckBox.Checked;
				gtu.IsGtu05 = this.mFrame.GTU05CheckBox.Checked;
				gtu.IsGtu06 = this.mFrame.GTU06CheckBox.Checked;
				gtu.IsGtu07 = this.mFrame.GTU07CheckBox.Checked;
				gtu.IsGtu08 = this.mFrame.GTU08CheckBox.Checked;
				gtu.IsGtu09 = this.mFrame.GTU09CheckBox.Checked;
				gtu.IsGtu10 = this.mFrame.GTU10CheckBox.Checked;
				gtu.IsGtu11 = this.mFrame.GTU11CheckBox.Checked;
				gtu.IsGtu12 = this.mFrame.GTU12CheckBox.Checked;
				gtu.IsGtu13 = this.mFrame.GTU13CheckBox.Checked;
				jpkvat.GTU = gtu;
				jpkvat.IsTaxCorrection = this.mFrame.TaxcorrectionCheckBox.Checked;
				indicators = new IndicatorsJPKVAT();
				indicators.IsSW = this.mFrame.SWCheckBox.Checked;
				indicators.IsEE = this.mFrame.EECheckBox.Checked;
				indicators.IsWstoee = this.mFrame.WstoeeCheckBox.Checked;
				indicators.IsTP = this.mFrame.TPCheckBox.Checked;
				indicators.IsTTWNT = this.mFrame.TTWNTCheckBox.Checked;
				indicators.IsTTD = this.mFrame.TTDCheckBox.Checked;
				indicators.IsMRT = this.mFrame.MRTCheckBox.Checked;
				indicators.IsMRUZ = this.mFrame.MRUZCheckBox.Checked;
				indicators.IsI42 = this.mFrame.I42CheckBox.Checked;
				indicators.IsI63 = this.mFrame.I63CheckBox.Checked;
				indicators.IsBSPV = this.mFrame.BSPVCheckBox.Checked;
				indicators.IsBSPVDostava = this.mFrame.BSPVDostavaCheckBox.Checked;
				indicators.IsBMPVProvicja = this.mFrame.BMPVProvicjaCheckBox.Checked;
				indicators.IsMPP = this.mFrame.MPPCheckBox.Checked;
				indicators.IsIed = this.mFrame.IedCheckBox.Checked;
				jpkvat.IndicatorsJPKVAT = indicators;
				this.mShadowBo.JPKVAT = jpkvat;
			}
			else
			{
				this.mShadowBo.JPKVAT = null;
			}
		}
		
		/// <summary>
		/// Lays out the JPKVAT page for the mode, starting from the saved designer positions.
		/// Customers see RO, FP, tax correction, the customer-only indicators and the GTU block.
		/// Suppliers see MK and VAT_RR moved up to the RO and FP rows, and MPP, TP and TTWNT moved
		/// into the hidden GTU01 to GTU03 slots.
		/// </summary>
		private void AdjustJPKVAT()
		{
			this.mFrame.MKLabel.Location = this.mMKLabelLocation;
			this.mFrame.MKCheckBox.Location = this.mMKCheckBoxLocation;
			this.mFrame.VATRRLabel.Location = this.mVATRRLabelLocation;
			this.mFrame.VATRRCheckBox.Location = this.mVATRRCheckBoxLocation;
			this.mFrame.MPPLabel.Location = this.mMPPLabelLocation;
			this.mFrame.MPPCheckBox.Location = this.mMPPCheckBoxLocation;
			this.mFrame.IndicatorsLabel.Location = this.mIndicatorsLabelLocation;
			this.mFrame.TPLabel.Location = this.mTPLabelLocation;
			this.mFrame.TPCheckBox.Location = this.mTPCheckBoxLocation;
			this.mFrame.TTWNTLabel.Location = this.mTTWNTLabelLocation;
			this.mFrame.TTWNTCheckBox.Location = this.mTTWNTCheckBoxLocation;
			bool isCustomer = this.mIsCustomer;
			this.mFrame.ROLabel.Visible = isCustomer;
			this.mFrame.ROCheckBox.Visible = isCustomer;
			this.mFrame.FPLabel.Visible = isCustomer;
			this.mFrame.FPCheckBox.Visible = isCustomer;
			this.mFrame.MKLabel.Visible = !isCustomer;
			this.mFrame.MKCheckBox.Visible = !isCustomer;
			this.mFrame.VATRRLabel.Visible = !isCustomer;
			this.mFrame.VATRRCheckBox.Visible = !isCustomer;
			// Read after the positions are restored and before the supplier move, so the tax
			// correction row lines up with the saved VATRR row.
			this.mFrame.TaxcorrectionLabel.Top = this.mFrame.VATRRLabel.Top;
			this.mFrame.TaxcorrectionCheckBox.Top = this.mFrame.VATRRCheckBox.Top;
			this.mFrame.TaxcorrectionCheckBox.Visible = isCustomer;
			this.mFrame.TaxcorrectionLabel.Visible = isCustomer;
			if (!isCustomer)
			{
				this.mFrame.MKLabel.Top = this.mFrame.ROLabel.Top;
				this.mFrame.MKCheckBox.Top = this.mFrame.ROCheckBox.Top;
				this.mFrame.VATRRLabel.Top = this.mFrame.FPLabel.Top;
				this.mFrame.VATRRCheckBox.Top = this.mFrame.FPCheckBox.Top;
			}
			this.mFrame.SWLabel.Visible = isCustomer;
			this.mFrame.SWCheckBox.Visible = isCustomer;
			this.mFrame.EELabel.Visible = isCustomer;
			this.mFrame.EECheckBox.Visible = isCustomer;
			this.mFrame.WstoeeLabel.Visible = isCustomer;
			this.mFrame.WstoeeCheckBox.Visible = isCustomer;
			this.mFrame.TTDLabel.Visible = isCustomer;
			this.mFrame.TTDCheckBox.Visible = isCustomer;
			this.mFrame.MRTLabel.Visible = isCustomer;
			this.mFrame.MRTCheckBox.Visible = isCustomer;
			this.mFrame.MRUZLabel.Visible = isCustomer;
			this.mFrame.MRUZCheckBox.Visible = isCustomer;
			this.mFrame.I42Label.Visible = isCustomer;
			this.mFrame.I42CheckBox.Visible = isCustomer;
			this.mFrame.I63Label.Visible = isCustomer;
			this.mFrame.I63CheckBox.Visible = isCustomer;
			this.mFrame.BSPVLabel.Visible = isCustomer;
			this.mFrame.BSPVCheckBox.Visible = isCustomer;
			this.mFrame.BSPVDostavaLabel.Visible = isCustomer;
			this.mFrame.BSPVDostavaCheckBox.Visible = isCustomer;
			this.mFrame.BMPVProvicjaLabel.Visible = isCustomer;
			this.mFrame.BMPVProvicjaCheckBox.Visible = isCustomer;
			this.mFrame.IedLabel.Visible = isCustomer;
			this.mFrame.IedCheckBox.Visible = isCustomer;
			if (!isCustomer)
			{
				// Each label keeps its horizontal distance to its checkbox. For example, a
				// checkbox at Left 300 with its label at 200 gives an offset of 100. If the
				// checkbox moves to Left 120, the label goes to 20.
				int mppLabelOffset = this.mFrame.MPPCheckBox.Left - this.mFrame.MPPLabel.Left;
				int indicatorsLabelOffset = this.mFrame.MPPCheckBox.Left - this.mFrame.IndicatorsLabel.Left;
				int tpLabelOffset = this.mFrame.TPCheckBox.Left - this.mFrame.TPLabel.Left;
				int ttwntLabelOffset = this.mFrame.TTWNTCheckBox.Left - this.mFrame.TTWNTLabel.Left;
				this.mFrame.MPPCheckBox.Location = this.mFrame.GTU01CheckBox.Location;
				this.mFrame.MPPLabel.Top = this.mFrame.GTU01Label.Top;
				this.mFrame.MPPLabel.Left = this.mFrame.MPPCheckBox.Left - mppLabelOffset;
				this.mFrame.TPCheckBox.Location = this.mFrame.GTU02CheckBox.Location;
				this.mFrame.TPLabel.Top = this.mFrame.GTU02Label.Top;
				this.mFrame.TPLabel.Left = this.mFrame.TPCheckBox.Left - tpLabelOffset;
				this.mFrame.TTWNTCheckBox.Location = this.mFrame.GTU03CheckBox.Location;
				this.mFrame.TTWNTLabel.Top = this.mFrame.GTU03Label.Top;
				this.mFrame.TTWNTLabel.Left = this.mFrame.TTWNTCheckBox.Left - ttwntLabelOffset;
				this.mFrame.IndicatorsLabel.Left = this.mFrame.MPPCheckBox.Left - indicatorsLabelOffset;
			}
			this.mFrame.GTULabel.Visible = isCustomer;
			this.mFrame.GTU01Label.Visible = isCustomer;
			this.mFrame.GTU01CheckBox.Visible = isCustomer;
			this.mFrame.GTU02Label.Visible = isCustomer;
			this.mFrame.GTU02CheckBox.Visible = isCustomer;
			this.mFrame.GTU03Label.Visible = isCustomer;
			this.mFrame.GTU03CheckBox.Visible = isCustomer;
			this.mFrame.GTU04Label.Visible = isCustomer;
			this.mFrame.GTU04CheckBox.Visible = isCustomer;
			this.mFrame.GTU05Label.Visible = isCustomer;
			this.mFrame.GTU05CheckBox.Visible = isCustomer;
			this.mFrame.GTU06Label.Visible = isCustomer;
			this.mFrame.GTU06CheckBox.Visible = isCustomer;
			this.mFrame.GTU07Label.Visible = isCustomer;
			this.mFrame.GTU07CheckBox.Visible = isCustomer;
			this.mFrame.GTU08Label.Visible = isCustomer;
			this.mFrame.GTU08CheckBox.Visible = isCustomer;
			this.mFrame.GTU09Label.Visible = isCustomer;
			this.mFrame.GTU09CheckBox.Visible = isCustomer;
			this.mFrame.GTU10Label.Visible = isCustomer;
			this.mFrame.GTU10CheckBox.Visible = isCustomer;
			this.mFrame.GTU11Label.Visible = isCustomer;
			this.mFrame.GTU11CheckBox.Visible = isCustomer;
			this.mFrame.GTU12Label.Visible = isCustomer;
			this.mFrame.GTU12CheckBox.Visible = isCustomer;
			this.mFrame.GTU13Label.Visible = isCustomer;
			this.mFrame.GTU13CheckBox.Visible = isCustomer;
		}
		
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing)
		{
			// ReleaseResources runs only on explicit disposal. The finally block makes
			// base.Dispose(true) run even if releasing throws.
			if (disposing)
			{
				try
				{
					this.ReleaseResources();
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
