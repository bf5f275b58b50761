/*
 * Declares a Windows Forms user control, built on VarCom10.ImageListUserControl, that exposes as
 * public fields a large set of panels, page controls, tab pages, grids, labels and editors,
 * grouped by name into sets for ledger entries, costing, down payments, details, terms, addresses,
 * bank data, notes, delivery, analysis codes, a deviating dunning address, instalments, tax
 * indicators and exceptions, plus a company selector and a translator. The constructor runs
 * InitializeComponent inside a try/finally and disposes the base control if that call throws, so a
 * failed construction never hands a half-built frame to its caller. After construction, SetState
 * gives the frame a TransferAuditInvoiceDetailState, kept in the protected mState field for this
 * class and its subclasses. DisposeComponents releases the components container when one has been
 * assigned.
 */
namespace VTransferCorrection
{
    #region Using Directives
    using System.ComponentModel;
    using System.Windows.Forms;

    using VarCom10;
    using NLDataSet;
    using NLTransaction;
    using PADataSet;
    using PATransaction;
    using TransferDataSet;
    using SystemCommon;
    using VTransferComponents;

    #endregion Using Directives

    public partial class TVTransferAuditInvoiceDetailFrame : VarCom10.ImageListUserControl
	{
        #region Controls

        /// <summary>
        /// Nearly every control is a public field, so any code holding a reference to the frame can
        /// read or change these controls directly; a rename here breaks such callers at compile
        /// time.
        /// </summary>
        public VarCom10.TVPanel VBorderPanel1;
		/// <summary>
		/// VarCom10.TVPageControl is used twice, here and as PageControl2, so the frame holds two
		/// separate page controls, each with its own group of TabPage fields following its
		/// declaration.
		/// </summary>
		public VarCom10.TVPageControl PageControl1;
		public System.Windows.Forms.TabPage NLTabSheet;
		/// <summary>
		/// Entry list frames come from this project's own namespace and need no qualification,
		/// unlike the VarCom10 and System.Windows.Forms types, which are written out in full even
		/// though VarCom10 is also imported.
		/// </summary>
		public TVTransferEntryListFrame VTransferEntryListFrame_1;
		public System.Windows.Forms.TabPage CostingTabSheet;
		public System.Windows.Forms.Splitter Splitter1;
		/// <summary>
		/// A Splitter is declared just before two list frames, a costing split list and a costing
		/// entry list; the declarations alone do not fix which control sits on which side.
		/// </summary>
		public TVTransferAuditCostingSplitListFrame VTransferAuditCostingSplitListFrame1;
		public TVTransferCostingEntryListFrame VTransferCostingEntryListFrame_1;
		public System.Windows.Forms.TabPage TabSheetDownPayments;
		/// <summary>
		/// The down-payment grid is a plain VGrid, while the instalment grid declared later is a
		/// VStateGrid, so the two grids expose different VarCom10 APIs.
		/// </summary>
		public VarCom10.VGrid VGridDownPayments;
		/// <summary>
		/// Six edit columns whose names carry the VGridDownPayments prefix; unlike the instalment
		/// columns they are public, so outside code can reach and adjust each column object.
		/// </summary>
		public VarCom10.VDataGridEditColumn VGridDownPayments_col_order;
		public VarCom10.VDataGridEditColumn VGridDownPayments_col_doctype;
		public VarCom10.VDataGridEditColumn VGridDownPayments_col_docno;
		public VarCom10.VDataGridEditColumn VGridDownPayments_col_docdate;
		public VarCom10.VDataGridEditColumn VGridDownPayments_col_amount;
		public VarCom10.VDataGridEditColumn VGridDownPayments_col_currency;
		public VarCom10.TVPanel VBorderPanel2;
		public VarCom10.TVPanel VPanel1;
		public VarCom10.TVPageControl PageControl2;
		public System.Windows.Forms.TabPage DetailTabSheet;
		/// <summary>
		/// First of the detail fields; labels and their editors are declared as two separate runs,
		/// labels first, so each label is its own field and is not tied to an editor by anything in
		/// these declarations.
		/// </summary>
		public VarCom10.TVPanel Panel2;
		public VarCom10.TVLabel DocumentDateLabel;
		public VarCom10.TVLabel ReferenceLabel;
		public VarCom10.TVLabel SequenceNumberLabel;
		public VarCom10.TVLabel ValueDateLabel;
		public VarCom10.TVLabel TransactionTypeLabel;
		public VarCom10.TVLabel TransactionDateLabel;
		public VarCom10.TVLabel BaseAmountLabel;
		public VarCom10.TVLabel ForeignAmountLabel;
		public VarCom10.TVLabel AccountTypeLabel;
		public VarCom10.TVLabel TaxDateLabel;
		public VarCom10.TVLabel ProcessIdLabel;
		public VarCom10.TVLabel RefenceNumberCancelLabel;
		public VarCom10.TVLabel ValueDaysLabel;
		public VarCom10.TVLabel DownpaymentTaxCodeLabel;
		public VarCom10.TVLabel FinancialYearLabel;
		public VarCom10.TVLabel PostInPreviousFYLabel;
		public VarCom10.TVLabel AllocationReferenceNumberLabel;
		public VarCom10.TVLabel ControlAccountIDLabel;
		public VarCom10.TVLabel NoNetBalanceLabel;
		public VarCom10.TVLabel AllocationDocumentDateLabel;
		public VarCom10.TVLabel CorrectionReferenceNumberLabel;
		public VarCom10.TVLabel CorrectionDocumentDateLabel;
		public VarCom10.TVLabel CancelLabel;
		public VarCom10.TVLabel CorrectionLabel;
		public VarCom10.TVLabel TaxTypeLabel;
		/// <summary>
		/// Editors use typed VarCom10 controls per kind of value: TVDateField for dates,
		/// TVNumberField for amounts and day counts, TVComboBox for choices, TVCheckBox for flags
		/// and TVEdit for free text.
		/// </summary>
		public VarCom10.TVDateField DocumentDateDateField;
		public VarCom10.TVEdit ReferenceEdit;
		public VarCom10.TVEdit SequenceNumberEdit;
		public VarCom10.TVDateField ValueDateDateField;
		public VarCom10.TVComboBox TransactionTypeComboBox;
		/// <summary>
		/// PersonalAccountEditPanel is a TVEditPanel rather than a single editor;
		/// PersonalAccountShortAddressEdit, declared further down, is a separate TVEdit field.
		/// </summary>
		public VarCom10.TVEditPanel PersonalAccountEditPanel;
		public VarCom10.TVDateField TransactionDateField;
		public VarCom10.TVComboBox BaseCurrencyComboBox;
		public VarCom10.TVNumberField BaseAmountNumberField;
		public VarCom10.TVNumberField ForeignAmountNumberField;
		public VarCom10.TVComboBox ForeignCurrencyComboBox;
		public VarCom10.TVComboBox AccountTypeComboBox;
		public VarCom10.TVDateField TaxDateDateField;
		public VarCom10.TVEdit ProcessIdEdit;
		public VarCom10.TVEdit ReferenceNumberCancelEdit;
		public VarCom10.TVNumberField ValueDaysNumberField;
		/// <summary>
		/// Types from NomledgerComponents, VNomledgerDialogs, VPersonalAccountDialogs,
		/// CostingDialogs and VFrameworkComponents are not among the using directives, so each such
		/// field names its namespace in full.
		/// </summary>
		public NomledgerComponents.TVTaxRegisterAndDocumentTypePanel VTaxRegisterAndDocumentTypePanel1;
		public VarCom10.TVComboBox DownpaymentTaxCodeComboBox;
		public VNomledgerDialogs.FinancialYearField FinancialYearField1;
		public VarCom10.TVCheckBox PostInPreviousFYCheckBox;
		public VarCom10.TVCheckBox NoNetBalanceCheckBox;
		public VarCom10.TVEdit AllocationReferenceNumberEdit;
		public VNomledgerDialogs.NominalLedgerItemShortField ControlAccountNominalLedgerItemShortField;
		public VarCom10.TVDateField AllocationDocumentDateDateField;
		public VarCom10.TVEdit CorrectionReferenceNumberEdit;
		public VarCom10.TVDateField CorrectionDocumentDateField;
		public VarCom10.TVCheckBox CancelCheckBox;
		public VarCom10.TVCheckBox CorrectionCheckBox;
		public VarCom10.TVEdit PersonalAccountShortAddressEdit;
		public VarCom10.TVComboBox TaxTypeComboBox;
		/// <summary>
		/// Terms fields keep three discount slots, each with a days field, a percent field and a
		/// date field, plus due days and a due date; any code filling them has to address each slot
		/// by its numbered field.
		/// </summary>
		public System.Windows.Forms.TabPage TermsTabSheet;
		public VarCom10.TVPanel PayableSpecificPanel;
		public VarCom10.TVLabel WithholdPaymentLabel;
		public VarCom10.TVLabel TypeOfPament1Label;
		public VarCom10.TVLabel TermOfPaymentLabel;
		public VarCom10.TVLabel Discount1DaysLabel;
		public VarCom10.TVLabel Discount1PercentLabel;
		public VarCom10.TVLabel Discount2DaysLabel;
		public VarCom10.TVLabel Discount2PercentLabel;
		public VarCom10.TVLabel Discount3DaysLabel;
		public VarCom10.TVLabel Discount3PercentLabel;
		public VarCom10.TVLabel DueDaysLabel;
		public VarCom10.TVLabel Date2Label;
		public VarCom10.TVLabel Date1Label;
		public VarCom10.TVLabel Date3Label;
		public VarCom10.TVLabel DueDateLabel;
		public VarCom10.TVLabel FactoringLabel;
		public VarCom10.TVLabel FactoringNoteLabel;
		public VarCom10.TVLabel DunningGradeLabel;
		public VarCom10.TVLabel LastDunningDateLabel;
		public VarCom10.TVLabel RepresentativeLabel;
		public VarCom10.TVLabel CostCentreLabel;
		public VarCom10.TVLabel DetailsForCollectionLabel;
		public VarCom10.TVDateField WithholdPaymentDateField;
		public VarCom10.TVComboBox TypeOfPayment1ComboBox;
		public VarCom10.TVComboBox TermOfPaymentComboBox;
		public VarCom10.TVNumberField Discount1DaysNumberField;
		public VarCom10.TVNumberField Discount1PercentNumberField;
		public VarCom10.TVNumberField Discount2DaysNumberField;
		public VarCom10.TVNumberField Discount2PercentNumberField;
		public VarCom10.TVNumberField Discount3DaysNumberField;
		public VarCom10.TVNumberField Discount3PercentNumberField;
		public VarCom10.TVNumberField DueDaysNumberField;
		public VarCom10.TVDateField Discount1DateField;
		public VarCom10.TVDateField Discount2DateField;
		public VarCom10.TVDateField Discount3DateField;
		public VarCom10.TVDateField DueDateField;
		public VarCom10.TVComboBox FactoringComboBox;
		/// <summary>
		/// Factoring note, like the name, address and note fields elsewhere, uses TVMemo, the
		/// multi-line text control, while single-line values use TVEdit.
		/// </summary>
		public VarCom10.TVMemo FactoringNoteMemo;
		public VarCom10.TVNumberField DunningGradeNumberField;
		public VarCom10.TVDateField LastDunningDateField;
		public VPersonalAccountDialogs.RepresentativeShortField RepresentativeShortField1;
		public CostingDialogs.CostCentreBaseField CostCentreBaseField1;
		public VarCom10.TVEdit DetailsForCollectionEdit;
		/// <summary>
		/// Address fields for the main party; the delivery and deviating dunning sets below repeat
		/// most of these slots under their own prefixes, so a change to one set does not carry over
		/// to the others.
		/// </summary>
		public System.Windows.Forms.TabPage AddressTabSheet;
		public VarCom10.TVPanel Panel5;
		public VarCom10.TVLabel EcTaxNumberLabel;
		public VarCom10.TVLabel FaxLabel;
		public VarCom10.TVLabel CorrespondanceLanguageLabel;
		public VarCom10.TVLabel EmailLabel;
		public VarCom10.TVLabel PhoneLabel;
		public VarCom10.TVLabel DataNameLabel;
		public VarCom10.TVLabel DataAddressLabel;
		public VarCom10.TVLabel DataTownLabel;
		public VarCom10.TVLabel DataPostalCodeLabel;
		public VarCom10.TVLabel DataCountyLabel;
		public VarCom10.TVLabel DataCountryLabel;
		public VarCom10.TVLabel CompanyNumberLabel;
		public VarCom10.TVLabel VatNumberLabel;
		public VarCom10.TVLabel HomePageLabel;
		public VarCom10.TVEdit EcTaxNumberEdit;
		public VarCom10.TVComboBox CorrespondanceLanguageComboBox;
		public VarCom10.TVEdit FaxEdit;
		public VarCom10.TVEdit EmailEdit;
		public VarCom10.TVEdit PhoneEdit;
		public VarCom10.TVMemo DataNameMemo;
		public VarCom10.TVMemo DataAddressMemo;
		public VarCom10.TVEdit DataTownEdit;
		public VarCom10.TVEdit DataPostalCodeEdit;
		public VarCom10.TVEdit DataCountyEdit;
		public VarCom10.TVEdit CompanyNumberEdit;
		public VarCom10.TVComboBox DataCountryComboBox;
		public VarCom10.TVEdit VatNumberEdit;
		public VarCom10.TVEdit HomePageEdit;
		/// <summary>
		/// Bank fields have no panel of their own among the declarations, unlike the terms, address
		/// and delivery sets, which each come with a TVPanel field.
		/// </summary>
		public System.Windows.Forms.TabPage BankTabSheet;
		public VarCom10.TVLabel BankCountryLabel;
		public VarCom10.TVLabel SortingCodeLabel;
		public VarCom10.TVLabel BankNameLabel;
		public VarCom10.TVLabel BankBranchLabel;
		public VarCom10.TVLabel BankAccountNumberLabel;
		public VarCom10.TVLabel DeviatingOwnerLabel;
		public VarCom10.TVLabel OtherReferenceLabel;
		public VarCom10.TVLabel SwiftLabel;
		public VarCom10.TVLabel PCCodeLabel;
		public VarCom10.TVLabel ESRNumberLabel;
		public VarCom10.TVLabel OCRBDataLabel;
		public VarCom10.TVLabel BankAddressLabel;
		public VarCom10.TVLabel BankPostCodeLabel;
		public VarCom10.TVLabel BankTownLabel;
		public VarCom10.TVLabel BankCountyLabel;
		public VarCom10.TVComboBox SortingCodeComboBox;
		public VarCom10.TVEdit BankNameEdit;
		public VarCom10.TVEdit BankBranchEdit;
		public VarCom10.TVEdit BankAccountNumberEdit;
		public VarCom10.TVComboBox BankCountryComboBox;
		public VarCom10.TVEdit OtherReferenceEdit;
		public VarCom10.TVEdit SwiftEdit;
		public VarCom10.TVEdit DeviatingOwnerEdit;
		public VarCom10.TVEdit PCCodeEdit;
		public VarCom10.TVEdit ESRNumberEdit;
		public VarCom10.TVEdit OCRBDataEdit;
		public VarCom10.TVEdit BankAddressEdit;
		public VarCom10.TVEdit BankPostCodeEdit;
		public VarCom10.TVEdit BankTownEdit;
		public VarCom10.TVEdit BankCountyEdit;
		public System.Windows.Forms.TabPage NoteTabSheet;
		public VarCom10.TVMemo NoteMemo;
		public System.Windows.Forms.TabPage DeliveryAddressTabSheet;
		public VarCom10.TVPanel DeliveryPanel;
		public VarCom10.TVLabel DeliveryNameLabel;
		public VarCom10.TVLabel DeliveryAddressLabel;
		public VarCom10.TVLabel DeliveryTownLabel;
		public VarCom10.TVLabel DeliveryPostcodeLabel;
		public VarCom10.TVLabel DeliveryCountyLabel;
		public VarCom10.TVLabel DeliveryCountryLabel;
		public VarCom10.TVLabel DeliveryEcTaxNumberLabel;
		public VarCom10.TVMemo DeliveryNameMemo;
		public VarCom10.TVMemo DeliveryAddressMemo;
		public VarCom10.TVEdit DeliveryTownEdit;
		public VarCom10.TVEdit DeliveryPostcodeEdit;
		public VarCom10.TVEdit DeliveryCountyEdit;
		public VarCom10.TVComboBox DeliveryCountryComboBox;
		public VarCom10.TVEdit DeliveryEcTaxNumberEdit;
		public System.Windows.Forms.TabPage AnalysisCodesTabSheet;
		public VarCom10.TVLabel AnalysisCodesForInvoiceLabel;
		public VarCom10.TVLabel AnalysisCodesForOpenItemLabel;
		/// <summary>
		/// Two TAnalysisFilterPanel instances of the same type, one under the invoice label and one
		/// under the open-item label by name; each holds its own filter state.
		/// </summary>
		public VFrameworkComponents.TAnalysisFilterPanel PersonalEntryAnalysisFilterPanel;
		public VFrameworkComponents.TAnalysisFilterPanel OpenItemAnalysisFilterPanel;
		public System.Windows.Forms.TabPage DeviatingDunningAddressTabSheet;
		public VarCom10.TVLabel DeviatingNameLabel;
		public VarCom10.TVLabel DeviatingAddressLabel;
		public VarCom10.TVLabel DeviatingTownLabel;
		public VarCom10.TVLabel DeviatingPostcodeLabel;
		public VarCom10.TVLabel DeviatingCountyLabel;
		public VarCom10.TVLabel DeviatingCountryLabel;
		public VarCom10.TVLabel DeviatingVatTaxNumberLabel;
		public VarCom10.TVLabel DeviatingEcTaxNumberVLabel;
		public VarCom10.TVLabel DeviatingPhoneLabel;
		public VarCom10.TVLabel DeviatingFaxLabel;
		public VarCom10.TVLabel DeviatingEmailLabel;
		public VarCom10.TVLabel DeviatingHomepageLabel;
		public VarCom10.TVLabel DeviatingCompanyNumberLabel;
		public VarCom10.TVLabel DeviatingLanguageLabel;
		public VarCom10.TVLabel PostOfficeBoxLabel;
		public VarCom10.TVLabel PostOfficeBoxPostcodeLabel;
		public VarCom10.TVMemo DeviatingNameMemo;
		public VarCom10.TVMemo DeviatingAddressMemo;
		public VarCom10.TVEdit DeviatingTownEdit;
		public VarCom10.TVEdit DeviatingPostcodeEdit;
		public VarCom10.TVEdit DeviatingCountyEdit;
		public VarCom10.TVComboBox DeviatingCountryComboBox;
		public VarCom10.TVEdit DeviatingVatTaxNumberEdit;
		public VarCom10.TVEdit DeviatingEcTaxNumberEdit;
		public VarCom10.TVEdit DeviatingPhoneEdit;
		public VarCom10.TVEdit DeviatingFaxEdit;
		public VarCom10.TVEdit DeviatingCompanyNumberEdit;
		public VarCom10.TVComboBox DeviatingLanguageComboBox;
		/// <summary>
		/// Email and homepage for the deviating address use dedicated VFrameworkComponents edit
		/// panels instead of the plain TVEdit used for the same values in the main address set.
		/// </summary>
		public VFrameworkComponents.TVEmailEditPanel DeviatingEmailEditPanel;
		public VFrameworkComponents.TVHomepageEditPanel DeviatingHomepageEditPanel;
		public VarCom10.TVEdit PostOfficeBoxEdit;
		public VarCom10.TVEdit PostOfficeBoxPostcodeEdit;
		public System.Windows.Forms.TabPage InstalmentTabSheet;
		/// <summary>
		/// Instalment grid uses VStateGrid; the twenty columns after it are private, so only code
		/// inside this class can reach them, and outside code has to go through InstalmentGrid
		/// itself.
		/// </summary>
		public VarCom10.VStateGrid InstalmentGrid;
		private VarCom10.VDataGridEditColumn InstalmentGrid_AmountBaseCurrency;
		private VarCom10.VDataGridEditColumn InstalmentGrid_AmountForeignCurrency;
		private VarCom10.VDataGridEditColumn InstalmentGrid_TermsOfPaymentID;
		private VarCom10.VDataGridEditColumn InstalmentGrid_Discount1days;
		private VarCom10.VDataGridEditColumn InstalmentGrid_Discount1date;
		private VarCom10.VDataGridEditColumn InstalmentGrid_Discount1percent;
		private VarCom10.VDataGridEditColumn InstalmentGrid_Discount2days;
		private VarCom10.VDataGridEditColumn InstalmentGrid_Discount2date;
		private VarCom10.VDataGridEditColumn InstalmentGrid_Discount2percent;
		private VarCom10.VDataGridEditColumn InstalmentGrid_Discount3days;
		private VarCom10.VDataGridEditColumn InstalmentGrid_Discount3date;
		private VarCom10.VDataGridEditColumn InstalmentGrid_Discount3percent;
		private VarCom10.VDataGridEditColumn InstalmentGrid_Duedays;
		private VarCom10.VDataGridEditColumn InstalmentGrid_Duedate;
		private VarCom10.VDataGridEditColumn InstalmentGrid_PaymentType;
		private VarCom10.VDataGridEditColumn InstalmentGrid_Banksortingcode;
		private VarCom10.VDataGridEditColumn InstalmentGrid_Bankaccountnumber;
		private VarCom10.VDataGridEditColumn InstalmentGrid_Bic;
		private VarCom10.VDataGridEditColumn InstalmentGrid_Iban;
		private VarCom10.VDataGridEditColumn InstalmentGrid_Details;
		private VarCom10.VDataGridEditColumn InstalmentGrid_Note;
		/// <summary>
		/// SEPA mandate fields; SepaMandateDateField and SepaLastUsageDateField are declared as
		/// TVEdit despite their names, so they offer the TVEdit members, not those of TVDateField.
		/// </summary>
		public VarCom10.TVLabel SepaMandateLabel;
		public VarCom10.TVEdit SepaMandateEdit;
		public VarCom10.TVLabel SepaMandateDateLabel;
		public VarCom10.TVEdit SepaMandateDateField;
		public VarCom10.TVLabel SepaLastUsageLabel;
		public VarCom10.TVEdit SepaLastUsageDateField;
		public VarCom10.TVLabel OneOffDirectDebitLabel;
		public VarCom10.TVCheckBox OneOffDirectDebitCheckBox;
		public VarCom10.TVLabel SepaDirectDebitLabel;
		public VarCom10.TVComboBox SepaDirectDebitComboBox;
		/// <summary>
		/// tvLabel1, tvLabel2 and tvLabel3 keep generic names; nothing in the declarations links
		/// them to a particular editor.
		/// </summary>
		public VarCom10.TVLabel tvLabel1;
		/// <summary>
		/// Tax-indicator page: each indicator is a public TVLabel and TVCheckBox pair, so adding
		/// one means declaring both fields.
		/// </summary>
		public System.Windows.Forms.TabPage JpkVatTabSheet;
		public VarCom10.TVLabel BSPVDostavaLabel;
		public VarCom10.TVCheckBox BSPVDostavaCheckBox;
		public VarCom10.TVLabel BMPVProvicjaLabel;
		public VarCom10.TVCheckBox BMPVProvicjaCheckBox;
		public VarCom10.TVLabel MPPLabel;
		public VarCom10.TVCheckBox MPPCheckBox;
		public VarCom10.TVLabel IedLabel;
		public VarCom10.TVCheckBox IedCheckBox;
		public VarCom10.TVLabel MRUZLabel;
		public VarCom10.TVCheckBox MRUZCheckBox;
		public VarCom10.TVLabel I42Label;
		public VarCom10.TVCheckBox I42CheckBox;
		public VarCom10.TVLabel I63Label;
		public VarCom10.TVCheckBox I63CheckBox;
		public VarCom10.TVLabel BSPVLabel;
		public VarCom10.TVCheckBox BSPVCheckBox;
		public VarCom10.TVLabel MRTLabel;
		public VarCom10.TVCheckBox MRTCheckBox;
		public VarCom10.TVLabel EELabel;
		public VarCom10.TVCheckBox EECheckBox;
		public VarCom10.TVLabel WstoeeLabel;
		public VarCom10.TVCheckBox WstoeeCheckBox;
		public VarCom10.TVLabel TPLabel;
		public VarCom10.TVCheckBox TPCheckBox;
		public VarCom10.TVLabel TTWNTLabel;
		public VarCom10.TVCheckBox TTWNTCheckBox;
		public VarCom10.TVLabel TTDLabel;
		public VarCom10.TVCheckBox TTDCheckBox;
		public VarCom10.TVLabel SWLabel;
		public VarCom10.TVCheckBox SWCheckBox;
		/// <summary>
		/// GTU flags are declared out of numeric order; code that walks them must name each field
		/// and cannot rely on declaration order.
		/// </summary>
		public VarCom10.TVLabel GTU11Label;
		public VarCom10.TVCheckBox GTU11CheckBox;
		public VarCom10.TVLabel GTU12Label;
		public VarCom10.TVCheckBox GTU12CheckBox;
		public VarCom10.TVLabel GTU13Label;
		public VarCom10.TVCheckBox GTU13CheckBox;
		public VarCom10.TVLabel GTU07Label;
		public VarCom10.TVCheckBox GTU07CheckBox;
		public VarCom10.TVLabel GTU08Label;
		public VarCom10.TVCheckBox GTU08CheckBox;
		public VarCom10.TVLabel GTU09Label;
		public VarCom10.TVCheckBox GTU09CheckBox;
		public VarCom10.TVLabel GTU10Label;
		public VarCom10.TVCheckBox GTU10CheckBox;
		public VarCom10.TVLabel GTU06Label;
		public VarCom10.TVCheckBox GTU06CheckBox;
		public VarCom10.TVLabel GTU02Label;
		public VarCom10.TVCheckBox GTU02CheckBox;
		public VarCom10.TVLabel GTU03Label;
		public VarCom10.TVCheckBox GTU03CheckBox;
		public VarCom10.TVLabel GTU04Label;
		public VarCom10.TVCheckBox GTU04CheckBox;
		public VarCom10.TVLabel GTU05Label;
		public VarCom10.TVCheckBox GTU05CheckBox;
		public VarCom10.TVLabel GTU01Label;
		public VarCom10.TVCheckBox GTU01CheckBox;
		public VarCom10.TVLabel ROLabel;
		public VarCom10.TVCheckBox ROCheckBox;
		public VarCom10.TVLabel FPLabel;
		public VarCom10.TVCheckBox FPCheckBox;
		public VarCom10.TVLabel MKLabel;
		public VarCom10.TVCheckBox MKCheckBox;
		public VarCom10.TVLabel VATRRLabel;
		public VarCom10.TVCheckBox VATRRCheckBox;
		public VarCom10.TVLabel WEWLabel;
		public VarCom10.TVCheckBox WEWCheckBox;
		public VarCom10.TVLabel DocumenttypeLabel;
		public VarCom10.TVLabel GTULabel;
		public VarCom10.TVLabel IndicatorsLabel;
		public VarCom10.TVLabel TaxcorrectionLabel;
		public VarCom10.TVCheckBox TaxcorrectionCheckBox;
		public VarCom10.TVLabel tvLabel3;
		/// <summary>
		/// One combo box and one edit for the KSeF number, both declared between generic labels.
		/// </summary>
		public VarCom10.TVComboBox KSeFNumberTypeComboBox;
		public VarCom10.TVLabel tvLabel2;
		public VarCom10.TVEdit KSeFNumberEdit;
		public VarCom10.TVLabel IsSplitPaymentBankLabel;
		public VarCom10.TVCheckBox IsSplitPaymentBankCheckBox;
		/// <summary>
		/// Exception page holds a single TVMemo for free text.
		/// </summary>
		public System.Windows.Forms.TabPage ExceptionTabSheet;
		public VarCom10.TVMemo ExceptionMemo;
		public VarCom10.TVPanel VPanel2;
		public VarCom10.TVLabel CompanyLabel;
		/// <summary>
		/// Company selection sits on its own panel, VPanel2, declared after all tab pages.
		/// </summary>
		public VarCom10.TVComboBox CompanyComboBox;
		/// <summary>
		/// Translator is a public TVTranslator field held alongside the visual controls.
		/// </summary>
		public VarCom10.TVTranslator Translator;
		#endregion Controls

		/// <summary>
		/// Protected, so subclasses can read and replace it; it stays null until SetState is
		/// called, because the constructor never assigns it.
		/// </summary>
		protected TransferAuditInvoiceDetailState mState;
		/// <summary>
		/// Starts as null; DisposeComponents checks for null, so calling it before a container is
		/// assigned does nothing.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

        public TVTransferAuditInvoiceDetailFrame()
            : base()
        {
            // Set only after InitializeComponent returns, so the finally block can tell a normal
            // exit from an exception.
            bool initialised = false;

            try
            {
                // If this throws, the next line is skipped, initialised stays false, and the
                // finally block runs while the exception is still on its way to the caller.
                InitializeComponent();
                initialised = true;
            }
            finally
            {
                // Cleanup only on the failure path; on success the control stays alive and is
                // disposed later by its owner.
                if (!initialised)
                {
                    // Dispose(true) takes the managed-disposal path of the Component pattern,
                    // releasing the base control's resources before the exception leaves the
                    // constructor, so no partly built frame is left holding handles.
                    base.Dispose(true);
                }
            }
        } // TVTransferAuditInvoiceDetailFrame

        /// <summary>
        /// Replaces any state set before and accepts null without a check; the frame keeps only the
        /// reference it is given.
        /// </summary>
        public void SetState(TransferAuditInvoiceDetailState state)
        {
            mState = state;
        }

        /// <summary>
        /// Private helper; it does not reset components to null afterwards, so a second call
        /// disposes the same container again.
        /// </summary>
        private void DisposeComponents()
        {
            if (components != null)
            {
                components.Dispose();
            }
        }

    }; // class TVTransferAuditInvoiceDetailFrame
} // VTransferCorrection
