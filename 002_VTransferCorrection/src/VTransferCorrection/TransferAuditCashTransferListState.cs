/*
 * Shows the cash transfer audit records of the session selected in a data source as a grid list,
 * fills each row, enables the frame's actions and imports or deletes records. Which records are
 * loaded depends on mWithImported, which SetWithImported sets before loading. Initialize binds the
 * frame and grid to this state and then passes the selected record, or an empty interface, to the
 * document controller. Import reuses the delete path with mFromImport set, so ShouldDelete answers
 * true and DeleteImpl does nothing during that call.
 */
using System;
using System.Collections.Generic;
using VarCom10;
using FrameworkWrapper;
using VFrameworkComponents;
using TransferWrapper;
using BaseWrapper;

namespace VTransferCorrection {
  public class TransferAuditCashTransferListState : NewCallbackListState<CashTransferAudit, CashTransferAuditCallback, EmptyData> {
 
 // Methods 

      public TransferAuditCashTransferListState () {}

      /// <summary>
      /// The base state gets the controller and the frame's grid, so mGrid refers to that same
      /// grid.
      /// </summary>
      public TransferAuditCashTransferListState (TVTransferAuditCashTransferListFrame frame, TransferCorrectionController controller, DataSource<TransferSession, EmptyData> dataSource)
        : base(controller, frame.Grid) {
        mFrame = frame;
        mController = controller;
        mDataSource = dataSource;
      }

      private void ReleaseFrame () {
        mFrame.SetState(null);
      }

      public override TVTranslator GetTranslator () {
        return mFrame.ListTranslator;
      }

      public override void Initialize () {
        mFrame.SetState(this);
        mGrid.SetState(this);
        
        // Records are loaded only on first use; after that the list is reinitialized, unless the
        // back button was pressed, in which case the existing list stays as it is.
        if (mBos == null)
          Load();
        else if (!mController.IsBackToolButtonPressed()) {
          SetLoaded(false);
          base.Initialize();
        }

        // Without a valid selection, mPos is reset to -1 and the document controller gets an empty
        // interface instead of an earlier record.
        if (!IsValid()) {
          mPos = -1;
          mDocumentController.SetBoInterface(new EmptyBoInterface());
        }
        else
          mDocumentController.SetBoInterface(GetSelected());

        mController.UpdateActions();
      }

      public override void FillData () {
        CashTransferAudit cashTransferAudit = null;
        
        if (!IsValid())
          return;

        using (Guard docGuard = new Guard(mDocumentController)) {
          cashTransferAudit = GetSelected();
          mGrid.SetCellValue(0, mPos, cashTransferAudit.CompanyID);
          mGrid.SetCellValue(1, mPos, cashTransferAudit.ReferenceNumber);
					mGrid.SetCellValue(2, mPos, cashTransferAudit.SequenceNumber);
          // Columns 3 and 4 hold VDate values, matching the date formatter that
          // GridGetCellFormatter returns for those columns.
          mGrid.SetCellValue(3, mPos, new VDate(cashTransferAudit.DocumentDate));
          mGrid.SetCellValue(4, mPos, new VDate(cashTransferAudit.TransactionDate));

          // Column 5 shows the record's exception message, or an empty string when there is none.
          // If reading the message throws a VException, the cell shows "Error" and the exception
          // is reported, while columns 0 to 4 keep their values.
          try {
            if (cashTransferAudit.HasException)
              mGrid.SetCellValue(5, mPos, GetExceptionMessage(cashTransferAudit.Exception));
            else
              mGrid.SetCellValue(5, mPos, "");
          }
          catch (VException ex) {
            mGrid.SetCellValue(5, mPos, "Error");
            mDocumentController.ShowException(ex);
          }
        }
      }

      public override void RetrieveData () {}

      public override String GetId () {
        return STATE_ID;
      }

      public override CashTransferAuditCallback GetCallback () {
          // Both callbacks use the ObjectID of the session selected in mDataSource; the first
          // covers all of its cash transfers, the second only those not imported.
          if (mWithImported)
            return CashTransferAudit.GetCashTransfersForSession(mDataSource.GetSelected().ObjectID);
          else
            return CashTransferAudit.GetCashTransfersNotImported(mDataSource.GetSelected().ObjectID);
      }

      public override void UpdateActions () {
        // Detail and Import need exactly one selected row, so selecting two rows disables both,
        // while Delete depends only on IsDeleteable.
        bool listEntryIsSelected = GetSelectedBos().Count == 1 ? true : false;

        mFrame.DeleteAction .Enabled = IsDeleteable();

        mFrame.DetailAction .Enabled = IsStateEnabled(StateNavigation.NEXT_STATE) && listEntryIsSelected;
        mFrame.ImportAction.Enabled = IsImportable() && listEntryIsSelected;
      }

      public override Boolean GridIsCellEditable (Int32 col, Int32 row) {
        Boolean isCellEditable = false;

        return isCellEditable;
      }

      /// <summary>
      /// Columns 3 and 4 get the date formatter; every other column gets null.
      /// </summary>
      public override VCellFormatter GridGetCellFormatter (Int32 col, Int32 row) {
        VCellFormatter formatter = null;
        VDateCellFormatter dateFormatter = new VDateCellFormatter();
        if (col == 3 || col == 4)
          formatter = dateFormatter;
        else
          formatter = null;

        return formatter;
      }

      public override Boolean IsCreateable () {
        return false;
      }


      /// <summary>
      /// The selected record is imported under a wait cursor and its row is refilled. The
      /// controller is told the import succeeded when no exception was recorded. The row leaves the
      /// list only when the import succeeded and imported records are hidden.
      /// </summary>
      public void Import () {
        CashTransferAudit cashTransferAudit = null;

        try {
          using (VWaitCursor wc = new VWaitCursor()) {
            cashTransferAudit = GetSelected();
            cashTransferAudit.Import();
            FillData();

            mController.ImportSucceed(!cashTransferAudit.HasException);

            if (cashTransferAudit.HasException)
              return;

            if (mWithImported)
              return;
            
            mFromImport = true;
            try {
              DoDelete();
            }
            finally {
              // The flag is reset even if DoDelete throws, so later deletes ask for confirmation
              // and delete normally again.
              mFromImport = false;
            }
          }
        }
        catch (VException ex) {
          mDocumentController.ShowException(ex);
        }
      }

      public Boolean IsImportable () {
        Boolean isImportable = false;
        if (IsValid()) {
          CashTransferAudit transferAudit = GetSelected();
          if (!transferAudit.Imported)
            isImportable = true;
        }
        return isImportable;
      }

      public void SetWithImported (Boolean withImported) {
        mWithImported = withImported;
      }
      public override void Delete () {
        VFrameworkComponents.TransferSessionListState transferSessionListState = null;
        List<CashTransferAudit> cashTransferAudits = null;

        cashTransferAudits = GetSelectedBos();

        // Several selected rows are deleted in one batch after confirmation; declining throws an
        // InternalException.
        if (cashTransferAudits.Count > 1) {
          if (ShouldDelete()) {
            CashTransferAudit.DeleteCashTransferAudits(cashTransferAudits);
            mBoDeleted = true;
          }
          else
            throw new InternalException("Don't delete.");

        }
        else
          DoDelete();

        // When rows were deleted and their count equals the selected session's ItemsContained, the
        // session list is notified of a batch deletion. For example, 3 of 3 items notifies, while
        // 2 of 3 reloads the session instead. mBoDeleted is cleared only in the notify branch.
        transferSessionListState = GetState(StateNavigation.PREVIOUS_STATE) as TransferSessionListState;

        if (transferSessionListState != null && mBoDeleted && cashTransferAudits.Count == transferSessionListState.GetSelected().ItemsContained) {
          mBoDeleted = false;
          transferSessionListState.NotifyState(TransferSessionListState.BoDeletedInBatch);
        }
        else if (transferSessionListState != null)
          transferSessionListState.GetSelected().Reload();

      }
      public override void DeleteImpl () 
      {
        if (!mFromImport)
        {
          base.DeleteImpl();
          mBoDeleted = true;
        }
      }

      public override Boolean ShouldDelete () {
        Boolean shouldDelete = false;

        if (!mFromImport)
          shouldDelete = base.ShouldDelete();
        else
          shouldDelete = true;

        return shouldDelete;
      }

      #region IDisposable Members
      /// <summary>
      /// ReleaseFrame runs before the base disposal, and the finally block makes the base disposal
      /// happen even if it throws.
      /// </summary>
      [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
      protected override void Dispose (Boolean disposing) {
        if (disposing) {
          try {
            ReleaseFrame();
          }
          finally {
            base.Dispose(true);
          }
        }
        else {
          base.Dispose(false);
        }
      }
      #endregion

    #region Framework Data Members

      private TVTransferAuditCashTransferListFrame mFrame;
      private TransferCorrectionController mController;
      private DataSource<TransferSession, EmptyData> mDataSource;

      private Boolean mWithImported = false;
      private Boolean mFromImport = false;
      private Boolean mBoDeleted = false;

      /// <summary>
      /// Returned by GetId to identify this state.
      /// </summary>
      public static string STATE_ID = "TransferAuditCashTransferListState";

      #endregion
  }
}
