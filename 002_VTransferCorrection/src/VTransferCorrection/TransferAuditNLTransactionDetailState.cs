/*
 * Binds one nominal-ledger transaction audit record to a detail frame, which holds three child
 * list states for entries, costing entries and costing splits. The constructor creates these
 * children, links them to each other and registers them with the controller. If any construction
 * step throws, the state disposes itself. Initialize takes the selected record from the data
 * source, makes a working shadow copy and fills the frame. RetrieveData copies frame values and
 * child grid data back into the shadow and hands it to the data source.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using vc.cppcli.attributes.al;

using VarCom10;

using NomledgerHelpers;
using NomledgerWrapper;
using NomledgerStringLists;
using TransferWrapper;
using CashbookWrapper;
using PersonalAccWrapper;
using PersonalAccStringLists;
using VTransferStringLists;
using BasicCostingWrapper;


using BaseWrapper;
using FrameworkWrapper;
using FrameworkStringLists;
using System.Runtime.ExceptionServices;

namespace VTransferCorrection
{
	public partial class TransferAuditNLTransactionDetailState
		: VarCom10.VNewDetailState<TransferWrapper.NominalLedgerTransactionAudit, VarCom10.EmptyData>, ITransferParentInterface
	{
		#region Data Members

		/// <summary>
		/// Identifier returned by GetId.
		/// </summary>
		public static String STATE_ID = "TransferAuditNLTransactionDetailState";

		/// <summary>
		/// Working copy of the selected record, created in Initialize; RetrieveData writes into it
		/// and passes it to the data source, while mBo keeps the record as loaded.
		/// </summary>
		private TransferWrapper.NominalLedgerTransactionAudit mShadowBo;
		private TVTransferAuditNLTransactionDetailFrame mFrame; //weak
		private TransferCorrectionController mController; //weak
		private TransferEntryListState mTransferEntryListState;
		private TransferCostingEntryListState mTransferCostingEntryListState;
		private TransferAuditCostingSplitListState mTransferAuditCostingSplitListState;

		private VTransferStringLists.AllowedCompaniesForSessionTypeStringList mAllCompanies;

		private VAccountingStateHelper mStateHelper;
		private int mTabIndexFrom;

		/// <summary>
		/// Holds a single message, registered with the translator under
		/// "TransferAuditNLTransactionStrings".
		/// </summary>
		private TTntStringList mStringList;
		private VTransferStringLists.TaxTypeEnumStringList mTaxTypeEnumStringList;
		private FrameworkStringLists.CurrencyImportStringList mCurrencyImportStringList;
		#endregion //Data Members

		#region Construction and Destruction
		public TransferAuditNLTransactionDetailState(TVTransferAuditNLTransactionDetailFrame frame,
			TransferCorrectionController controller, VarCom10.DataSource<TransferWrapper.NominalLedgerTransactionAudit, VarCom10.EmptyData> ds)
			: base(controller, ds)
		{

			mShadowBo = null;
			mFrame = frame;
			mController = controller;
			mAllCompanies = null;
			mStringList = null;
			mCurrencyImportStringList = null;

			// ok becomes true only after the last step, so a throw anywhere in the try makes the
			// finally dispose whatever was built; DisposeMembers null-checks the child members for
			// this reason.
			bool ok = false;
			try
			{
				mStateHelper = new VAccountingStateHelper();

				mAllCompanies = new VTransferStringLists.AllowedCompaniesForSessionTypeStringList(
					FrameworkWrapper.SessionTypeEnum.SessionTypeTransferCorrection);
				mFrame.CompanyComboBox.VItems = mAllCompanies;
				// An index of -1 leaves the combo with no company selected.
				mFrame.CompanyComboBox.SelectedIndex = -1;

				mTransferEntryListState = new TransferEntryListState(mFrame.VTransferEntryListFrame_1,
					mController, this);
				mFrame.VTransferEntryListFrame_1.SetState(mTransferEntryListState);
				mController.AddState(mTransferEntryListState);
				mTransferEntryListState.SetEntryType(TransferWrapper.EntryTypeEnum.ETNominalLedger);

				mTransferCostingEntryListState = new TransferCostingEntryListState(mFrame.VTransferCostingEntryListFrame_1,
					mController, this);
				mFrame.VTransferCostingEntryListFrame_1.SetState(mTransferCostingEntryListState);
				mController.AddState(mTransferCostingEntryListState);

				mTransferAuditCostingSplitListState = new TransferAuditCostingSplitListState(mFrame.VTransferAuditCostingSplitListFrame1,
					mController, this);
				mFrame.VTransferAuditCostingSplitListFrame1.SetState(mTransferAuditCostingSplitListState);
				mController.AddState(mTransferAuditCostingSplitListState);

				// Cross-links the children: the entry list knows both costing states, and the
				// costing entry list knows the entry list.
				mTransferEntryListState.SetCostingState(mTransferAuditCostingSplitListState);
				mTransferEntryListState.SetNLCostingState(mTransferCostingEntryListState);
				mTransferCostingEntryListState.SetEntryListState(mTransferEntryListState);

				mStringList = new TTntStringList();
				mStringList.Add("Selected NL-Account has no costing set!");
				GetTranslator().Register(mStringList, "TransferAuditNLTransactionStrings");

				mTaxTypeEnumStringList = new VTransferStringLists.TaxTypeEnumStringList();
				GetTranslator().Register(mTaxTypeEnumStringList, "TaxTypeEnumStringList");

				mFrame.VTaxRegisterAndDocumentTypePanel1.SetWithoutTaxRegister(true);
				mFrame.VTaxRegisterAndDocumentTypePanel1.SetWithImportCode(true);
				mFrame.FinancialYearField1.SetIsImport(true);

				// Looks up a shared currency list by name first; only when none is registered is a
				// new one created and added under the same name, so later lookups get this
				// instance.
				string name = "CurrencyImportStringList";
				mCurrencyImportStringList = (FrameworkStringLists.CurrencyImportStringList)
					mController.GetStringList(ref name);
				if (mCurrencyImportStringList == null)
				{
					mCurrencyImportStringList = new FrameworkStringLists.CurrencyImportStringList();

					string listName = "CurrencyImportStringList";
					this.mDocumentController.AddStringList(ref listName, mCurrencyImportStringList);
				}
				mFrame.CurrencyIDComboBox.VItems = mCurrencyImportStringList;
				mFrame.CurrencyIDComboBox.SelectedIndex = -1;

				ok = true;
			}
			finally
			{
				if (!ok)
					Dispose(true);
			}
		}

		#endregion // Construction and Destruction

		#region Implementation

		#region Construction and Destruction

		/// <summary>
		/// Breaks the frame's link to this state, then disposes the owned children and lists; the
		/// currency list is not disposed here, since it may be the instance obtained from the
		/// controller.
		/// </summary>
		private void DisposeMembers()
		{
			mFrame.SetState(null);
			if (mTaxTypeEnumStringList != null)
				mTaxTypeEnumStringList.Dispose();
			if (mTransferAuditCostingSplitListState != null)
				mTransferAuditCostingSplitListState.Dispose();
			if (mTransferEntryListState != null)
				mTransferEntryListState.Dispose();
			if (mTransferCostingEntryListState != null)
				mTransferCostingEntryListState.Dispose();
			if (mStateHelper != null)
				mStateHelper.Dispose();
			if (mAllCompanies != null)
				mAllCompanies.Dispose();
			// The cast yields null when the list is not IDisposable, so nothing is disposed then.
			IDisposable stringList = mStringList as IDisposable;
			if (stringList != null)
				stringList.Dispose();
		}

		#endregion // Construction and Destruction

		#region DocumentState Inherited Interface Implementation

		public override TVTranslator GetTranslator()
		{
			return mFrame.Translator;
		}

		public override void RetrieveData()
		{
			VString bookType = null;

			List<TransferWrapper.TransferTaxEntry> taxEntries = null;
			List<TransferWrapper.TransferEntry> entries = null;

			// When nothing changed, neither the shadow nor the data source is touched.
			if (mChanged == false)
				return;

			mShadowBo.CompanyID = mFrame.CompanyComboBox.Text;
			mShadowBo.DocumentDate = mFrame.NominalLedgerDetailDocumentDateField.GetDate();
			mShadowBo.TransactionDate = mFrame.TransactionDateDateField.GetDate();
			mShadowBo.FinancialYearID = mFrame.FinancialYearField1.Text;
			mShadowBo.TaxDate = mFrame.TaxDateDateField.GetDate();

			// Maps the combo position to an enum through the same list whose strings fill the
			// combo, so positions and enum values stay aligned.
			mShadowBo.TaxType =
				mTaxTypeEnumStringList.GetEnum(mFrame.TaxTypeComboBox.SelectedIndex);

			mShadowBo.ReferenceNumber = mFrame.NominalLedgerDetailReferenceEdit.Text;
			mShadowBo.ReferenceNumberCancel = mFrame.ReferenceNumberCancelEdit.Text;
			mShadowBo.SequenceNumber = mFrame.NominalLedgerDetailSequenceNumberEdit.Text;

			// bookType is filled by reference and disposed in the finally, even if the conversion
			// or assignment throws.
			mFrame.VTaxRegisterAndDocumentTypePanel1.GetDocumentTypeImportCode(ref bookType);
			try
			{
				mShadowBo.DocumentType = bookType.op_Implicit();
			}
			finally
			{
				bookType?.Dispose();
			}

			// The children must pull their grid edits first, or GetEntries and GetTaxEntries below
			// would return stale rows.
			mTransferEntryListState.RetrieveData();
			mTransferAuditCostingSplitListState.RetrieveData();

			entries = mTransferEntryListState.GetEntries();
			mShadowBo.Entries = TransferWrapper.TransferEntry.ToNominalLedgerEntryAudits(entries);
			taxEntries = mTransferEntryListState.GetTaxEntries();
			mShadowBo.TaxEntries = TransferWrapper.TransferTaxEntry.ToNominalLedgerTaxAudits(taxEntries);
			// The tax entry list is released once it has been converted to audit records.
			NetHelpers.delVec(ref taxEntries);

			mShadowBo.PostedInCosting = mFrame.PostedInCostingCheckBox.Checked;
			mShadowBo.CancelSequenceNumber = mFrame.CancelSequenceNumberEdit.Text;
			mShadowBo.CancelDocumentDate = mFrame.CancelDocumentDateField.GetDate();

			mShadowBo.CurrencyID = mFrame.CurrencyIDComboBox.Text;
			mShadowBo.PostInPreviousYear = mFrame.PostInPreviousYearCheckbox.Checked;

			// Hands the filled shadow back as the selected record.
			mDataSource.SetSelectedBo(mShadowBo);
		}

		public override void Initialize()
		{
			mFrame.SetState(this);
			mTransferEntryListState.SynchronizeGridColumns();

			// The shadow is constructed from mBo, while the document controller is given mBo
			// itself rather than the shadow.
			mBo = mDataSource.GetSelected();
			mShadowBo = new TransferWrapper.NominalLedgerTransactionAudit(mBo);

			mDocumentController.SetBoInterface(mBo);

			FillData();
			// Runs after FillData so that available actions reflect the loaded record.
			mDocumentController.UpdateActions();
		}

		public override String GetId()
		{
			return STATE_ID;
		}
		#endregion DocumentState Inherited Interface Implementation

		public virtual VAccountingStateHelper GetStateHelper()
		{
			return mStateHelper;
		}

		/// <summary>
		/// True when the helper's company is not new; a VException while resolving the company
		/// counts as no company.
		/// </summary>
		public virtual bool CompanyExists()
		{
			bool ret;

			try
			{
				ret = !mStateHelper.GetCompanyShort().IsNew();
				return ret;
			}
			catch (VException)
			{
				return false;
			}
		}

		public override void EnableSave()
		{
			base.EnableSave();
		}

		/// <summary>
		/// Either way the caller gets a new VCurrency: a copy of the list entry at the selected
		/// index, or an empty one when the index is -1.
		/// </summary>
		public virtual FrameworkWrapper.VCurrency GetForeignCurrency()
		{
			FrameworkWrapper.VCurrency forCurrency;
			if (mFrame.CurrencyIDComboBox.SelectedIndex >= 0)
			{
				int itemIndex = mFrame.CurrencyIDComboBox.SelectedIndex;
				forCurrency = new FrameworkWrapper.VCurrency(
					(FrameworkWrapper.VCurrency)mCurrencyImportStringList.GetObject(ref itemIndex));
			}
			else
				forCurrency = new FrameworkWrapper.VCurrency();

			return forCurrency;
		}

		/// <summary>
		/// Passes the date to the helper. When a company exists and the flag is set,
		/// GetFinancialYear is called only to surface a missing financial year, and its VException
		/// is routed to GeneralExceptionHandler instead of propagating.
		/// </summary>
		public void TransactionDateChanged(bool testForFinanceSetup)
		{
			if (mStateHelper != null)
			{
				mStateHelper.SetDate(mFrame.TransactionDateDateField.GetVDate());
				if (CompanyExists() && testForFinanceSetup)
				{
					try
					{
						mStateHelper.GetFinancialYear();
					}
					catch(VException exc)
					{
						GeneralExceptionHandler(exc);
					}
				}
			}
		}

		/// <summary>
		/// Reloads the original record, not the shadow.
		/// </summary>
		public override void ReloadImpl()
		{
			if (mBo != null)
				mBo.Reload();
		}

		public override bool IsReloadable()
		{
			return true;
		}

		/// <summary>
		/// Rebuilds the combo from the translated enum strings and restores the saved index, so the
		/// selection survives a language change; for example, item 2 stays selected as item 2 in
		/// the new language.
		/// </summary>
		public override void TranslationStarted()
		{
			int index = mFrame.TaxTypeComboBox.SelectedIndex;
			mFrame.TaxTypeComboBox.Items.Clear();
			mFrame.TaxTypeComboBox.Items.AddRange(mTaxTypeEnumStringList.Strings.ToArray());
			mFrame.TaxTypeComboBox.ItemIndex = index;
		}

		public override bool IsPrintable()
		{
			return false;
		}

		/// <summary>
		/// Pushes the tax date to the entry list when the field is left, so that list can use the
		/// new date.
		/// </summary>
		public void TaxDateFieldExit()
		{
			if (mTransferEntryListState != null)
				mTransferEntryListState.SetTaxDate(mFrame.TaxDateDateField.GetVDate());
		}

		/// <summary>
		/// Pushes the selected tax type to the entry list in the same way as the tax date.
		/// </summary>
		public void TaxTypeComboBoxExit()
		{
			if (mTransferEntryListState != null)
				mTransferEntryListState.SetTaxType(mTaxTypeEnumStringList.GetEnum(mFrame.TaxTypeComboBox.SelectedIndex));
		}

		private void SetException(VException exception)
		{
			SetException(exception, false);
		}

		/// <summary>
		/// With disposing true, the members are released first and base cleanup runs in the
		/// finally, even if a member's Dispose throws; with false, only the base is called.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					DisposeMembers();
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
		#endregion // Implementation
	}
}
