/*
 * Drives a read-only grid listing the personal account audit records of the transfer session
 * currently selected in the session data source. The list is loaded through a callback that
 * includes or leaves out already imported records, depending on the mWithImported flag. FillData
 * writes the selected record into columns 0 to 8. Import imports the selected record, retrying
 * with true after the user agrees when error 1245 comes back, and reports the outcome to the
 * controller. Delete handles single and multiple selections, then tells the preceding session list
 * either that the batch was deleted or that it must reload.
 */
using System;
using systemw = System.Windows.Forms;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using BaseWrapper;
using VarCom10;
using FrameworkWrapper;
using VFrameworkComponents;
using TransferWrapper;




namespace VTransferCorrection
{
  public class TransferAuditPersonalAccountListState : NewCallbackListState<PersonalAccountAudit, 
                                                                                         PersonalAccountAuditCallback, 
                                                                                         EmptyData>
  {
    /// <summary>
    /// Frame that owns the grid, the actions and the translator; it is attached in Initialize and
    /// detached again in DisposeMembers.
    /// </summary>
    private TVTransferAuditPersonalAccountListFrame mFrame;
    private TransferCorrectionController mController;
    private DataSource<FrameworkWrapper.TransferSession, EmptyData> mDataSource;
    /// <summary>
    /// Maps PersonalAccountTypeEnum values to display text for column 0; this state creates it,
    /// registers it and disposes it.
    /// </summary>
    private VTransferStringLists.TransferPersonalAccountTypeStringList mPersonalAccountTypeStringList;
    public static string STATE_ID = "TransferAuditPersonalAccountListState";

    /// <summary>
    /// Set through SetWithImported; GetCallback reads it when the list loads, and Import reads it
    /// to decide whether an imported record stays in the list.
    /// </summary>
    private bool mWithImported;
    /// <summary>
    /// True only while Import runs DoDelete, so ShouldDelete skips the confirmation and DeleteImpl
    /// does nothing.
    /// </summary>
    private bool mFromImport;
    /// <summary>
    /// Records that a real delete happened; Delete reads it to decide between notifying the session
    /// list and reloading the session.
    /// </summary>
    private bool mBoDeleted;

    public TransferAuditPersonalAccountListState(TVTransferAuditPersonalAccountListFrame frame, TransferCorrectionController controller,
                                                 DataSource<FrameworkWrapper.TransferSession, EmptyData> dataSource)
      : base(controller, frame.Grid)
    {
      this.mFrame = frame;
      this.mController = controller;
      this.mDataSource = dataSource;
      this.mPersonalAccountTypeStringList = new VTransferStringLists.TransferPersonalAccountTypeStringList();
      // mFrame must be assigned first, because GetTranslator reads the translator from the frame.
      this.GetTranslator().Register(this.mPersonalAccountTypeStringList, "PersonalAccountTypeStringList");
    }

    private void DisposeMembers()
    {
      this.mFrame.SetState(null);
      VTransferStringLists.TransferPersonalAccountTypeStringList accountTypeStringList = 
                                                           this.mPersonalAccountTypeStringList;
      if (accountTypeStringList != null)
        ((IDisposable) accountTypeStringList).Dispose();
    }

    public override TVTranslator GetTranslator()
    {
      return this.mFrame.ListTranslator;
    }

    /// <summary>
    /// Loads the list on first use; otherwise marks it as not loaded and reinitialises it, except
    /// when returning through the back button, where the loaded rows are kept.
    /// </summary>
    public override void Initialize()
    {
      this.mFrame.SetState(this);
      this.mGrid.SetState((VBaseListState) this);
      if (this.mBos == null)
        ((NewCallbackListStateBase<PersonalAccountAudit, PersonalAccountAuditCallback, EmptyData>) 
                                                      this).Load();
      else if (!this.mController.IsBackToolButtonPressed())
      {
        this.SetLoaded(false);
        base.Initialize();
      }
      // With no valid selection the position is reset to -1 and an empty interface is installed,
      // so the document controller never holds a stale record.
      if (!((VNewListState<PersonalAccountAudit, EmptyData>) this).IsValid())
      {
        ((VNewListState<PersonalAccountAudit, EmptyData>) this).mPos = -1;
        this.mDocumentController.SetBoInterface((BWBoInterface) new EmptyBoInterface());
      }
      else
        this.mDocumentController.SetBoInterface((IBo) ((VNewListState<PersonalAccountAudit, EmptyData>) 
                                                                  this).GetSelected());
      this.mController.UpdateActions();
    }

    /// <summary>
    /// Writes the selected record into row mPos; column order is 0 type text, 1 company ID, 2 code,
    /// 3 name, 4 address, 5 town, 6 country, 7 sundry account, 8 exception text.
    /// </summary>
    public override void FillData()
    {
      PersonalAccountAudit selected;
      PersonalAccountAuditA wrapperA;
      string exceptionText;
      Guard guard = (Guard) null;
      selected = (PersonalAccountAudit) null;
      wrapperA = (PersonalAccountAuditA) null;
      exceptionText = null;
      if (!((VNewListState<PersonalAccountAudit, EmptyData>) this).IsValid())
        return;
      Guard newGuard = new Guard(this.mDocumentController);
      bool flag = false;
      try
      {
        guard = newGuard;
        selected = ((VNewListState<PersonalAccountAudit, EmptyData>) this).GetSelected();
        wrapperA = selected.PersonalAccountAuditAObject;
        this.mGrid.SetCellValue(1, ((VNewListState<PersonalAccountAudit, EmptyData>) this).mPos, 
                                                                              wrapperA.CompanyID);
        this.mGrid.SetCellValue(0, ((VNewListState<PersonalAccountAudit, EmptyData>) this).mPos, 
            ((VEnumStringList<PersonalAccountTypeEnum>) this.mPersonalAccountTypeStringList).GetString(
                                                                                  wrapperA.PersonalAccountType));
        // Column 8 stays empty for a record without an exception; if reading the short text itself
        // throws a VException, a fixed fallback message is shown instead.
        exceptionText = "";
        if (wrapperA.HasException)
        {
          try
          {
            exceptionText = wrapperA.ExceptionShortText;
          }
          catch (VException)
          {
            exceptionText = "Exception is unknown";
          }
        }
        this.mGrid.SetCellValue(2, ((VNewListState<PersonalAccountAudit, EmptyData>) this).mPos, 
                                                                                     wrapperA.Code);
        this.mGrid.SetCellValue(7, ((VNewListState<PersonalAccountAudit, EmptyData>) this).mPos, 
                                                                           wrapperA.SundryAccount);
        this.mGrid.SetCellValue(3, ((VNewListState<PersonalAccountAudit, EmptyData>) this).mPos, 
                                                                                     wrapperA.Name);
        this.mGrid.SetCellValue(4, ((VNewListState<PersonalAccountAudit, EmptyData>) this).mPos, 
                                                                                  wrapperA.Address);
        this.mGrid.SetCellValue(5, ((VNewListState<PersonalAccountAudit, EmptyData>) this).mPos, 
                                                                                     wrapperA.Town);
        this.mGrid.SetCellValue(6, ((VNewListState<PersonalAccountAudit, EmptyData>) this).mPos, 
                                                                                  wrapperA.Country);
        this.mGrid.SetCellValue(8, this.mPos, exceptionText);
        flag = true;
      }
      finally
      {
        if (!flag)
          ((IDisposable) guard).Dispose();
      }
      ((IDisposable) guard).Dispose();
    }

    public override void RetrieveData()
    {
    }

    public override string GetId()
    {
      return STATE_ID;
    }

    /// <summary>
    /// Both queries take the ObjectID of the session selected in mDataSource, so a session must be
    /// selected before the list loads.
    /// </summary>
    public override PersonalAccountAuditCallback GetCallback()
    {
      PersonalAccountAuditCallback accountsForSession;
      if (this.mWithImported)
        accountsForSession = 
             PersonalAccountAudit.GetPersonalAccountsForSession(((BWObjectStruct) this.mDataSource.GetSelected()).ObjectID);
      else
        accountsForSession =
             PersonalAccountAudit.GetPersonalAccountsNotImported(((BWObjectStruct) this.mDataSource.GetSelected()).ObjectID);
      return accountsForSession;
    }

    public override void UpdateActions()
    {
      // Detail and import need exactly one selected record; delete depends only on IsDeleteable,
      // so it also covers multiple selections.
      bool singleSelected = this.GetSelectedBos().Count == 1;
      this.mFrame.DeleteAction.Enabled = this.IsDeleteable();
      this.mFrame.DetailAction.Enabled = this.IsStateEnabled(StateNavigation.NEXT_STATE) && singleSelected;
      this.mFrame.ImportAction.Enabled = this.IsImportable() && singleSelected;
    }

    public override bool GridIsCellEditable(int col, int row)
    {
      return false;
    }

    /// <summary>
    /// Only column 7, the sundry account flag, gets a boolean formatter; the other columns get null
    /// and use default display.
    /// </summary>
    public override VCellFormatter GridGetCellFormatter(int col, int row)
    {
      VCellFormatter vcellFormatter;
      VBoolCellFormatter vboolCellFormatter = (VBoolCellFormatter) null;
      vboolCellFormatter = new VBoolCellFormatter();
      if (col == 7)
        vcellFormatter = (VCellFormatter) vboolCellFormatter;
      else
        vcellFormatter = (VCellFormatter) null;
      return vcellFormatter;
    }

    public override bool IsCreateable()
    {
      return false;
    }

    public void Import()
    {
      VWaitCursor vwaitCursor = (VWaitCursor) null;
      try
      {
        vwaitCursor = new VWaitCursor();
        bool flag = false;
        try
        {
          // The first attempt passes false; the call with true is made only after the user
          // confirms the error 1245 dialog with OK.
          this.GetSelected().Import(false);
          // The row is refreshed after each import attempt so that column 8 shows the current
          // exception text.
          this.FillData();
          if (this.GetSelected().PersonalAccountAuditAObject.HasException)
          {
            VException exception = this.GetSelected().PersonalAccountAuditAObject.Exception;
            if (exception.ErrorNumber() == 1245)
            {
              systemw::DialogResult dialogResult = 
                                 TVMessageDialog.MessageDlg(this.GetSelected().PersonalAccountAuditAObject.
                                                                             ExceptionShortText, 
                                                                             systemw::MessageBoxIcon.Question, 
                                                                             systemw::MessageBoxButtons.OKCancel,
                                                                              0);
              if (dialogResult == systemw::DialogResult.OK)
              {
                this.GetSelected().Import(true);
                this.FillData();
              }
            }
            if (exception is IDisposable disposable)
              disposable.Dispose();
          }
          // The controller receives true only when the record holds no exception after the last
          // attempt.
          this.mController.ImportSucceed(!this.GetSelected().PersonalAccountAuditAObject.HasException 
                                                                                                      ? true 
                                                                                                      : 
                                                                                                        false);
          if (this.GetSelected().PersonalAccountAuditAObject.HasException)
          {
            flag = true;
          }
          else if (this.mWithImported)
          {
            flag = true;
          }
          else
          {
            // Runs the delete sequence with mFromImport set, so ShouldDelete answers true without
            // asking and DeleteImpl skips the real delete; the finally clears the flag even if
            // DoDelete throws.
            this.mFromImport = true;
            try
            {
              this.DoDelete();
            }
            finally
            {
              this.mFromImport = false;
            }
            flag = true;
          }
        }
        finally
        {
          if (!flag)
            ((IDisposable) vwaitCursor).Dispose();
        }
        ((IDisposable) vwaitCursor).Dispose();
      }
      catch (VException ex)
      {
        // VExceptions from importing, or from the dialog path, are shown to the user and not
        // rethrown.
        this.mDocumentController.ShowException(ex);
      }
    }

    public bool IsImportable()
    {
      // Requires a valid selection and returns false for a record that is already imported, so
      // each record is offered for import only once.
      return this.IsValid() && !this.GetSelected().PersonalAccountAuditAObject.IsImported;
    }

    public void SetWithImported(bool withImported)
    {
      this.mWithImported = withImported;
    }

    /// <summary>
    /// During Import the confirmation is bypassed; otherwise the base rule decides.
    /// </summary>
    public override bool ShouldDelete()
    {
      bool flag;
      if (!this.mFromImport)
        flag = base.ShouldDelete();
      else
        flag = true;
      return flag;
    }

    public override void DeleteImpl()
    {
      // An import-driven delete leaves mBoDeleted unchanged, so the session list reloads rather
      // than being told that the batch was deleted.
      if (this.mFromImport)
        return;
      base.DeleteImpl();
      this.mBoDeleted = true;
    }

    public override void Delete()
    {
      List<PersonalAccountAudit> selectedBos = ((VNewListState<PersonalAccountAudit, EmptyData>) this).
                                                                                       GetSelectedBos();
      // With several records selected, one confirmation covers them all and each is deleted
      // directly; declining throws InternalException, which stops the session-list update below.
      if (selectedBos.Count > 1)
      {
        if (this.ShouldDelete())
        {
          foreach (PersonalAccountAudit personalAccountAudit in selectedBos)
            personalAccountAudit.Delete();
          this.mBoDeleted = true;
        }
        else
          throw new InternalException("Don't delete.");
      }
      else
        ((VNewListState<PersonalAccountAudit, EmptyData>) this).DoDelete();
      TransferSessionListState transferSessionListState = 
                                                   this.GetState(StateNavigation.PREVIOUS_STATE) as TransferSessionListState;
      // If a delete happened and the number of selected records equals the session's
      // ItemsContained, for example 3 of 3, the whole batch is gone and the session list is
      // notified; otherwise the selected session is reloaded.
      if (transferSessionListState != null &&
                this.mBoDeleted && selectedBos.Count == ((DBListState<FrameworkWrapper.TransferSession, EmptyData>) 
                                                                                                transferSessionListState).GetSelected().ItemsContained)
      {
        this.mBoDeleted = false;
        transferSessionListState.NotifyState(TransferSessionListState.BoDeletedInBatch);
      }
      else if (transferSessionListState != null)
        ((DBListState<FrameworkWrapper.TransferSession, EmptyData>) transferSessionListState).GetSelected().Reload();
    }

    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose(bool disposing)
    {
      // Members are released only when disposing explicitly; the finally ensures
      // base.Dispose(true) runs even if DisposeMembers throws.
      if (disposing)
      {
        try
        {
          this.DisposeMembers();
        }
        finally
        {
          base.Dispose(true);
        }
      }
      else
        base.Dispose(false);
    }
  }
}
