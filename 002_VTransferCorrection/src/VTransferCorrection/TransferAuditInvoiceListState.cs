/*
 * Shows the invoice audit records of the transfer session selected in the data source in a
 * read-only grid, and lets the user import, delete, print and archive them. GetCallback chooses
 * which records are loaded, depending on mWithImported, and FillData writes the selected record
 * into the grid row at mPos. Import answers two known transfer exceptions with yes/no questions
 * before calling ImportAfterHints, then refreshes the row and may open the imported invoice's
 * form. When only not-imported records are listed, Import also removes the imported record through
 * DoDelete, with mFromImport set. Delete then tells the previous TransferSessionListState to react
 * to a batch removal or to reload its selected session.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using TransferWrapper;
using BaseWrapper;
using VarCom10;
using VCostUnit;
using VFrameworkComponents;
using VTransferStringLists;

namespace VTransferCorrection
{
    public class TransferAuditInvoiceListState : NewCallbackListState<InvoiceAudit, InvoiceAuditCallback, EmptyData>
    {
        private TVTransferAuditInvoiceListFrame mFrame;
        private TransferCorrectionController mController;
        private DataSource<FrameworkWrapper.TransferSession, EmptyData> mDataSource;
        /// <summary>
        /// True from the constructor; when false, GetCallback loads only records not yet imported,
        /// and a successful Import removes the record from the list.
        /// </summary>
        private bool mWithImported;
        /// <summary>
        /// Set only around the DoDelete call in Import; while true, ShouldDelete returns true
        /// without asking and DeleteImpl does nothing.
        /// </summary>
        private bool mFromImport;
        /// <summary>
        /// Set after the multi-select Delete or by DeleteImpl, and read and cleared in Delete to
        /// decide whether the previous state gets BoDeletedInBatch.
        /// </summary>
        private bool mBoDeleted;
        private InvoiceTypeStringList mInvoiceTypeStringList;
        private TTntStringList mTransferAuditInvoiceListStateStringList;

        public static String STATE_ID = "TransferAuditInvoiceListState";

        public TransferAuditInvoiceListState(TVTransferAuditInvoiceListFrame frame, TransferCorrectionController controller, DataSource<FrameworkWrapper.TransferSession, EmptyData> dataSource)
            : base(controller, frame.Grid)
        {
            mFrame = frame;
            mController = controller;
            mDataSource = dataSource;
            mWithImported = true;
            mInvoiceTypeStringList = new InvoiceTypeStringList();
            GetTranslator().Register(mInvoiceTypeStringList, "InvoiceTypeStringList");
            mTransferAuditInvoiceListStateStringList = new TTntStringList();
            // Import reads these questions by index: 0 for a cancel-invoice exception and 1 for a
            // reference-unique exception, so the order of these two Add calls matters.
            mTransferAuditInvoiceListStateStringList.Add("This invoice cancels an imported invoice. Import it anyway?");
            mTransferAuditInvoiceListStateStringList.Add("The reference number is already used. Import it anyway?");
            GetTranslator().Register(mTransferAuditInvoiceListStateStringList, "TransferAuditInvoiceListStateStrings");
        }

        public override TVTranslator GetTranslator()
        {
            return mFrame.ListTranslator;
        }

        /// <summary>
        /// Loads the list on first entry; on a later entry it marks the list unloaded and
        /// reinitializes it, except when the back button was pressed, where the existing list is
        /// kept. The document controller then gets the selected record, or an EmptyBoInterface with
        /// mPos reset to -1 when there is no valid selection.
        /// </summary>
        public override void Initialize()
        {
            mFrame.SetState(this);
            this.mGrid.SetState(this);

            if (mBos == null)
            {
                this.Load();
            }
            else if (!mController.IsBackToolButtonPressed())
            {
                SetLoaded(false);
                base.Initialize();
            }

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
            InvoiceAudit invoiceAudit = null;
            
            if (! IsValid())
            {
                return;
            }

            using (new Guard(mDocumentController))
            {
                invoiceAudit = GetSelected();

                mGrid.SetCellValue((int)TransferAuditInvoiceList.VTransferAuditInvoiceListGridColumns.CompanyID, mPos, invoiceAudit.CompanyID);
                mGrid.SetCellValue((int)TransferAuditInvoiceList.VTransferAuditInvoiceListGridColumns.ReferenceNumber, mPos, invoiceAudit.ReferenceNumber);
                mGrid.SetCellValue((int)TransferAuditInvoiceList.VTransferAuditInvoiceListGridColumns.SequenceNumber, mPos, invoiceAudit.SequenceNumber);

                DateTime documentDate = invoiceAudit.DocumentDate;
                mGrid.SetCellValue((int)TransferAuditInvoiceList.VTransferAuditInvoiceListGridColumns.DocumentDate, mPos, documentDate);

                DateTime transactionDate = invoiceAudit.TransactionDate;
                mGrid.SetCellValue((int)TransferAuditInvoiceList.VTransferAuditInvoiceListGridColumns.TransactionDate, mPos, transactionDate);

                mGrid.SetCellValue((int)TransferAuditInvoiceList.VTransferAuditInvoiceListGridColumns.PersonalAccountID, mPos, invoiceAudit.PersonalAccountID);
                // The Type column shows the text that mInvoiceTypeStringList returns for the
                // invoice type, not the raw value.
                mGrid.SetCellValue((int)TransferAuditInvoiceList.VTransferAuditInvoiceListGridColumns.Type, mPos, mInvoiceTypeStringList.GetString(invoiceAudit.InvoiceType));

                // Building the exception text can itself throw a VException; the cell then shows
                // "Error" and the exception is shown, while the cells already written stay filled.
                try
                {
                    if (invoiceAudit.HasException)
                    {
                        mGrid.SetCellValue((int)TransferAuditInvoiceList.VTransferAuditInvoiceListGridColumns.Exception, mPos, GetExceptionMessage(invoiceAudit.Exception));
                    }
                    else
                    {
                        mGrid.SetCellValue((int)TransferAuditInvoiceList.VTransferAuditInvoiceListGridColumns.Exception, mPos, "");
                    }
                }
                catch (VException ex)
                {
                    mGrid.SetCellValue((int)TransferAuditInvoiceList.VTransferAuditInvoiceListGridColumns.Exception, mPos, "Error");
                    mDocumentController.ShowException(ex);
                }
            }
        }

        /// <summary>
        /// Left empty; every cell is read-only (see GridIsCellEditable), so no value is taken back
        /// from the grid.
        /// </summary>
        public override void RetrieveData()
        {

        }

        public override string GetId()
        {
            return STATE_ID;
        }

        /// <summary>
        /// Both queries use the ObjectID of the session selected in mDataSource; mWithImported
        /// picks between all invoices of that session and only the ones not imported.
        /// </summary>
        public override InvoiceAuditCallback GetCallback()
        {
            InvoiceAuditCallback invoiceCallback;

            if (mWithImported)
            {
                invoiceCallback = InvoiceAudit.GetInvoicesForSession(mDataSource.GetSelected().ObjectID);
            }
            else
            {
                invoiceCallback = InvoiceAudit.GetInvoicesNotImported(mDataSource.GetSelected().ObjectID);
            }

            return invoiceCallback;
        }

        /// <summary>
        /// Detail and Import need exactly one selected record: with two rows selected
        /// singleSelection is 0 and both are disabled, while Delete depends only on IsDeleteable.
        /// Import is also enabled for an already imported record that carries one of the two
        /// exceptions Import can answer.
        /// </summary>
        public override void UpdateActions()
        {
            int singleSelection = GetSelectedBos().Count == 1 ? 1 : 0;
            mFrame.DeleteAction.Enabled = IsDeleteable();
            mFrame.DetailAction.Enabled = IsStateEnabled(StateNavigation.NEXT_STATE) && singleSelection == 1;
            mFrame.ImportAction.Enabled = (IsImportable() || IsImportAfterHintsActionEnabled()) && singleSelection == 1;
        }

        public override bool GridIsCellEditable(int col, int row)
        {
            return false;
        }

        /// <summary>
        /// Both date columns share one new date formatter per call; every other column gets null.
        /// </summary>
        public override VCellFormatter GridGetCellFormatter(int col, int row)
        {
            VDateCellFormatter dateCellFormatter = new VDateCellFormatter();
            switch (col)
            {
                case (int)TransferAuditInvoiceList.VTransferAuditInvoiceListGridColumns.DocumentDate: return dateCellFormatter;
                case (int)TransferAuditInvoiceList.VTransferAuditInvoiceListGridColumns.TransactionDate: return dateCellFormatter;
            }
            return null;
        }

        public override bool IsCreateable()
        {
            return false;
        }

        /// <summary>
        /// With a cancel-invoice exception, a Yes calls ImportAfterHints(true, false); if the
        /// record then has a reference-unique exception and the user agrees again,
        /// ImportAfterHints(true, true) runs with both flags. The reference-unique case is the
        /// mirror image. Without either exception a plain Import runs. After a No the record stays
        /// unimported, but the steps from FillData on still run.
        /// </summary>
        public void Import()
        {
            try
            {
                using (new VWaitCursor())
                {
                    if (IsCancelInvoiceException())
                    {
                        if (ShowMessage(mTransferAuditInvoiceListStateStringList.Strings[0]) == DialogResult.Yes)
                        {
                            GetSelected().ImportAfterHints(true, false);

                            if (IsReferenceUniqueException() && ShowMessage(mTransferAuditInvoiceListStateStringList.Strings[1]) == DialogResult.Yes)
                            {
                                GetSelected().ImportAfterHints(true, true);
                            }
                        }
                    }
                    else if (IsReferenceUniqueException())
                    {
                        if (ShowMessage(mTransferAuditInvoiceListStateStringList.Strings[1]) == DialogResult.Yes)
                        {
                            GetSelected().ImportAfterHints(false, true);

                            if (IsCancelInvoiceException() && ShowMessage(mTransferAuditInvoiceListStateStringList.Strings[0]) == DialogResult.Yes)
                            {
                                GetSelected().ImportAfterHints(true, true);
                            }
                        }
                    }
                    else
                    {
                        GetSelected().Import();
                    }

                    // FillData refreshes the row so it shows the exception left after the import;
                    // ImportSucceed gets true only when no exception remains.
                    FillData();
                    mController.ImportSucceed(GetSelected().HasException ? false : true);

                    CompanyShort companyShort = CompanyShort.GetCompanyShortByCode(GetSelected().CompanyID);
                    Jurisdiction jurisdiction = new Jurisdiction(companyShort.Jurisdiction);
                    // Where the jurisdiction allows negative postings, the record must have no
                    // cancel reference number; otherwise its base-currency amount must be
                    // positive, so with AllowNegativePostings false an amount of -50 or 0 skips
                    // the block.
                    if (jurisdiction.AllowNegativePostings ? string.IsNullOrEmpty(GetSelected().ReferenceNumberCancel) : (GetSelected().AmountBaseCurrency > 0))
                    {
                        if (!GetSelected().HasException && !GetSelected().TermsOfPaymentID.Equals("*"))
                        {
                            PersonalAccWrapper.TermOfPayment termOfPayment;
                            // The VString is disposed as soon as the lookup returns, and the
                            // TermOfPayment is disposed by the using block that follows.
                            using (VString termOfPaymentImportCode = new VString(GetSelected().TermsOfPaymentID))
                            {
                                termOfPayment = new PersonalAccWrapper.TermOfPayment(PersonalAccWrapper.TermOfPayment.GetTermOfPaymentByImportCode(termOfPaymentImportCode));
                            }

                            using (termOfPayment)
                            {
                                // The invoice form opens only when an imported invoice exists and
                                // its payment condition is PrePayment; the user's configured
                                // company is switched to the record's company first.
                                if (!GetSelected().OidImportedInvoice.IsEmpty() && termOfPayment.GetPaymentConditionType() == PersonalAccWrapper.PaymentConditionTypeEnum.PrePayment)
                                {
                                    UserConfiguration.Instance(Priravio.Instance().GetUserID().ToString()).SetCompany(companyShort.ObjectID);
                                    ShowInvoiceObjectDetails();
                                }
                            }
                        }
                    }

                    // When the list shows only not-imported records, a record imported without
                    // exception is removed from it; the finally block clears mFromImport even if
                    // DoDelete throws.
                    if (!mWithImported)
                    {
                        if (!this.GetSelected().HasException)
                        {
                            this.mFromImport = true;
                            try
                            {
                                this.DoDelete();
                            }
                            finally
                            {
                                this.mFromImport = false;
                            }
                        }
                    }
                }
            }
            catch (VException vEx)
            {
                mDocumentController.ShowException(vEx);
            }
        }

        public bool IsImportable()
        {
            int importable = IsValid() && !GetSelected().Imported ? 1 : 0;
            return importable != 0;
        }

        public void SetWithImported(bool withImported)
        {
            mWithImported = withImported;
        }

        /// <summary>
        /// For several selected records the user is asked once, each record is deleted, and
        /// mBoDeleted is set; refusing throws an InternalException. A single selection goes through
        /// DoDelete.
        /// </summary>
        public override void Delete()
        {
            TransferSessionListState transferSessionListState;
            
            List<InvoiceAudit> selectedBos = GetSelectedBos();

            if (selectedBos.Count > 1)
            {
                if (ShouldDelete())
                {
                    foreach (InvoiceAudit invoiceAudit in selectedBos)
                    {
                        invoiceAudit.Delete();
                    }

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

            // Example: the session holds 3 items; deleting all 3 selected records sends
            // BoDeletedInBatch and clears mBoDeleted, while deleting 2 of 3 only reloads the
            // selected session.
            transferSessionListState = GetState(StateNavigation.PREVIOUS_STATE) as TransferSessionListState;

            if (transferSessionListState != null && mBoDeleted && (selectedBos.Count == transferSessionListState.GetSelected().ItemsContained))
            {
                mBoDeleted = false;
                transferSessionListState.NotifyState(TransferSessionListState.BoDeletedInBatch);
            }
            else if (transferSessionListState != null)
            {
                transferSessionListState.GetSelected().Reload();
            }
        }
        
        /// <summary>
        /// During the removal started by Import nothing is deleted here and mBoDeleted stays
        /// unchanged.
        /// </summary>
        public override void DeleteImpl()
        {
            if (!mFromImport)
            {
                base.DeleteImpl();
                mBoDeleted = true;
            }
        }
        
        /// <summary>
        /// Asks for confirmation through the base class, except during the removal started by
        /// Import, where it returns true.
        /// </summary>
        public override bool ShouldDelete()
        {
            return !mFromImport ? base.ShouldDelete() : true;
        }

        public override bool IsPrintable()
        {
            return IsValid() ? true : false;
        }

        /// <summary>
        /// Prints the whole session selected in the data source, not only the chosen records, in
        /// the current language and in the print helper's current export format.
        /// </summary>
        public override VPrintCallback GetPrintCallback()
        {
            return (InvoiceAudit.PrintSession(new ObjectID(mDataSource.GetSelected().ObjectID), new ObjectID(LocaleManager.Instance().GetCurrentLanguage().ObjectID), GetPrintHelper().GetReportExportFormat())); 
        }

        /// <summary>
        /// ReleaseResources runs before the base class disposes; the finally makes sure
        /// base.Dispose(true) runs even if releasing throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    ReleaseResources();
                }
                finally
                {
                    base.Dispose(true);
                }

            }
            else
                base.Dispose(disposing);
        }

        /// <summary>
        /// Detaches this state from the frame, which Initialize attached, and disposes the string
        /// list if it implements IDisposable.
        /// </summary>
        private void ReleaseResources()
        {
            mFrame.SetState(null);
            if (mTransferAuditInvoiceListStateStringList is System.IDisposable)
            {
                ((System.IDisposable)mTransferAuditInvoiceListStateStringList).Dispose();
            }
        }
        
        
        /// <summary>
        /// Shows a question dialog with Yes and No buttons; Import goes on only when it returns
        /// DialogResult.Yes.
        /// </summary>
        public DialogResult ShowMessage(string message)
        {
            return TVMessageDialog.MessageDlg(message, MessageBoxIcon.Question, MessageBoxButtons.YesNo);
        }

        public void ArchiveAReport()
        {
            GetPrintHelper().Archive();
        }

        /// <summary>
        /// Switches the print helper to direct printing before printing.
        /// </summary>
        public void PrintAReport()
        {
            GetPrintHelper().ChangeReportExportFormat(ReportExportFormatEnum.REPORT_EXPORT_FORMAT_DIRECTPRINT);
            GetPrintHelper().Print();
        }

        /// <summary>
        /// True only when the selected record carries an exception from the "Transfer" domain with
        /// the cancel-invoice error number; a record without exception gives false.
        /// </summary>
        protected bool IsCancelInvoiceException()
        {
            VException vEx = null;
            InvoiceAudit invoiceAudit = null;

            invoiceAudit = GetSelected();

            if (invoiceAudit.HasException)
            {
                vEx = invoiceAudit.Exception;
                return vEx.Domain() == "Transfer" && vEx.ErrorNumber() == (int)TransferWrapper.ExceptionEnum.TRANSFERWRAPPER_CANCEL_INVOICE;
            }

            return false;
        }

        /// <summary>
        /// Same check as IsCancelInvoiceException, for the reference-unique error number.
        /// </summary>
        protected bool IsReferenceUniqueException()  
        {
            VException vEx = null;
            InvoiceAudit invoiceAudit = null;
            
            invoiceAudit = GetSelected();

            if (invoiceAudit.HasException)
            {
                vEx = invoiceAudit.Exception;
            return vEx.Domain() == "Transfer" && vEx.ErrorNumber() == (int)TransferWrapper.ExceptionEnum.TRANSFERWRAPPER_REFERENCE_UNIQUE;
            }

            return false;
        }

        /// <summary>
        /// Enables Import for records that carry one of the two exceptions Import can answer with a
        /// question; without a valid selection it returns false before GetSelected is used.
        /// </summary>
        private bool IsImportAfterHintsActionEnabled()
        {
            if (!IsValid())
            {
                return false;
            }

            return (IsCancelInvoiceException() || IsReferenceUniqueException()) ? true : false;
        }

        /// <summary>
        /// Opens the imported invoice in the receivable form for receivables and in the payable
        /// form for every other type, passing "import" as the parameter.
        /// </summary>
        private void ShowInvoiceObjectDetails()
        {
            InvoiceAudit invoiceAudit = null;

            invoiceAudit = GetSelected();

            mFrame.InvoiceObjectDetails.ObjectID = invoiceAudit.OidImportedInvoice.ToString();

            if (invoiceAudit.Type == TransactionTypeEnum.TRANSACTIONTYPE_RECEIVABLE)
            {
                mFrame.InvoiceObjectDetails.FormClassName = "TVInvoiceReceivableForm";
            }
            else
            {
                mFrame.InvoiceObjectDetails.FormClassName = "TVInvoicePayableForm";
            }

            mFrame.InvoiceObjectDetails.Parameter = "import";
            mFrame.InvoiceObjectDetails.ShowObjectDetails();
        }
    }
}
