/*
 * Manages the detail page for a single cash transfer audit record from a data source. Nearly all
 * page logic lives in an impl object, which the constructor builds from the same frame, controller
 * and data source plus this state. Initialize runs in a fixed order: it attaches this state to the
 * frame, initializes the impl, and takes the selected record from the data source. It then hands
 * that record to the document controller, fills the page, and updates the actions last so they
 * reflect the loaded record. Disposing with managed cleanup detaches the frame and disposes the
 * impl.
 */
using System;

using VarCom10;
using VarCom10.Dialogs.Data;
using VarCom10.Lib;
using BaseWrapper;
using VarCom10.Dialogs;
using System.Windows.Forms;

using TransferStringLists;
using TransferCorrection.Elits;
using TransferWrapper;
using VarCom10.Events;


namespace VTransferCorrection
{
    public class TransferAuditCashTransferDetailState :
        VNewDetailState<TransferWrapper.CashTransferAudit, EmptyData>
    {
        public static string STATE_ID = "TransferAuditCashTransferDetailState";

        public TransferAuditCashTransferDetailState(
                TVTransferAuditCashTransferDetailFrame frame,
                TransferCorrectionController controller,
                DataSource<TransferWrapper.CashTransferAudit,EmptyData> dataSource )
            : base( controller, dataSource )
        {
            this.mFrame = frame;
            this.mController = controller;

            // The impl receives this state as well, so it can call back into the wrapper that
            // forwards FillData, RetrieveData, CheckValues and the change handlers to it.
            this.mImpl = new TransferAuditCashTransferDetailStateImpl( frame, controller,
                dataSource, this );
        }

        private void ReleaseResources()
        {
            // Detaching the frame comes first, so the frame no longer holds this state once the
            // impl is gone.
            mFrame.SetState( null );

            TransferAuditCashTransferDetailStateImpl impl = this.mImpl;

            if( impl != null )
            {
                impl.Dispose();
            }
        }

        public override TVTranslator GetTranslator()
        {
            return this.mFrame.DetailTranslator;
        }

        public override void FillData()
        {
            this.mImpl.FillData();
        }

        public override void RetrieveData()
        {
            this.mImpl.RetrieveData();
        }

        public override void Initialize()
        {
            this.mFrame.SetState( this );
            this.mImpl.Initialize();
            this.mBo = this.mDataSource.GetSelected();
            this.mDocumentController.SetBoInterface( this.mBo );
            this.FillData();
            this.mDocumentController.UpdateActions();
        }

        public override String GetId()
        {
            return STATE_ID;
        }

        public void CompanyChanged()
        {
            this.mImpl.CompanyChanged();
        }

        public void ChangeDocumentTypeCombobox()
        {
            this.mImpl.ChangeDocumentTypeCombobox();
        }

        public override void CheckValues()
        {
            this.mImpl.CheckValues();
        }

        private TVTransferAuditCashTransferDetailFrame mFrame;
        private TransferCorrectionController mController = null;
        private TransferAuditCashTransferDetailStateImpl mImpl = null;

        /// <summary>
        /// On the managed path, the release runs inside try so that base.Dispose(true) still runs
        /// if it throws. The finalizer path skips the release entirely.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                try
                {
                    ReleaseResources();
                }
                finally
                {
                    base.Dispose( true );
                }
            }
            else
            {
                base.Dispose( false );
            }
        }
    }
}
