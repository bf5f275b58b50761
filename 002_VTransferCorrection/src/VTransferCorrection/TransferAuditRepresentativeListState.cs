/*
 * A grid list of the representatives of the session that is selected in the data source, with
 * import and delete actions. The frame is attached in Initialize and detached in Dispose.
 * GetCallback loads either every representative of the session or only those not yet imported,
 * depending on mWithImported. A successful import, when only non-imported rows are listed,
 * triggers DoDelete with mFromImport set; while that flag is set, ShouldDelete returns true and
 * DeleteImpl skips base.DeleteImpl. After any delete, the previous TransferSessionListState is
 * either notified of a whole-batch delete or has its selected session reloaded.
 */
using System;
using System.Collections.Generic;
using BaseWrapper;
using FrameworkWrapper;
using TransferWrapper;
using VarCom10;
using VFrameworkComponents;

namespace VTransferCorrection
{
	public class TransferAuditRepresentativeListState : NewCallbackListState<TransferAuditRepresentative, TransferAuditRepresentativeCallback, EmptyData>
	{
		/// <summary>
		/// The class name, returned by GetId.
		/// </summary>
		public static String STATE_ID = typeof(VTransferCorrection.TransferAuditRepresentativeListState).Name;

		private TVTransferAuditRepresentativeListFrame mFrame = null;

		private TransferCorrectionController mController = null;

		private DataSource<TransferSession, EmptyData> mDataSource = null;

		/// <summary>
		/// Selects the callback used for loading, and whether a successfully imported row is kept.
		/// </summary>
		private bool mWithImported = false;

		/// <summary>
		/// True only while Import runs DoDelete; the finally block in Import resets it.
		/// </summary>
		private bool mFromImport = false;

		/// <summary>
		/// Set by batch deletes and by DeleteImpl; Delete clears it only when it notifies the
		/// session list.
		/// </summary>
		private bool mBoDeleted = false;

		public TransferAuditRepresentativeListState(TVTransferAuditRepresentativeListFrame frame, TransferCorrectionController controller, DataSource<TransferSession, EmptyData> dataSource)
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
			// First use loads the list. Later, the list is re-initialized unless the back button
			// was pressed, in which case neither happens.
			if (mBos == null)
			{
				Load();
			}
			else if (!mController.IsBackToolButtonPressed())
			{
				SetLoaded(false);
				base.Initialize();
			}
			// Without a valid selection the position is reset to -1 and an empty business object
			// interface is set.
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

		// Block dates are DB dates, "*" (default) or empty: shown as short dates or as they are.
		private static string BlockDateText(string dbDate)
		{
			// "*" and "" are returned as they are, and so is null; anything else is treated as a
			// DB date and shown as a short date.
			if (String.IsNullOrEmpty(dbDate) || dbDate.Equals("*"))
			{
				return dbDate;
			}
			return DateHelper.DBDateToVcl(dbDate).ToShortDateString();
		}

		public override void FillData()
		{
			if (!IsValid())
			{
				return;
			}
			using (Guard g = new Guard(mDocumentController))
			{
				TransferAuditRepresentative curr = GetSelected();
				mGrid.SetCellValue(0, mPos, curr.CompanyID);
				mGrid.SetCellValue(1, mPos, curr.RepresentativeNumber);
				mGrid.SetCellValue(2, mPos, curr.AreaManagerCode);
				// Any VException from date conversion or from the exception message puts "Error"
				// in column 5 and is shown by the document controller.
				try
				{
					mGrid.SetCellValue(3, mPos, BlockDateText(curr.BlockFromDate));
					mGrid.SetCellValue(4, mPos, BlockDateText(curr.BlockUntilDate));
					if (curr.HasException)
					{
						mGrid.SetCellValue(5, mPos, GetExceptionMessage(curr.ExceptionTransfer));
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

		/// <summary>
		/// Nothing is read back from the grid; GridIsCellEditable returns false for every cell.
		/// </summary>
		public override void RetrieveData()
		{
		}

		public override String GetId()
		{
			return STATE_ID;
		}

		public override TransferAuditRepresentativeCallback GetCallback()
		{
			if (mWithImported)
			{
				return TransferAuditRepresentative.GetRepresentativesForSession(mDataSource.GetSelected().ObjectID);
			}
			return TransferAuditRepresentative.GetRepresentativesNotImported(mDataSource.GetSelected().ObjectID);
		}

		public override void UpdateActions()
		{
			// Detail and Import need exactly one selected row, while Delete depends only on
			// IsDeleteable.
			bool oneRowSelected = GetSelectedBos().Count == 1;
			mFrame.DeleteAction.Enabled = IsDeleteable();
			mFrame.DetailAction.Enabled = IsStateEnabled(StateNavigation.NEXT_STATE) && oneRowSelected;
			mFrame.ImportAction.Enabled = IsImportable() && oneRowSelected;
		}

		public override bool GridIsCellEditable(int col, int row)
		{
			return false;
		}

		public override VCellFormatter GridGetCellFormatter(int col, int row)
		{
			return null;
		}

		public override bool IsCreateable()
		{
			return false;
		}

		public void Import()
		{
			TransferAuditRepresentative curr = null;
			try
			{
				using (VWaitCursor wc = new VWaitCursor())
				{
					curr = GetSelected();
					curr.Import();
					FillData();
					// ImportSucceed gets true only when the import left no exception on the row,
					// which FillData has just written to the grid.
					mController.ImportSucceed(!curr.HasException);
					if (curr.HasException) return;
					// An imported row stays in the list when imported rows are listed too.
					if (mWithImported) return;
					mFromImport = true;
					try
					{
						DoDelete();
					}
					finally
					{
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
			// A row can be imported only when a row is validly selected and that row has not been
			// imported yet.
			return IsValid() && !GetSelected().Imported;
		}

		public void SetWithImported(bool withImported)
		{
			mWithImported = withImported;
		}

		public override void Delete()
		{
			TransferSessionListState dataSource = null;
			List<TransferAuditRepresentative> selectedBos = GetSelectedBos();
			// With more than one row selected, one confirmation covers the batch; refusing throws
			// InternalException and skips the session update below.
			if (selectedBos.Count > 1)
			{
				if (ShouldDelete())
				{
					TransferAuditRepresentative.DeleteRepresentatives(selectedBos);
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
			// Example: the session holds 3 items and all 3 selected rows were deleted, so the
			// session list gets BoDeletedInBatch; otherwise the session is reloaded.
			if (dataSource != null && mBoDeleted && selectedBos.Count == dataSource.GetSelected().ItemsContained)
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
			// During an import, neither the base delete runs nor is mBoDeleted set.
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
				// The frame is detached first, and the base class is disposed even if detaching
				// throws.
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
