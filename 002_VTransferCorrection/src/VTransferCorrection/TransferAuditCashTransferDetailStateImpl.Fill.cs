/*
 * Copies the shadow cash transfer audit object, field by field, into the detail frame's controls
 * inside a Guard on the document controller. When CheckCompany fails, the account panel is
 * disabled and ChangeDocumentTypeCombobox is called before the document type is looked up.
 * Document type and currency both fall back to free text when their value is not among the combo's
 * entries. GetCategory reads the "from" account back from the frame to choose between cash and
 * bank document types.
 */
using System;
using System.Windows.Forms;
using BaseWrapper;
using CashbookWrapper;
using NomledgerWrapper;
using TransferWrapper;
using VarCom10;

namespace VTransferCorrection
{
	public partial class TransferAuditCashTransferDetailStateImpl
	{
		public virtual void FillData()
		{
			// Every value written below is read from mShadowBo.
			CashTransferAudit lBo = mShadowBo;

			using (Guard g = new Guard(mDocumentController))
			{
				mFrame.AccountEditPanel.Text = lBo.AccountFromID;
				mFrame.ToBankAccountField.Text = lBo.AccountToID;
				mFrame.CompanyComboBox.DropDownStyle = ComboBoxStyle.DropDown;
				mFrame.CompanyComboBox.Text = lBo.CompanyID;
				// When the company check fails, the "from" account can no longer be edited.
				if (!CheckCompany())
				{
					mFrame.AccountEditPanel.Enabled = false;
					ChangeDocumentTypeCombobox();
				}

				// the document type by its import code; unknown ones stay as text
				int lIndex = mDocumentTypeStringList.GetIndexOfImportCode(lBo.DocumentType);
				// If the import code is found at index 2, the combo becomes a pick-only list with
				// entry 2 selected; a result of -1 takes the else branch.
				if (lIndex >= 0)
				{
					mFrame.DocumentTypeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
					mFrame.DocumentTypeComboBox.SelectedIndex = lIndex;
				}
				else
				{
					// The DropDown style is needed because a DropDownList combo cannot show text
					// that is not one of its items; index -1 clears any earlier selection first.
					mFrame.DocumentTypeComboBox.DropDownStyle = ComboBoxStyle.DropDown;
					mFrame.DocumentTypeComboBox.SelectedIndex = -1;
					mFrame.DocumentTypeComboBox.Text = lBo.DocumentType;
				}

				mFrame.TransactionDateDateField.SetDate(lBo.TransactionDate);
				mFrame.DocumentDateDateField.SetDate(lBo.DocumentDate);
				mFrame.ReferenceNumberEdit.Text = lBo.ReferenceNumber;
				mFrame.SequenceNumberEdit.Text = lBo.SequenceNumber;
				mFrame.AmountNumberField.SetFixed(new VFixed(lBo.AmountForeignCurrency));
				mFrame.BaseCurrencyNumberField.SetFixed(new VFixed(lBo.AmountBaseCurrency));

				// IndexOf returns -1 for a currency not in the items, which clears the selection,
				// and the raw ID is then shown as text.
				mFrame.CurrencyComboBox.SelectedIndex = mFrame.CurrencyComboBox.Items.IndexOf(lBo.CurrencyID);
				if (mFrame.CurrencyComboBox.SelectedIndex < 0)
				{
					mFrame.CurrencyComboBox.Text = lBo.CurrencyID;
				}
				mFrame.BaseCurrencyEdit.Text = lBo.BaseCurrencyID;
				mFrame.DescriptionEdit.Text = lBo.Description;
				mFrame.NoteMemo.Text = lBo.Note;
				// With no exception the memo is set to "", so no message from a previously filled
				// object remains.
				mFrame.ExceptionMemo.Text = lBo.HasException ? lBo.Exception.Message : "";
			}
		}

		// Document types of the category of the "from" account: cash book or bank.
		private DocumentCategoryEnum GetCategory()
		{
			BankAccount lAccount = mFrame.AccountEditPanel.GetBankAccount();
			// A null account, like any non-cash account, gives BANK.
			if (lAccount != null && lAccount.Type == BankAccountTypeEnum.CASH)
			{
				return DocumentCategoryEnum.CASH;
			}
			return DocumentCategoryEnum.BANK;
		}
	}
}
