/*
 * Fills the nominal ledger transaction detail frame from the shadow business object and wires the
 * chosen company through to the dependent panels and list states. FillData sets the company,
 * dates, references, tax type, flags and currency, then calls CompanyChanged, sets the document
 * type and hands the entries to the entry list state. Unknown companies and currencies are kept as
 * typed text instead of failing. mChanged is cleared only after the Guard is disposed.
 * CompanyChanged is also public, so it can run after the user changes the company combo.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using VarCom10;

using NomledgerWrapper;
using TransferWrapper;

using BaseWrapper;
using FrameworkWrapper;

namespace VTransferCorrection
{
	public partial class TransferAuditNLTransactionDetailState
	{
		#region DocumentState Inherited Interface Implementation

		public override void FillData()
		{
			using (Guard guard = new Guard(mDocumentController))
			{
				string company = mShadowBo.CompanyID;
				try
				{
					// A company that GetIndex cannot find raises a VException, handled by the
					// catch below.
					int index = mAllCompanies.GetIndex(company);
					mFrame.CompanyComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
					mFrame.CompanyComboBox.SelectedIndex = index;
				}
				catch (VException)
				{
					// a company that is not in the list is shown as it was imported
					mFrame.CompanyComboBox.DropDownStyle = ComboBoxStyle.DropDown;
					mFrame.CompanyComboBox.SelectedIndex = -1;
					mFrame.CompanyComboBox.Text = company;
				}

				mFrame.NominalLedgerDetailDocumentDateField.SetDate(mShadowBo.DocumentDate);
				mFrame.TransactionDateDateField.SetDate(mShadowBo.TransactionDate);
				mFrame.TaxDateDateField.SetDate(mShadowBo.TaxDate);
				mFrame.CancelDocumentDateField.SetDate(mShadowBo.CancelDocumentDate);

				mFrame.NominalLedgerDetailReferenceEdit.Text = mShadowBo.ReferenceNumber;
				mFrame.ReferenceNumberCancelEdit.Text = mShadowBo.ReferenceNumberCancel;
				mFrame.NominalLedgerDetailSequenceNumberEdit.Text = mShadowBo.SequenceNumber;
				mFrame.CancelSequenceNumberEdit.Text = mShadowBo.CancelSequenceNumber;

				// TranslationStarted is called when the tax type combo has no items yet, before an
				// index from mTaxTypeEnumStringList is selected.
				if (mFrame.TaxTypeComboBox.Items.Count == 0)
					TranslationStarted();
				mFrame.TaxTypeComboBox.SelectedIndex = mTaxTypeEnumStringList.GetIndex(mShadowBo.TaxType);

				mFrame.FinancialYearField1.Text = mShadowBo.FinancialYearID;
				mFrame.PostedInCostingCheckBox.Checked = mShadowBo.PostedInCosting;
				mFrame.PostInPreviousYearCheckbox.Checked = mShadowBo.PostInPreviousYear;

				string currency = mShadowBo.CurrencyID;
				try
				{
					// The currency is matched by import code; when no match is found, the combo
					// shows the currency ID as it was read.
					mFrame.CurrencyIDComboBox.SelectedIndex = mCurrencyImportStringList.GetIndexForImportCode(ref currency);
				}
				catch (VException)
				{
					mFrame.CurrencyIDComboBox.SelectedIndex = -1;
					mFrame.CurrencyIDComboBox.Text = currency;
				}

				// CompanyChanged passes the company to the tax register and document type panel
				// before that panel receives the document type import code.
				CompanyChanged();
				using (VString documentType = new VString(mShadowBo.DocumentType))
					mFrame.VTaxRegisterAndDocumentTypePanel1.SetDocumentTypeImportCode(documentType);
				TransactionDateChanged(false);

				mTransferEntryListState.SetTaxType(mShadowBo.TaxType);
				mTransferEntryListState.SetTaxDate(mFrame.TaxDateDateField.GetVDate());
				// The entry list state gets the tax type and the tax date read back from the frame
				// before its entries and tax entries are set.
				mTransferEntryListState.SetEntries(TransferEntry.ConvertAndDelete(mShadowBo.Entries));
				mTransferEntryListState.SetTaxEntries(TransferTaxEntry.ConvertAndDelete(mShadowBo.TaxEntries));

				if (mShadowBo.HasException)
					SetException(mShadowBo.Exception);
				else
					mFrame.ExceptionMemo.Text = "";
			}
			// Reset after the Guard is disposed, so the controls filled above do not leave the
			// document marked as changed.
			mChanged = false;
		}

		public override void UpdateActions()
		{
			// Each list state is skipped while it is still null.
			if (mTransferEntryListState != null)
				mTransferEntryListState.UpdateActions();
			if (mTransferAuditCostingSplitListState != null)
				mTransferAuditCostingSplitListState.UpdateActions();
		}

		#endregion DocumentState Inherited Interface Implementation

		// The chosen company: the state helper, the company's tax codes, analysis codes and document types.
		public void CompanyChanged()
		{
			CompanyShort company = new CompanyShort();
			try
			{
				// The lookup uses the combo's current text, so it works both for a selected entry
				// and for typed text.
				int index = mAllCompanies.GetIndex(mFrame.CompanyComboBox.Text);
				mFrame.CompanyComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
				mFrame.CompanyComboBox.SelectedIndex = index;
				// When GetIndex throws, company stays the new empty CompanyShort created above.
				company = mAllCompanies.GetObject(ref index);
			}
			catch (VException)
			{
				mFrame.CompanyComboBox.DropDownStyle = ComboBoxStyle.DropDown;
			}

			// A company that CheckCompany rejects is replaced by an empty CompanyShort, and the
			// panel gets whatever the helper then holds.
			mStateHelper.SetCompanyShort(mStateHelper.CheckCompany(company) ? company : new CompanyShort());
			mFrame.VTaxRegisterAndDocumentTypePanel1.SetCompany(mStateHelper.GetCompanyShort());

			// All three list states are told about the new company after the helper and the panel
			// have been updated.
			mTransferEntryListState.CompanyChanged();
			mTransferCostingEntryListState.CompanyChanged();
			mTransferAuditCostingSplitListState.CompanyChanged();
		}

		private void SetException(VException exception, bool append)
		{
			ShowException(exception, append);
		}
	}
}
