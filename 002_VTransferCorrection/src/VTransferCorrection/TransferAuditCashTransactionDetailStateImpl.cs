/*
 * Keeps a working copy, mShadowBo, of the selected cash transaction audit. Initialize copies it
 * from the data source, FillData shows it in the frame and its split sub-lists, and RetrieveData
 * writes the controls back into it and hands it to the data source. Three tables pair controls
 * with attribute names, so FillFields and RetrieveFields move values by control type. The
 * remainder and adjustment panels each show one row, and switching rows first saves the edits of
 * the row shown before. The company chosen in CheckCompany sets the helper's company, which the
 * tax codes, document types, analysis panels and sub-lists read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BaseWrapper;
using CashbookWrapper;
using FrameworkStringLists;
using FrameworkWrapper;
using NomledgerHelpers;
using NomledgerStringLists;
using NomledgerWrapper;
using PersonalAccWrapper;
using TransferStringLists;
using TransferWrapper;
using VarCom10;
using VFrameworkComponents;
using VPersonalAccountDialogs;
using VTransferStringLists;
using VFormatType = VCostCentreBase.VFormatType;

namespace VTransferCorrection
{
	/// <summary>
	///   The "real" code of the cash transaction detail state: the payment, its N/L split or personal-account part,
	///   the open-item allocations with the remainders, and the adjustments.
	/// </summary>
	public class TransferAuditCashTransactionDetailStateImpl : ITransferParentInterface, IDisposable
	{
		#region members
		private TVTransferAuditCashTransactionDetailFrame mFrame = null;
		private VDocumentController mDocumentController;
		private TransferCorrectionController mController;
		private DataSource<CashTransactionAudit, EmptyData> mDataSource;
		private TransferAuditCashTransactionDetailState mState;
		private VAccountingStateHelper mStateHelper;
		private CashTransactionAudit mShadowBo;
		/// <summary>
		/// Index of the remainder shown in the detail panel, or -1 for none. RetrieveRemainder
		/// ignores -1 and any value out of range.
		/// </summary>
		private int mRemainderRow = -1;
		/// <summary>
		/// Same as mRemainderRow, for the adjustment detail.
		/// </summary>
		private int mAdjustmentRow = -1;

		// split sub-states: payment and adjustment
		private TransferEntryListState mTransferEntryListState;
		/// <summary>
		/// One trio of entry, costing-entry and costing-split states serves the payment split, and
		/// a second trio serves the adjustment split.
		/// </summary>
		private TransferCostingEntryListState mTransferCostingEntryListState;
		private TransferAuditCostingSplitListState mTransferAuditCostingSplitListState;
		private TransferEntryListState mAdjEntryListState;
		private TransferCostingEntryListState mAdjCostingEntryListState;
		private TransferAuditCostingSplitListState mAdjCostingSplitListState;

		// --- Stringlists --- //
		private AllowedCompaniesForSessionTypeStringList mAllCompanies;
		/// <summary>
		/// A single shared currency list feeds the payment, remainder and adjustment currency
		/// combos.
		/// </summary>
		private CurrencyImportStringList mCurrencyImportStringList;
		private CashTransactionTypeStringList mTypeStringList;
		private CashLedgerStringList mLedgerStringList;
		private DocumentTypeStringList mDocumentTypeStringList;
		private DocumentTypeStringList mAdjDocumentTypeStringList;
		/// <summary>
		/// Tax type codes in the same order as the TaxTypeComboBox items "Asset" and "Liability",
		/// so a combo index maps straight to a code.
		/// </summary>
		private static readonly string[] mTaxTypes = { "ASSET", "LIABILITY" };

		// controls and the audit attribute each one shows
		private object[][] mPaymentFields;
		/// <summary>
		/// Each entry is { control, attribute name }. The same name, such as "PersonalAccount", can
		/// occur in two tables because each table is applied to a different audit part.
		/// </summary>
		private object[][] mRemainderFields;
		private object[][] mAdjustmentFields;
		#endregion

		#region initialization
		public TransferAuditCashTransactionDetailStateImpl(TVTransferAuditCashTransactionDetailFrame frame, TransferCorrectionController controller, DataSource<CashTransactionAudit, EmptyData> datasource, TransferAuditCashTransactionDetailState state)
		{
			mFrame = frame;
			mDocumentController = controller;
			mController = controller;
			mDataSource = datasource;
			mState = state;
			// An empty copy, so the frame events have an object to read before Initialize runs.
			mShadowBo = new CashTransactionAudit();

			mStateHelper = new VAccountingStateHelper();
			mAllCompanies = new AllowedCompaniesForSessionTypeStringList(SessionTypeEnum.cSessionTypeUseCompany);
			mFrame.CompanyComboBox.VItems = mAllCompanies;
			// Nothing is selected until FillData puts the record's company text in and
			// CheckCompany resolves it.
			mFrame.CompanyComboBox.SelectedIndex = -1;

			mTypeStringList = new CashTransactionTypeStringList();
			mFrame.TypeComboBox.VItems = mTypeStringList;
			mFrame.TypeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			mLedgerStringList = new CashLedgerStringList();
			mFrame.LedgerComboBox.VItems = mLedgerStringList;
			mFrame.LedgerComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			// Both payment combos list the PaymentTypeEnum names; FindItem later matches a stored
			// code against them, ignoring case.
			mFrame.ModeOfPaymentComboBox.Items.AddRange(Enum.GetNames(typeof(PaymentTypeEnum)));
			mFrame.TypeOfPaymentComboBox.Items.AddRange(Enum.GetNames(typeof(PaymentTypeEnum)));
			mFrame.TaxTypeComboBox.Items.AddRange(new object[] { "Asset", "Liability" });
			mFrame.TaxTypeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			// TranslationStarted reloads these two combos after the translator has switched
			// language.
			mState.GetTranslator().Register(mTypeStringList, "CashTransactionTypeStringList");
			mState.GetTranslator().Register(mLedgerStringList, "CashLedgerStringList");

			// Shared lists are fetched from the document controller by name and are not built
			// here.
			mCurrencyImportStringList = (CurrencyImportStringList)GetSharedList("CurrencyImportStringList");
			mFrame.CurrencyComboBox.VItems = mCurrencyImportStringList;
			mFrame.CurrencyRemainderComboBox.VItems = mCurrencyImportStringList;
			mFrame.AdjDetailCurrencyIdComboBox.VItems = mCurrencyImportStringList;
			object languages = GetSharedList("LanguageCodeStringList");
			mFrame.CorrespondanceLanguageComboBox.VItems = languages;
			mFrame.CorrespondanceComboBox.VItems = languages;
			object countries = GetSharedList("CountryCodeStringList");
			mFrame.DataCountryComboBox.VItems = countries;
			mFrame.CountryComboBox.VItems = countries;
			mFrame.CountryAddressComboBox.VItems = countries;

			mTransferEntryListState = new TransferEntryListState(mFrame.VTransferEntryListFrame_1, mController, this);
			mTransferCostingEntryListState = new TransferCostingEntryListState(mFrame.VTransferCostingEntryListFrame_1, mController, this);
			mTransferAuditCostingSplitListState = new TransferAuditCostingSplitListState(mFrame.VTransferAuditCostingSplitListFrame1, mController, this);
			// The two trios are wired the same way, each to its own frames.
			LinkSplitStates(mTransferEntryListState, mTransferCostingEntryListState, mTransferAuditCostingSplitListState,
				mFrame.VTransferEntryListFrame_1, mFrame.VTransferCostingEntryListFrame_1, mFrame.VTransferAuditCostingSplitListFrame1);
			mAdjEntryListState = new TransferEntryListState(mFrame.VTransferEntryAdjustmentListFrame, mController, this);
			mAdjCostingEntryListState = new TransferCostingEntryListState(mFrame.VTransferCostingEntryAdjustmentListFrame, mController, this);
			mAdjCostingSplitListState = new TransferAuditCostingSplitListState(mFrame.VTransferAuditCostingSplitAdjustmentListFrame, mController, this);
			LinkSplitStates(mAdjEntryListState, mAdjCostingEntryListState, mAdjCostingSplitListState,
				mFrame.VTransferEntryAdjustmentListFrame, mFrame.VTransferCostingEntryAdjustmentListFrame, mFrame.VTransferAuditCostingSplitAdjustmentListFrame);

			mFrame.CashTransactionPageControl.InitializeOriginalState();

			mPaymentFields = new object[][] {
				new object[] { mFrame.AccountEditPanel, "BankAccount" }, new object[] { mFrame.DocumentDateDateField, "DocumentDate" },
				new object[] { mFrame.ReferenceNumberEdit, "ReferenceNumber" }, new object[] { mFrame.SequenceNumberEdit, "SequenceNumber" },
				new object[] { mFrame.ProcessIdEdit, "ProcessId" }, new object[] { mFrame.ValueDateDateField, "ValueDate" },
				new object[] { mFrame.TaxPointDateField, "TaxPointDate" }, new object[] { mFrame.TransactionDateDateField, "TransactionDate" },
				new object[] { mFrame.PreviousYearCheckBox, "PostInPreviousYear" }, new object[] { mFrame.AmountNumberField, "Amount" },
				new object[] { mFrame.CurrencyComboBox, "Currency" }, new object[] { mFrame.BaseAmountNumberField, "BaseAmount" },
				new object[] { mFrame.NoteMemo, "Note" }, new object[] { mFrame.PersonalAccountShortField1, "PersonalAccount" },
				new object[] { mFrame.ModeOfPaymentComboBox, "ModeOfPayment" }, new object[] { mFrame.DescriptionEdit, "PKDescription" },
				new object[] { mFrame.TaxCodeComboBox, "TaxCode" }, new object[] { mFrame.DownPaymentCheckBox, "DownPayment" },
				new object[] { mFrame.DiscountNumberField, "DiscountAmount" }, new object[] { mFrame.DataNameMemo, "Name" },
				new object[] { mFrame.DataAddressMemo, "Address" }, new object[] { mFrame.DataTownEdit, "Town" },
				new object[] { mFrame.DataPostalCodeEdit, "PostalCode" }, new object[] { mFrame.DataCountyEdit, "County" },
				new object[] { mFrame.DataCountryComboBox, "Country" }, new object[] { mFrame.CorrespondanceLanguageComboBox, "Language" },
				new object[] { mFrame.PhoneEdit, "Phone" }, new object[] { mFrame.FaxEdit, "Fax" }, new object[] { mFrame.EmailEdit, "Email" },
				new object[] { mFrame.AllocationNoteEdit, "AllocationNote" }, new object[] { mFrame.RemainderNoteEdit, "RemainderNote" },
				new object[] { mFrame.AssociationIdEdit, "AssociationId" }, new object[] { mFrame.OpenItemAnalysisFilterPanel, "AnalysisCodes" } };
			mRemainderFields = new object[][] {
				new object[] { mFrame.RemainderPersAccShortField, "PersonalAccount" }, new object[] { mFrame.RemainderCustomerCheckBox, "IsCustomer" },
				new object[] { mFrame.ControlAccountIdEdit, "ControlAccount" }, new object[] { mFrame.DocumentDateEditField, "DocumentDate" },
				new object[] { mFrame.ReferenceEditField, "Reference" }, new object[] { mFrame.ProcessIdEditField, "ProcessId" },
				new object[] { mFrame.TaxCodeIdComboBox, "TaxCode" }, new object[] { mFrame.ValueDateRemainderDateField, "ValueDate" },
				new object[] { mFrame.ValueDaysRemainderNumberField, "ValueDays" }, new object[] { mFrame.BaseAmountRemainderNumberField, "BaseAmount" },
				new object[] { mFrame.CurrencyRemainderComboBox, "Currency" }, new object[] { mFrame.ForeignAmountRemainderNumberField, "ForeignAmount" },
				new object[] { mFrame.TermsOfPaymentField, "TermOfPayment" }, new object[] { mFrame.DueDateDateField, "DueDate" },
				new object[] { mFrame.DueDaysNumberField, "DueDays" }, new object[] { mFrame.WithholdReminderDateDateField, "WithholdReminderDate" },
				new object[] { mFrame.TypeOfPaymentComboBox, "TypeOfPayment" }, new object[] { mFrame.DetailTermsEditField, "DirectDebitDetail" },
				new object[] { mFrame.WithholdPaymentDateField, "WithholdPaymentDate" }, new object[] { mFrame.AccountNumberEdit, "AccountNumber" },
				new object[] { mFrame.BanknameEdit, "BankName" }, new object[] { mFrame.SortingCodeEdit, "SortingCode" },
				new object[] { mFrame.CountryComboBox, "BankCountry" }, new object[] { mFrame.IbanVEdit, "IBAN" }, new object[] { mFrame.SwiftVEdit, "SWIFT" },
				new object[] { mFrame.BranchVEdit, "Branch" }, new object[] { mFrame.PCCodeEdit, "PCCode" }, new object[] { mFrame.AddressEditField, "BankAddress" },
				new object[] { mFrame.DeviatingOwnerEditField, "DeviatingOwner" }, new object[] { mFrame.PostalCodeEditField, "BankPostalCode" },
				new object[] { mFrame.TownEditField, "BankTown" }, new object[] { mFrame.CountyEditField, "BankCounty" },
				new object[] { mFrame.EcTaxNumberEditField, "EcTaxNumber" }, new object[] { mFrame.CorrespondanceComboBox, "Language" },
				new object[] { mFrame.FaxEditField, "Fax" }, new object[] { mFrame.EmailEditField, "Email" }, new object[] { mFrame.PhoneEditField, "Phone" },
				new object[] { mFrame.NameMemoField, "Name" }, new object[] { mFrame.AddressMemoField, "Address" },
				new object[] { mFrame.TownAddressEditField, "Town" }, new object[] { mFrame.PostcodeEditField, "PostalCode" },
				new object[] { mFrame.CountyAddressEditField, "County" }, new object[] { mFrame.CompanyNumberEditField, "CompanyNumber" },
				new object[] { mFrame.CountryAddressComboBox, "Country" }, new object[] { mFrame.VatNumberEditField, "VatNumber" },
				new object[] { mFrame.HomePageEditField, "HomePage" }, new object[] { mFrame.ShortNameEditField, "ShortName" },
				new object[] { mFrame.PostOfficeBoxEditField, "POBox" }, new object[] { mFrame.PostOfficeBoxPostCodeEditField, "POBoxPostCode" },
				new object[] { mFrame.RemainderMemoField, "Note" }, new object[] { mFrame.RemainderAnalysisFilterPanel1, "AnalysisCodes" } };
			mAdjustmentFields = new object[][] {
				new object[] { mFrame.AdjDetailDocumentDateEdit, "DocumentDate" }, new object[] { mFrame.AdjDetailReferenceNumberEdit, "Reference" },
				new object[] { mFrame.AdjDetailSequenceNumberEdit, "Sequence" }, new object[] { mFrame.AdjDetailProcessIdEdit, "ProcessId" },
				new object[] { mFrame.AdjDetailBaseAmountNumberField, "BaseAmount" }, new object[] { mFrame.AdjDetailCurrencyIdComboBox, "Currency" },
				new object[] { mFrame.AdjDetailForeignAmountNumberField, "ForeignAmount" }, new object[] { mFrame.AdjDetailDescriptionEdit, "Description" },
				new object[] { mFrame.MemoAdj, "Note" }, new object[] { mFrame.PersonalEntryAnalysisFilterPanel, "AnalysisCodes" } };
		}

		private object GetSharedList(string name)
		{
			// The name is passed by ref, so a copy is handed over and the caller's string is not
			// the one passed.
			string lName = name;
			return mDocumentController.GetStringList(ref lName);
		}

		private void LinkSplitStates(TransferEntryListState entries, TransferCostingEntryListState costingEntries, TransferAuditCostingSplitListState splits,
			TVTransferEntryListFrame entryFrame, TVTransferCostingEntryListFrame costingEntryFrame, TVTransferAuditCostingSplitListFrame splitFrame)
		{
			// Each frame gets its state, and each state is registered with the controller. The
			// entry list is set to N/L entries and linked to its split and costing states, and the
			// costing-entry state points back to the entry list.
			entryFrame.SetState(entries);
			mController.AddState(entries);
			entries.SetEntryType(EntryTypeEnum.ETNominalLedger);
			costingEntryFrame.SetState(costingEntries);
			mController.AddState(costingEntries);
			splitFrame.SetState(splits);
			mController.AddState(splits);
			entries.SetCostingState(splits);
			entries.SetNLCostingState(costingEntries);
			costingEntries.SetEntryListState(entries);
		}
		#endregion

		#region public interface
		public virtual void Initialize()
		{
			// The company starts empty, so CompanyExists is false until CheckCompany accepts one.
			// The selected record is copied, so edits reach the data source only through
			// RetrieveData. Both detail rows are cleared so no stale row is saved into the new
			// copy.
			mStateHelper.SetCompanyShort(new CompanyShort());
			mShadowBo = new CashTransactionAudit(mDataSource.GetSelected());
			mRemainderRow = -1;
			mAdjustmentRow = -1;
		}

		public virtual void FillData()
		{
			CashTransactionAudit lBo = mShadowBo;
			using (Guard g = new Guard(mDocumentController))
			{
				mFrame.AccountEditPanel.Text = lBo.BankAccountID;
				// DropDown style lets any company text be shown. CheckCompany then resolves it and
				// rebuilds the tax codes and document types, which FillFields and
				// SelectDocumentType below need.
				mFrame.CompanyComboBox.DropDownStyle = ComboBoxStyle.DropDown;
				mFrame.CompanyComboBox.Text = lBo.CompanyID;
				CheckCompany();
				mFrame.TypeComboBox.SelectedIndex = mTypeStringList.GetIndex(lBo.Get("Type"));
				FillFields(lBo, mPaymentFields);
				BankAccount lAccount = mFrame.AccountEditPanel.GetBankAccount();
				mFrame.AccDescriptionEdit.Text = lAccount != null ? lAccount.Description : "";
				SelectDocumentType(mFrame.DocumentTypeIdComboBox, mDocumentTypeStringList, lBo.DocumentType);
				mFrame.LedgerComboBox.SelectedIndex = mLedgerStringList.GetIndex(lBo.Ledger);
				// An unknown or empty tax type gives -1, which leaves the combo empty, and
				// TaxTypeComboBoxChange then passes NONE.
				mFrame.TaxTypeComboBox.SelectedIndex = Array.IndexOf(mTaxTypes, lBo.Get("TaxType"));
				TaxTypeComboBoxChange();
				mFrame.ExceptionMemo.Text = lBo.HasException ? lBo.Exception.Message : "";
				ShowLedgerPage();

				// A new list built from the entries is passed, so lBo.Entries itself is not the
				// list handed to ConvertAndDelete.
				mTransferEntryListState.SetEntries(TransferEntry.ConvertAndDelete(new List<NominalLedgerSplitAudit>(lBo.Entries), false));

				// allocations, remainders and adjustments; tabs without data are hidden
				mFrame.OpItAllocGrid.Rows.Clear();
				foreach (CashAllocationAudit a in lBo.Allocations)
				{
					mFrame.OpItAllocGrid.Rows.Add(a.Get("Reference"), a.Get("PersonalAccount"), a.GetBool("IsCustomer") ? "Yes" : "No", a.Get("ControlAccount"),
						a.GetDecimal("DiscountAmount"), a.GetDecimal("BaseAmount"), a.GetDecimal("ForeignAmount"), a.Get("Id"));
				}
				mFrame.RemOpItGrid.Rows.Clear();
				foreach (CashRemainderAudit r in lBo.Remainders)
				{
					mFrame.RemOpItGrid.Rows.Add(r.Get("Reference"), r.Get("PersonalAccount"), r.GetBool("IsCustomer") ? "Yes" : "No", r.Get("ControlAccount"),
						r.GetDate("DocumentDate"), r.GetDecimal("BaseAmount"), r.GetDecimal("ForeignAmount"), r.Get("Note"), r.Get("Id"));
				}
				mFrame.AdjuGrid.Rows.Clear();
				foreach (CashAdjustmentAudit adj in lBo.Adjustments)
				{
					mFrame.AdjuGrid.Rows.Add(adj.Get("Type"), adj.Get("Reference"), adj.Get("Sequence"), adj.GetDate("DocumentDate"),
						adj.GetDecimal("BaseAmount"), adj.GetDecimal("ForeignAmount"), adj.Get("Description"), adj.Get("Id"));
				}
				// The allocations tab shows when there are allocations or remainders; the
				// adjustments tab shows only when there are adjustments.
				ShowPage(mFrame.Allocations, lBo.Allocations.Count > 0 || lBo.Remainders.Count > 0);
				ShowPage(mFrame.AdjustmentsTabSheet, lBo.Adjustments.Count > 0);
				// Set to -1 before each Update call, because those calls first save the controls
				// into the current row, and that row belongs to the record shown before.
				mRemainderRow = -1;
				UpdateRemainderDetail(lBo.Remainders.Count > 0 ? 0 : -1, -1);
				mAdjustmentRow = -1;
				UpdateAdjustmentDetail(lBo.Adjustments.Count > 0 ? 0 : -1, -1);
			}
		}

		public virtual void RetrieveData()
		{
			// Nothing is written back while the state reports no change.
			if (!mState.IsChanged())
			{
				return;
			}
			CashTransactionAudit lBo = mShadowBo;
			lBo.CompanyID = mFrame.CompanyComboBox.Text;
			// Combo values are written only when something is selected; otherwise the copy keeps
			// its old value.
			if (mFrame.TypeComboBox.SelectedIndex >= 0)
			{
				lBo.Set("Type", mTypeStringList.GetCode(mFrame.TypeComboBox.SelectedIndex));
			}
			RetrieveFields(lBo, mPaymentFields);
			lBo.DocumentType = GetDocumentTypeImportCode(mFrame.DocumentTypeIdComboBox, mDocumentTypeStringList);
			if (mFrame.LedgerComboBox.SelectedIndex >= 0)
			{
				lBo.Ledger = mLedgerStringList.GetCode(mFrame.LedgerComboBox.SelectedIndex);
			}
			if (mFrame.TaxTypeComboBox.SelectedIndex >= 0)
			{
				lBo.Set("TaxType", mTaxTypes[mFrame.TaxTypeComboBox.SelectedIndex]);
			}
			// The split sub-states save their current rows first, so GetEntries includes the last
			// edit.
			mTransferEntryListState.RetrieveData();
			mTransferAuditCostingSplitListState.RetrieveData();
			lBo.Entries = TransferEntry.ToNominalLedgerSplitAudits(mTransferEntryListState.GetEntries(), false);
			RetrieveRemainder(mRemainderRow);
			RetrieveAdjustment(mAdjustmentRow);
			// The same working copy is handed over, and later edits continue on this object.
			mDataSource.SetSelectedBo(lBo);
		}

		public virtual void CheckValues()
		{
		}

		public virtual void TranslationStarted()
		{
			mFrame.TypeComboBox.Reload();
			mFrame.LedgerComboBox.Reload();
		}

		public virtual VAccountingStateHelper GetStateHelper()
		{
			return mStateHelper;
		}

		public virtual void EnableSave()
		{
			mState.EnableSave();
		}

		public virtual bool CompanyExists()
		{
			// False while the helper holds a new, empty CompanyShort, as after Initialize or after
			// a failed CheckCompany.
			return !mStateHelper.GetCompanyShort().IsNew();
		}

		public virtual VCurrency GetForeignCurrency()
		{
			// Returns a copy of the selected currency, or an empty VCurrency when none is
			// selected.
			int lIndex = mFrame.CurrencyComboBox.SelectedIndex;
			if (lIndex >= 0)
			{
				return new VCurrency((VCurrency)mCurrencyImportStringList.GetObject(ref lIndex));
			}
			return new VCurrency();
		}
		#endregion

		#region frame events
		public void LedgerComboBoxChange()
		{
			ShowLedgerPage();
		}

		public void LedgerComboBoxExit()
		{
			ShowLedgerPage();
		}

		public void TaxPointDateFieldExit()
		{
			mTransferEntryListState.SetTaxDate(mFrame.TaxPointDateField.GetVDate());
		}

		public void DownPaymentCheckBoxClick()
		{
			// a down payment is not discounted
			mFrame.DiscountNumberField.Enabled = !mFrame.DownPaymentCheckBox.Checked;
		}

		public void TaxTypeComboBoxChange()
		{
			int lIndex = mFrame.TaxTypeComboBox.SelectedIndex;
			// Index -1 maps to NONE, 0 to ASSET and 1 to LIABILITY, matching the mTaxTypes order.
			mTransferEntryListState.SetTaxType(lIndex < 0 ? TaxTypeEnum.NONE : lIndex == 0 ? TaxTypeEnum.ASSET : TaxTypeEnum.LIABILITY);
		}

		public void CompanyChanged()
		{
			// CheckCompany refreshes the entry and costing-entry states, but not the two
			// costing-split states, so those are told here.
			EnableSave();
			CheckCompany();
			mTransferAuditCostingSplitListState.CompanyChanged();
			mAdjCostingSplitListState.CompanyChanged();
		}

		public void ChangeDocumentTypeCombobox()
		{
			if (mDocumentTypeStringList != null)
			{
				// The old list is disposed before it is replaced. The category depends on the bank
				// account selected at the moment of the call.
				mDocumentTypeStringList.Dispose();
			}
			mDocumentTypeStringList = new DocumentTypeStringList(mStateHelper.GetCompanyShort(), GetCategory(), true);
			mFrame.DocumentTypeIdComboBox.VItems = mDocumentTypeStringList;
			mFrame.DocumentTypeIdComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		}

		public void ChangeAdjDocumentTypeCombobox()
		{
			if (mAdjDocumentTypeStringList != null)
			{
				mAdjDocumentTypeStringList.Dispose();
			}
			// Adjustment document types always come from the N/L category.
			mAdjDocumentTypeStringList = new DocumentTypeStringList(mStateHelper.GetCompanyShort(), DocumentCategoryEnum.NOMINAL_LEDGER, true);
			mFrame.AdjDetailDocumentTypeIdComboBox.VItems = mAdjDocumentTypeStringList;
			mFrame.AdjDetailDocumentTypeIdComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		}

		// newRow / oldRow, as the frame passes them
		public void UpdateAdjustmentDetail(int newRow, int oldRow)
		{
			// The edits of the row shown until now are saved first. A newRow out of range, for
			// example 5 with two adjustments, becomes -1. The panel is then disabled and filled
			// from a blank adjustment, which clears its controls.
			RetrieveAdjustment(mAdjustmentRow);
			mAdjustmentRow = newRow >= 0 && newRow < mShadowBo.Adjustments.Count ? newRow : -1;
			using (Guard g = new Guard(mDocumentController))
			{
				CashAdjustmentAudit lAdj = mAdjustmentRow >= 0 ? mShadowBo.Adjustments[mAdjustmentRow] : null;
				mFrame.AdjustmentDetailPanel.Enabled = lAdj != null;
				FillFields(lAdj ?? new CashAdjustmentAudit(new System.Xml.Linq.XElement("Adjustment")), mAdjustmentFields);
				SelectDocumentType(mFrame.AdjDetailDocumentTypeIdComboBox, mAdjDocumentTypeStringList, lAdj != null ? lAdj.Get("DocumentType") : "");
				UpdateAdjustmentSplit();
			}
		}

		public void UpdateRemainderDetail(int newRow, int oldRow)
		{
			// Works like UpdateAdjustmentDetail, but has no document type or split.
			RetrieveRemainder(mRemainderRow);
			mRemainderRow = newRow >= 0 && newRow < mShadowBo.Remainders.Count ? newRow : -1;
			using (Guard g = new Guard(mDocumentController))
			{
				CashRemainderAudit lRem = mRemainderRow >= 0 ? mShadowBo.Remainders[mRemainderRow] : null;
				mFrame.RemainderDetailPanel.Enabled = lRem != null;
				FillFields(lRem ?? new CashRemainderAudit(new System.Xml.Linq.XElement("Remainder")), mRemainderFields);
			}
		}

		public void UpdateAdjustmentSplit()
		{
			// With no adjustment selected, the adjustment split is shown empty.
			List<NominalLedgerSplitAudit> lEntries = mAdjustmentRow >= 0 ? mShadowBo.Adjustments[mAdjustmentRow].Entries : new List<NominalLedgerSplitAudit>();
			mAdjEntryListState.SetEntries(TransferEntry.ConvertAndDelete(new List<NominalLedgerSplitAudit>(lEntries), false));
		}

		public void AdjGridFormat(int ACol, int ARow, ref VFormatType vFormat, ref int DecimalPlaces)
		{
			// Column 3 is the document date, and columns 4 and 5 are amounts, in the order
			// FillData adds the adjustment values.
			GridFormat(ACol == 3, ACol == 4 || ACol == 5, ref vFormat, ref DecimalPlaces);
		}

		public void RemGridFormat(int ACol, int ARow, ref VFormatType vFormat, ref int DecimalPlaces)
		{
			// Column 4 is the document date, and columns 5 and 6 are amounts, in the order
			// FillData adds the remainder values.
			GridFormat(ACol == 4, ACol == 5 || ACol == 6, ref vFormat, ref DecimalPlaces);
		}

		public void OpItAllocGridFormat(int ACol, int ARow, ref VFormatType vFormat, ref int DecimalPlaces)
		{
			// Columns 4 to 6 are the discount, base and foreign amounts; no column is a date.
			GridFormat(false, ACol >= 4 && ACol <= 6, ref vFormat, ref DecimalPlaces);
		}

		// Lookup of the company's customers or suppliers, as the record's part is for one or the other.
		public void PersAccShortField_ButtonClick()
		{
			// The typed code, the customer or supplier side from the copy's IsCustomer, and the
			// current company set up the filter. Only an OK with an account selected writes its
			// code and marks the record changed.
			using (PersonalAccountFilter lFilter = new PersonalAccountFilter())
			using (TVSelectPersonalAccountForm lForm = new TVSelectPersonalAccountForm(mController))
			{
				lFilter.SetCode(new VString(mFrame.PersonalAccountShortField1.Text));
				lFilter.SetPersonalAccountType(mShadowBo.GetBool("IsCustomer") ? PersonalAccountTypeEnum.CUSTOMER : PersonalAccountTypeEnum.SUPPLIER);
				lFilter.SetCompany(mStateHelper.GetCompanyShort());
				if (lForm.ShowForm(lFilter, false, true) == DialogResult.OK && lForm.GetSelectedAccount() != null)
				{
					mFrame.PersonalAccountShortField1.Text = lForm.GetSelectedAccount().GetCode().ToString();
					EnableSave();
				}
			}
		}
		#endregion

		#region other helper methods
		private bool CheckCompany()
		{
			bool Ret = false;
			try
			{
				// The typed company is looked up in the allowed list. When this throws VException,
				// the combo stays editable with the text, and the company becomes empty. Ret is
				// true only when the helper accepts the found company.
				int index = mAllCompanies.GetIndex(mFrame.CompanyComboBox.Text);
				mFrame.CompanyComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
				mFrame.CompanyComboBox.SelectedIndex = index;
				CompanyShort lCompanyShort = mAllCompanies.GetObject(ref index);
				if (mStateHelper.CheckCompany(lCompanyShort))
				{
					mStateHelper.SetCompanyShort(lCompanyShort);
					Ret = true;
				}
			}
			catch (VException)
			{
				mFrame.CompanyComboBox.DropDownStyle = ComboBoxStyle.DropDown;
				mStateHelper.SetCompanyShort(new CompanyShort());
			}
			// Whatever the outcome, everything below is rebuilt for the resulting company, even an
			// empty one. Bank accounts can be chosen only when Ret is true.
			BankAccountFilter lFilter = new BankAccountFilter();
			lFilter.Company = mStateHelper.GetCompanyShort();
			mFrame.AccountEditPanel.SetFilter(lFilter);
			mFrame.AccountEditPanel.Enabled = Ret;
			foreach (TAnalysisFilterPanel lPanel in new[] { mFrame.OpenItemAnalysisFilterPanel, mFrame.RemainderAnalysisFilterPanel1, mFrame.PersonalEntryAnalysisFilterPanel })
			{
				lPanel.SetImport(true);
				// Customer or supplier open-item codes, following the copy's IsCustomer.
				lPanel.SetAnalysisCodeCategory(mShadowBo.GetBool("IsCustomer") ? AnalysisCodeCategoryEnum.CUSTOMER_OPEN_ITEM : AnalysisCodeCategoryEnum.SUPPLIER_OPEN_ITEM);
				lPanel.SetCompanyShort(mStateHelper.GetCompanyShort());
			}
			// The tax codes are copied into both tax code combos before the list is disposed.
			using (ImportNominalLedgerTaxAccountStringList lTaxCodes = new ImportNominalLedgerTaxAccountStringList(mStateHelper.GetCompanyShort()))
			{
				foreach (ComboBox lCombo in new ComboBox[] { mFrame.TaxCodeComboBox, mFrame.TaxCodeIdComboBox })
				{
					lCombo.Items.Clear();
					lCombo.Items.AddRange(lTaxCodes.Strings.ToArray());
				}
			}
			mTransferEntryListState.CompanyChanged();
			mTransferCostingEntryListState.CompanyChanged();
			mAdjEntryListState.CompanyChanged();
			mAdjCostingEntryListState.CompanyChanged();
			ChangeDocumentTypeCombobox();
			ChangeAdjDocumentTypeCombobox();
			return Ret;
		}

		private DocumentCategoryEnum GetCategory()
		{
			BankAccount lAccount = mFrame.AccountEditPanel.GetBankAccount();
			// A cash account gives CASH; any other account, or none, gives BANK.
			return lAccount != null && lAccount.Type == BankAccountTypeEnum.CASH ? DocumentCategoryEnum.CASH : DocumentCategoryEnum.BANK;
		}

		private void ShowLedgerPage()
		{
			// Ledger index 1 shows the PK page, and any other index, including -1, shows the split
			// page.
			bool lPK = mFrame.LedgerComboBox.SelectedIndex == 1;
			mFrame.VPageControlWithoutTabs1.SelectedTab = lPK ? mFrame.PKTabSheet : mFrame.SplitTabSheet;
		}

		private void ShowPage(TabPage page, bool show)
		{
			if (show)
				mFrame.CashTransactionPageControl.ShowPage(page);
			else
				mFrame.CashTransactionPageControl.HidePage(page);
		}

		private static void SelectDocumentType(ComboBox combo, DocumentTypeStringList list, string importCode)
		{
			// A null list counts as not found. An empty code leaves a DropDownList with nothing
			// selected. A code that is not found switches to DropDown so it can still be shown as
			// text.
			int lIndex = list != null ? list.GetIndexOfImportCode(importCode) : -1;
			combo.DropDownStyle = lIndex >= 0 || string.IsNullOrEmpty(importCode) ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
			combo.SelectedIndex = lIndex;
			if (lIndex < 0)
				combo.Text = importCode;
		}

		private static string GetDocumentTypeImportCode(ComboBox combo, DocumentTypeStringList list)
		{
			try
			{
				// Returns the import code of the selected item. When the lookup throws VException,
				// the combo text is returned instead, which keeps a code that SelectDocumentType
				// could not match.
				int lIndex = combo.SelectedIndex;
				return list.GetObject(ref lIndex).GetImportCode();
			}
			catch (VException)
			{
				return combo.Text;
			}
		}

		private void RetrieveRemainder(int row)
		{
			if (row >= 0 && row < mShadowBo.Remainders.Count)
			{
				RetrieveFields(mShadowBo.Remainders[row], mRemainderFields);
			}
		}

		private void RetrieveAdjustment(int row)
		{
			// The document type and the split sub-states are saved before the entries are read
			// back into the adjustment.
			if (row >= 0 && row < mShadowBo.Adjustments.Count)
			{
				CashAdjustmentAudit lAdj = mShadowBo.Adjustments[row];
				RetrieveFields(lAdj, mAdjustmentFields);
				lAdj.Set("DocumentType", GetDocumentTypeImportCode(mFrame.AdjDetailDocumentTypeIdComboBox, mAdjDocumentTypeStringList));
				mAdjEntryListState.RetrieveData();
				mAdjCostingSplitListState.RetrieveData();
				lAdj.Entries = TransferEntry.ToNominalLedgerSplitAudits(mAdjEntryListState.GetEntries(), false);
			}
		}

		private static void GridFormat(bool isDate, bool isAmount, ref VFormatType vFormat, ref int DecimalPlaces)
		{
			// A date column takes precedence over an amount column. Amounts get 2 decimal places;
			// text and dates get 0.
			vFormat = isDate ? VFormatType.FORMAT_VDATE : isAmount ? VFormatType.FORMAT_VFIXED : VFormatType.FORMAT_VTEXT;
			DecimalPlaces = isAmount ? 2 : 0;
		}

		// Shows the attributes of an audit part in their controls.
		private static void FillFields(CashAuditPart part, object[][] fields)
		{
			// The special control types are tested before the plain Control case at the end.
			// Analysis codes are split on ';', so "A;B" gives two codes and "" gives one empty
			// code.
			foreach (object[] f in fields)
			{
				string lName = (string)f[1];
				if (f[0] is TVDateField)
					((TVDateField)f[0]).SetDate(part.GetDate(lName));
				else if (f[0] is TVNumberField)
					((TVNumberField)f[0]).SetFixed(new VFixed(part.GetDecimal(lName)));
				else if (f[0] is CheckBox)
					((CheckBox)f[0]).Checked = part.GetBool(lName);
				else if (f[0] is TAnalysisFilterPanel)
					((TAnalysisFilterPanel)f[0]).SetAnalysisCodesStringList(part.Get(lName).Split(new[] { ';' }, StringSplitOptions.None).ToList());
				else if (f[0] is ComboBox)
				{
					ComboBox lCombo = (ComboBox)f[0];
					int lIndex = FindItem(lCombo, part.Get(lName));
					// DropDown style is set before selecting, so an unmatched code can still be
					// shown as text.
					lCombo.DropDownStyle = ComboBoxStyle.DropDown;
					lCombo.SelectedIndex = lIndex;
					if (lIndex < 0)
						lCombo.Text = part.Get(lName);
				}
				else
					((Control)f[0]).Text = part.Get(lName);
			}
		}

		// Writes the controls back into the attributes of an audit part.
		private static void RetrieveFields(CashAuditPart part, object[][] fields)
		{
			// Reverses FillFields, and analysis codes are joined with ';'.
			foreach (object[] f in fields)
			{
				string lName = (string)f[1];
				if (f[0] is TVDateField)
					part.SetDate(lName, ((TVDateField)f[0]).GetDate());
				else if (f[0] is TVNumberField)
					part.SetDecimal(lName, ((TVNumberField)f[0]).GetFixed().ToDecimal());
				else if (f[0] is CheckBox)
					part.SetBool(lName, ((CheckBox)f[0]).Checked);
				else if (f[0] is TAnalysisFilterPanel)
					part.Set(lName, string.Join(";", ((TAnalysisFilterPanel)f[0]).GetAnalysisCodesStringList()));
				else if (f[0] is ComboBox)
				{
					ComboBox lCombo = (ComboBox)f[0];
					string lText = lCombo.SelectedIndex >= 0 ? (string)lCombo.Items[lCombo.SelectedIndex] : lCombo.Text;
					// Only the code before the first " - " is stored: "EUR - Euro" gives "EUR". A
					// " - " at position 0 is not cut.
					int lDash = lText.IndexOf(" - ");
					part.Set(lName, lDash > 0 ? lText.Substring(0, lDash) : lText);
				}
				else
					part.Set(lName, ((Control)f[0]).Text);
			}
		}

		// Index of the item showing this code (alone or as "code - name").
		private static int FindItem(ComboBox combo, string code)
		{
			// A null or empty code matches nothing. Otherwise the first item that equals the code,
			// or starts with the code followed by " - ", matches, ignoring case; so "EU" does not
			// match "EUR - Euro".
			if (string.IsNullOrEmpty(code))
				return -1;
			for (int i = 0; i < combo.Items.Count; i++)
			{
				string lItem = combo.Items[i].ToString();
				if (string.Equals(lItem, code, StringComparison.OrdinalIgnoreCase) || lItem.StartsWith(code + " - ", StringComparison.OrdinalIgnoreCase))
					return i;
			}
			return -1;
		}
		#endregion

		#region dispose logic
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				// The frame is detached first. Then the six sub-states, the two document type
				// lists, the state helper and the company list are disposed.
				mFrame.SetState(null);
				if (mTransferAuditCostingSplitListState != null) mTransferAuditCostingSplitListState.Dispose();
				if (mTransferEntryListState != null) mTransferEntryListState.Dispose();
				if (mTransferCostingEntryListState != null) mTransferCostingEntryListState.Dispose();
				if (mAdjCostingSplitListState != null) mAdjCostingSplitListState.Dispose();
				if (mAdjEntryListState != null) mAdjEntryListState.Dispose();
				if (mAdjCostingEntryListState != null) mAdjCostingEntryListState.Dispose();
				if (mDocumentTypeStringList != null) mDocumentTypeStringList.Dispose();
				if (mAdjDocumentTypeStringList != null) mAdjDocumentTypeStringList.Dispose();
				if (mStateHelper != null) mStateHelper.Dispose();
				if (mAllCompanies != null) mAllCompanies.Dispose();
			}
		}

		public void Dispose()
		{
			// Disposes the owned objects and skips finalization.
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		#endregion
	}
}
