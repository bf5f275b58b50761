/*
 * Shows transfer entries in a read-only grid: the account is in column 0 and the amount is in
 * column 1 for debits or column 2 for credits. SetEntries supplies the list and loads it. Each
 * selection change is passed to a linked TransferEntryListState and updates the account info panel
 * from column 0. RetrieveData and UpdateActions do nothing, and no cell can be edited.
 */
using System;
using System.Collections.Generic;

using BaseWrapper;
using TransferWrapper;
using VarCom10;
using NomledgerWrapper;

namespace VTransferCorrection
{
	public class TransferCostingEntryListState : VNewListState<TransferEntry, EmptyData>
	{
		public static string STATE_ID = "TransferCostingEntryListState";

		private TVTransferCostingEntryListFrame mFrame;
		private TransferCorrectionController mController;

		/// <summary>
		/// Returned by GetBos and set only by SetEntries.
		/// </summary>
		private List<TransferEntry> mTransferAuditNominalLedgerEntries;

		private ITransferParentInterface mParent;

		/// <summary>
		/// Set by SetEntryListState. SetSelected moves it to the same row.
		/// </summary>
		TransferEntryListState mTransferEntryListState;

		public TransferCostingEntryListState(TVTransferCostingEntryListFrame frame, TransferCorrectionController controller,
			ITransferParentInterface parent)
			: base(controller, frame.Grid)
		{
			mFrame = frame;
			mController = controller;
			mParent = parent;
			mGrid.SetState(this);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					mGrid.SetState(null);
					mFrame.SetState(null);

					mBos = null;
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

		public override TVTranslator GetTranslator()
		{
			return mFrame.Translator;
		}

		public override void Initialize()
		{
			mFrame.SetState(this);
			mGrid.SetState(this);

			if (mBos == null)
				Load();
			else
				FillData();

			if (!IsValid())
			{
				mPos = -1;
				mDocumentController.SetBoInterface(new EmptyBoInterface());
			}
			else
				mDocumentController.SetBoInterface(GetSelected());

			mController.UpdateActions();
		}

		public override void FillData()
		{
			TransferEntry transferEntry = null;

			if (!IsValid())
				return;

			using (Guard wg = new Guard(mDocumentController))
			{
				transferEntry = GetSelected();

				mGrid.SetCellValue(0, mPos, transferEntry.NominalAccountID);

				// The base amount is used only when it is nonzero and the foreign amount is zero.
				// Otherwise the foreign amount is shown, even if it is zero: base 100 with foreign
				// 0 shows 100, while base 100 with foreign 90 shows 90.
				if (transferEntry.Debit == true)
				{
					if (transferEntry.AmountBaseCurrency != 0 && transferEntry.AmountForeignCurrency == 0)
						mGrid.SetCellValue(1, mPos, new VFixed(transferEntry.AmountBaseCurrency));
					else
						mGrid.SetCellValue(1, mPos, new VFixed(transferEntry.AmountForeignCurrency));
				}
				else
				{
					if (transferEntry.AmountBaseCurrency != 0 && transferEntry.AmountForeignCurrency == 0)
						mGrid.SetCellValue(2, mPos, new VFixed(transferEntry.AmountBaseCurrency));
					else
						mGrid.SetCellValue(2, mPos, new VFixed(transferEntry.AmountForeignCurrency));
				}
			}
		}

		public override void RetrieveData()
		{
		}


		public override string GetId()
		{
			string id = STATE_ID;

			return id;
		}

		public override List<TransferEntry> GetBos()
		{
			return mTransferAuditNominalLedgerEntries;
		}

		public override void UpdateActions()
		{
		}


		public override void EnableSave()
		{
			base.EnableSave();
			mParent.EnableSave();
		}

		/// <summary>
		/// mPos is set before the cell is selected. Any SetSelected call for this row then finds no
		/// change and does not notify the linked state back.
		/// </summary>
		public void SetNewPosition(int row)
		{
			mPos = row;
			mGrid.SelectCellAt(0, row);

			UpdateAccountInfoPanel();
		}

		/// <summary>
		/// Both amount columns use base-currency precision; all other columns are text.
		/// </summary>
		public override void GridGetFormat(int column, int row, ref VFormatType Format, ref int DecimalPlaces)
		{
			Format = VFormatType.FORMAT_VTEXT;
			if (column == 1 || column == 2)
			{
				DecimalPlaces = -mParent.GetStateHelper().GetBaseCurrency().DecimalPlaces;
				Format = VFormatType.FORMAT_VFIXED;
			}
		}

		public override bool GridIsCellEditable(int column, int row)
		{
			bool ed = false;

			return ed;
		}

		public void SetEntries(List<TransferEntry> transferentries)
		{
			mTransferAuditNominalLedgerEntries = transferentries;
			Load();

			UpdateAccountInfoPanel();
		}

		/// <summary>
		/// Acts only when the row actually changes, and always reports success.
		/// </summary>
		public override bool SetSelected(int row)
		{
			if (row != mPos)
			{
				mPos = row;

				// the nominal ledger entry has been selected
				if (mTransferEntryListState != null)
					mTransferEntryListState.SetNewPosition(row);

				UpdateAccountInfoPanel();
			}
			bool ok = true;

			return ok;
		}

		public void EntryChanged()
		{
			FillData();
			UpdateAccountInfoPanel();
		}

		public void CompanyChanged()
		{
			mGrid.Reformat();
		}

		public void SetEntryListState(TransferEntryListState entryListState)
		{
			mTransferEntryListState = entryListState;
		}

		public void Reformat()
		{
		}

		/// <summary>
		/// Looks up the account named in column 0 of the current row. A NullReferenceException, for
		/// example when no account is returned, clears the panel. Without a valid row the panel is
		/// left as it was.
		/// </summary>
		private void UpdateAccountInfoPanel()
		{
			NominalLedgerItemShort acc = null;
			if (IsValid())
			{
				try
				{
					mController.GetNLAccount(ref acc, mGrid.GetCellValueAsString(0, mPos), mParent.GetStateHelper());

					using (acc)
						mFrame.NLAccountInfoPanel.Text = acc.GetShortname().ToString();
				}
				catch (NullReferenceException)
				{
					mFrame.NLAccountInfoPanel.Text = "";
				}
			}
		}
	}
}
