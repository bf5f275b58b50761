/*
 * Shows one personal account audit record in a Windows Forms detail frame and writes the user's
 * edits back to it. Initialize picks the selected record from the data source. FillData copies the
 * record's A part and its B sub-objects (agreement, bank, contact, limit, correspondence address,
 * factoring, payment holiday, note, recipient, business reference, foreign payment) into the
 * controls. RetrieveData does nothing unless mChanged is set; otherwise it rebuilds those values
 * from the controls and stores the record through SetSelectedBo. The constructor creates the
 * lookup and enum string lists behind the combo boxes and Dispose releases them, while
 * CompanyChanged rebuilds the company-dependent lists and the record's CUSTOMER type picks
 * customer or supplier variants. A value that matches no list entry stays in its control as plain
 * text and is read back as that text.
 */
using System;
using VarCom10;
using System.Collections.Generic;
using System.Windows.Forms;
using TransferWrapper;
using BaseWrapper;
using FrameworkWrapper;
using PersonalAccWrapper;
using VPersonalAccStringLists;
using NomledgerWrapper;
using NomledgerHelpers;
using NomledgerStringLists;

namespace VTransferCorrection
{
	public partial class TransferAuditPersonalAccountDetailState : VarCom10.VNewDetailState<TransferWrapper.PersonalAccountAudit, VarCom10.EmptyData>
	{
        /// <summary>
        /// GetId returns this value for every instance, so the document controller sees all
        /// instances of this class under one identifier.
        /// </summary>
        public static string STATE_ID = "TransferAuditPersonalAccountDetailState";

        /// <summary>
        /// The frame that owns every control read or written here. It is assigned before anything
        /// else in the constructor because GetTranslator and Dispose both go through it.
        /// </summary>
        private TVTransferAuditPersonalAccountDetailFrame mFrame;
        /// <summary>
        /// Controller used to fetch named shared string lists and to convert between boolean combo
        /// boxes and stored boolean values.
        /// </summary>
        private TransferCorrectionController mController;

        /// <summary>
        /// The supplier and customer payment type lists are swapped into TypeOfPaymentComboBox by
        /// FillBankData according to the record's type. RetrieveBankData maps the selected index
        /// back through the same list, so both methods must pick the list by the same test.
        /// </summary>
        private VTransferStringLists.TransferPASupplierPaymentTypeStringList mSupplierPaymentTypeStringList;
        private VTransferStringLists.TransferPACustomerPaymentTypeStringList mCustomerPaymentTypeStringList;
        /// <summary>
        /// Shared by the default, contact and deviating language combo boxes. Each Retrieve step
        /// turns a selected index into the entry's ImportCode rather than storing the displayed
        /// text.
        /// </summary>
        private VTransferStringLists.LanguageCodeStringList mAllLanguages;
        /// <summary>
        /// Companies allowed for an accounting session. CompanyChanged resolves the selected text
        /// back to a company object through this list.
        /// </summary>
        private VTransferStringLists.AllowedCompaniesForSessionTypeStringList mAllCompanies;
        /// <summary>
        /// Shared by the account, agreement and bank currency combo boxes. Currency IDs are read
        /// back as plain combo text, not through this list.
        /// </summary>
        private FrameworkStringLists.CurrencyImportStringList mAllCurrencies;
        /// <summary>
        /// Tax code list for the current company and account type, rebuilt by InitializeTax. It is
        /// null when no existing company is set. TaxCodeComboBox items are filled from it in the
        /// same order, which RetrieveData relies on when it maps an index back to a tax code.
        /// </summary>
        private NomledgerStringLists.NominalLedgerTaxAccountStringList mTaxList;
        /// <summary>
        /// Holds the company the form currently works against. FillData and CompanyChanged set it,
        /// and the account and dunning searches check HasExistingCompany on it before opening any
        /// dialog.
        /// </summary>
        private VAccountingStateHelper mStateHelper;
        private VTransferStringLists.TransferPersonalAccountTypeStringList mPersonalAccountTypeStringList;
        private PersonalAccountAssociationShortStringList mPersonalAccountAssociationShortStringList;
        private VPersonalAccStringLists.PersonalAccountPresetStringList mPersonalAccountPresetStringList;
        /// <summary>
        /// Set only by CompanyChanged when the selected company text resolves in mAllCompanies.
        /// SearchControlAccount and SearchDefaultAccount refuse to search while it is false.
        /// </summary>
        private bool mCompanyExists;
        /// <summary>
        /// One country list is shared by the address, bank, deviating address and foreign payment
        /// country combo boxes.
        /// </summary>
        private VTransferStringLists.CountryCodeStringList mCountryCodeStringList;
        private VTransferStringLists.FactoringTypeEnumStringList mFactoringTypeEnumStringList;
        /// <summary>
        /// One account selection dialog serves every account search. Each search reads
        /// GetSelectedAccount right after its own ShowAccounts call, so the result never mixes with
        /// another search.
        /// </summary>
        private VNomledgerDialogs.TVSelectAccountForm mSelectAccount;
        private VPersonalAccountDialogs.TVSelectDunningGroupForm mSelectDunningGroupForm;
        /// <summary>
        /// Child state that manages the corporate account list of the record. It is created in the
        /// constructor, registered with the document controller, and disposed here.
        /// </summary>
        private CorporateAccountAuditsListState mCorporateAccountAuditsListState;
        /// <summary>
        /// Company-dependent list, replaced by CompanyChanged each time a valid company is chosen.
        /// </summary>
        private NomledgerStringLists.TaxRegisterStringList mTaxRegisterStringList;
        private VTransferStringLists.TSexEnumStringList mSexEnumStringList;
        private VTransferStringLists.RitenutaTypeEnumStringList mRitenutaTypeStringList;
        private VPersonalAccStringLists.CreditInsuranceShortStringList mCreditInsuranceShortStringList;
        /// <summary>
        /// Contracts of the currently chosen credit insurance, replaced by
        /// CreditInsuranceComboBoxExit whenever that combo box is left or refilled.
        /// </summary>
        private CreditInsuranceContractStringList mCreditInsuranceContractList;
        /// <summary>
        /// Guards InitializeOnce so the credit insurance list and the import-code display settings
        /// are set up on the first Initialize only.
        /// </summary>
        private bool mInitializedOnce;
        private VTransferStringLists.AgreementPaymentTypeEnumStringList mAgreementPaymentTypeEnumStringList;
        private VTransferStringLists.AgreementStateEnumStringList mAgreementStateEnumStringList;
        private VTransferStringLists.CreditLimitTypeEnumStringList mCreditLimitTypeEnumStringList;
        /// <summary>
        /// Cession banks of the current company, rebuilt by CompanyChanged.
        /// </summary>
        private CessionBankAccountStringList mCessionBankAccountStringList;
        private VTransferStringLists.MonthEnumTransferStringList mMonthEnumStringList;
        private VTransferStringLists.PriorityTypeEnumStringList mPriorityTypeEnumStringList;
        private VTransferStringLists.RecipientEventEnumStringList mRecipientEventEnumStringList;
        private VTransferStringLists.DispatchTypeEnumStringList mDispatchTypeEnumStringList;
        private VTransferStringLists.ReferenceTypeEnumStringList mReferenceTypeEnumStringList;
        private VTransferStringLists.ExpenseArrangementTypeEnumStringList mExpenseArrangementTypeEnumStringList;
        private VTransferStringLists.DeclarationTypeEnumStringList mDeclarationTypeEnumStringList;
        private VTransferStringLists.LimitStatusEnumStringList mLimitStatusStringList;
        /// <summary>
        /// Refusal reasons of the delivery stop type. CompanyChanged puts this list into both the
        /// delivery refusal and the posting stop reason combo boxes, and RetrieveData maps both
        /// selections back through it.
        /// </summary>
        private NomledgerStringLists.RefusalReasonStringList mRefusalReasonStringList;
        /// <summary>
        /// Refusal reasons of the credit limit type, backing LimitRefusalReasonComboBox only.
        /// </summary>
        private NomledgerStringLists.RefusalReasonStringList mRefusalLimitReasonStringList;
        private VTransferStringLists.DirectDebitTypeEnumStringList mDirectDebitTypeEnumStringList;
        private VTransferStringLists.RemittanceTypeEnumStringList mRemittanceTypeStringList;
        private VTransferStringLists.JPKDocTypeEnumStringList mJPKDocTypeEnumStringList;
        /// <summary>
        /// The record shown by the previous Initialize. Initialize compares its customer type with
        /// the new record's to decide whether the tax code list must be rebuilt.
        /// </summary>
        private TransferWrapper.PersonalAccountAudit mLastBo;

		/// <summary>
		/// Builds all lists that do not depend on the company and binds them to the frame's combo
		/// boxes. Company-dependent lists wait for CompanyChanged. If any step throws, the finally
		/// block disposes whatever was already created and the exception still propagates to the
		/// caller.
		/// </summary>
		public TransferAuditPersonalAccountDetailState(TVTransferAuditPersonalAccountDetailFrame frame, TransferCorrectionController controller,
            DataSource<TransferWrapper.PersonalAccountAudit, VarCom10.EmptyData> dataSource)
            : base(controller, dataSource)
        {
            // Assigned before the try block because GetTranslator, called repeatedly below, reads
            // mFrame.DetailTranslator, and Dispose calls mFrame.SetState on the failure path.
            this.mFrame = frame;
            this.mController = controller;
            // Stays false until the last statement of the try block, so the finally block can tell
            // a complete construction from one that stopped part way.
            bool constructed = false;
            try
            {
                this.mStateHelper = new VAccountingStateHelper();
                this.mSupplierPaymentTypeStringList = new VTransferStringLists.TransferPASupplierPaymentTypeStringList();
                this.mCustomerPaymentTypeStringList = new VTransferStringLists.TransferPACustomerPaymentTypeStringList();
                // Each enum list is registered with the frame's translator under a fixed key.
                // TranslationStarted later copies the lists' Strings into the combo boxes.
                this.GetTranslator().Register(mSupplierPaymentTypeStringList, "TransferSupplierPaymentTypeString");
                this.GetTranslator().Register(mCustomerPaymentTypeStringList, "TransferCustomerPaymentTypeString");
                // Only companies allowed for the ACCOUNTING session type are offered, and no
                // company is selected until FillData matches the record's CompanyID.
                this.mAllCompanies = new VTransferStringLists.AllowedCompaniesForSessionTypeStringList(SessionTypeEnum.ACCOUNTING);
                this.mFrame.CompanyComboBox.VItems = this.mAllCompanies;
                this.mFrame.CompanyComboBox.SelectedIndex = -1;
                string name = "LanguageCodeStringList";
                // Shared lists are fetched by name from the controller and cast to their concrete
                // type. A wrong type makes the cast throw, which triggers the cleanup in the
                // finally block.
                this.mAllLanguages = (VTransferStringLists.LanguageCodeStringList)mController.GetStringList(ref name);
                this.mFrame.DataDefaultLanguageComboBox.VItems = this.mAllLanguages;
                // Starting each shared-list combo box at index -1 means nothing is shown as chosen
                // until FillData writes the record's value.
                this.mFrame.DataDefaultLanguageComboBox.SelectedIndex = -1;
                string currencyListName = "CurrencyImportStringList";
                this.mAllCurrencies = (FrameworkStringLists.CurrencyImportStringList)mController.GetStringList(ref currencyListName);
                this.mFrame.CurrencyComboBox.VItems = this.mAllCurrencies;
                this.mFrame.CurrencyComboBox.SelectedIndex = -1;
                this.mPersonalAccountTypeStringList = new VTransferStringLists.TransferPersonalAccountTypeStringList();
                this.GetTranslator().Register(this.mPersonalAccountTypeStringList, "PersonalAccountTypeStringList");
                string countryListName = "CountryCodeStringList";
                this.mCountryCodeStringList = (VTransferStringLists.CountryCodeStringList)mController.GetStringList(ref countryListName);
                this.mFrame.CountryComboBox.VItems = this.mCountryCodeStringList;
                // The same country list object backs several combo boxes, and each one keeps its
                // own SelectedIndex.
                this.mFrame.BankCountryComboBox.VItems = this.mCountryCodeStringList;
                // Clears any term of payment left in the three term fields, so FillTermOfPayment
                // starts from an empty field.
                this.mFrame.TermsOfPaymentField.SetTermOfPayment(null);
                this.mFrame.TermsOfPaymentBillField.SetTermOfPayment(null);
                this.mFrame.FreeTermsOfPaymentField.SetTermOfPayment(null);
                this.mFactoringTypeEnumStringList = new VTransferStringLists.FactoringTypeEnumStringList();
                this.GetTranslator().Register(this.mFactoringTypeEnumStringList, "FactoringTypeEnumStringList");
                this.mSelectAccount = new VNomledgerDialogs.TVSelectAccountForm();
                this.mSelectDunningGroupForm = new VPersonalAccountDialogs.TVSelectDunningGroupForm();
                // The child list state receives this state as its owner and is added to the
                // document controller, so both are managed by the same controller.
                this.mCorporateAccountAuditsListState = new CorporateAccountAuditsListState(this.mFrame, this.mController, this);
                this.mDocumentController.AddState(this.mCorporateAccountAuditsListState);
                this.mSexEnumStringList = new VTransferStringLists.TSexEnumStringList();
                this.GetTranslator().Register(this.mSexEnumStringList, "TSexEnumStringList");
                this.mRitenutaTypeStringList = new VTransferStringLists.RitenutaTypeEnumStringList();
                this.GetTranslator().Register(this.mRitenutaTypeStringList, "RitenutaTypeStringList");
                // Turns off the cost centre field's search on exit, so leaving that field does not
                // open a lookup while a record is being corrected.
                this.mFrame.CostCentreBaseField1.SetSearchOnExit(false);
                this.mAgreementPaymentTypeEnumStringList = new VTransferStringLists.AgreementPaymentTypeEnumStringList();
                this.GetTranslator().Register(this.mAgreementPaymentTypeEnumStringList, "AgreementPaymentTypeEnumStringList");
                this.mAgreementStateEnumStringList = new VTransferStringLists.AgreementStateEnumStringList();
                this.GetTranslator().Register(this.mAgreementStateEnumStringList, "AgreementStateEnumStringList");
                // The agreement and bank currency combo boxes reuse the currency list fetched
                // above instead of loading it again.
                this.mFrame.AgreeCurrencyComboBox.VItems = this.mAllCurrencies;
                this.mFrame.AgreeCurrencyComboBox.SelectedIndex = -1;
                this.mFrame.BankCurrencyComboBox.VItems = this.mAllCurrencies;
                this.mFrame.BankCurrencyComboBox.SelectedIndex = -1;
                this.mFrame.ContactLanguageComboBox.VItems = this.mAllLanguages;
                this.mFrame.ContactLanguageComboBox.SelectedIndex = -1;
                this.mFrame.DeviatingLanguageComboBox.VItems = this.mAllLanguages;
                this.mFrame.DeviatingLanguageComboBox.SelectedIndex = -1;
                this.mCreditLimitTypeEnumStringList = new VTransferStringLists.CreditLimitTypeEnumStringList();
                this.GetTranslator().Register(this.mCreditLimitTypeEnumStringList, "CreditLimitTypeEnumStringList");
                this.mFrame.DeviatingCountryComboBox.VItems = this.mCountryCodeStringList;
                this.mMonthEnumStringList = new VTransferStringLists.MonthEnumTransferStringList();
                this.GetTranslator().Register(this.mMonthEnumStringList, "MonthEnumTransferStringList");
                this.mPriorityTypeEnumStringList = new VTransferStringLists.PriorityTypeEnumStringList();
                this.GetTranslator().Register(this.mPriorityTypeEnumStringList, "PriorityTypeEnumStringList");
                this.mRecipientEventEnumStringList = new VTransferStringLists.RecipientEventEnumStringList();
                this.GetTranslator().Register(this.mRecipientEventEnumStringList, "RecipientEventEnumStringList");
                this.mDispatchTypeEnumStringList = new VTransferStringLists.DispatchTypeEnumStringList();
                this.GetTranslator().Register(this.mDispatchTypeEnumStringList, "DispatchTypeEnumStringList");
                this.mReferenceTypeEnumStringList = new VTransferStringLists.ReferenceTypeEnumStringList();
                this.GetTranslator().Register(this.mReferenceTypeEnumStringList, "ReferenceTypeEnumStringList");
                this.mExpenseArrangementTypeEnumStringList = new VTransferStringLists.ExpenseArrangementTypeEnumStringList();
                this.GetTranslator().Register(this.mExpenseArrangementTypeEnumStringList, "ExpenseArrangementTypeEnumStringList");
                this.mDeclarationTypeEnumStringList = new VTransferStringLists.DeclarationTypeEnumStringList();
                this.GetTranslator().Register(this.mDeclarationTypeEnumStringList, "DeclarationTypeEnumStringList");
                this.mDirectDebitTypeEnumStringList = new VTransferStringLists.DirectDebitTypeEnumStringList();
                this.GetTranslator().Register(this.mDirectDebitTypeEnumStringList, "DirectDebitTypeEnumStringList");
                this.mFrame.PaymCountryCodeComboBox.VItems = this.mCountryCodeStringList;
                // Puts the analysis code panels, advisor field and representative field into
                // import mode before any record is shown.
                this.mFrame.OpenItemAnalysisFilterPanel.SetImport(true);
                this.mFrame.AnalysisFilterPanel1.SetImport(true);
                this.mFrame.AdvisorField1.SetImport(true);
                this.mFrame.RepresentativeShortField1.SetImport(true);
                this.mLimitStatusStringList = new VTransferStringLists.LimitStatusEnumStringList();
                this.GetTranslator().Register(this.mLimitStatusStringList, "LimitStatusEnumStringList");
                this.mRemittanceTypeStringList = new VTransferStringLists.RemittanceTypeEnumStringList();
                this.GetTranslator().Register(this.mRemittanceTypeStringList, "RemittanceTypeEnumStringList");
                this.mJPKDocTypeEnumStringList = new VTransferStringLists.JPKDocTypeEnumStringList();
                this.GetTranslator().Register(this.mJPKDocTypeEnumStringList, "JPKDocTypeEnumStringList");
                // Reached only when every statement above succeeded. From here on, a failure can
                // no longer dispose the partly built state.
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    // Dispose checks each field for null, so it copes with a construction that
                    // stopped before some lists were created.
                    this.Dispose(true);
                }
            }
        }
        
		#region IDocumentStateBase implementation
        /// <summary>
        /// Releases the lists, dialogs and child state this class created, then always runs
        /// base.Dispose(true) in the finally block. The early return keeps base.Dispose(false) from
        /// also running on the disposing path.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // Detaching the state from the frame first keeps the frame from calling back
                    // into a state whose lists are about to be disposed.
                    this.mFrame.SetState(null);
                    // Each field is copied to a local and checked for null before Dispose. A
                    // constructor that failed part way, or a company-dependent list that was never
                    // built, leaves some of these fields null.
                    NomledgerStringLists.RefusalReasonStringList mRefusalReasonStringList = this.mRefusalReasonStringList;
                    if (mRefusalReasonStringList != null)
                    {
                        mRefusalReasonStringList.Dispose();
                    }
                    NomledgerStringLists.RefusalReasonStringList mRefusalLimitReasonStringList = this.mRefusalLimitReasonStringList;
                    if (mRefusalLimitReasonStringList != null)
                    {
                        mRefusalLimitReasonStringList.Dispose();
                    }
                    VTransferStringLists.LimitStatusEnumStringList mLimitStatusStringList = this.mLimitStatusStringList;
                    if (mLimitStatusStringList != null)
                    {
                        mLimitStatusStringList.Dispose();
                    }
                    VTransferStringLists.RemittanceTypeEnumStringList mRemittanceTypeStringList = this.mRemittanceTypeStringList;
                    if (mRemittanceTypeStringList != null)
                    {
                        mRemittanceTypeStringList.Dispose();
                    }
                    VTransferStringLists.DeclarationTypeEnumStringList mDeclarationTypeEnumStringList = this.mDeclarationTypeEnumStringList;
                    if (mDeclarationTypeEnumStringList != null)
                    {
                        mDeclarationTypeEnumStringList.Dispose();
                    }
                    VTransferStringLists.ExpenseArrangementTypeEnumStringList mExpenseArrangementTypeEnumStringList = this.mExpenseArrangementTypeEnumStringList;
                    if (mExpenseArrangementTypeEnumStringList != null)
                    {
                        mExpenseArrangementTypeEnumStringList.Dispose();
                    }
                    VTransferStringLists.ReferenceTypeEnumStringList mReferenceTypeEnumStringList = this.mReferenceTypeEnumStringList;
                    if (mReferenceTypeEnumStringList != null)
                    {
                        mReferenceTypeEnumStringList.Dispose();
                    }
                    VTransferStringLists.DispatchTypeEnumStringList mDispatchTypeEnumStringList = this.mDispatchTypeEnumStringList;
                    if (mDispatchTypeEnumStringList != null)
                    {
                        mDispatchTypeEnumStringList.Dispose();
                    }
                    VTransferStringLists.RecipientEventEnumStringList mRecipientEventEnumStringList = this.mRecipientEventEnumStringList;
                    if (mRecipientEventEnumStringList != null)
                    {
                        mRecipientEventEnumStringList.Dispose();
                    }
                    VTransferStringLists.PriorityTypeEnumStringList mPriorityTypeEnumStringList = this.mPriorityTypeEnumStringList;
                    if (mPriorityTypeEnumStringList != null)
                    {
                        mPriorityTypeEnumStringList.Dispose();
                    }
                    VTransferStringLists.MonthEnumTransferStringList mMonthEnumStringList = this.mMonthEnumStringList;
                    if (mMonthEnumStringList != null)
                    {
                        mMonthEnumStringList.Dispose();
                    }
                    CessionBankAccountStringList mCessionBankAccountStringList = this.mCessionBankAccountStringList;
                    if (mCessionBankAccountStringList != null)
                    {
                        mCessionBankAccountStringList.Dispose();
                    }
                    VTransferStringLists.CreditLimitTypeEnumStringList mCreditLimitTypeEnumStringList = this.mCreditLimitTypeEnumStringList;
                    if (mCreditLimitTypeEnumStringList != null)
                    {
                        mCreditLimitTypeEnumStringList.Dispose();
                    }
                    VTransferStringLists.AgreementStateEnumStringList mAgreementStateEnumStringList = this.mAgreementStateEnumStringList;
                    if (mAgreementStateEnumStringList != null)
                    {
                        mAgreementStateEnumStringList.Dispose();
                    }
                    VTransferStringLists.AgreementPaymentTypeEnumStringList mAgreementPaymentTypeEnumStringList = this.mAgreementPaymentTypeEnumStringList;
                    if (mAgreementPaymentTypeEnumStringList != null)
                    {
                        mAgreementPaymentTypeEnumStringList.Dispose();
                    }
                    CreditInsuranceContractStringList mCreditInsuranceContractList = this.mCreditInsuranceContractList;
                    if (mCreditInsuranceContractList != null)
                    {
                        mCreditInsuranceContractList.Dispose();
                    }
                    VPersonalAccStringLists.CreditInsuranceShortStringList mCreditInsuranceShortStringList = this.mCreditInsuranceShortStringList;
                    if (mCreditInsuranceShortStringList != null)
                    {
                        mCreditInsuranceShortStringList.Dispose();
                    }
                    NomledgerStringLists.TaxRegisterStringList mTaxRegisterStringList = this.mTaxRegisterStringList;
                    if (mTaxRegisterStringList != null)
                    {
                        mTaxRegisterStringList.Dispose();
                    }
                    VTransferStringLists.TSexEnumStringList mSexEnumStringList = this.mSexEnumStringList;
                    if (mSexEnumStringList != null)
                    {
                        mSexEnumStringList.Dispose();
                    }
                    VTransferStringLists.RitenutaTypeEnumStringList mRitenutaTypeStringList = this.mRitenutaTypeStringList;
                    if (mRitenutaTypeStringList != null)
                    {
                        mRitenutaTypeStringList.Dispose();
                    }
                    // The child list state was registered with the document controller in the
                    // constructor, but it is disposed here by its owner.
                    CorporateAccountAuditsListState mCorporateAccountAuditsListState = this.mCorporateAccountAuditsListState;
                    if (mCorporateAccountAuditsListState != null)
                    {
                        mCorporateAccountAuditsListState.Dispose();
                    }
                    VPersonalAccountDialogs.TVSelectDunningGroupForm mSelectDunningGroupForm = this.mSelectDunningGroupForm;
                    if (mSelectDunningGroupForm != null)
                    {
                        mSelectDunningGroupForm.Dispose();
                    }
                    VNomledgerDialogs.TVSelectAccountForm mSelectAccount = this.mSelectAccount;
                    if (mSelectAccount != null)
                    {
                        mSelectAccount.Dispose();
                    }
                    VTransferStringLists.FactoringTypeEnumStringList mFactoringTypeEnumStringList = this.mFactoringTypeEnumStringList;
                    if (mFactoringTypeEnumStringList != null)
                    {
                        mFactoringTypeEnumStringList.Dispose();
                    }
                    VTransferStringLists.TransferPersonalAccountTypeStringList mPersonalAccountTypeStringList = this.mPersonalAccountTypeStringList;
                    if (mPersonalAccountTypeStringList != null)
                    {
                        mPersonalAccountTypeStringList.Dispose();
                    }
                    VTransferStringLists.TransferPASupplierPaymentTypeStringList mSupplierPaymentTypeStringList = this.mSupplierPaymentTypeStringList;
                    if (mSupplierPaymentTypeStringList != null)
                    {
                        mSupplierPaymentTypeStringList.Dispose();
                    }
                    VTransferStringLists.TransferPACustomerPaymentTypeStringList mCustomerPaymentTypeStringList = this.mCustomerPaymentTypeStringList;
                    if (mCustomerPaymentTypeStringList != null)
                    {
                        mCustomerPaymentTypeStringList.Dispose();
                    }
                    VTransferStringLists.DirectDebitTypeEnumStringList mDirectDebitTypeEnumStringList = this.mDirectDebitTypeEnumStringList;
                    if (mDirectDebitTypeEnumStringList != null)
                    {
                        mDirectDebitTypeEnumStringList.Dispose();
                    }
                    // The state helper is disposed like the lists. Helpers handed out by
                    // GetStateHelper are separate objects owned by their callers.
                    VAccountingStateHelper mStateHelper = this.mStateHelper;
                    if (mStateHelper != null)
                    {
                        mStateHelper.Dispose();
                    }
                    NomledgerStringLists.NominalLedgerTaxAccountStringList mTaxList = this.mTaxList;
                    if (mTaxList != null)
                    {
                        mTaxList.Dispose();
                    }
                    // Only mTaxList is also set to null, matching InitializeTax, which treats null
                    // as "no tax list".
                    this.mTaxList = null;
                    VPersonalAccStringLists.PersonalAccountPresetStringList mPersonalAccountPresetStringList = this.mPersonalAccountPresetStringList;
                    if (mPersonalAccountPresetStringList != null)
                    {
                        mPersonalAccountPresetStringList.Dispose();
                    }
                    VTransferStringLists.JPKDocTypeEnumStringList mJPKDocTypeEnumStringList = this.mJPKDocTypeEnumStringList;
                    if (mJPKDocTypeEnumStringList != null)
                    {
                        mJPKDocTypeEnumStringList.Dispose();
                    }
                    // The allowed companies list is the last resource released before the base
                    // class runs its own disposal.
                    VTransferStringLists.AllowedCompaniesForSessionTypeStringList mAllCompanies = this.mAllCompanies;
                    if (mAllCompanies != null)
                    {
                        mAllCompanies.Dispose();
                    }
                }
                finally
                {
                    // Placed in finally so the base class is disposed even if releasing one of the
                    // lists throws.
                    base.Dispose(true);
                }
                return;
            }
            // Reached only when disposing is false, so none of the managed fields are touched on
            // that path.
            base.Dispose(false);
        }
        
        /// <summary>
        /// All string lists are registered with the frame's DetailTranslator, so this state and the
        /// frame share one translator.
        /// </summary>
        public override TVTranslator GetTranslator()
        {
            return this.mFrame.DetailTranslator;
        }
        
		#endregion
		#region IStateBase implementation

		/// <summary>
		/// Returns the static STATE_ID.
		/// </summary>
		public override string GetId()
		{
            return STATE_ID;
		}

		/// <summary>
		/// Shows the data source's selected record. The tax code list depends on both the company
		/// and the customer or supplier type, so it is rebuilt here only when the type differs from
		/// the previous record's.
		/// </summary>
		public override void Initialize()
        {
            TransferWrapper.PersonalAccountAudit previousBo = null;
            // Attaches this state to the frame before any control is filled. Dispose undoes this
            // with SetState(null).
            this.mFrame.SetState(this);
            // Runs its body only on the first call, because mInitializedOnce is set inside.
            this.InitializeOnce();
            // The record comes from the data source, and the document controller is told about it
            // before the controls are filled.
            this.mBo = this.mDataSource.GetSelected();
            this.mDocumentController.SetBoInterface(this.mBo);
            // Read before CheckBo runs, because CheckBo overwrites mLastBo with the new record.
            previousBo = this.mLastBo;
            // The && order matters. CheckBo returns true only when mLastBo was not null, so
            // IsCustomerType(previousBo) never sees null. Example: customer record shown, then
            // supplier record selected, gives true and true != false, so the tax list is rebuilt.
            // On the first call CheckBo is false and FillData's CompanyChanged builds the list
            // instead.
            if (this.CheckBo() && (this.IsCustomerType(previousBo) != this.IsCustomerType(this.mBo)))
            {
                this.InitializeTax();
                this.FillTaxCode();
            }
            // FillData also clears mChanged, so the freshly shown record does not count as edited.
            this.FillData();
            // Action states such as RemoveFromCorporateAccountAction are refreshed after the
            // controls hold the new record.
            this.mDocumentController.UpdateActions();
		}

        /// <summary>
        /// Copies the current record into the controls. The order of steps matters because several
        /// later steps read controls filled earlier, and mChanged is cleared at the end.
        /// </summary>
        public override void FillData()
        {
            TransferWrapper.PersonalAccountAuditA iAuditA = null;
            // The guard wraps the whole fill. Handlers here that check
            // mDocumentController.IsInUpdate, such as ContractNumberComboBoxChanged and
            // FactoringComboBoxChange, skip their work while it reports an update.
            using (VarCom10.Guard guard = new VarCom10.Guard(this.mDocumentController))
            {
                iAuditA = this.mBo.PersonalAccountAuditAObject;
                // The type label comes from the translated type list, so it follows the current
                // language.
                this.mFrame.PersonalAccountLabel.Text = this.mPersonalAccountTypeStringList.GetString(iAuditA.PersonalAccountType);
                this.mFrame.CodeEdit.Text = iAuditA.Code;
                this.mFrame.ShortAddressEdit.Text = iAuditA.ShortName;
                this.mFrame.OneOffAccountCheckBox.Checked = iAuditA.SundryAccount;
                this.mFrame.IsSubAccountCheckBox.Checked = iAuditA.IsSubAccount;
                // DropDown style must be set before FillComboBox, because a DropDownList combo box
                // cannot show text that is not one of its items, and unmatched preset or tax code
                // IDs would be lost.
                this.mFrame.PresetComboBox.DropDownStyle = ComboBoxStyle.DropDown;
                this.FillComboBox(this.mFrame.PresetComboBox, iAuditA.PresetID);
                this.mFrame.TaxCodeComboBox.DropDownStyle = ComboBoxStyle.DropDown;
                this.FillComboBox(this.mFrame.TaxCodeComboBox, iAuditA.TaxCodeID);
                // When the company ID matches no allowed company, the state helper is reset to a
                // new CompanyShort and the tax and preset lists are rebuilt for it. CompanyChanged
                // returns at once when nothing is selected, so this branch does that work instead.
                this.FillComboBox(this.mFrame.CompanyComboBox, iAuditA.CompanyID);
                if (this.mFrame.CompanyComboBox.SelectedIndex == -1)
                {
                    this.mStateHelper.SetCompanyShort(new BaseWrapper.CompanyShort());
                    this.InitializeTax();
                    this.FillTaxCode();
                    this.FillPreset();
                }
                // Called in every case. With a selected company it rebuilds the company-dependent
                // lists and filters; with none it only clears mCompanyExists after EnableSave.
                this.CompanyChanged();
                this.mFrame.NameMemo.Text = iAuditA.Name;
                this.mFrame.AddressMemo.Text = iAuditA.Address;
                this.mFrame.TownEdit.Text = iAuditA.Town;
                this.mFrame.PostalCodeEdit.Text = iAuditA.PostCode;
                this.mFrame.CountyEdit.Text = iAuditA.County;
                // The country must be matched after CompanyChanged, but the order among plain text
                // fields does not matter.
                this.FillComboBox(this.mFrame.CountryComboBox, iAuditA.Country);
                this.mFrame.TaxNumberEdit.Text = iAuditA.EcTaxNumber;
                this.mFrame.VatNumberEdit.Text = iAuditA.VatTaxNumber;
                this.mFrame.CompanyNumberEdit.Text = iAuditA.CompanyNumber;
                this.FillComboBox(this.mFrame.DataDefaultLanguageComboBox, iAuditA.LanguageID);
                this.mFrame.DataPhoneEdit.Text = iAuditA.Phone;
                this.mFrame.DataFaxEdit.Text = iAuditA.Fax;
                this.mFrame.DataEmailEdit.Text = iAuditA.EMail;
                this.mFrame.DataURLEdit.Text = iAuditA.HomePage;
                this.FillComboBox(this.mFrame.CurrencyComboBox, iAuditA.CurrencyID);
                // Looks the term of payment up by its import code. An unknown code is shown as raw
                // text.
                this.FillTermOfPayment(this.mFrame.TermsOfPaymentField, iAuditA.TermsOfPaymentID);
                // Hands the record's corporate accounts to the child list state, which fills its
                // own part of the frame.
                this.mCorporateAccountAuditsListState.SetCorporateAccountAudits(iAuditA.CorporateAccounts);
                this.mFrame.AnalysisFilterPanel1.SetAnalysisCodesStringList(iAuditA.AnalysisCodes);
                this.mFrame.ControlAccountIDEditPanel.Text = iAuditA.ControlAccountID;
                this.mFrame.DefaultAccountIDEditPanel.Text = iAuditA.DefaultAccountID;
                this.mFrame.OwnNumberAtPartnerEdit.Text = iAuditA.OwnNumberAtPartner;
                // Enum values are selected by their index in the translated enum list rather than
                // by text.
                this.mFrame.RitenutaTypeComboBox.SelectedIndex = this.mRitenutaTypeStringList.GetIndex(iAuditA.RitenutaType);
                this.mFrame.CodiceFiscaleGiuridiceEdit.Text = iAuditA.CodiceFiscaleOrgiuridice;
                this.mFrame.TaxOfficeEdit.Text = iAuditA.TaxOffice;
                this.mFrame.CodiceCausaleEdit.Text = iAuditA.CodiceCausale;
                this.FillComboBox(this.mFrame.TaxRegisterComboBox, iAuditA.TaxRegister);
                this.FillDate(this.mFrame.DateOfBirthDateField, iAuditA.BirthDate);
                this.mFrame.PlaceOfBirthEdit.Text = iAuditA.BirthPlace;
                this.mFrame.CountryOfBirthEdit.Text = iAuditA.BirthCountry;
                this.mFrame.SurnameEdit.Text = iAuditA.Surname;
                this.mFrame.GivenNameEdit.Text = iAuditA.FirstName;
                this.mFrame.GenderComboBox.SelectedIndex = this.mSexEnumStringList.GetIndex(iAuditA.Sex);
                this.mFrame.DownPaymentControlAccountEditPanel.Text = iAuditA.CtrlAccDownPaymentID;
                this.mFrame.RepresentativeShortField1.Text = iAuditA.RepresentativeID;
                this.mFrame.AdvisorField1.Text = iAuditA.AdvisorID;
                // Boolean values are written through the controller into the frame's boolean combo
                // boxes, and later read back with GetBooleanType.
                this.mController.SetBooleanType(this.mFrame.PostingBlockBoolComboBox, iAuditA.Stop);
                this.mFrame.StopReasonEdit.Text = iAuditA.StopNote;
                this.FillComboBox(this.mFrame.StopReasonIDComboBox, iAuditA.StopReasonID);
                // The stop note and the stop reason combo box are editable only while the posting
                // block combo box is true, matching PostingBlockBoolComboBoxChange.
                this.mFrame.StopReasonEdit.Enabled = this.mFrame.PostingBlockBoolComboBox.IsTrue();
                this.mFrame.StopReasonIDComboBox.Enabled = this.mFrame.PostingBlockBoolComboBox.IsTrue();
                this.mFrame.CostCentreBaseField1.Text = iAuditA.CostCentreID;
                this.mController.SetBooleanType(this.mFrame.NegExchangeRatesBoolComboBox, iAuditA.NegExchangeRate);
                this.FillTermOfPayment(this.mFrame.TermsOfPaymentBillField, iAuditA.TermOfPaymBillID);
                // The decimal tolerance is wrapped in a VFixed and formatted for display.
                // RetrieveData reverses this by parsing the text into a VFixed.
                this.mFrame.ToleranceForBillRiskEdit.Text = FixedHelper.GetViewFixed(new BaseWrapper.VFixed(iAuditA.ToleranceForBillRisk));
                this.mFrame.OpenItemAnalysisFilterPanel.SetAnalysisCodesStringList(iAuditA.OpenItemAnalysisCodes);
                this.mController.SetBooleanType(this.mFrame.WithholdBoolComboBox, iAuditA.Withhold);
                this.mFrame.WithholdNoteEdit.Text = iAuditA.WithholdNote;
                this.mFrame.WithholdNoteEdit.Enabled = this.mFrame.WithholdBoolComboBox.IsTrue();
                this.mController.SetBooleanType(this.mFrame.ExcludeFromPaymentBoolComboBox, iAuditA.ExcludeFromCentralPayments);
                this.mFrame.PostcodePOBoxEdit.Text = iAuditA.PostOfficeBoxPostCode;
                this.mFrame.POBoxEdit.Text = iAuditA.PostOfficeBox;
                this.mFrame.DiscountAccountIDEditPanel.Text = iAuditA.DiscountAccountID;
                this.mFrame.AdjustmentAccountIDEditPanel.Text = iAuditA.AdjustmentAccountID;
                this.mFrame.ToleranceForOverduePaymentsEdit.Text = FixedHelper.GetViewFixed(new BaseWrapper.VFixed(iAuditA.ToleranceForOverduePayments));
                this.mFrame.CrefoNumberEdit.Text = iAuditA.CrefoNumber;
                this.mFrame.IsJPKTPCheckBox.Checked = iAuditA.IsJPKTP;
                this.mFrame.IsSplitPaymentCheckBox.Checked = iAuditA.IsSplitPayment;
                this.mFrame.JPKDocTypeComboBox.SelectedIndex = this.mJPKDocTypeEnumStringList.GetIndex(iAuditA.JPKDocType);
                // The section fills below each open their own guard while this outer guard is
                // still active.
                this.FillAgreement();
                this.FillBankData(iAuditA);
                this.FillContact();
                // FillCreditControl writes CreditInsuranceComboBox and ContractNumberComboBox as
                // text. CreditInsuranceComboBoxExit then rebuilds the contract list for that
                // insurance code and reselects the contract text, so these two calls must stay in
                // this order.
                this.FillCreditControl();
                this.CreditInsuranceComboBoxExit();
                // DeliveryStopBoolComboBox was set inside FillCreditControl, so it already holds
                // this record's value when the enabled states below are derived from it.
                this.FillComboBox(this.mFrame.DeliveryRefusalReasonComboBox, iAuditA.DeliveryStopReasonID);
                this.mFrame.DeliveryStopNoteMemo.Enabled = this.mFrame.DeliveryStopBoolComboBox.IsTrue();
                this.mFrame.DeliveryRefusalReasonComboBox.Enabled = this.mFrame.DeliveryStopBoolComboBox.IsTrue();
                this.FillDeviatingAddress();
                this.FillFactoring();
                // FillFactoring has just set FactoringComboBox. The note is editable only for the
                // ASSIGN factoring type, as in FactoringComboBoxChange.
                this.mFrame.FactoringNoteEdit.Enabled = this.mFactoringTypeEnumStringList.GetEnum(this.mFrame.FactoringComboBox.SelectedIndex) == FactoringTypeEnum.ASSIGN;
                this.FillFreeFromPayment();
                this.FillNote();
                this.FillRecipient();
                this.FillBusinessReference();
                this.FillForeignPayment();
                // The exception memo shows the short exception text only when the record has an
                // exception, and is blank otherwise.
                this.mFrame.ExceptionMemo.Text = iAuditA.HasException ? iAuditA.ExceptionShortText : "";
                // Runs last so the sundry (one-off) checkbox set above decides which address and
                // contact fields are enabled.
                this.SundryChanged();
            }
            // Cleared after the guard is gone, so RetrieveData treats the record as unchanged
            // until the user edits something.
            this.mChanged = false;
        }

        // Selects the entry that shows text, or keeps text as typed when the combo box has none.
        private void FillComboBox(TVComboBox comboBox, string text)
        {
            // Empty or null text selects nothing. Otherwise FindStringExact returns the index of
            // the matching item, or -1. Example: items EUR, USD and text USD selects index 1; text
            // XYZ gives -1 and falls through to the branch below.
            comboBox.SelectedIndex = string.IsNullOrEmpty(text) ? -1 : comboBox.FindStringExact(text);
            if (comboBox.SelectedIndex == -1)
            {
                // With no match the combo box keeps the raw text, so an ID missing from the list
                // is still visible and is read back unchanged.
                comboBox.Text = text;
            }
        }

        /// <summary>
        /// Shows a stored date in the control. A value the controller reports as default or empty
        /// is shown unchanged; any other value is converted from the stored form with
        /// DateHelper.DBDateToVcl and shown with ToShortDateString, which follows the current
        /// culture.
        /// </summary>
        private void FillDate(Control dateField, string dbDate)
        {
            if (this.mController.IsDefaultOrEmpty(dbDate))
            {
                dateField.Text = dbDate;
            }
            else
            {
                DateTime dtAux = DateHelper.DBDateToVcl(dbDate);
                dateField.Text = dtAux.ToShortDateString();
            }
        }

        /// <summary>
        /// Resolves an import code to a term of payment. When the lookup returns null or a new
        /// (unsaved) object, the field holds no term object and shows the code as text, which
        /// RetrieveData reads back as the same text.
        /// </summary>
        private void FillTermOfPayment(VPersonalAccountDialogs.TermOfPaymentField field, string importCode)
        {
            PersonalAccWrapper.TermOfPayment vTermOfPayment = null;
            // The VString wrapper is disposed right after the lookup, and only the returned term
            // object is kept.
            using (BaseWrapper.VString vString = new BaseWrapper.VString(importCode))
            {
                vTermOfPayment = TermOfPayment.GetTermOfPaymentByImportCode(vString);
            }
            if (vTermOfPayment == null || vTermOfPayment.IsNew())
            {
                field.SetTermOfPayment(null);
                field.Text = importCode;
            }
            else
            {
                field.SetTermOfPayment(vTermOfPayment);
            }
        }

        /// <summary>
        /// Copies control values back into the record's A and B parts and passes the record to the
        /// data source. It returns at once while mChanged is false, so a record shown but not
        /// edited is never written.
        /// </summary>
        public override void RetrieveData()
        {
            TransferWrapper.PersonalAccountAuditA vAuditA = null;
            TransferWrapper.PersonalAccountAuditB vAuditB = null;
            PersonalAccWrapper.TermOfPayment vTermOfPayment = null;
            PersonalAccWrapper.TermOfPayment vTermOfPaymentBill = null;
            NomledgerWrapper.TaxCodeShort vTaxCode = null;
            int index;
            if (!this.mChanged)
            {
                return;
            }
            vAuditA = this.mBo.PersonalAccountAuditAObject;
            vAuditB = this.mBo.PersonalAccountAuditBObject;
            // Company, currency, preset and tax register IDs are stored as the combo box text,
            // whether or not that text matched a list entry.
            vAuditA.CompanyID = this.mFrame.CompanyComboBox.Text;
            vAuditA.Code = this.mFrame.CodeEdit.Text;
            vAuditA.SundryAccount = this.mFrame.OneOffAccountCheckBox.Checked;
            vAuditA.ShortName = this.mFrame.ShortAddressEdit.Text;
            // A sundry (one-off) account stores no name, address, tax number, language or contact
            // data. The fourteen fields blanked here are the ones SundryChanged disables.
            if (vAuditA.SundryAccount)
            {
                vAuditA.Name = "";
                vAuditA.Address = "";
                vAuditA.Town = "";
                vAuditA.Country = "";
                vAuditA.County = "";
                vAuditA.PostCode = "";
                vAuditA.EcTaxNumber = "";
                vAuditA.VatTaxNumber = "";
                vAuditA.CompanyNumber = "";
                vAuditA.LanguageID = "";
                vAuditA.Phone = "";
                vAuditA.Fax = "";
                vAuditA.EMail = "";
                vAuditA.HomePage = "";
            }
            else
            {
                vAuditA.Name = this.mFrame.NameMemo.Text;
                vAuditA.Address = this.mFrame.AddressMemo.Text;
                vAuditA.Town = this.mFrame.TownEdit.Text;
                vAuditA.Country = this.mFrame.CountryComboBox.Text;
                vAuditA.County = this.mFrame.CountyEdit.Text;
                vAuditA.PostCode = this.mFrame.PostalCodeEdit.Text;
                vAuditA.EcTaxNumber = this.mFrame.TaxNumberEdit.Text;
                vAuditA.VatTaxNumber = this.mFrame.VatNumberEdit.Text;
                vAuditA.CompanyNumber = this.mFrame.CompanyNumberEdit.Text;
                // With a selected language, the ImportCode of that list entry is stored. With
                // nothing selected, whatever text is in the combo box is stored instead.
                index = this.mFrame.DataDefaultLanguageComboBox.SelectedIndex;
                if (this.mAllLanguages != null && index > -1)
                {
                    vAuditA.LanguageID = this.mAllLanguages.GetObject(ref index).ImportCode;
                }
                else
                {
                    vAuditA.LanguageID = this.mFrame.DataDefaultLanguageComboBox.Text;
                }
                vAuditA.Phone = this.mFrame.DataPhoneEdit.Text;
                vAuditA.Fax = this.mFrame.DataFaxEdit.Text;
                vAuditA.EMail = this.mFrame.DataEmailEdit.Text;
                vAuditA.HomePage = this.mFrame.DataURLEdit.Text;
            }
            vAuditA.CurrencyID = this.mFrame.CurrencyComboBox.Text;
            // The selected index is mapped back through mTaxList, whose strings FillTaxCode copied
            // into the combo box in the same order.
            index = this.mFrame.TaxCodeComboBox.SelectedIndex;
            if (this.mTaxList != null && index >= 0)
            {
                try
                {
                    // GetTaxCodeShort fills vTaxCode through the ref argument, and the import code
                    // of that entry becomes TaxCodeID.
                    this.mTaxList.GetTaxCodeShort(ref vTaxCode, index);
                    try
                    {
                        vAuditA.TaxCodeID = vTaxCode.GetImportCode().ToString();
                    }
                    finally
                    {
                        // The tax code wrapper is disposed even if reading its import code throws.
                        vTaxCode.Dispose();
                    }
                }
                catch (BaseWrapper.VException)
                {
                    // A VException during the lookup falls back to the displayed text instead of
                    // stopping the retrieve.
                    vAuditA.TaxCodeID = this.mFrame.TaxCodeComboBox.Text;
                }
            }
            else
            {
                // No tax list (no existing company) or no selection keeps the typed tax code text.
                vAuditA.TaxCodeID = this.mFrame.TaxCodeComboBox.Text;
            }
            // A resolved, saved term contributes its import code. A null or new term stores the
            // field's raw text, mirroring FillTermOfPayment.
            vTermOfPayment = this.mFrame.TermsOfPaymentField.GetTermOfPayment();
            if (vTermOfPayment == null || vTermOfPayment.IsNew())
            {
                vAuditA.TermsOfPaymentID = this.mFrame.TermsOfPaymentField.Text;
            }
            else
            {
                vAuditA.TermsOfPaymentID = vTermOfPayment.GetImportCode();
            }
            // The nested if has no braces, so the else belongs to the inner test. For a sundry
            // account the whole block is skipped and Country keeps the empty value set above.
            // Otherwise the selected country's ImportCode replaces the text stored earlier, or the
            // free text is kept when nothing is selected.
            index = this.mFrame.CountryComboBox.SelectedIndex;
            if (!vAuditA.SundryAccount)
            if (this.mCountryCodeStringList != null && index > -1)
            {
                vAuditA.Country = this.mCountryCodeStringList.GetObject(ref index).ImportCode;
            }
            else
            {
                vAuditA.Country = this.mFrame.CountryComboBox.Text;
            }
            // The corporate account list comes from the child list state, which keeps its own
            // edits.
            vAuditA.CorporateAccounts = this.mCorporateAccountAuditsListState.GetCorporateAccountAudits();
            vAuditA.PresetID = this.mFrame.PresetComboBox.Text;
            vAuditA.AnalysisCodes = this.mFrame.AnalysisFilterPanel1.GetAnalysisCodesStringList();
            vAuditA.ControlAccountID = this.mFrame.ControlAccountIDEditPanel.Text;
            vAuditA.DefaultAccountID = this.mFrame.DefaultAccountIDEditPanel.Text;
            vAuditA.OwnNumberAtPartner = this.mFrame.OwnNumberAtPartnerEdit.Text;
            // Enum combo boxes are read by index through the same translated lists used to fill
            // them.
            vAuditA.RitenutaType = this.mRitenutaTypeStringList.GetEnum(this.mFrame.RitenutaTypeComboBox.SelectedIndex);
            vAuditA.CodiceFiscaleOrgiuridice = this.mFrame.CodiceFiscaleGiuridiceEdit.Text;
            vAuditA.TaxOffice = this.mFrame.TaxOfficeEdit.Text;
            vAuditA.CodiceCausale = this.mFrame.CodiceCausaleEdit.Text;
            vAuditA.TaxRegister = this.mFrame.TaxRegisterComboBox.Text;
            // A date field holding exactly "*" is stored as "*" without conversion. Any other text
            // goes through DateHelper.GetDbDate. The same rule is used for every date field in
            // this class.
            if (this.mFrame.DateOfBirthDateField.Text.Equals("*"))
            {
                vAuditA.BirthDate = "*";
            }
            else
            {
                vAuditA.BirthDate = DateHelper.GetDbDate(this.mFrame.DateOfBirthDateField.Text);
            }
            vAuditA.BirthPlace = this.mFrame.PlaceOfBirthEdit.Text;
            vAuditA.BirthCountry = this.mFrame.CountryOfBirthEdit.Text;
            vAuditA.Surname = this.mFrame.SurnameEdit.Text;
            vAuditA.FirstName = this.mFrame.GivenNameEdit.Text;
            vAuditA.Sex = this.mSexEnumStringList.GetEnum(this.mFrame.GenderComboBox.SelectedIndex);
            vAuditA.CtrlAccDownPaymentID = this.mFrame.DownPaymentControlAccountEditPanel.Text;
            vAuditA.RepresentativeID = this.mFrame.RepresentativeShortField1.Text;
            vAuditA.AdvisorID = this.mFrame.AdvisorField1.Text;
            vAuditA.Stop = this.mController.GetBooleanType(this.mFrame.PostingBlockBoolComboBox);
            vAuditA.StopNote = this.mFrame.StopReasonEdit.Text;
            vAuditA.CostCentreID = this.mFrame.CostCentreBaseField1.Text;
            vAuditA.NegExchangeRate = this.mController.GetBooleanType(this.mFrame.NegExchangeRatesBoolComboBox);
            vTermOfPaymentBill = this.mFrame.TermsOfPaymentBillField.GetTermOfPayment();
            if (vTermOfPaymentBill == null || vTermOfPaymentBill.IsNew())
            {
                vAuditA.TermOfPaymBillID = this.mFrame.TermsOfPaymentBillField.Text;
            }
            else
            {
                vAuditA.TermOfPaymBillID = vTermOfPaymentBill.GetImportCode();
            }
            // The tolerance text is parsed into a VFixed that is disposed after its decimal value
            // is taken.
            using (BaseWrapper.VFixed vBillRisk = new BaseWrapper.VFixed(this.mFrame.ToleranceForBillRiskEdit.Text))
            {
                vAuditA.ToleranceForBillRisk = vBillRisk.ToDecimal();
            }
            vAuditA.OpenItemAnalysisCodes = this.mFrame.OpenItemAnalysisFilterPanel.GetAnalysisCodesStringList();
            vAuditA.Withhold = this.mController.GetBooleanType(this.mFrame.WithholdBoolComboBox);
            vAuditA.WithholdNote = this.mFrame.WithholdNoteEdit.Text;
            // Each B section is written by its own Retrieve method. RetrieveBankData also sets the
            // payment type on the A part.
            this.RetrieveAgreement(vAuditB);
            this.RetrieveBankData(vAuditA, vAuditB);
            this.RetrieveContact(vAuditB);
            this.RetrieveCreditControl(vAuditB);
            this.RetrieveDeviatingAddress(vAuditB);
            this.RetrieveFactoring(vAuditB);
            this.RetrieveFreeFromPayment(vAuditB);
            this.RetrieveNote(vAuditB);
            this.RetrieveRecipient(vAuditB);
            this.RetrieveBusinessReference(vAuditB);
            this.RetrieveForeignPayment(vAuditB);
            // The dunning group, reminder flags and delivery stop values live on the A part,
            // although FillCreditControl shows them next to the limit.
            vAuditA.DunningGroupID = this.mFrame.DunningGroupEditPanel.Text;
            vAuditA.ReminderByPhone = this.mController.GetBooleanType(this.mFrame.ReminderByPhoneBoolComboBox);
            vAuditA.ReminderByLetter = this.mController.GetBooleanType(this.mFrame.ReminderByLetterBoolComboBox);
            vAuditA.ReminderByFax = this.mController.GetBooleanType(this.mFrame.ReminderByFaxBoolComboBox);
            vAuditA.ReminderByEmail = this.mController.GetBooleanType(this.mFrame.ReminderByEmailBoolComboBox);
            vAuditA.DeliveryStop = this.mController.GetBooleanType(this.mFrame.DeliveryStopBoolComboBox);
            vAuditA.DeliveryStopNote = this.mFrame.DeliveryStopNoteMemo.Text;
            vAuditA.CreditInsuranceCode = this.mFrame.CreditInsuranceComboBox.Text;
            vAuditA.InsuranceContractNumber = this.mFrame.ContractNumberComboBox.Text;
            // The retention percentage is read from the number field's VFixed value, not parsed
            // from its text.
            decimal retention = this.mFrame.RetentionPercentNumberField.GetFixed().ToDecimal();
            vAuditA.InsuranceRetention = retention;
            vAuditA.InsuranceCustomerNumber = this.mFrame.InsuranceCustomerNumberEdit.Text;
            // Delivery and posting stop reasons both map their index through
            // mRefusalReasonStringList, because CompanyChanged bound that one list to both combo
            // boxes. Without the list or a selection, the raw text is stored.
            index = this.mFrame.DeliveryRefusalReasonComboBox.SelectedIndex;
            if (this.mRefusalReasonStringList != null && index >= 0)
            {
                vAuditA.DeliveryStopReasonID = this.mRefusalReasonStringList.GetString(ref index);
            }
            else
            {
                vAuditA.DeliveryStopReasonID = this.mFrame.DeliveryRefusalReasonComboBox.Text;
            }
            vAuditA.IsSubAccount = this.mFrame.IsSubAccountCheckBox.Checked;
            vAuditA.PostOfficeBoxPostCode = this.mFrame.PostcodePOBoxEdit.Text;
            vAuditA.PostOfficeBox = this.mFrame.POBoxEdit.Text;
            vAuditA.ExcludeFromCentralPayments = this.mController.GetBooleanType(this.mFrame.ExcludeFromPaymentBoolComboBox);
            vAuditA.DiscountAccountID = this.mFrame.DiscountAccountIDEditPanel.Text;
            vAuditA.AdjustmentAccountID = this.mFrame.AdjustmentAccountIDEditPanel.Text;
            index = this.mFrame.StopReasonIDComboBox.SelectedIndex;
            if (this.mRefusalReasonStringList != null && index >= 0)
            {
                vAuditA.StopReasonID = this.mRefusalReasonStringList.GetString(ref index);
            }
            else
            {
                vAuditA.StopReasonID = this.mFrame.StopReasonIDComboBox.Text;
            }
            using (BaseWrapper.VFixed vOverdue = new BaseWrapper.VFixed(this.mFrame.ToleranceForOverduePaymentsEdit.Text))
            {
                vAuditA.ToleranceForOverduePayments = vOverdue.ToDecimal();
            }
            vAuditA.CrefoNumber = this.mFrame.CrefoNumberEdit.Text;
            vAuditA.IsJPKTP = this.mFrame.IsJPKTPCheckBox.Checked;
            vAuditA.IsSplitPayment = this.mFrame.IsSplitPaymentCheckBox.Checked;
            vAuditA.JPKDocType = this.mJPKDocTypeEnumStringList.GetEnum(this.mFrame.JPKDocTypeComboBox.SelectedIndex);
            // Both parts are assigned back onto the record before it is handed to the data source
            // as the selected record.
            this.mBo.PersonalAccountAuditBObject = vAuditB;
            this.mBo.PersonalAccountAuditAObject = vAuditA;
            this.mDataSource.SetSelectedBo(this.mBo);
        }

        /// <summary>
        /// Reloads the combo boxes bound to shared or company lists. The enum combo boxes are
        /// refilled by TranslationStarted instead.
        /// </summary>
        public override void ReloadImpl()
        {
            this.mFrame.CountryComboBox.Reload();
            this.mFrame.BankCountryComboBox.Reload();
            this.mFrame.DataDefaultLanguageComboBox.Reload();
            this.mFrame.CurrencyComboBox.Reload();
            this.mFrame.TaxCodeComboBox.Reload();
            this.mFrame.CompanyComboBox.Reload();
            this.mFrame.PresetComboBox.Reload();
        }

        /// <summary>
        /// Always reports that this state supports reloading, which goes through ReloadImpl.
        /// </summary>
        public override bool IsReloadable()
        {
            return true;
        }
		#endregion
		#region Action logic
        /// <summary>
        /// Enables or disables the address and contact fields by the sundry (one-off) checkbox. It
        /// disables the same fields that RetrieveData blanks for a sundry account.
        /// </summary>
        public void SundryChanged()
        {
            bool enabled = !this.mFrame.OneOffAccountCheckBox.Checked;
            this.mFrame.NameMemo.Enabled = enabled;
            this.mFrame.AddressMemo.Enabled = enabled;
            this.mFrame.TownEdit.Enabled = enabled;
            this.mFrame.CountryComboBox.Enabled = enabled;
            this.mFrame.CountyEdit.Enabled = enabled;
            this.mFrame.PostalCodeEdit.Enabled = enabled;
            this.mFrame.TaxNumberEdit.Enabled = enabled;
            this.mFrame.VatNumberEdit.Enabled = enabled;
            this.mFrame.DataDefaultLanguageComboBox.Enabled = enabled;
            this.mFrame.DataPhoneEdit.Enabled = enabled;
            this.mFrame.DataFaxEdit.Enabled = enabled;
            this.mFrame.DataEmailEdit.Enabled = enabled;
            this.mFrame.DataURLEdit.Enabled = enabled;
            this.mFrame.CompanyNumberEdit.Enabled = enabled;
        }

        /// <summary>
        /// Runs when the company selection changes and from FillData. With a company that resolves
        /// and passes CheckCompany, it rebuilds the tax, tax register, cession bank and refusal
        /// reason lists for it. In every case that does not return early, it then points the
        /// advisor, representative, analysis and cost centre filters at the state helper's company
        /// and rebuilds the presets.
        /// </summary>
        public void CompanyChanged()
        {
            BaseWrapper.CompanyShort vCompany = null;
            // Save is enabled before the early return, so even clearing the company counts as an
            // edit.
            this.EnableSave();
            // Reset first, so mCompanyExists is true only when the lookup below finds the company.
            this.mCompanyExists = false;
            if (this.mFrame.CompanyComboBox.SelectedIndex == -1)
            {
                return;
            }
            int index = this.mFrame.CompanyComboBox.SelectedIndex;
            // Replaces whatever the user typed with the exact list string at the selected index,
            // so the text lookups below match an entry.
            this.mFrame.CompanyComboBox.Text = this.mAllCompanies.GetString(ref index);
            try
            {
                // GetIndex is checked before GetObject, and mCompanyExists is set only after both
                // succeed.
                if (this.mAllCompanies.GetIndex(this.mFrame.CompanyComboBox.Text) >= 0)
                {
                    vCompany = this.mAllCompanies.GetObject(this.mFrame.CompanyComboBox.Text);
                    this.mCompanyExists = true;
                }
            }
            catch (BaseWrapper.VException mException)
            {
                // A lookup failure is shown to the user and the rest of the update is skipped. The
                // filters and presets keep their previous company.
                base.mDocumentController.ShowException(mException);
                return;
            }
            // A new (unsaved) company, or one that CheckCompany rejects, takes the else branch,
            // which sets the helper to that company without building company lists.
            if (!vCompany.IsNew() && this.mStateHelper.CheckCompany(vCompany))
            {
                this.mStateHelper.SetCompanyShort(vCompany);
                this.InitializeTax();
                this.FillTaxCode();
                // The old tax register list is disposed before it is replaced. If the constructor
                // throws, the error is shown and the combo box receives the already disposed list
                // reference.
                NomledgerStringLists.TaxRegisterStringList mTaxRegisterStringList = this.mTaxRegisterStringList;
                if (mTaxRegisterStringList != null)
                {
                    mTaxRegisterStringList.Dispose();
                }
                try
                {
                    this.mTaxRegisterStringList = new NomledgerStringLists.TaxRegisterStringList(this.mStateHelper.GetCompanyShort(), true);
                }
                catch (BaseWrapper.VException mException)
                {
                    base.mDocumentController.ShowException(mException);
                }
                this.mFrame.TaxRegisterComboBox.VItems = this.mTaxRegisterStringList;
                // Index 0 selects the first entry of each freshly bound company list, replacing
                // whatever was selected for the previous company.
                this.mFrame.TaxRegisterComboBox.SelectedIndex = 0;
                CessionBankAccountStringList mCessionBankAccountStringList = this.mCessionBankAccountStringList;
                if (mCessionBankAccountStringList != null)
                {
                    mCessionBankAccountStringList.Dispose();
                }
                // The cession bank list is built from the company object itself, while the tax
                // register list uses the helper's CompanyShort.
                this.mCessionBankAccountStringList = new CessionBankAccountStringList(vCompany, true);
                this.mFrame.FactoringCessionBankComboBox.VItems = this.mCessionBankAccountStringList;
                this.mFrame.FactoringCessionBankComboBox.SelectedIndex = 0;
                NomledgerStringLists.RefusalReasonStringList mRefusalReasonStringList = this.mRefusalReasonStringList;
                if (mRefusalReasonStringList != null)
                {
                    mRefusalReasonStringList.Dispose();
                }
                // The delivery stop list feeds both the delivery refusal and the posting stop
                // reason combo boxes. That is why RetrieveData maps both through it.
                this.mRefusalReasonStringList = new NomledgerStringLists.RefusalReasonStringList(vCompany, NomledgerWrapper.RefusalTypeEnum.DELIVERY_STOP, true, true);
                this.mFrame.DeliveryRefusalReasonComboBox.VItems = this.mRefusalReasonStringList;
                this.mFrame.DeliveryRefusalReasonComboBox.SelectedIndex = 0;
                this.mFrame.StopReasonIDComboBox.VItems = this.mRefusalReasonStringList;
                this.mFrame.StopReasonIDComboBox.SelectedIndex = 0;
                NomledgerStringLists.RefusalReasonStringList mRefusalLimitReasonStringList = this.mRefusalLimitReasonStringList;
                if (mRefusalLimitReasonStringList != null)
                {
                    mRefusalLimitReasonStringList.Dispose();
                }
                this.mRefusalLimitReasonStringList = new NomledgerStringLists.RefusalReasonStringList(vCompany, NomledgerWrapper.RefusalTypeEnum.CREDIT_LIMIT, true, true);
                this.mFrame.LimitRefusalReasonComboBox.VItems = this.mRefusalLimitReasonStringList;
                this.mFrame.LimitRefusalReasonComboBox.SelectedIndex = 0;
            }
            else
            {
                // Without a usable company, the strings of a newly constructed list are appended
                // to the three reason and bank combo boxes, and their selection is cleared.
                VarCom10.TTntStringList emptyCessionBanks = new VarCom10.TTntStringList();
                this.mFrame.FactoringCessionBankComboBox.Items.AddRange(emptyCessionBanks.Strings.ToArray());
                this.mFrame.FactoringCessionBankComboBox.SelectedIndex = -1;
                VarCom10.TTntStringList emptyDeliveryReasons = new VarCom10.TTntStringList();
                this.mFrame.DeliveryRefusalReasonComboBox.Items.AddRange(emptyDeliveryReasons.Strings.ToArray());
                this.mFrame.DeliveryRefusalReasonComboBox.SelectedIndex = -1;
                VarCom10.TTntStringList emptyStopReasons = new VarCom10.TTntStringList();
                this.mFrame.StopReasonIDComboBox.Items.AddRange(emptyStopReasons.Strings.ToArray());
                this.mFrame.StopReasonIDComboBox.SelectedIndex = -1;
                // The helper still receives the company, so the filters below use it even when its
                // lists were not built.
                this.mStateHelper.SetCompanyShort(vCompany);
            }
            // The advisor and representative lookups are filtered to the helper's company.
            // Representatives are further limited to the REPRESENTATIVE address type.
            FrameworkWrapper.AdvisorFilter vAdvisorFilter = new FrameworkWrapper.AdvisorFilter();
            vAdvisorFilter.Company = this.mStateHelper.GetCompanyShort();
            this.mFrame.AdvisorField1.SetFilter(vAdvisorFilter);
            PersonalAccWrapper.RepresentativeFilter vRepresentativeFilter = new PersonalAccWrapper.RepresentativeFilter();
            vRepresentativeFilter.Company = this.mStateHelper.GetCompanyShort();
            vRepresentativeFilter.AddressType = PersonalAccWrapper.AddressTypeEnum.REPRESENTATIVE;
            this.mFrame.RepresentativeShortField1.SetFilter(vRepresentativeFilter);
            this.mFrame.AnalysisFilterPanel1.SetCompanyShort(this.mStateHelper.GetCompanyShort());
            // Customer records get the CUSTOMER and CUSTOMER_OPEN_ITEM analysis categories. Every
            // other type gets the SUPPLIER variants.
            if (this.IsCustomerType())
            {
                this.mFrame.AnalysisFilterPanel1.SetAnalysisCodeCategory(FrameworkWrapper.AnalysisCodeCategoryEnum.CUSTOMER);
            }
            else
            {
                this.mFrame.AnalysisFilterPanel1.SetAnalysisCodeCategory(FrameworkWrapper.AnalysisCodeCategoryEnum.SUPPLIER);
            }
            this.mFrame.CostCentreBaseField1.SetCompanyShort(this.mStateHelper.GetCompanyShort());
            this.mFrame.OpenItemAnalysisFilterPanel.SetCompanyShort(this.mStateHelper.GetCompanyShort());
            if (this.IsCustomerType())
            {
                this.mFrame.OpenItemAnalysisFilterPanel.SetAnalysisCodeCategory(FrameworkWrapper.AnalysisCodeCategoryEnum.CUSTOMER_OPEN_ITEM);
            }
            else
            {
                this.mFrame.OpenItemAnalysisFilterPanel.SetAnalysisCodeCategory(FrameworkWrapper.AnalysisCodeCategoryEnum.SUPPLIER_OPEN_ITEM);
            }
            // Presets depend on both the company and the type, so they are rebuilt after the
            // company is settled.
            this.FillPreset();
        }

        /// <summary>
        /// Click handlers force the account dialog open. Exit handlers pass false, so a search runs
        /// only when the field has changed text.
        /// </summary>
        public void DefaultAccountClick()
        {
            SearchDefaultAccount(true);
        }

        public void DefaultAccountExit()
        {
            SearchDefaultAccount(false);
        }

        public void ControlAccountClick()
        {
            SearchControlAccount(true);
        }

        public void ControlAccountExit()
        {
            SearchControlAccount(false);
        }

        /// <summary>
        /// Delegates to the child list state, which is null only if construction failed before it
        /// was created.
        /// </summary>
        public void AddToAssociation()
        {
            if (mCorporateAccountAuditsListState != null)
            {
                mCorporateAccountAuditsListState.AddToAssociation();
            }
        }

        public void RemoveFromCorporateAccount()
        {
            if (mCorporateAccountAuditsListState != null)
            {
                mCorporateAccountAuditsListState.RemoveFromCorporateAccount();
            }
        }

        /// <summary>
        /// Hands the caller a new VAccountingStateHelper built from the current helper, and the
        /// caller owns it. The flag logic disposes the copy only if handing it out did not finish.
        /// </summary>
        public void GetStateHelper(ref VAccountingStateHelper stateHelper)
        {
            uint constructedFlags = 0;
            VAccountingStateHelper result = new VAccountingStateHelper(mStateHelper);
            bool flag = false;
            try
            {
                // Bit 0 marks that result exists and is still owned by this method.
                constructedFlags |= 1;
                stateHelper = result;
                flag = true;
            }
            finally
            {
                if (!flag)
                {
                    if ((constructedFlags & 1) != 0)
                    {
                        // 4294967294 is 0xFFFFFFFE, so this clears bit 0 before the copy is
                        // disposed on the failure path.
                        constructedFlags &= 4294967294;
                        result.Dispose();
                    }
                }
            }
        }

		#endregion
		#region IStateIdle
        /// <summary>
        /// Lets the user remove a corporate account only when the child list state reports a valid
        /// entry.
        /// </summary>
        public override void UpdateActions()
        {
            if (mCorporateAccountAuditsListState != null)
            {
                mFrame.RemoveFromCorporateAccountAction.Enabled = mCorporateAccountAuditsListState.IsValid();
            }
        }
		#endregion

        /// <summary>
        /// Looks up the down payment control account. Customers search LiabilityEnum.CUSTOMER
        /// accounts and other types search AssetEnum.SUPPLIER accounts in the current company's
        /// ledger.
        /// </summary>
        public void SearchDownPaymentAccount(bool showForced)
        {
            DialogResult dialogResult;
            NominalLedgerItemShort acc = null;
            // Without an existing company there is no ledger to search, so the field is left
            // unchanged.
            if (!this.mStateHelper.HasExistingCompany())
            {
                return;
            }
            // On exit (showForced false), an empty field needs no lookup.
            if (!showForced && string.IsNullOrEmpty(this.mFrame.DownPaymentControlAccountEditPanel.Text))
            {
                return;
            }
            dialogResult = DialogResult.None;
            if (this.IsCustomerType())
            {
                dialogResult = this.mSelectAccount.ShowAccounts(this.mFrame.DownPaymentControlAccountEditPanel.Text,
                    this.mStateHelper.GetFinanceSetup().GetLedger(), LiabilityEnum.CUSTOMER, true, showForced);
            }
            else
            {
                dialogResult = this.mSelectAccount.ShowAccounts(this.mFrame.DownPaymentControlAccountEditPanel.Text,
                    this.mStateHelper.GetFinanceSetup().GetLedger(), AssetEnum.SUPPLIER, true, showForced);
            }
            // An OK result with a selected account writes its code. Any other result restores the
            // code stored in the record, so a cancelled search undoes the typed text.
            if (dialogResult == DialogResult.OK)
            {
                if (this.mSelectAccount.GetSelectedAccount() != null)
                {
                    acc = this.mSelectAccount.GetSelectedAccount();
                    if (acc != null)
                    {
                        this.mFrame.DownPaymentControlAccountEditPanel.Text = acc.GetCode().ToString();
                    }
                    else
                    {
                        this.mFrame.DownPaymentControlAccountEditPanel.Text = "";
                    }
                }
            }
            else
            {
                this.mFrame.DownPaymentControlAccountEditPanel.Text = this.mBo.PersonalAccountAuditAObject.CtrlAccDownPaymentID;
            }
        }

        /// <summary>
        /// Looks up a dunning group for the current company. Only customer records open the dialog.
        /// </summary>
        public void SearchDunningGroup(bool showForced)
        {
            PersonalAccWrapper.DunningGroupShort vSelectedBo = null;
            if (!this.mStateHelper.HasExistingCompany())
            {
                return;
            }
            // On exit, a lookup runs only when the field has text that was changed by the user.
            if (!showForced && (string.IsNullOrEmpty(this.mFrame.DunningGroupEditPanel.Text) || !this.mFrame.DunningGroupEditPanel.IsChanged()))
            {
                return;
            }
            System.Windows.Forms.DialogResult dialogResult = System.Windows.Forms.DialogResult.None;
            // For non-customer records dialogResult stays None, so the else branch below restores
            // the stored DunningGroupID.
            if (this.IsCustomerType())
            {
                dialogResult = this.mSelectDunningGroupForm.ShowBos(this.mFrame.DunningGroupEditPanel.Text, this.mStateHelper.GetCompanyShort(), showForced);
            }
            if (dialogResult == System.Windows.Forms.DialogResult.OK)
            {
                vSelectedBo = this.mSelectDunningGroupForm.GetSelectedBo();
                if (vSelectedBo != null)
                {
                    this.mFrame.DunningGroupEditPanel.Text = vSelectedBo.GetCode().ToString();
                }
                else
                {
                    this.mFrame.DunningGroupEditPanel.Text = "";
                }
            }
            else
            {
                this.mFrame.DunningGroupEditPanel.Text = this.mBo.PersonalAccountAuditAObject.DunningGroupID;
            }
        }

        /// <summary>
        /// Looks up the discount account in the current company's ledger without restricting the
        /// account type. Cancel restores the record's stored DiscountAccountID.
        /// </summary>
        public void SearchDiscountAccount(bool showForced)
        {
            NominalLedgerItemShort acc = null;
            if (!this.mStateHelper.HasExistingCompany())
            {
                return;
            }
            if (!showForced && string.IsNullOrEmpty(this.mFrame.DiscountAccountIDEditPanel.Text))
            {
                return;
            }
            DialogResult dialogResult = DialogResult.None;
            dialogResult = this.mSelectAccount.ShowAccounts(this.mFrame.DiscountAccountIDEditPanel.Text,
                this.mStateHelper.GetFinanceSetup().GetLedger(), showForced);
            if (dialogResult == DialogResult.OK)
            {
                if (this.mSelectAccount.GetSelectedAccount() != null)
                {
                    acc = this.mSelectAccount.GetSelectedAccount();
                    if (acc != null)
                    {
                        this.mFrame.DiscountAccountIDEditPanel.Text = acc.GetCode().ToString();
                    }
                    else
                    {
                        this.mFrame.DiscountAccountIDEditPanel.Text = "";
                    }
                }
            }
            else
            {
                this.mFrame.DiscountAccountIDEditPanel.Text = this.mBo.PersonalAccountAuditAObject.DiscountAccountID;
            }
        }

        /// <summary>
        /// Same flow as SearchDiscountAccount for the adjustment account. Cancel restores the
        /// stored AdjustmentAccountID.
        /// </summary>
        public void SearchAdjustmentAccount(bool showForced)
        {
            NominalLedgerItemShort acc = null;
            if (!this.mStateHelper.HasExistingCompany())
            {
                return;
            }
            if (!showForced && string.IsNullOrEmpty(this.mFrame.AdjustmentAccountIDEditPanel.Text))
            {
                return;
            }
            DialogResult dialogResult = DialogResult.None;
            dialogResult = this.mSelectAccount.ShowAccounts(this.mFrame.AdjustmentAccountIDEditPanel.Text, this.mStateHelper.GetFinanceSetup().GetLedger(), showForced);
            if (dialogResult == DialogResult.OK)
            {
                if (this.mSelectAccount.GetSelectedAccount() != null)
                {
                    acc = this.mSelectAccount.GetSelectedAccount();
                    if (acc != null)
                    {
                        this.mFrame.AdjustmentAccountIDEditPanel.Text = acc.GetCode().ToString();
                    }
                    else
                    {
                        this.mFrame.AdjustmentAccountIDEditPanel.Text = "";
                    }
                }
            }
            else
            {
                this.mFrame.AdjustmentAccountIDEditPanel.Text = this.mBo.PersonalAccountAuditAObject.AdjustmentAccountID;
            }
        }

        /// <summary>
        /// Contract selection handler. It does nothing while the document controller is in an
        /// update, so FillData's writes neither enable save nor overwrite the retention fields.
        /// </summary>
        public void ContractNumberComboBoxChanged()
        {
            if (this.mDocumentController.IsInUpdate())
            {
                return;
            }
            this.EnableSave();
            this.ContractNumberChanged();
        }

        /// <summary>
        /// Copies the retention percentage and insurance customer number of the selected contract
        /// into their fields. With no contract list or no selection, both fields are left as they
        /// are.
        /// </summary>
        private void ContractNumberChanged()
        {
            int index = this.mFrame.ContractNumberComboBox.SelectedIndex;
            if (this.mCreditInsuranceContractList == null || index < 0)
            {
                return;
            }
            this.mFrame.RetentionPercentNumberField.SetFixed(new BaseWrapper.VFixed(this.mCreditInsuranceContractList.GetRetention(index)));
            this.mFrame.InsuranceCustomerNumberEdit.Text = this.mCreditInsuranceContractList.GetCustomerNumber(index);
        }

        /// <summary>
        /// Rebuilds the contract list for the insurance code now in CreditInsuranceComboBox and
        /// reselects the previously shown contract number, keeping it as text if the new list lacks
        /// it.
        /// </summary>
        public void CreditInsuranceComboBoxExit()
        {
            // Read before the list is replaced, because binding new items to the combo box can
            // change its text.
            string contractNumber = this.mFrame.ContractNumberComboBox.Text;
            CreditInsuranceContractStringList mCreditInsuranceContractList = this.mCreditInsuranceContractList;
            this.mCreditInsuranceContractList = new CreditInsuranceContractStringList(this.mFrame.CreditInsuranceComboBox.Text, true);
            this.mFrame.ContractNumberComboBox.VItems = this.mCreditInsuranceContractList;
            // The old list is disposed only after the combo box has been given the new list, so
            // the control never holds a disposed list.
            if (mCreditInsuranceContractList != null)
            {
                mCreditInsuranceContractList.Dispose();
            }
            this.FillComboBox(this.mFrame.ContractNumberComboBox, contractNumber);
        }

        /// <summary>
        /// Enables the withhold note only while the withhold combo box is true, matching FillData.
        /// </summary>
        public void WithholdCheckBoxClick()
        {
            this.EnableSave();
            this.mFrame.WithholdNoteEdit.Enabled = this.mFrame.WithholdBoolComboBox.IsTrue();
        }

        /// <summary>
        /// Turning the delivery stop off clears the note and selects the first reason entry.
        /// Turning it on only enables both controls.
        /// </summary>
        public void DeliveryStopBoolComboBoxChange()
        {
            this.EnableSave();
            if (this.mFrame.DeliveryStopBoolComboBox.IsTrue())
            {
                this.mFrame.DeliveryStopNoteMemo.Enabled = true;
                this.mFrame.DeliveryRefusalReasonComboBox.Enabled = true;
            }
            else
            {
                this.mFrame.DeliveryStopNoteMemo.Enabled = false;
                this.mFrame.DeliveryStopNoteMemo.Text = "";
                this.mFrame.DeliveryRefusalReasonComboBox.Enabled = false;
                this.mFrame.DeliveryRefusalReasonComboBox.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Passes the selected deviating country's CountryShort to the deviating postal code and
        /// town fields. FillDeviatingAddress does the same while filling.
        /// </summary>
        public void DeviatingCountryComboBoxChange()
        {
            BaseWrapper.Country country = null;
            if (this.mDocumentController.IsInUpdate())
            {
                return;
            }
            this.EnableSave();
            int index = this.mFrame.DeviatingCountryComboBox.SelectedIndex;
            // With no selection, the postal code and town fields keep the country they already
            // had.
            if (index > -1)
            {
                country = this.mCountryCodeStringList.GetObject(ref index);
                this.mFrame.DeviatingPostalCodeField.SetCountryShort(country.CountryShort);
                this.mFrame.DeviatingTownField.SetCountryShort(country.CountryShort);
            }
        }

        /// <summary>
        /// Enables the factoring note only for the ASSIGN factoring type. Skipped during updates,
        /// because FillData sets the same state itself.
        /// </summary>
        public void FactoringComboBoxChange()
        {
            if (this.mDocumentController.IsInUpdate())
            {
                return;
            }
            this.EnableSave();
            this.mFrame.FactoringNoteEdit.Enabled = this.mFactoringTypeEnumStringList.GetEnum(this.mFrame.FactoringComboBox.SelectedIndex) == FactoringTypeEnum.ASSIGN;
        }

        /// <summary>
        /// Turning the posting block off clears the stop note and selects the first stop reason,
        /// mirroring DeliveryStopBoolComboBoxChange.
        /// </summary>
        public void PostingBlockBoolComboBoxChange()
        {
            this.EnableSave();
            if (this.mFrame.PostingBlockBoolComboBox.IsTrue())
            {
                this.mFrame.StopReasonEdit.Enabled = true;
                this.mFrame.StopReasonIDComboBox.Enabled = true;
            }
            else
            {
                this.mFrame.StopReasonEdit.Enabled = false;
                this.mFrame.StopReasonEdit.Text = "";
                this.mFrame.StopReasonIDComboBox.Enabled = false;
                this.mFrame.StopReasonIDComboBox.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Refills every enum combo box from its registered string list, so the items follow the
        /// current language. Some combo boxes get a default selection; others are cleared or keep
        /// whatever the refill leaves, until FillData sets the record's values.
        /// </summary>
        public override void TranslationStarted()
        {
            this.mFrame.RitenutaTypeComboBox.Items.Clear();
            this.mFrame.RitenutaTypeComboBox.Items.AddRange(this.mRitenutaTypeStringList.Strings.ToArray());
            // Defaults: the ritenuta type starts at NONE, the gender at MALE and the JPK document
            // type at INV. The other enum combo boxes start with nothing selected.
            this.mFrame.RitenutaTypeComboBox.SelectedIndex = this.mRitenutaTypeStringList.GetIndex(RitenutaTypeEnum.NONE);
            this.mFrame.FactoringComboBox.Items.Clear();
            this.mFrame.FactoringComboBox.Items.AddRange(this.mFactoringTypeEnumStringList.Strings.ToArray());
            this.mFrame.FactoringComboBox.SelectedIndex = -1;
            this.mFrame.GenderComboBox.Items.Clear();
            this.mFrame.GenderComboBox.Items.AddRange(this.mSexEnumStringList.Strings.ToArray());
            this.mFrame.GenderComboBox.SelectedIndex = this.mSexEnumStringList.GetIndex(SexEnum.MALE);
            this.mFrame.AgreePaymentTypeComboBox.Items.Clear();
            this.mFrame.AgreePaymentTypeComboBox.Items.AddRange(this.mAgreementPaymentTypeEnumStringList.Strings.ToArray());
            this.mFrame.AgreeStateComboBox.Items.Clear();
            this.mFrame.AgreeStateComboBox.Items.AddRange(this.mAgreementStateEnumStringList.Strings.ToArray());
            this.mFrame.LimitTypeComboBox.Items.Clear();
            this.mFrame.LimitTypeComboBox.Items.AddRange(this.mCreditLimitTypeEnumStringList.Strings.ToArray());
            this.mFrame.PaymentFreeFromMonthComboBox.Items.Clear();
            // Both month combo boxes share one month list, and both send type combo boxes share
            // the remittance list. Each gets its own copy of the strings.
            this.mFrame.PaymentFreeFromMonthComboBox.Items.AddRange(this.mMonthEnumStringList.Strings.ToArray());
            this.mFrame.PaymentFreeUntilMonthComboBox.Items.Clear();
            this.mFrame.PaymentFreeUntilMonthComboBox.Items.AddRange(this.mMonthEnumStringList.Strings.ToArray());
            this.mFrame.NotePrioComboBox.Items.Clear();
            this.mFrame.NotePrioComboBox.Items.AddRange(this.mPriorityTypeEnumStringList.Strings.ToArray());
            this.mFrame.NotePrioComboBox.SelectedIndex = -1;
            this.mFrame.NoteNextPrioComboBox.Items.Clear();
            this.mFrame.NoteNextPrioComboBox.Items.AddRange(this.mPriorityTypeEnumStringList.Strings.ToArray());
            this.mFrame.NoteNextPrioComboBox.SelectedIndex = -1;
            this.mFrame.RecipientEventTypeComboBox.Items.Clear();
            this.mFrame.RecipientEventTypeComboBox.Items.AddRange(this.mRecipientEventEnumStringList.Strings.ToArray());
            this.mFrame.RecipientEventTypeComboBox.SelectedIndex = -1;
            this.mFrame.RecipientDispatchTypeComboBox.Items.Clear();
            this.mFrame.RecipientDispatchTypeComboBox.Items.AddRange(this.mDispatchTypeEnumStringList.Strings.ToArray());
            this.mFrame.RecipientDispatchTypeComboBox.SelectedIndex = -1;
            this.mFrame.ReferenceTypeComboBox.Items.Clear();
            this.mFrame.ReferenceTypeComboBox.Items.AddRange(this.mReferenceTypeEnumStringList.Strings.ToArray());
            this.mFrame.ReferenceTypeComboBox.SelectedIndex = -1;
            this.mFrame.PaymExpenseArrangementComboBox.Items.Clear();
            this.mFrame.PaymExpenseArrangementComboBox.Items.AddRange(this.mExpenseArrangementTypeEnumStringList.Strings.ToArray());
            this.mFrame.PaymExpenseArrangementComboBox.SelectedIndex = -1;
            this.mFrame.PaymDeclarationTypeComboBox.Items.Clear();
            this.mFrame.PaymDeclarationTypeComboBox.Items.AddRange(this.mDeclarationTypeEnumStringList.Strings.ToArray());
            this.mFrame.PaymDeclarationTypeComboBox.SelectedIndex = -1;
            this.mFrame.LimitStatusComboBox.Items.Clear();
            this.mFrame.LimitStatusComboBox.Items.AddRange(this.mLimitStatusStringList.Strings.ToArray());
            this.mFrame.LimitStatusComboBox.SelectedIndex = -1;
            this.mFrame.DirectDebitTypeComboBox.Items.Clear();
            this.mFrame.DirectDebitTypeComboBox.Items.AddRange(this.mDirectDebitTypeEnumStringList.Strings.ToArray());
            this.mFrame.DirectDebitTypeComboBox.SelectedIndex = -1;
            this.mFrame.RemittanceSendTypeComboBox.Items.Clear();
            this.mFrame.RemittanceSendTypeComboBox.Items.AddRange(this.mRemittanceTypeStringList.Strings.ToArray());
            this.mFrame.RemittanceSendTypeComboBox.SelectedIndex = -1;
            this.mFrame.BalanceStatementSendTypeComboBox.Items.Clear();
            this.mFrame.BalanceStatementSendTypeComboBox.Items.AddRange(this.mRemittanceTypeStringList.Strings.ToArray());
            this.mFrame.BalanceStatementSendTypeComboBox.SelectedIndex = -1;
            this.mFrame.JPKDocTypeComboBox.Items.Clear();
            this.mFrame.JPKDocTypeComboBox.Items.AddRange(this.mJPKDocTypeEnumStringList.Strings.ToArray());
            this.mFrame.JPKDocTypeComboBox.SelectedIndex = this.mJPKDocTypeEnumStringList.GetIndex(JPKDocTypeEnum.INV);
        }

		#region internal logic

		// True when a record was shown before; remembers the current one for the next call.
		private bool CheckBo()
		{
			// Must run exactly once per Initialize, because it overwrites mLastBo with the record
			// now shown.
			bool hadBo = this.mLastBo != null;
			this.mLastBo = this.mBo;
			return hadBo;
		}

		private bool IsCustomerType()
		{
			return this.IsCustomerType(this.mBo);
		}

		/// <summary>
		/// Only the CUSTOMER type counts as customer. Every other type takes the supplier branches
		/// in the callers.
		/// </summary>
		private bool IsCustomerType(TransferWrapper.PersonalAccountAudit bo)
		{
            return bo.PersonalAccountAuditAObject.PersonalAccountType == (TransferWrapper.PersonalAccountTypeEnum.CUSTOMER);
        }

        /// <summary>
        /// Builds the tax code list for the current company and type. The old list is always
        /// disposed and cleared first. Without an existing company the list stays null, which
        /// FillTaxCode and RetrieveData treat as free text.
        /// </summary>
        private void InitializeTax()
        {
            BaseWrapper.VDate vDate = null;
            NomledgerStringLists.NominalLedgerTaxAccountStringList mTaxList = this.mTaxList;
            if (mTaxList != null)
            {
                mTaxList.Dispose();
            }
            this.mTaxList = null;
            if (!this.mStateHelper.HasExistingCompany())
            {
                return;
            }
            try
            {
                if (this.IsCustomerType())
                {
                    // The customer branch works on a new FinanceSetup copied from the helper's,
                    // disposed after the list is built.
                    using (FinanceSetup financeSetup = new FinanceSetup(this.mStateHelper.GetFinanceSetup()))
                    {
                        // GetDate fills vDate through the ref argument, and the date is disposed
                        // right after the list constructor, whether or not it succeeded.
                        this.mStateHelper.GetDate(ref vDate);
                        try
                        {
                            this.mTaxList = new VTransferStringLists.ImportNominalLedgerOutputTaxAccountStringList(financeSetup.GetLedger(), vDate,
                                true, this.mStateHelper.GetCompanyShort(), false);
                        }
                        finally
                        {
                            vDate.Dispose();
                        }
                        // Customers get the output tax accounts with EC sales only. Suppliers,
                        // below, get the input tax accounts with both EC purchases and sales.
                        this.mTaxList.SetWithEcPurchase(false);
                        this.mTaxList.SetWithEcSale(true);
                    }
                }
                else
                {
                    this.mStateHelper.GetDate(ref vDate);
                    try
                    {
                        this.mTaxList = new VTransferStringLists.ImportNominalLedgerInputTaxAccountStringList(this.mStateHelper.GetFinanceSetup().GetLedger(),
                            vDate, true, this.mStateHelper.GetCompanyShort(), false);
                    }
                    finally
                    {
                        vDate.Dispose();
                    }
                    this.mTaxList.SetWithEcPurchase(true);
                    this.mTaxList.SetWithEcSale(true);
                }
            }
            catch (BaseWrapper.VException mException)
            {
                // Failures are shown to the user rather than rethrown, so FillData and
                // CompanyChanged go on with whatever mTaxList holds.
                base.mDocumentController.ShowException(mException);
            }
        }

        /// <summary>
        /// Puts the tax codes into TaxCodeComboBox while keeping the code already shown. A code
        /// found in the list is selected in DropDownList style; otherwise the combo box switches to
        /// DropDown style and keeps the code as text.
        /// </summary>
        private void FillTaxCode()
        {
            string text = null;
            VarCom10.TTntStringList tTntStringList = null;
            // Captured first because replacing the items can clear the combo box text.
            text = this.mFrame.TaxCodeComboBox.Text;
            // With no list, the strings of a newly constructed list are appended and the old text
            // is restored in DropDown style.
            if (this.mTaxList == null)
            {
                tTntStringList = new VarCom10.TTntStringList();
                this.mFrame.TaxCodeComboBox.Items.AddRange(tTntStringList.Strings.ToArray());
                this.mFrame.TaxCodeComboBox.DropDownStyle = ComboBoxStyle.DropDown;
                this.mFrame.TaxCodeComboBox.Text = text;
                return;
            }
            this.mFrame.TaxCodeComboBox.Items.Clear();
            this.mFrame.TaxCodeComboBox.Items.AddRange(this.mTaxList.Strings.ToArray());
            // Example: list items A19, B7 and text B7 give IndexOf 1, so the style becomes
            // DropDownList and index 1 is selected. Text Z0 gives -1, so the style stays DropDown
            // and Z0 stays shown.
            if (this.mTaxList.IndexOf(text) == -1)
            {
                this.mFrame.TaxCodeComboBox.DropDownStyle = ComboBoxStyle.DropDown;
                this.mFrame.TaxCodeComboBox.Text = text;
                return;
            }
            // The style changes before SelectedIndex is set, and only once the text is known to be
            // an item.
            this.mFrame.TaxCodeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.mFrame.TaxCodeComboBox.SelectedIndex = this.mTaxList.IndexOf(text);
        }

        /// <summary>
        /// Same rules as FillTaxCode for the preset list, which depends on the company and whether
        /// the record is a customer. The old preset list is disposed first even when no new one is
        /// built.
        /// </summary>
        private void FillPreset()
        {
            string iDefaultPreset = null;
            var iPersonalAccountPresetStringList = mPersonalAccountPresetStringList;
            if (iPersonalAccountPresetStringList != null)
            {
                iPersonalAccountPresetStringList.Dispose();
            }
            // Without an existing company the field is set to null, so the branch below keeps the
            // preset as text.
            if (this.mStateHelper.HasExistingCompany())
            {
                this.mPersonalAccountPresetStringList = new VPersonalAccStringLists.PersonalAccountPresetStringList(
                    this.mStateHelper.GetCompanyShort(), this.IsCustomerType());
            }
            else
            {
                this.mPersonalAccountPresetStringList = null;
            }
            // Read after the list swap but before the combo box is rebound, so the preset shown so
            // far survives the rebinding.
            iDefaultPreset = this.mFrame.PresetComboBox.Text;
            if (this.mPersonalAccountPresetStringList == null)
            {
                TTntStringList tTntStringList = new TTntStringList();
                this.mFrame.PresetComboBox.Items.AddRange(tTntStringList.Strings.ToArray());
                this.mFrame.PresetComboBox.DropDownStyle = ComboBoxStyle.DropDown;
                this.mFrame.PresetComboBox.Text = iDefaultPreset;
                return;
            }
            // Binding VItems replaces the items. The preset is then either selected or kept as
            // text in DropDown style.
            this.mFrame.PresetComboBox.VItems = this.mPersonalAccountPresetStringList;
            if (this.mPersonalAccountPresetStringList.IndexOf(iDefaultPreset) == -1)
            {
                this.mFrame.PresetComboBox.DropDownStyle = ComboBoxStyle.DropDown;
                this.mFrame.PresetComboBox.Text = iDefaultPreset;
                return;
            }
            this.mFrame.PresetComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.mFrame.PresetComboBox.SelectedIndex = this.mPersonalAccountPresetStringList.IndexOf(iDefaultPreset);
        }

        /// <summary>
        /// Looks up the control account. Customers search CUSTOMER_GROUP and CUSTOMER_SUB_LEDGER
        /// assets; other types search SUPPLIER_GROUP and SUPPLIER_SUB_LEDGER liabilities. Unlike
        /// the public search methods, it requires mCompanyExists.
        /// </summary>
        private void SearchControlAccount(bool showForced)
        {
            System.Windows.Forms.DialogResult dialogResult;
            // Skips when no company was resolved, or when an exit search finds the field empty or
            // unchanged.
            if (!this.mCompanyExists || !showForced && (string.IsNullOrEmpty(this.mFrame.ControlAccountIDEditPanel.Text)
                || !this.mFrame.ControlAccountIDEditPanel.IsChanged()))
            {
                return;
            }
            try
            {
                dialogResult = System.Windows.Forms.DialogResult.None;
                if (this.IsCustomerType())
                {
                    dialogResult = this.mSelectAccount.ShowAccounts(
                        this.mFrame.ControlAccountIDEditPanel.Text,
                        this.mStateHelper.GetFinanceSetup().GetLedger(),
                        AssetEnum.CUSTOMER_GROUP,
                        AssetEnum.CUSTOMER_SUB_LEDGER,
                        true,
                        showForced);
                }
                else if (!this.IsCustomerType())
                {
                    dialogResult = this.mSelectAccount.ShowAccounts(
                        this.mFrame.ControlAccountIDEditPanel.Text,
                        this.mStateHelper.GetFinanceSetup().GetLedger(),
                        NomledgerWrapper.LiabilityEnum.SUPPLIER_GROUP,
                        NomledgerWrapper.LiabilityEnum.SUPPLIER_SUB_LEDGER,
                        true,
                        showForced);
                }
                if (dialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    // On OK the selected account's code is written. Any other result empties the
                    // field instead of restoring the stored value.
                    this.mFrame.ControlAccountIDEditPanel.Text = this.mSelectAccount.GetSelectedAccount().GetCode().ToString();
                }
                else
                {
                    this.mFrame.ControlAccountIDEditPanel.Text = "";
                }
            }
            catch (BaseWrapper.VException exception)
            {
                base.mDocumentController.ShowException(exception);
            }
        }

        /// <summary>
        /// Looks up the default account. Customers search SALES profit accounts; other types search
        /// the ledger without a type restriction. A cancelled search empties the field.
        /// </summary>
        private void SearchDefaultAccount(bool showForced)
        {
            System.Windows.Forms.DialogResult dialogResult;
            if (!this.mCompanyExists || !showForced && (string.IsNullOrEmpty(this.mFrame.DefaultAccountIDEditPanel.Text)
                || !this.mFrame.DefaultAccountIDEditPanel.IsChanged()))
            {
                return;
            }
            try
            {
                dialogResult = System.Windows.Forms.DialogResult.None;
                if (this.IsCustomerType())
                {
                    dialogResult = this.mSelectAccount.ShowAccounts(
                        this.mFrame.DefaultAccountIDEditPanel.Text,
                        this.mStateHelper.GetFinanceSetup().GetLedger(),
                        ProfitEnum.SALES,
                        false,
                        showForced);
                }
                else
                {
                    dialogResult = this.mSelectAccount.ShowAccounts(this.mFrame.DefaultAccountIDEditPanel.Text,
                        this.mStateHelper.GetFinanceSetup().GetLedger(), false, showForced);
                }
                if (dialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    this.mFrame.DefaultAccountIDEditPanel.Text = this.mSelectAccount.GetSelectedAccount().GetCode().ToString();
                }
                else
                {
                    this.mFrame.DefaultAccountIDEditPanel.Text = "";
                }
            }
            catch (BaseWrapper.VException exception)
            {
                base.mDocumentController.ShowException(exception);
            }
        }

        /// <summary>
        /// One-time setup. The credit insurance list does not depend on the company or the record,
        /// and the three term fields are switched to show import codes.
        /// </summary>
        private void InitializeOnce()
        {
            if (this.mInitializedOnce)
            {
                return;
            }
            this.mInitializedOnce = true;
            this.mCreditInsuranceShortStringList = new VPersonalAccStringLists.CreditInsuranceShortStringList(true);
            this.mFrame.CreditInsuranceComboBox.VItems = this.mCreditInsuranceShortStringList;
            // The first credit insurance entry is selected until FillCreditControl writes the
            // record's code.
            this.mFrame.CreditInsuranceComboBox.SelectedIndex = 0;
            this.mFrame.TermsOfPaymentField.SetIsShowImportCode(true);
            this.mFrame.TermsOfPaymentBillField.SetIsShowImportCode(true);
            this.mFrame.FreeTermsOfPaymentField.SetIsShowImportCode(true);
        }

        /// <summary>
        /// Fills the agreement section from the B part. Each fill method opens its own guard, so it
        /// also works when called outside FillData.
        /// </summary>
        private void FillAgreement()
        {
            TransferWrapper.Agreement iAgreement = this.mBo.PersonalAccountAuditBObject.Agreement;
            using (VarCom10.Guard guard = new VarCom10.Guard(this.mDocumentController))
            {
                this.mFrame.AgreeContactEdit.Text = iAgreement.ContactObject;
                this.mFrame.AgreePaymentTypeComboBox.SelectedIndex = this.mAgreementPaymentTypeEnumStringList.GetIndex(iAgreement.PaymentType);
                this.FillComboBox(this.mFrame.AgreeCurrencyComboBox, iAgreement.CurrencyID);
                // Amounts are wrapped in VFixed for the number fields and read back with
                // GetFixed().ToDecimal() in RetrieveAgreement.
                this.mFrame.AgreeOpenAmountNumberField.SetFixed(new BaseWrapper.VFixed(iAgreement.OpenAmount));
                this.mFrame.AgreePromisedAmountNumberField.SetFixed(new BaseWrapper.VFixed(iAgreement.PromisedAmount));
                this.FillDate(this.mFrame.AgreePromisedDateDateField, iAgreement.PromisedDate);
                this.mController.SetBooleanType(this.mFrame.AgreeTaskReminderBoolComboBox, iAgreement.TaskReminder);
                this.mFrame.AgreeStateComboBox.SelectedIndex = this.mAgreementStateEnumStringList.GetIndex(iAgreement.State);
                this.mFrame.AgreeNoteMemo.Text = iAgreement.Note;
            }
        }

        /// <summary>
        /// Builds a new Agreement from the controls and assigns it to the B part, replacing the
        /// previous agreement object.
        /// </summary>
        private void RetrieveAgreement(TransferWrapper.PersonalAccountAuditB auditB)
        {
            TransferWrapper.Agreement mAgreement = null;
            mAgreement = new TransferWrapper.Agreement();
            mAgreement.ContactObject = this.mFrame.AgreeContactEdit.Text;
            mAgreement.PaymentType = this.mAgreementPaymentTypeEnumStringList.GetEnum(this.mFrame.AgreePaymentTypeComboBox.SelectedIndex);
            mAgreement.CurrencyID = this.mFrame.AgreeCurrencyComboBox.Text;
            decimal viewDecimal = this.mFrame.AgreeOpenAmountNumberField.GetFixed().ToDecimal();
            mAgreement.OpenAmount = viewDecimal;
            viewDecimal = this.mFrame.AgreePromisedAmountNumberField.GetFixed().ToDecimal();
            mAgreement.PromisedAmount = viewDecimal;
            // The "*" date value passes through unchanged, as in RetrieveData.
            if (this.mFrame.AgreePromisedDateDateField.Text.Equals("*"))
            {
                mAgreement.PromisedDate = "*";
            }
            else
            {
                mAgreement.PromisedDate = DateHelper.GetDbDate(this.mFrame.AgreePromisedDateDateField.Text);
            }
            mAgreement.TaskReminder = this.mController.GetBooleanType(this.mFrame.AgreeTaskReminderBoolComboBox);
            mAgreement.State = this.mAgreementStateEnumStringList.GetEnum(this.mFrame.AgreeStateComboBox.SelectedIndex);
            mAgreement.Note = this.mFrame.AgreeNoteMemo.Text;
            auditB.Agreement = mAgreement;
        }

        /// <summary>
        /// Fills the bank section. The payment type list is chosen by the record's type on every
        /// fill, because consecutive records can be customers and suppliers.
        /// </summary>
        private void FillBankData(TransferWrapper.PersonalAccountAuditA auditA)
        {
            TransferWrapper.BankAddress295 iBankAddress = this.mBo.PersonalAccountAuditBObject.BankAddress;
            VarCom10.VEnumStringList<PaymentTypeEnum> paymentTypes = null;
            using (VarCom10.Guard guard = new VarCom10.Guard(this.mDocumentController))
            {
                if (this.IsCustomerType())
                {
                    paymentTypes = this.mCustomerPaymentTypeStringList;
                }
                else
                {
                    paymentTypes = this.mSupplierPaymentTypeStringList;
                }
                // The combo box is rebound before its index is set, so the index refers to the
                // list that RetrieveBankData will use to read it back.
                this.mFrame.TypeOfPaymentComboBox.VItems = paymentTypes;
                this.mFrame.TypeOfPaymentComboBox.SelectedIndex = paymentTypes.GetIndex(auditA.PaymentType);
                this.mFrame.BankNameEdit.Text = iBankAddress.Name;
                this.mFrame.BranchEdit.Text = iBankAddress.Branch;
                this.mFrame.BankAddressEdit.Text = iBankAddress.Address;
                this.mFrame.BankPostCodeEdit.Text = iBankAddress.PostCode;
                this.mFrame.BankTownEdit.Text = iBankAddress.Town;
                this.mFrame.BankCountyEdit.Text = iBankAddress.County;
                this.mFrame.OtherReferenceEdit.Text = iBankAddress.Iban;
                this.mFrame.BankAccountNumberEdit.Text = iBankAddress.AccountNumber;
                this.mFrame.DeviatingOwnerEdit.Text = iBankAddress.DeviatingOwner;
                this.mFrame.BankSortingCodeEdit.Text = iBankAddress.SortingCode;
                this.FillComboBox(this.mFrame.BankCountryComboBox, iBankAddress.Country);
                this.mFrame.SwiftEdit.Text = iBankAddress.SwiftBic;
                this.mController.SetBooleanType(this.mFrame.BankDefaultBoolComboBox, iBankAddress.DefaultBank);
                this.mFrame.PostChequeAccountEdit.Text = iBankAddress.PostChequeAccount;
                this.mFrame.AbaNumberEdit.Text = iBankAddress.AbaNumber;
                this.FillComboBox(this.mFrame.BankCurrencyComboBox, iBankAddress.CurrencyID);
                this.FillDate(this.mFrame.BankDataValidFromDateField, iBankAddress.ValidFrom);
                this.FillDate(this.mFrame.BankDataValidUntilDateField, iBankAddress.ValidUntil);
                this.FillDate(this.mFrame.BankDataSepaMandateDateField, iBankAddress.SepaMandateDate);
                this.mFrame.SepaMandateEdit.Text = iBankAddress.SepaMandate;
                this.mFrame.DirectDebitTypeComboBox.SelectedIndex = this.mDirectDebitTypeEnumStringList.GetIndex(iBankAddress.SepaDirectDebit);
                this.mController.SetBooleanType(this.mFrame.BankDataOneOffDirectDebitBoolComboBox, iBankAddress.OneOffDirectDebit);
                this.FillDate(this.mFrame.SepaLastUsageDateField, iBankAddress.SepaLastUsage);
                this.mFrame.IsSplitPaymentBankCheckBox.Checked = iBankAddress.IsSplitPaymentBank;
            }
        }

        /// <summary>
        /// Writes the payment type into the A part and a new bank address into the B part. For a
        /// sundry account the bank name, branch, address, IBAN, account number, owner, sorting
        /// code, country, SWIFT code and default flag are not copied and keep the new object's
        /// values.
        /// </summary>
        private void RetrieveBankData(TransferWrapper.PersonalAccountAuditA auditA, TransferWrapper.PersonalAccountAuditB auditB)
        {
            TransferWrapper.BankAddress295 mBankAddress = null;
            // No selected payment type stores PaymentTypeEnum.NONE.
            if (this.mFrame.TypeOfPaymentComboBox.SelectedIndex != -1)
            {
                if (this.IsCustomerType())
                {
                    auditA.PaymentType = this.mCustomerPaymentTypeStringList.GetEnum(this.mFrame.TypeOfPaymentComboBox.SelectedIndex);
                }
                else
                {
                    auditA.PaymentType = this.mSupplierPaymentTypeStringList.GetEnum(this.mFrame.TypeOfPaymentComboBox.SelectedIndex);
                }
            }
            else
            {
                auditA.PaymentType = PaymentTypeEnum.NONE;
            }
            mBankAddress = new TransferWrapper.BankAddress295();
            if (!this.mFrame.OneOffAccountCheckBox.Checked)
            {
                mBankAddress.Name = this.mFrame.BankNameEdit.Text;
                mBankAddress.Branch = this.mFrame.BranchEdit.Text;
                mBankAddress.Address = this.mFrame.BankAddressEdit.Text;
                mBankAddress.PostCode = this.mFrame.BankPostCodeEdit.Text;
                mBankAddress.Town = this.mFrame.BankTownEdit.Text;
                mBankAddress.County = this.mFrame.BankCountyEdit.Text;
                mBankAddress.Iban = this.mFrame.OtherReferenceEdit.Text;
                mBankAddress.AccountNumber = this.mFrame.BankAccountNumberEdit.Text;
                mBankAddress.DeviatingOwner = this.mFrame.DeviatingOwnerEdit.Text;
                mBankAddress.SortingCode = this.mFrame.BankSortingCodeEdit.Text;
                int index = this.mFrame.BankCountryComboBox.SelectedIndex;
                if (this.mCountryCodeStringList != null && index > -1)
                {
                    mBankAddress.Country = this.mCountryCodeStringList.GetObject(ref index).ImportCode;
                }
                else
                {
                    mBankAddress.Country = this.mFrame.BankCountryComboBox.Text;
                }
                mBankAddress.SwiftBic = this.mFrame.SwiftEdit.Text;
                mBankAddress.DefaultBank = this.mController.GetBooleanType(this.mFrame.BankDefaultBoolComboBox);
            }
            // These fields and the dates below are copied for sundry and regular accounts alike.
            mBankAddress.PostChequeAccount = this.mFrame.PostChequeAccountEdit.Text;
            mBankAddress.AbaNumber = this.mFrame.AbaNumberEdit.Text;
            mBankAddress.CurrencyID = this.mFrame.BankCurrencyComboBox.Text;
            if (this.mFrame.BankDataValidFromDateField.Text.Equals("*"))
            {
                mBankAddress.ValidFrom = "*";
            }
            else
            {
                mBankAddress.ValidFrom = DateHelper.GetDbDate(this.mFrame.BankDataValidFromDateField.Text);
            }
            if (this.mFrame.BankDataValidUntilDateField.Text.Equals("*"))
            {
                mBankAddress.ValidUntil = "*";
            }
            else
            {
                mBankAddress.ValidUntil = DateHelper.GetDbDate(this.mFrame.BankDataValidUntilDateField.Text);
            }
            if (this.mFrame.BankDataSepaMandateDateField.Text.Equals("*"))
            {
                mBankAddress.SepaMandateDate = "*";
            }
            else
            {
                mBankAddress.SepaMandateDate = DateHelper.GetDbDate(this.mFrame.BankDataSepaMandateDateField.Text);
            }
            mBankAddress.SepaMandate = this.mFrame.SepaMandateEdit.Text;
            mBankAddress.SepaDirectDebit = this.mDirectDebitTypeEnumStringList.GetEnum(this.mFrame.DirectDebitTypeComboBox.SelectedIndex);
            mBankAddress.OneOffDirectDebit = this.mController.GetBooleanType(this.mFrame.BankDataOneOffDirectDebitBoolComboBox);
            if (this.mFrame.SepaLastUsageDateField.Text.Equals("*"))
            {
                mBankAddress.SepaLastUsage = "*";
            }
            else
            {
                mBankAddress.SepaLastUsage = DateHelper.GetDbDate(this.mFrame.SepaLastUsageDateField.Text);
            }
            mBankAddress.IsSplitPaymentBank = this.mFrame.IsSplitPaymentBankCheckBox.Checked;
            auditB.BankAddress = mBankAddress;
        }

        /// <summary>
        /// Fills the contact section. Both send type combo boxes are selected through the shared
        /// remittance list.
        /// </summary>
        private void FillContact()
        {
            TransferWrapper.Contact iContact = this.mBo.PersonalAccountAuditBObject.Contact;
            using (VarCom10.Guard guard = new VarCom10.Guard(this.mDocumentController))
            {
                this.mFrame.ContactNameEdit.Text = iContact.ContactName;
                this.mFrame.ContactTownEdit.Text = iContact.ContactTown;
                this.mFrame.ContactPhoneEdit.Text = iContact.ContactPhone;
                this.mFrame.ContactFaxEdit.Text = iContact.ContactFax;
                this.mFrame.ContactProfessionEdit.Text = iContact.ContactProfession;
                this.mController.SetBooleanType(this.mFrame.ContactReminderDefaultBoolComboBox, iContact.ContactReminderDefault);
                this.FillComboBox(this.mFrame.ContactLanguageComboBox, iContact.ContactLanguageID);
                this.mFrame.ContactEmailEditPanel.Text = iContact.ContactEmail;
                this.mFrame.ContactNotesMemo.Text = iContact.ContactNote;
                this.mFrame.RemittanceSendTypeComboBox.SelectedIndex = this.mRemittanceTypeStringList.GetIndex(iContact.ContactRemittanceSendType);
                this.mFrame.BalanceStatementSendTypeComboBox.SelectedIndex = this.mRemittanceTypeStringList.GetIndex(iContact.ContactBalanceStatementSendType);
                this.mFrame.ContactEmailCCEditPanel.Text = iContact.ContactEmailCC;
            }
        }

        /// <summary>
        /// Builds a new Contact from the controls. The language is stored as an ImportCode when one
        /// is selected, and as typed text otherwise.
        /// </summary>
        private void RetrieveContact(TransferWrapper.PersonalAccountAuditB auditB)
        {
            TransferWrapper.Contact mContact = null;
            mContact = new TransferWrapper.Contact();
            mContact.ContactName = this.mFrame.ContactNameEdit.Text;
            mContact.ContactTown = this.mFrame.ContactTownEdit.Text;
            mContact.ContactPhone = this.mFrame.ContactPhoneEdit.Text;
            mContact.ContactFax = this.mFrame.ContactFaxEdit.Text;
            mContact.ContactProfession = this.mFrame.ContactProfessionEdit.Text;
            mContact.ContactReminderDefault = this.mController.GetBooleanType(this.mFrame.ContactReminderDefaultBoolComboBox);
            int index = this.mFrame.ContactLanguageComboBox.SelectedIndex;
            if (this.mAllLanguages != null && index > -1)
            {
                mContact.ContactLanguageID = this.mAllLanguages.GetObject(ref index).ImportCode;
            }
            else
            {
                mContact.ContactLanguageID = this.mFrame.ContactLanguageComboBox.Text;
            }
            mContact.ContactEmail = this.mFrame.ContactEmailEditPanel.Text;
            mContact.ContactNote = this.mFrame.ContactNotesMemo.Text;
            // A send type is set only when an entry is selected. With no selection the new Contact
            // keeps its own value for that property.
            index = this.mFrame.RemittanceSendTypeComboBox.SelectedIndex;
            if (mRemittanceTypeStringList != null && index >= 0)
            {
                mContact.ContactRemittanceSendType = mRemittanceTypeStringList.GetEnum(index);
            }
            index = this.mFrame.BalanceStatementSendTypeComboBox.SelectedIndex;
            if (mRemittanceTypeStringList != null && index >= 0)
            {
                mContact.ContactBalanceStatementSendType = mRemittanceTypeStringList.GetEnum(index);
            }
            mContact.ContactEmailCC = this.mFrame.ContactEmailCCEditPanel.Text;
            auditB.Contact = mContact;
        }

        /// <summary>
        /// Fills the credit control controls from the A part and the B part's Limit. The flag
        /// pattern disposes the guard exactly once, in the finally block on failure and after the
        /// try block on success.
        /// </summary>
        private void FillCreditControl()
        {
            TransferWrapper.PersonalAccountAuditA iPersonalAccountAuditObject = null;
            TransferWrapper.PersonalAccountAuditB iPersonalAccountAuditBObject = null;
            TransferWrapper.Limit vLimit = null;
            VarCom10.Guard guard = new VarCom10.Guard(this.mDocumentController);

            bool flag = false;
            try
            {
                iPersonalAccountAuditObject = this.mBo.PersonalAccountAuditAObject;
                iPersonalAccountAuditBObject = this.mBo.PersonalAccountAuditBObject;
                vLimit = iPersonalAccountAuditBObject.Limit;
                this.mFrame.DunningGroupEditPanel.Text = iPersonalAccountAuditObject.DunningGroupID;
                this.mController.SetBooleanType(this.mFrame.ReminderByPhoneBoolComboBox, iPersonalAccountAuditObject.ReminderByPhone);
                this.mController.SetBooleanType(this.mFrame.ReminderByLetterBoolComboBox, iPersonalAccountAuditObject.ReminderByLetter);
                this.mController.SetBooleanType(this.mFrame.ReminderByFaxBoolComboBox, iPersonalAccountAuditObject.ReminderByFax);
                this.mController.SetBooleanType(this.mFrame.ReminderByEmailBoolComboBox, iPersonalAccountAuditObject.ReminderByEmail);
                this.mController.SetBooleanType(this.mFrame.DeliveryStopBoolComboBox, iPersonalAccountAuditObject.DeliveryStop);
                this.mFrame.DeliveryStopNoteMemo.Text = iPersonalAccountAuditObject.DeliveryStopNote;
                // Written as text, without matching the lists. CreditInsuranceComboBoxExit, called
                // next by FillData, rebuilds the contract list from this text.
                this.mFrame.CreditInsuranceComboBox.Text = iPersonalAccountAuditObject.CreditInsuranceCode;
                this.mFrame.ContractNumberComboBox.Text = iPersonalAccountAuditObject.InsuranceContractNumber;
                decimal iNumber = iPersonalAccountAuditObject.InsuranceRetention;
                this.mFrame.RetentionPercentNumberField.SetFixed(new BaseWrapper.VFixed(iNumber));
                decimal dummy;
                // The limit dates follow the same rule as FillDate: default or empty values are
                // shown unchanged, and others are converted and shown as short dates.
                if (mController.IsDefaultOrEmpty(vLimit.FromDate))
                {
                    mFrame.LimitFromDateField.Text = vLimit.FromDate;
                }
                else
                {
                    DateTime dAux = DateHelper.DBDateToVcl(vLimit.FromDate);
                    mFrame.LimitFromDateField.Text = dAux.ToShortDateString();
                }

                if (mController.IsDefaultOrEmpty(vLimit.UntilDate))
                {
                    mFrame.LimitUntilDateField.Text = vLimit.UntilDate;
                }
                else
                {
                    DateTime dAux = DateHelper.DBDateToVcl(vLimit.UntilDate);
                    mFrame.LimitUntilDateField.Text = dAux.ToShortDateString();
                }
                mFrame.LimitTypeComboBox.SelectedIndex = mCreditLimitTypeEnumStringList.GetIndex(vLimit.Type);
                dummy = 0;
                // An empty or unparsable amount is shown as it is stored. A parsable one is
                // formatted through GetViewFixed. Example: abc is shown as abc, while 1500 is
                // shown in the view format.
                if (string.IsNullOrEmpty(vLimit.Amount) || !decimal.TryParse(vLimit.Amount, out dummy))
                {
                    mFrame.CreditLimitNumberField.Text = vLimit.Amount;
                }
                else
                {
                    mFrame.CreditLimitNumberField.Text = FixedHelper.GetViewFixed(new BaseWrapper.VFixed(vLimit.Amount)).ToString();

                }
                mFrame.LimitMaxDayOverdueEdit.Text = vLimit.MaxDayOverdue;
                mFrame.InsuranceCustomerNumberEdit.Text = iPersonalAccountAuditObject.InsuranceCustomerNumber;
                // Starts in DropDown style so fallback text can be shown. It switches to
                // DropDownList only after the status was found in the list.
                mFrame.LimitStatusComboBox.DropDownStyle = ComboBoxStyle.DropDown;
                if (mLimitStatusStringList != null)
                {

                    try
                    {
                        mFrame.LimitStatusComboBox.SelectedIndex = this.mLimitStatusStringList.GetIndex(vLimit.Status);
                        mFrame.LimitStatusComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
                    }
                    catch (BaseWrapper.InternalException)
                    {
                        // When GetIndex throws InternalException for a status the list lacks, the
                        // status value is shown as text.
                        mFrame.LimitStatusComboBox.Text = vLimit.Status.ToString();
                    }
                }
                else
                {
                    mFrame.LimitStatusComboBox.Text = vLimit.Status.ToString();
                }
                // The limit refusal reason follows the same pattern with the credit limit reason
                // list, falling back to the raw reason ID.
                mFrame.LimitRefusalReasonComboBox.DropDownStyle = ComboBoxStyle.DropDown;
                if (mRefusalLimitReasonStringList != null)
                {
                    try
                    {
                        mFrame.LimitRefusalReasonComboBox.SelectedIndex = this.mRefusalLimitReasonStringList.GetIndex(vLimit.RefusalReasonID);
                        mFrame.LimitRefusalReasonComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
                    }
                    catch (BaseWrapper.InternalException)
                    {
                        mFrame.LimitRefusalReasonComboBox.Text = vLimit.RefusalReasonID;
                    }
                }
                else
                {
                    mFrame.LimitRefusalReasonComboBox.Text = vLimit.RefusalReasonID;
                }
                mFrame.LimitNoteEdit.Text = vLimit.Note;
                flag = true;
            }
            finally
            {
                if (!flag)
                {
                    guard.Dispose();
                }
            }
            // Success path: the guard is disposed here because the finally block disposed it only
            // on failure.
            guard.Dispose();
        }

        /// <summary>
        /// Builds a new Limit from the controls and assigns it to the B part.
        /// </summary>
        private void RetrieveCreditControl(TransferWrapper.PersonalAccountAuditB auditB)
        {
            TransferWrapper.Limit mLimit = null;
            int index;
            BaseWrapper.VFixed vFixed = null;
            mLimit = new TransferWrapper.Limit();
            if (this.mFrame.LimitFromDateField.Text.Equals("*"))
            {
                mLimit.FromDate = "*";
            }
            else
            {
                mLimit.FromDate = DateHelper.GetDbDate(this.mFrame.LimitFromDateField.Text);
            }
            if (this.mFrame.LimitUntilDateField.Text.Equals("*"))
            {
                mLimit.UntilDate = "*";
            }
            else
            {
                mLimit.UntilDate = DateHelper.GetDbDate(this.mFrame.LimitUntilDateField.Text);
            }
            mLimit.Type = this.mCreditLimitTypeEnumStringList.GetEnum(this.mFrame.LimitTypeComboBox.SelectedIndex);
            // A blank or whitespace amount is stored as an empty string.
            if (string.IsNullOrWhiteSpace(this.mFrame.CreditLimitNumberField.Text))
            {
                mLimit.Amount = "";
            }
            else
            {
                decimal num;
                num = 0;
                // decimal.TryParse uses the current culture. Text that parses is converted with
                // FixedHelper.GetDbFixed and stored as that VFixed's string.
                if (decimal.TryParse(this.mFrame.CreditLimitNumberField.Text, out num))
                {
                    vFixed = VarCom10.FixedHelper.GetDbFixed(this.mFrame.CreditLimitNumberField.Text);
                    mLimit.Amount = vFixed.ToString();
                }
                else
                {
                    // Unparsable amount text raises an exception through VExceptionMgr, which ends
                    // RetrieveData at this point. FillCreditControl can still show such text,
                    // because it displays unparsable amounts as stored.
                    VExceptionMgr.ThrowException("PriravioBase", 11300);
                }
            }
            mLimit.MaxDayOverdue = this.mFrame.LimitMaxDayOverdueEdit.Text;
            index = this.mFrame.LimitStatusComboBox.SelectedIndex;
            // The limit status is set only when an entry is selected; otherwise the new Limit
            // keeps its own value.
            if (this.mLimitStatusStringList != null && index >= 0)
            {
                mLimit.Status = this.mLimitStatusStringList.GetEnum(index);
            }
            // A selected reason is mapped back through the credit limit reason list. Otherwise the
            // combo box text is stored.
            if (this.mFrame.LimitRefusalReasonComboBox.SelectedIndex >= 0 && this.mRefusalLimitReasonStringList != null)
            {
                index = this.mFrame.LimitRefusalReasonComboBox.SelectedIndex;
                mLimit.RefusalReasonID = this.mRefusalLimitReasonStringList.GetString(ref index);
            }
            else
            {
                mLimit.RefusalReasonID = this.mFrame.LimitRefusalReasonComboBox.Text;
            }
            mLimit.Note = this.mFrame.LimitNoteEdit.Text;
            auditB.Limit = mLimit;
        }

        /// <summary>
        /// Fills the correspondence (deviating) address. The country is matched before postal code
        /// and town so that both fields already have the country when their text is written.
        /// </summary>
        private void FillDeviatingAddress()
        {
            TransferWrapper.CorrespondenceAddress iCorrespondenceAddress = this.mBo.PersonalAccountAuditBObject.CorrespondenceAddress;
            using (VarCom10.Guard guard = new VarCom10.Guard(this.mDocumentController))
            {
                this.mFrame.DeviatingShortAddressEdit.Text = iCorrespondenceAddress.ShortAddress;
                this.mFrame.DeviatingNameMemo.Text = iCorrespondenceAddress.Name;
                this.mFrame.DeviatingAddressMemo.Text = iCorrespondenceAddress.Address;
                this.mFrame.DevatingCountyEdit.Text = iCorrespondenceAddress.County;
                this.FillComboBox(this.mFrame.DeviatingCountryComboBox, iCorrespondenceAddress.Country);
                // Same country handling as DeviatingCountryComboBoxChange, done here because that
                // handler returns early during updates.
                int index = this.mFrame.DeviatingCountryComboBox.SelectedIndex;
                if (index > -1)
                {
                    BaseWrapper.Country country = this.mCountryCodeStringList.GetObject(ref index);
                    this.mFrame.DeviatingPostalCodeField.SetCountryShort(country.CountryShort);
                    this.mFrame.DeviatingTownField.SetCountryShort(country.CountryShort);
                }
                this.mFrame.DeviatingPostalCodeField.Text = iCorrespondenceAddress.PostCode;
                this.mFrame.DeviatingTownField.Text = iCorrespondenceAddress.Town;
                this.mFrame.DeviatingPostcodePOBoxEdit.Text = iCorrespondenceAddress.BoxPostCode;
                this.mFrame.DeviatingPOBoxEdit.Text = iCorrespondenceAddress.PostofficeBox;
                this.mFrame.DeviatingPhoneEdit.Text = iCorrespondenceAddress.Phone;
                this.mFrame.DeviatingFaxEdit.Text = iCorrespondenceAddress.Fax;
                this.FillComboBox(this.mFrame.DeviatingLanguageComboBox, iCorrespondenceAddress.LanguageID);
                this.mFrame.DeviatingEmailEditPanel.Text = iCorrespondenceAddress.Email;
                this.mFrame.DeviatingCompanyNumberEdit.Text = iCorrespondenceAddress.CompanyNumber;
            }
        }

        /// <summary>
        /// Unlike the other Retrieve methods, this one edits the CorrespondenceAddress object
        /// already held by the B part and assigns it back, so properties not shown in the form stay
        /// as they were.
        /// </summary>
        private void RetrieveDeviatingAddress(TransferWrapper.PersonalAccountAuditB auditB)
        {
            TransferWrapper.CorrespondenceAddress vCorrespondenceAddress = null;
            vCorrespondenceAddress = auditB.CorrespondenceAddress;
            vCorrespondenceAddress.ShortAddress = this.mFrame.DeviatingShortAddressEdit.Text;
            vCorrespondenceAddress.Name = this.mFrame.DeviatingNameMemo.Text;
            vCorrespondenceAddress.Address = this.mFrame.DeviatingAddressMemo.Text;
            vCorrespondenceAddress.County = this.mFrame.DevatingCountyEdit.Text;
            // The deviating country is stored as combo text rather than through the country list's
            // ImportCode.
            vCorrespondenceAddress.Country = this.mFrame.DeviatingCountryComboBox.Text;
            vCorrespondenceAddress.PostCode = this.mFrame.DeviatingPostalCodeField.Text;
            vCorrespondenceAddress.Town = this.mFrame.DeviatingTownField.Text;
            vCorrespondenceAddress.BoxPostCode = this.mFrame.DeviatingPostcodePOBoxEdit.Text;
            vCorrespondenceAddress.PostofficeBox = this.mFrame.DeviatingPOBoxEdit.Text;
            vCorrespondenceAddress.Phone = this.mFrame.DeviatingPhoneEdit.Text;
            vCorrespondenceAddress.Fax = this.mFrame.DeviatingFaxEdit.Text;
            int index = this.mFrame.DeviatingLanguageComboBox.SelectedIndex;
            if (this.mAllLanguages != null && index > -1)
            {
                vCorrespondenceAddress.LanguageID = this.mAllLanguages.GetObject(ref index).ImportCode;
            }
            else
            {
                vCorrespondenceAddress.LanguageID = this.mFrame.DeviatingLanguageComboBox.Text;
            }
            vCorrespondenceAddress.Email = this.mFrame.DeviatingEmailEditPanel.Text;
            vCorrespondenceAddress.CompanyNumber = this.mFrame.DeviatingCompanyNumberEdit.Text;
            auditB.CorrespondenceAddress = vCorrespondenceAddress;
        }

        /// <summary>
        /// Fills the factoring section. FillData enables the note afterwards for the ASSIGN type.
        /// </summary>
        private void FillFactoring()
        {
            TransferWrapper.Factoring iFactoring = null;
            TransferWrapper.PersonalAccountAuditB iPersonalAccountAuditBObject = null;
            VarCom10.Guard guard = new VarCom10.Guard(this.mDocumentController);

            bool flag = false;
            try
            {
                iPersonalAccountAuditBObject = this.mBo.PersonalAccountAuditBObject;
                iFactoring = iPersonalAccountAuditBObject.Factoring;
                this.mFrame.FactoringComboBox.SelectedIndex = this.mFactoringTypeEnumStringList.GetIndex(iFactoring.FactoringType);
                // The cession bank ID is written as text, so it shows even when the company's
                // cession bank list lacks it.
                this.mFrame.FactoringCessionBankComboBox.Text = iFactoring.CessionBankID;
                this.mFrame.FactoringNoteEdit.Text = iFactoring.FactoringNote;
                flag = true;
            }
            finally
            {
                if (!flag)
                {
                    guard.Dispose();
                }
            }
            guard.Dispose();
        }

        /// <summary>
        /// Builds a new Factoring from the controls and assigns it to the B part.
        /// </summary>
        private void RetrieveFactoring(TransferWrapper.PersonalAccountAuditB auditB)
        {
            TransferWrapper.Factoring mFactoring = null;
            mFactoring = new TransferWrapper.Factoring();
            mFactoring.FactoringType = this.mFactoringTypeEnumStringList.GetEnum(this.mFrame.FactoringComboBox.SelectedIndex);
            mFactoring.CessionBankID = this.mFrame.FactoringCessionBankComboBox.Text;
            mFactoring.FactoringNote = this.mFrame.FactoringNoteEdit.Text;
            auditB.Factoring = mFactoring;
        }

        /// <summary>
        /// Fills the payment holiday section. The term of payment lookup runs inside its own try
        /// block, so a VException from it shows the raw ID instead of failing the fill.
        /// </summary>
        private void FillFreeFromPayment()
        {
            TransferWrapper.PaymentHoliday iPaymentHoliday = null;
            PersonalAccWrapper.TermOfPayment vTermOfPayment = null;
            VarCom10.Guard guard = new VarCom10.Guard(this.mDocumentController);

            bool flag = false;
            try
            {
                TransferWrapper.PersonalAccountAuditB iPersonalAccountAuditBObject = this.mBo.PersonalAccountAuditBObject;
                iPaymentHoliday = iPersonalAccountAuditBObject.PaymentHoliday;
                this.mFrame.PaymentFreeFromDayEdit.Text = iPaymentHoliday.FromDay;
                this.mFrame.PaymentFreeFromMonthComboBox.SelectedIndex = this.mMonthEnumStringList.GetIndex(iPaymentHoliday.FromMonth);
                this.mFrame.PaymentFreeUntilDayEdit.Text = iPaymentHoliday.UntilDay;
                this.mFrame.PaymentFreeUntilMonthComboBox.SelectedIndex = this.mMonthEnumStringList.GetIndex(iPaymentHoliday.UntilMonth);

                // Same rules as FillTermOfPayment, plus the VException fallback below.
                try
                {
                    using (BaseWrapper.VString vString = new BaseWrapper.VString(iPaymentHoliday.TermsOfPaymentID))
                    {
                        vTermOfPayment = TermOfPayment.GetTermOfPaymentByImportCode(vString);
                    }
                    if (vTermOfPayment == null || vTermOfPayment.IsNew())
                    {
                        this.mFrame.FreeTermsOfPaymentField.SetTermOfPayment(null);
                        this.mFrame.FreeTermsOfPaymentField.Text = iPaymentHoliday.TermsOfPaymentID;
                    }
                    else
                    {
                        this.mFrame.FreeTermsOfPaymentField.SetTermOfPayment(vTermOfPayment);
                    }
                    flag = true;
                }
                catch (BaseWrapper.VException)
                {
                    // After a failed lookup the field holds no term object and shows the ID text.
                    // RetrieveFreeFromPayment then stores that text unchanged.
                    this.mFrame.FreeTermsOfPaymentField.SetTermOfPayment(null);
                    this.mFrame.FreeTermsOfPaymentField.Text = iPaymentHoliday.TermsOfPaymentID;
                    flag = true;
                }
            }
            finally
            {
                if (!flag)
                {
                    guard.Dispose();
                }
            }
            guard.Dispose();
        }

        /// <summary>
        /// Builds a new PaymentHoliday. Days are stored as text, months as the enum at the selected
        /// index.
        /// </summary>
        private void RetrieveFreeFromPayment(TransferWrapper.PersonalAccountAuditB auditB)
        {
            TransferWrapper.PaymentHoliday mPaymentHoliday = null;
            PersonalAccWrapper.TermOfPayment vTermOfPayment = null;
            mPaymentHoliday = new TransferWrapper.PaymentHoliday();
            mPaymentHoliday.FromDay = this.mFrame.PaymentFreeFromDayEdit.Text;
            mPaymentHoliday.FromMonth = this.mMonthEnumStringList.GetEnum(this.mFrame.PaymentFreeFromMonthComboBox.SelectedIndex);
            mPaymentHoliday.UntilDay = this.mFrame.PaymentFreeUntilDayEdit.Text;
            mPaymentHoliday.UntilMonth = this.mMonthEnumStringList.GetEnum(this.mFrame.PaymentFreeUntilMonthComboBox.SelectedIndex);
            vTermOfPayment = this.mFrame.FreeTermsOfPaymentField.GetTermOfPayment();
            // A saved term contributes its import code as text. A missing or new term stores the
            // field's raw text.
            if (vTermOfPayment != null && !vTermOfPayment.IsNew())
            {
                mPaymentHoliday.TermsOfPaymentID = vTermOfPayment.GetImportCode().ToString();
            }
            else
            {
                mPaymentHoliday.TermsOfPaymentID = this.mFrame.FreeTermsOfPaymentField.Text;
            }
            auditB.PaymentHoliday = mPaymentHoliday;
        }

        /// <summary>
        /// Fills the note section. The next contact date uses the same default-or-empty rule as
        /// FillDate.
        /// </summary>
        private void FillNote()
        {
            TransferWrapper.Note iNote = null;
            TransferWrapper.PersonalAccountAuditB iPersonalAccountAuditBObject = null;
            VarCom10.Guard guard = new VarCom10.Guard(this.mDocumentController);

            bool flag = false;
            try
            {
                iPersonalAccountAuditBObject = this.mBo.PersonalAccountAuditBObject;
                iNote = iPersonalAccountAuditBObject.Note;
                this.mFrame.NoteNameEdit.Text = iNote.Name;
                this.mFrame.NoteSubjectEdit.Text = iNote.Subject;
                this.mFrame.NoteTextEdit.Text = iNote.Text;
                this.mFrame.NotePrioComboBox.SelectedIndex = this.mPriorityTypeEnumStringList.GetIndex(iNote.Prio);
                this.mFrame.NoteNextPrioComboBox.SelectedIndex = this.mPriorityTypeEnumStringList.GetIndex(iNote.NextPrio);
                if (this.mController.IsDefaultOrEmpty(iNote.DateNextContact))
                {
                    this.mFrame.NoteDateNextContactDateField.Text = iNote.DateNextContact;
                }
                else
                {
                    DateTime dtAux = DateHelper.DBDateToVcl(iNote.DateNextContact);
                    this.mFrame.NoteDateNextContactDateField.Text = dtAux.ToShortDateString();
                }
                flag = true;
            }
            finally
            {
                if (!flag)
                {
                    guard.Dispose();
                }
            }
            guard.Dispose();
        }

        /// <summary>
        /// Builds a new Note from the controls. The "*" date value passes through unchanged.
        /// </summary>
        private void RetrieveNote(TransferWrapper.PersonalAccountAuditB auditB)
        {
            TransferWrapper.Note mNote = null;
            mNote = new TransferWrapper.Note();
            mNote.Name = this.mFrame.NoteNameEdit.Text;
            mNote.Subject = this.mFrame.NoteSubjectEdit.Text;
            mNote.Text = this.mFrame.NoteTextEdit.Text;
            mNote.Prio = this.mPriorityTypeEnumStringList.GetEnum(this.mFrame.NotePrioComboBox.SelectedIndex);
            mNote.NextPrio = this.mPriorityTypeEnumStringList.GetEnum(this.mFrame.NoteNextPrioComboBox.SelectedIndex);
            if (this.mFrame.NoteDateNextContactDateField.Text.Equals("*"))
            {
                mNote.DateNextContact = "*";
            }
            else
            {
                mNote.DateNextContact = DateHelper.GetDbDate(this.mFrame.NoteDateNextContactDateField.Text);
            }
            auditB.Note = mNote;
        }

        /// <summary>
        /// Fills the recipient section. Both validity dates use the default-or-empty rule of
        /// FillDate, and the event and dispatch types are selected by enum index.
        /// </summary>
        private void FillRecipient()
        {
            TransferWrapper.Recipient iRecipient = null;
            TransferWrapper.PersonalAccountAuditB iPersonalAccountAuditBObject = null;
            VarCom10.Guard guard = new VarCom10.Guard(this.mDocumentController);

            bool flag = false;
            try
            {
                iPersonalAccountAuditBObject = this.mBo.PersonalAccountAuditBObject;
                iRecipient = iPersonalAccountAuditBObject.Recipient;
                if (this.mController.IsDefaultOrEmpty(iRecipient.ValidFrom))
                {
                    this.mFrame.RecipientValidFromDateField.Text = iRecipient.ValidFrom;
                }
                else
                {
                    DateTime dtAux = DateHelper.DBDateToVcl(iRecipient.ValidFrom);
                    this.mFrame.RecipientValidFromDateField.Text = dtAux.ToShortDateString();
                }
                if (this.mController.IsDefaultOrEmpty(iRecipient.ValidUntil))
                {
                    this.mFrame.RecipientValidUntilDateField.Text = iRecipient.ValidUntil;
                }
                else
                {
                    DateTime dtAux = DateHelper.DBDateToVcl(iRecipient.ValidUntil);
                    this.mFrame.RecipientValidUntilDateField.Text = dtAux.ToShortDateString();
                }
                this.mFrame.RecipientEventTypeComboBox.SelectedIndex = this.mRecipientEventEnumStringList.GetIndex(iRecipient.EventType);
                this.mFrame.RecipientDispatchTypeComboBox.SelectedIndex = this.mDispatchTypeEnumStringList.GetIndex(iRecipient.DispatchType);
                this.mFrame.RecipientNameEdit.Text = iRecipient.Name;
                this.mFrame.RecipientAddressEdit.Text = iRecipient.DispatchAddress;
                this.mFrame.RecipientNoteEdit.Text = iRecipient.Note;
                flag = true;
            }
            finally
            {
                if (!flag)
                {
                    guard.Dispose();
                }
            }
            guard.Dispose();
        }

        /// <summary>
        /// Builds a new Recipient and assigns it to the B part. The "*" dates pass through
        /// unchanged.
        /// </summary>
        private void RetrieveRecipient(TransferWrapper.PersonalAccountAuditB auditB)
        {
            TransferWrapper.Recipient mRecipient = null;
            mRecipient = new TransferWrapper.Recipient();
            if (this.mFrame.RecipientValidFromDateField.Text.Equals("*"))
            {
                mRecipient.ValidFrom = "*";
            }
            else
            {
                mRecipient.ValidFrom = DateHelper.GetDbDate(this.mFrame.RecipientValidFromDateField.Text);
            }
            if (this.mFrame.RecipientValidUntilDateField.Text.Equals("*"))
            {
                mRecipient.ValidUntil = "*";
            }
            else
            {
                mRecipient.ValidUntil = DateHelper.GetDbDate(this.mFrame.RecipientValidUntilDateField.Text);
            }
            mRecipient.EventType = this.mRecipientEventEnumStringList.GetEnum(this.mFrame.RecipientEventTypeComboBox.SelectedIndex);
            mRecipient.DispatchType = this.mDispatchTypeEnumStringList.GetEnum(this.mFrame.RecipientDispatchTypeComboBox.SelectedIndex);
            mRecipient.Name = this.mFrame.RecipientNameEdit.Text;
            mRecipient.DispatchAddress = this.mFrame.RecipientAddressEdit.Text;
            mRecipient.Note = this.mFrame.RecipientNoteEdit.Text;
            auditB.Recipient = mRecipient;
        }

        /// <summary>
        /// Fills the business reference section. The reference date uses the same default-or-empty
        /// rule as FillDate.
        /// </summary>
        private void FillBusinessReference()
        {
            TransferWrapper.BusinessReference iBusinessReference = null;
            TransferWrapper.PersonalAccountAuditB iPersonalAccountAuditBObject = null;
            VarCom10.Guard guard = new VarCom10.Guard(this.mDocumentController);

            bool flag = false;
            try
            {
                iPersonalAccountAuditBObject = this.mBo.PersonalAccountAuditBObject;
                iBusinessReference = iPersonalAccountAuditBObject.BusinessReference;
                if (this.mController.IsDefaultOrEmpty(iBusinessReference.Date))
                {
                    this.mFrame.ReferenceDateField.Text = iBusinessReference.Date;
                }
                else
                {
                    DateTime dtAux = DateHelper.DBDateToVcl(iBusinessReference.Date);
                    this.mFrame.ReferenceDateField.Text = dtAux.ToShortDateString();
                }
                this.mFrame.ReferenceTypeComboBox.SelectedIndex = this.mReferenceTypeEnumStringList.GetIndex(iBusinessReference.Type);
                this.mFrame.ReferenceInformantEdit.Text = iBusinessReference.Informant;
                this.mFrame.ReferenceShortAddressEdit.Text = iBusinessReference.ShortAddress;
                this.mFrame.ReferenceDetailsEdit.Text = iBusinessReference.Details;
                this.mFrame.ReferencePhoneEdit.Text = iBusinessReference.Phone;
                flag = true;
            }
            finally
            {
                if (!flag)
                {
                    guard.Dispose();
                }
            }
            guard.Dispose();
        }

        /// <summary>
        /// Builds a new BusinessReference from the controls and assigns it to the B part.
        /// </summary>
        private void RetrieveBusinessReference(TransferWrapper.PersonalAccountAuditB auditB)
        {
            TransferWrapper.BusinessReference mBusinessReference = null;
            mBusinessReference = new TransferWrapper.BusinessReference();
            if (this.mFrame.ReferenceDateField.Text.Equals("*"))
            {
                mBusinessReference.Date = "*";
            }
            else
            {
                mBusinessReference.Date = DateHelper.GetDbDate(this.mFrame.ReferenceDateField.Text);
            }
            mBusinessReference.Type = this.mReferenceTypeEnumStringList.GetEnum(this.mFrame.ReferenceTypeComboBox.SelectedIndex);
            mBusinessReference.Informant = this.mFrame.ReferenceInformantEdit.Text;
            mBusinessReference.ShortAddress = this.mFrame.ReferenceShortAddressEdit.Text;
            mBusinessReference.Details = this.mFrame.ReferenceDetailsEdit.Text;
            mBusinessReference.Phone = this.mFrame.ReferencePhoneEdit.Text;
            auditB.BusinessReference = mBusinessReference;
        }

        /// <summary>
        /// Fills the foreign payment section. The two enum combo boxes are selected by index.
        /// </summary>
        private void FillForeignPayment()
        {
            TransferWrapper.ForeignPayment iForeignPayment = null;
            TransferWrapper.PersonalAccountAuditB iPersonalAccountAuditBObject = null;
            VarCom10.Guard guard = new VarCom10.Guard(this.mDocumentController);

            bool flag = false;
            try
            {
                iPersonalAccountAuditBObject = this.mBo.PersonalAccountAuditBObject;
                iForeignPayment = iPersonalAccountAuditBObject.ForeignPayment;
                this.mFrame.PaymExpenseArrangementComboBox.SelectedIndex = this.mExpenseArrangementTypeEnumStringList.GetIndex(iForeignPayment.PaymExpenseArrangement);
                this.mFrame.PaymDeclarationTypeComboBox.SelectedIndex = this.mDeclarationTypeEnumStringList.GetIndex(iForeignPayment.PaymDeclarationType);
                // The payment country code is written as text, so a code missing from the country
                // list is still shown.
                this.mFrame.PaymCountryCodeComboBox.Text = iForeignPayment.PaymCountryCode;
                this.mFrame.PaymCountryShortnameEdit.Text = iForeignPayment.PaymCountryShortname;
                this.mFrame.PaymDetailsCodeEdit.Text = iForeignPayment.PaymDetailsCode;
                this.mFrame.PaymDetailsMemo.Text = iForeignPayment.PaymDetails;
                flag = true;
            }
            finally
            {
                if (!flag)
                {
                    guard.Dispose();
                }
            }
            guard.Dispose();
        }

        /// <summary>
        /// Builds a new ForeignPayment and assigns it to the B part.
        /// </summary>
        private void RetrieveForeignPayment(TransferWrapper.PersonalAccountAuditB auditB)
        {
            TransferWrapper.ForeignPayment mForeignPayment = null;
            mForeignPayment = new TransferWrapper.ForeignPayment();
            mForeignPayment.PaymExpenseArrangement = this.mExpenseArrangementTypeEnumStringList.GetEnum(this.mFrame.PaymExpenseArrangementComboBox.SelectedIndex);
            mForeignPayment.PaymDeclarationType = this.mDeclarationTypeEnumStringList.GetEnum(this.mFrame.PaymDeclarationTypeComboBox.SelectedIndex);
            // The payment country code is stored as the combo box text, not as an ImportCode from
            // the country list.
            mForeignPayment.PaymCountryCode = this.mFrame.PaymCountryCodeComboBox.Text;
            mForeignPayment.PaymCountryShortname = this.mFrame.PaymCountryShortnameEdit.Text;
            mForeignPayment.PaymDetailsCode = this.mFrame.PaymDetailsCodeEdit.Text;
            mForeignPayment.PaymDetails = this.mFrame.PaymDetailsMemo.Text;
            auditB.ForeignPayment = mForeignPayment;
        }
		#endregion
    }
}
