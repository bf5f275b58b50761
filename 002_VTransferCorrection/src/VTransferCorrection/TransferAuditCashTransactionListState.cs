/*
 * Lists the cash transaction audits of the transfer session selected in a data source, in a
 * read-only grid, and lets the user import or delete them. Initialize attaches the frame and grid
 * to this state, loads rows on first entry, and hands the selected audit (or an empty interface)
 * to the document controller. Import runs the selected audit's import and refreshes its row. When
 * only non-imported rows are listed and the import succeeded, it then calls DoDelete with
 * mFromImport set, so the confirmation and backend delete are bypassed. After any delete, the
 * previous session list state is told either that its whole batch is gone or to reload the
 * session.
 */
using System;
using System.Collections.Generic;
using BaseWrapper;
using FrameworkWrapper;
using TransferWrapper;
using VarCom10;
using VCashbookDialogs;
using VFrameworkComponents;
using VFrameworkDialogs;

namespace VTransferCorrection
{
	public class TransferAuditCashTransactionListState : NewCallbackListState<CashTransactionAudit, CashTransactionAuditCallback, EmptyData>
	{
		public static String STATE_ID = typeof(VTransferCorrection.TransferAuditCashTransactionListState).Name;


		private TVTransferAuditCashTransactionListFrame mFrame = null;

		private TransferCorrectionController mController = null;

		private DataSource<TransferSession, EmptyData> mDataSource = null;

		/// <summary>
		/// Chooses between the two callbacks in GetCallback; set from outside through
		/// SetWithImported.
		/// </summary>
		private bool mWithImported = false;

		/// <summary>
		/// True only during the DoDelete call inside Import; ShouldDelete then returns true and
		/// DeleteImpl skips base.DeleteImpl.
		/// </summary>
		private bool mFromImport = false;

		/// <summary>
		/// Set after a real delete; Delete clears it only when the deleted count matches the
		/// session's item count.
		/// </summary>
		private bool mBoDeleted = false;

		public TransferAuditCashTransactionListState(TVTransferAuditCashTransactionListFrame frame, TransferCorrectionController controller, DataSource<TransferSession, EmptyData> dataSource)
			: base(controller, frame.Grid)
		{
			mFrame = frame;
			mController = controller;
			mDataSource = dataSource;
		}

		private void DetachFrame()
		{
			mFrame.SetState(null);
		}

		public override TVTranslator GetTranslator()
		{
			return mFrame.ListTranslator;
		}

		public override void Initialize()
		{
			mFrame.SetState(this);
			mGrid.SetState(this);
			// A null mBos means the first entry, so rows are loaded; returning via the back button
			// keeps the existing rows untouched.
			if (mBos == null)
			{
				Load();
			}
			else if (!mController.IsBackToolButtonPressed())
			{
				SetLoaded(false);
				base.Initialize();
			}
			// Without a valid selection the position is reset to -1 and the controller gets an
			// EmptyBoInterface, so no stale audit stays bound.
			if (!IsValid())
			{
				mPos = -1;
				mDocumentController.SetBoInterface(new EmptyBoInterface());
			}
			else
			{
				mDocumentController.SetBoInterface(GetSelected());
			}
			mController.UpdateActions();
		}

		public override void FillData()
		{
			if (!IsValid())
			{
				return;
			}
			using (Guard g = new Guard(mDocumentController))
			{
				CashTransactionAudit curr = GetSelected();
				CashTransactionAuditShort data = curr.ShortData;
				mGrid.SetCellValue(0, mPos, data.CompanyID);
				mGrid.SetCellValue(1, mPos, data.ReferenceNumber);
				mGrid.SetCellValue(2, mPos, data.SequenceNumber);
				mGrid.SetCellValue(3, mPos, new VDate(data.DocumentDate));
				mGrid.SetCellValue(4, mPos, new VDate(data.TransactionDate));
				// Column 5 shows the exception message or stays empty; if building the message
				// throws, the cell reads "Error" and the exception is shown instead of
				// propagating.
				try
				{
					if (data.HasException())
					{
						mGrid.SetCellValue(5, mPos, GetExceptionMessage(data.Exception));
					}
					else
					{
						mGrid.SetCellValue(5, mPos, "");
					}
				}
				catch (VException ex)
				{
					mGrid.SetCellValue(5, mPos, "Error");
					mDocumentController.ShowException(ex);
				}
			}
		}

		public override void RetrieveData()
		{
		}

		public override String GetId()
		{
			return STATE_ID;
		}

		public override CashTransactionAuditCallback GetCallback()
		{
			// Both callbacks are keyed on the ObjectID of the session selected in mDataSource.
			if (mWithImported)
			{
				return CashTransactionAudit.GetCashTransactionsForSession(mDataSource.GetSelected().ObjectID);
			}
			return CashTransactionAudit.GetCashTransactionsNotImported(mDataSource.GetSelected().ObjectID);
		}

		public override void UpdateActions()
		{
			bool oneRowSelected = GetSelectedBos().Count == 1;
			mFrame.DeleteAction.Enabled = IsDeleteable();
			// Detail and import need exactly one selected row; delete only depends on
			// IsDeleteable.
			mFrame.DetailAction.Enabled = IsStateEnabled(StateNavigation.NEXT_STATE) && oneRowSelected;
			mFrame.ImportAction.Enabled = IsImportable() && oneRowSelected;
		}

		public override bool GridIsCellEditable(int col, int row)
		{
			return false;
		}

		public override VCellFormatter GridGetCellFormatter(int col, int row)
		{
			VDateCellFormatter dateFormatter = new VDateCellFormatter();
			// Columns 3 and 4 hold the VDate values written by FillData.
			if (col == 3 || col == 4) return dateFormatter;
			return null;
		}

		public override bool IsCreateable()
		{
			return false;
		}

		public void Import()
		{
			CashTransactionAuditShort data;
			CashTransactionAudit curr = null;
			data = null;
			try
			{
				using (VWaitCursor wc = new VWaitCursor())
				{
					curr = GetSelected();
					curr.Import();
					data = curr.ShortData;
					FillData();
					// Success means the import left no exception; only then, and only in the
					// non-imported view, is the row removed from the list.
					mController.ImportSucceed(!data.HasException());
					if (data.HasException()) return;
					if (mWithImported) return;
					mFromImport = true;
					try
					{
						DoDelete();
					}
					finally
					{
						// Resetting in finally keeps later user deletes from skipping the prompt
						// if DoDelete throws.
						mFromImport = false;
					}
				}
			}
			catch (VException ex)
			{
				mDocumentController.ShowException(ex);
			}
		}
		public bool IsImportable()
		{
			return IsValid() && !GetSelected().ShortData.Imported;
		}

		public void SetWithImported(bool withImported)
		{
			mWithImported = withImported;
		}

		public override void Delete()
		{
			TransferSessionListState dataSource = null;
			List<CashTransactionAudit> selectedBos = GetSelectedBos();
			// Several rows are confirmed once and deleted as a batch; declining throws
			// InternalException, so the notification below never runs.
			if (selectedBos.Count > 1)
			{
				if (ShouldDelete())
				{
					CashTransactionAudit.DeleteCashTransactionAudits(selectedBos);
					mBoDeleted = true;
				}
				else
				{
					throw new InternalException("Don't delete.");
				}
			}
			else
			{
				DoDelete();
			}
			dataSource = GetState(StateNavigation.PREVIOUS_STATE) as TransferSessionListState;
			// Example: with ItemsContained 3 and three rows deleted, the session list gets
			// BoDeletedInBatch; deleting two of three reloads the session instead.
			if(dataSource != null && mBoDeleted && selectedBos.Count == dataSource.GetSelected().ItemsContained)
			{
				mBoDeleted = false;
				dataSource.NotifyState(TransferSessionListState.BoDeletedInBatch);
			}
			else if (dataSource != null)
			{
				dataSource.GetSelected().Reload();
			}
		}

		public override void DeleteImpl()
		{
			if (!mFromImport)
			{
				base.DeleteImpl();
				mBoDeleted = true;
			}
		}

		public override bool ShouldDelete()
		{
			if (!mFromImport)
			{
				return base.ShouldDelete();
			}
			return true;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// The finally guarantees base disposal runs even if detaching the frame throws.
				try
				{
					DetachFrame();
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
