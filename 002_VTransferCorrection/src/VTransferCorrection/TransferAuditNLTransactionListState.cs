/*
 * Drives a read-only grid of nominal ledger transaction audit records for the transfer session
 * selected in a data source, and lets the user filter, import, delete and print them. GetFilter
 * builds a TransactionFilter from the frame's fields, and GetCallback passes it with the session's
 * ObjectID to fetch the rows. FillData writes the current row's values into the grid. Import
 * imports the selected record and, when imported rows are hidden, runs DoDelete with mFromImported
 * set, so ShouldDelete answers true without asking and DeleteImpl skips the base deletion. Delete
 * then either notifies the previous session list state of a batch deletion or reloads its selected
 * session.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FrameworkStringLists;
using FrameworkWrapper;
using NomledgerWrapper;
using NomledgerStringLists;
using TransferWrapper;
using VarCom10;
using VFrameworkComponents;

namespace VTransferCorrection
{
    public class TransferAuditNLTransactionListState : 
        NewCallbackListState<NominalLedgerTransactionAudit,
            NominalLedgerTransactionAuditCallback, EmptyData>
    {
        /// <summary>
        /// Grid column indices shared by FillData, which writes the cells, and
        /// GridGetCellFormatter, which picks date formatting for columns 3 and 4.
        /// </summary>
        private const int GRID_COMPANY_ID_COL = 0;
        private const int GRID_REF_COL = 1;
        private const int GRID_SEQU_COL = 2;
        private const int GRID_DOC_DATE_COL = 3;
        private const int GRID_TRAN_DATE_COL = 4;
        private const int GRID_IMPORT_STATUS = 5;

        // For Transaction Costcenter GetString
        protected NomledgerStringLists.TransactionCostcenterEnumStringList mTransactionCostcenterEnumStringList = null;

        /// <summary>
        /// Created on the first Initialize and kept afterwards, so the user combo box is filled and
        /// reset only once; released in Dispose.
        /// </summary>
        protected UserStringList mUserStringList = null;

        /// <summary>
        /// Returned by GetId to identify this state in navigation.
        /// </summary>
        public static string STATE_ID = "TransferAuditNLTransactionListState";

        private TVTransferAuditNLTransactionListFrame mFrame = null;
        private TransferCorrectionController mController = null;

        private DataSource<TransferSession, EmptyData> mDataSource = null;

        /// <summary>
        /// Set through SetWithImported. When false, the filter asks only for not-imported rows, and
        /// a successful Import is followed by the delete step.
        /// </summary>
        private bool mWithImported = false;
        /// <summary>
        /// True only while Import runs DoDelete; the finally block there resets it even if the
        /// delete throws.
        /// </summary>
        private bool mFromImported = false;
        /// <summary>
        /// Set after any deletion, then read and cleared in Delete to decide whether the whole
        /// session was emptied.
        /// </summary>
        private bool mBoDeleted = false;

        public TransferAuditNLTransactionListState(TVTransferAuditNLTransactionListFrame frame,
            TransferCorrectionController controller, DataSource<TransferSession, EmptyData> ds)
            : base(controller, frame.Grid)
        {
            // mFrame must be assigned before the registration below, because GetTranslator reads
            // mFrame.ListTranslator.
            mFrame = frame;
            mController = controller;
            mDataSource = ds;

            mTransactionCostcenterEnumStringList = new NomledgerStringLists.TransactionCostcenterEnumStringList();
            GetTranslator().Register(mTransactionCostcenterEnumStringList, "TransactionCostcenterEnumStringList");
            // Called directly so the cost center combo box is filled before the first filter is
            // built.
            TranslationStarted();
        }

        /// <summary>
        /// Runs only from Dispose(bool) when disposing. It detaches this state from the frame and
        /// frees both string lists.
        /// </summary>
        private void Dispose()
        {
            mFrame.SetState(null);

            if (mUserStringList != null)
            {
                mUserStringList.Dispose();
            }
            if (mTransactionCostcenterEnumStringList != null)
            {
                mTransactionCostcenterEnumStringList.Dispose();
            }
        }

        public override TVTranslator GetTranslator()
        {
            return mFrame.ListTranslator;
        }

        public override void Initialize()
        {
            mFrame.SetState(this);
            mGrid.SetState(this);

            if (mUserStringList == null)
            {
                mUserStringList = new UserStringList(true);
                mFrame.UserComboBox.VItems = mUserStringList;
                mFrame.UserComboBox.SelectedIndex = 0;
            }

            // When the user navigated back, the base initialization and reload are skipped, so the
            // existing list and selection are kept.
            if (!mController.IsBackToolButtonPressed())
            {
                SetLoaded(false);

                base.Initialize();
            }

            // With no valid selection, the position is reset to -1 and the document controller
            // gets an empty interface, so actions do not act on a stale record.
            if (!IsValid())
            {
                mPos = -1;
                mDocumentController.SetBoInterface(new BaseWrapper.EmptyBoInterface());
            }
            else
            {
                mDocumentController.SetBoInterface(GetSelected());
            }

            mController.UpdateActions();
        }

        /// <summary>
        /// Writes only the row at mPos, taking its values from the selected record.
        /// </summary>
        public override void FillData()
        {
            NominalLedgerTransactionAudit NLTransAudit = null;

            if (!IsValid())
                return;

            NLTransAudit = GetSelected();
            mGrid.SetCellValue(GRID_COMPANY_ID_COL, this.mPos, NLTransAudit.CompanyID);
            mGrid.SetCellValue(GRID_REF_COL, this.mPos, NLTransAudit.ReferenceNumber);
            mGrid.SetCellValue(GRID_SEQU_COL, this.mPos, NLTransAudit.SequenceNumber);
            mGrid.SetCellValue(GRID_DOC_DATE_COL, this.mPos, NLTransAudit.DocumentDate);
            mGrid.SetCellValue(GRID_TRAN_DATE_COL, this.mPos, NLTransAudit.TransactionDate);

            // Reading the exception state can throw VException; the status cell then shows "Error"
            // instead of letting the exception escape the grid refresh.
            try
            {
                if (NLTransAudit.HasException)
                {
                    mGrid.SetCellValue(GRID_IMPORT_STATUS, this.mPos, NLTransAudit.ExceptionShortText, true);
                }
                else
                {
                    mGrid.SetCellValue(GRID_IMPORT_STATUS, this.mPos, "");
                }
            }
            catch (BaseWrapper.VException)
            {
                mGrid.SetCellValue(GRID_IMPORT_STATUS, this.mPos, "Error", true);
            }

            mGrid.EndUpdate();
        }

        /// <summary>
        /// Empty because GridIsCellEditable always returns false, so the grid holds no edits to
        /// copy back.
        /// </summary>
        public override void RetrieveData()
        {
        }

        public override string GetId()
        {
            return STATE_ID;
        }

        public override NominalLedgerTransactionAuditCallback GetCallback()
        {
            // Needs a selected session in the data source. The filter is rebuilt on each call, so
            // the current field values apply.
            NominalLedgerTransactionAuditCallback TransAudit = NominalLedgerTransactionAudit.GetNominalLedgerTransactionsForSession(mDataSource.GetSelected().ObjectID, GetFilter());
            return TransAudit;
        }

        public override void UpdateActions()
        {
            // Detail and import need exactly one selected record. For example, with two rows
            // selected both are disabled, while delete depends only on IsDeleteable.
            bool oneSelected = this.GetSelectedBos().Count == 1;
            mFrame.DeleteAction.Enabled = this.IsDeleteable();
            mFrame.DetailAction.Enabled = this.IsStateEnabled(StateNavigation.NEXT_STATE) && oneSelected;
            mFrame.ImportAction.Enabled = IsImportable() && oneSelected;
        }

        public override VCellFormatter GridGetCellFormatter(int col, int row)
        {
            VDateCellFormatter vd = null;
            vd = new VDateCellFormatter();

            // Only the two date columns get a date formatter; every other column returns null.
            if (col == GRID_DOC_DATE_COL || col == GRID_TRAN_DATE_COL)
            {
                return vd;
            }
            return null;
        }

        public override bool GridIsCellEditable(int col, int row)
        {
            return false;
        }

        public override bool IsCreateable()
        {
            return false;
        }

        public void Import()
        {
            try
            {
                // The wait cursor is shown for the import, refresh and delete, and is released
                // when the using block ends.
                using (VWaitCursor waitCursor = new VWaitCursor())
                {
                    GetSelected().Import();
                    // Refreshes the row so the import status column shows any exception text
                    // produced by the import.
                    FillData();
                    // Passes true to the controller when the import left no exception on the
                    // record.
                    mController.ImportSucceed(!(GetSelected().HasException));

                    if (!GetSelected().HasException && !mWithImported)
                    {
                        // It will call delete without check what has just been done
                        mFromImported = true;
                        try
                        {
                            DoDelete();
                        }
                        finally
                        {
                            mFromImported = false;
                        }
                    }
                }
            }
            catch (BaseWrapper.VException e)
            {
                mDocumentController.ShowException(e);
            }
        }

        /// <summary>
        /// Importable means there is a valid selection that is not yet imported.
        /// </summary>
        public bool IsImportable()
        {
            bool boImportable = (IsValid() && !(GetSelected().IsImported));
            return boImportable;
        }

        public void SetWithImported(bool withImported)
        {
            mWithImported = withImported;
        }

        public override void Delete()
        {
            TransferSessionListState TransfSesListState = null;
            // With several records selected, one ShouldDelete confirmation covers all of them and
            // each is deleted directly. Refusing throws InternalException, which stops the session
            // update below.
            List<NominalLedgerTransactionAudit> NomLedTranAudits
                = this.GetSelectedBos();
            if (NomLedTranAudits.Count > 1)
            {
                if (ShouldDelete())
                {
                    foreach (NominalLedgerTransactionAudit NomLedTranAudit in NomLedTranAudits)
                    {
                        NomLedTranAudit.Delete();
                    }
                    this.mBoDeleted = true;
                }
                else
                {
                    throw new BaseWrapper.InternalException("Don't delete.");
                }
            }
            else
            {
                DoDelete();
            }

            // The previous state is expected to be the session list. If something was deleted and
            // the number of selected records equals the session's ItemsContained, it gets
            // BoDeletedInBatch. For example, 3 of 3 items deleted notifies it, while 2 of 3
            // reloads the session instead. Any other previous state is left alone.
            TransfSesListState = ((GetState(StateNavigation.PREVIOUS_STATE)) as TransferSessionListState);
            if (TransfSesListState != null
                && this.mBoDeleted
                && NomLedTranAudits.Count == TransfSesListState.GetSelected().ItemsContained)
            {
                this.mBoDeleted = false;
                TransfSesListState.NotifyState(TransferSessionListState.BoDeletedInBatch);
            }
            else if (TransfSesListState != null)
            {
                TransfSesListState.GetSelected().Reload();
            }
        }

        /// <summary>
        /// While Import runs its delete step, the base deletion is skipped and mBoDeleted stays
        /// unchanged.
        /// </summary>
        public override void DeleteImpl()
        {
            if (!mFromImported)
            {
                base.DeleteImpl();
                this.mBoDeleted = true;

            }
        }

        /// <summary>
        /// Skips the user confirmation during the delete step that Import starts.
        /// </summary>
        public override bool ShouldDelete()
        {
            if (!mFromImported)
            {
                return base.ShouldDelete();
            }
            return true;
        }

        public override bool IsPrintable()
        {
            return IsValid();
        }

        /// <summary>
        /// The language and session ObjectIDs are wrapped in using blocks, so both are disposed
        /// after PrintSession returns.
        /// </summary>
        public override BaseWrapper.VPrintCallback GetPrintCallback()
        {
            using (BaseWrapper.ObjectID objLacale = new BaseWrapper.ObjectID(BaseWrapper.LocaleManager.Instance().GetCurrentLanguage().ObjectID))
            {
                using (BaseWrapper.ObjectID objTransfSes = new BaseWrapper.ObjectID(mDataSource.GetSelected().ObjectID))
                {
                    return NominalLedgerTransactionAudit.PrintSession(objTransfSes, objLacale, GetPrintHelper().GetReportExportFormat());
                }
            }
        }

        /// <summary>
        /// Refills the cost center combo box from the translated strings and resets it to the first
        /// entry, so any earlier cost center choice is lost after each translation.
        /// </summary>
        public override void TranslationStarted()
        {
            mFrame.CostcenterComboBox.Items.Clear();
            mFrame.CostcenterComboBox.Items.AddRange(mTransactionCostcenterEnumStringList.Strings.ToArray());
            mFrame.CostcenterComboBox.SelectedIndex = 0;
        }

        public void ArchiveAReport()
        {
            GetPrintHelper().Archive();
        }

        public void PrintAReport()
        {
            // Resets the export format to the default before printing, so a format chosen for an
            // earlier export does not carry over.
            GetPrintHelper().ChangeReportExportFormat(BaseWrapper.ReportExportFormatEnum.e_format_default);
            GetPrintHelper().Print();
        }

        protected TransactionFilter GetFilter()
        {
            TransactionFilter TransFilter = null;
            TransFilter = new TransactionFilter();
            // Imported rows are requested only when mWithImported is true.
            TransFilter.NotImported = !(mWithImported);
            TransFilter.TransactionDateFrom = mFrame.FromTransactionDateField.GetDate();
            TransFilter.TransactionDateUntil = mFrame.ToTransactionDateField.GetDate();
            TransFilter.DocumentDateFrom = mFrame.FromDocumentDateField.GetDate();
            TransFilter.DocumentDateUntil = mFrame.ToDocumentDateField.GetDate();
            TransFilter.ReferenceNumber = mFrame.ReferenceNumberEdit.Text;
            TransFilter.SequenceNumber = mFrame.SequenceNumberEdit.Text;
            // An empty amount field sets decimal.MinValue, and the To bound uses the same value
            // when left empty.
            if (string.IsNullOrEmpty(mFrame.FromAmountNumberField.Text))
                TransFilter.FromAmount = decimal.MinValue;
            else
            {
                decimal decimalFromAmount = mFrame.FromAmountNumberField.GetFixed().ToDecimal();
                TransFilter.FromAmount = decimalFromAmount;
            }
            if (string.IsNullOrEmpty(mFrame.ToAmountNumberField.Text))
                TransFilter.ToAmount = decimal.MinValue;
            else
            {
                decimal decimalToAmount = mFrame.ToAmountNumberField.GetFixed().ToDecimal();
                TransFilter.ToAmount = decimalToAmount;
            }
            TransFilter.LastUserID = mFrame.UserComboBox.Text;

            // The combo box index maps straight to the enum because TranslationStarted fills the
            // items from this same list in the same order.
            TransFilter.TransactionCostcenter
                = mTransactionCostcenterEnumStringList.GetEnum(mFrame.CostcenterComboBox.SelectedIndex);
                        
            TransFilter.Description = mFrame.DescriptionEdit.Text;
            return TransFilter;
        }

        protected override void Dispose(bool disposing)
        {
            // The finally block makes sure the base disposal runs even if the private Dispose
            // throws.
            try
            {
                if (disposing)
                {
                    Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

    }

}
