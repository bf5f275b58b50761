using System;
using BaseWrapper;
using TransferWrapper;
using VarCom10;
using VFormatType = VCostCentreBase.VFormatType;

namespace VTransferCorrection
{
    /// <summary>
    ///   Implements the detail state of the Transfer Audit Transaction
    /// </summary>
    public class TransferAuditCashTransactionDetailState : VNewDetailState<CashTransactionAudit, EmptyData>
    {
        public static string STATE_ID = "TransferAuditCashTransactionDetailState";

        /// <summary>
        ///   Constructor
        ///
        ///   This constructor is the same for every state in the document controller. It takes the frame,
        ///   document controller, and data source as arguments to initialize the state.
        /// </summary>
        /// <param name="frame">Reference to the TVTransferAuditCashTransactionDetailFrame.</param>
        /// <param name="controller">Reference to the TransferCorrectionController.</param>
        /// <param name="ds">Reference the the data source.</param>
        public TransferAuditCashTransactionDetailState(TVTransferAuditCashTransactionDetailFrame frame,
                                                       TransferCorrectionController controller,
                                                       DataSource<CashTransactionAudit, EmptyData> ds)
            : base(controller, ds)
        {
            mFrame = frame;
            mController = controller;

            // If the impl constructor throws, the base is disposed here and the exception still
            // propagates.
            bool finished = false;
            try {
                mImpl = new TransferAuditCashTransactionDetailStateImpl(frame, controller, ds, this);
                finished = true;
            } finally {
                if (!finished) {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        ///   Clean up any resources being used.
        /// </summary>
        private void ReleaseResources()
        {
            // Passes null to the frame, undoing the SetState(this) done in Initialize.
            mFrame.SetState(null);
            // mImpl is null only when its constructor threw.
            if (mImpl != null) {
                ((IDisposable) mImpl).Dispose();
            }
        }

        public override TVTranslator GetTranslator()
        {
            return mFrame.DetailTranslator;
        }

        public override void FillData()
        {
            mImpl.FillData();
        }

        public override void RetrieveData()
        {
            mImpl.RetrieveData();
        }

        public override void Initialize()
        {
            // The frame gets this state before the impl initializes. The selected object goes to
            // the document controller before FillData, and UpdateActions runs last, once the data
            // is filled.
            mFrame.SetState(this);
            mImpl.Initialize();
            mBo = mDataSource.GetSelected();
            mDocumentController.SetBoInterface(mBo);
            FillData();
            mDocumentController.UpdateActions();
        }

        public override string GetId()
        {
            return STATE_ID;
        }

        /// <summary>
        ///   Override CheckValues function
        ///
        ///   This function will be called when the document needs to check all data values. Override
        ///   it to do specialist checking if you need that.
        /// </summary>
        public override void CheckValues()
        {
            mImpl.CheckValues();
        }

        /// <summary>
        ///   Implement the Ledger Combo box change event handler in this method
        /// </summary>
        public void LedgerComboBoxChange()
        {
            // While the controller reports an update in progress, the change is ignored: save is
            // not enabled and the impl is not told. Here save is enabled before the impl runs; the
            // checkbox and tax type handlers enable it after.
            if (!mDocumentController.IsInUpdate()) {
                EnableSave();
                mImpl.LedgerComboBoxChange();
            }
        }

        /// <summary>
        ///   Implement the Ledger Combo box exit event handler in this method
        /// </summary>
        public void LedgerComboBoxExit()
        {
            if (!mDocumentController.IsInUpdate()) {
                mImpl.LedgerComboBoxExit();
            }
        }

        /// <summary>
        ///   Implement the Tax Point Date Field exit event handler in this method
        /// </summary>
        public void TaxPointDateFieldExit()
        {
            if (!mDocumentController.IsInUpdate()) {
                mImpl.TaxPointDateFieldExit();
            }
        }

        /// <summary>
        ///   Implement the DownPayment click event handler in this method
        /// </summary>
        public void DownPaymentCheckBoxClick()
        {
            if (!mDocumentController.IsInUpdate()) {
                mImpl.DownPaymentCheckBoxClick();
                EnableSave();
            }
        }

        /// <summary>
        ///   Implement the Tax Type Combo box change event handler in this method
        /// </summary>
        public void TaxTypeComboBoxChange()
        {
            if (!mDocumentController.IsInUpdate()) {
                mImpl.TaxTypeComboBoxChange();
                EnableSave();
            }
        }

        /// <summary>
        /// Unlike the field handlers above, this and the combobox methods below forward to the impl
        /// whether or not an update is in progress.
        /// </summary>
        public void CompanyChanged()
        {
            mImpl.CompanyChanged();
        }

        public void ChangeDocumentTypeCombobox()
        {
            mImpl.ChangeDocumentTypeCombobox();
        }

        public void ChangeAdjDocumentTypeCombobox()
        {
            mImpl.ChangeAdjDocumentTypeCombobox();
        }

        public void UpdateAdjustmentDetail(int newRow, int oldRow)
        {
            mImpl.UpdateAdjustmentDetail(newRow, oldRow);
        }

        public void UpdateRemainderDetail(int newRow, int oldRow)
        {
            mImpl.UpdateRemainderDetail(newRow, oldRow);
        }

        /// <summary>
        /// Always returns false and never reaches the impl.
        /// </summary>
        public bool UpdateTransferEntryList()
        {
            return false;
        }

        public void UpdateAdjustmentSplit()
        {
            mImpl.UpdateAdjustmentSplit();
        }

        /// <summary>
        ///   Override Translation Started function
        ///
        ///   This function will be called by the TVFormTranslator when the translation of the document
        ///   takes place. Override it to perform any specialist translation you feel necessary.
        /// </summary>
        public override void TranslationStarted()
        {
            mImpl.TranslationStarted();
        }

        /// <summary>
        /// vFormat and DecimalPlaces are passed by ref so the impl can change the format used for
        /// the cell at ACol, ARow.
        /// </summary>
        public void AdjGridFormat(int ACol, int ARow, ref VFormatType vFormat, ref int DecimalPlaces)
        {
            mImpl.AdjGridFormat(ACol, ARow, ref vFormat, ref DecimalPlaces);
        }

        public void RemGridFormat(int ACol, int ARow, ref VFormatType vFormat, ref int DecimalPlaces)
        {
            mImpl.RemGridFormat(ACol, ARow, ref vFormat, ref DecimalPlaces);
        }

        public void OpItAllocGridFormat(int ACol, int ARow, ref VFormatType vFormat, ref int DecimalPlaces)
        {
            mImpl.OpItAllocGridFormat(ACol, ARow, ref vFormat, ref DecimalPlaces);
        }

        public void PersAccShortField_ButtonClick()
        {
            mImpl.PersAccShortField_ButtonClick();
        }

        /// <summary>
        ///   This method is used to implement the Dispose pattern.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // base.Dispose(true) runs even if ReleaseResources throws. The finalizer path skips
            // ReleaseResources, which touches the frame and the impl.
            if (disposing) {
                try {
                    ReleaseResources();
                } finally {
                    base.Dispose(true);
                }
            } else {
                base.Dispose(false);
            }
        }

        /// <summary>Reference to the state's frame.</summary>
        private TVTransferAuditCashTransactionDetailFrame mFrame;

        /// <summary>Reference to the state's controller.</summary>
        private TransferCorrectionController mController;

        /// <summary>Reference to the "real" state code.</summary>
        private TransferAuditCashTransactionDetailStateImpl mImpl;
    }
}
