/*
 * Relays the control's user-interface events to the state object held in mState, which does the
 * actual work. Each handler does nothing while mState is null. Edits that change data end with
 * EnableSave, which runs after any field-specific update. Grid formatting callbacks pass their ref
 * arguments straight through to the state.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;

namespace VTransferCorrection
{
    /// <summary>
    /// Summary description for TVTransferAuditCashTransactionDetailFrame.
    /// </summary>
    public partial class TVTransferAuditCashTransactionDetailFrame : VarCom10.ImageListUserControl
    {        
        // Declare all event methods, calling the event method for the state event handler
        // if mState is not null

        private void ChangeAdjDocumentTypeId(object Sender, EventArgs e)
        {
            if(mState != null)
                mState.EnableSave();
        }

        /// <summary>
        /// The state receives the rows as (NewRow, OldRow), which is the reverse of the event's
        /// order. Allow is never assigned, so this handler never blocks the row move.
        /// </summary>
        private void AdjuGridRowChanging(object Sender, int OldRow, 
                    int NewRow, ref bool Allow)
        {
            if(mState != null)
                mState.UpdateAdjustmentDetail(NewRow, OldRow);

        }

        private void RemOpItGridRowChanging(object Sender, int OldRow,
                     int NewRow, ref bool Allow)
        {
            if (mState != null)
                mState.UpdateRemainderDetail(NewRow, OldRow);
        }

        private void TaxPointDateFieldExit(object sender, EventArgs e)
        {
            if (mState != null)
            {
                mState.TaxPointDateFieldExit();
                mState.EnableSave();
            }
        }

        /// <summary>
        /// The grid calls this once per cell. The state may overwrite vFormat and DecimalPlaces
        /// through the ref parameters; if it does not, or mState is null, the grid keeps the values
        /// it passed in.
        /// </summary>
        private void AdjuGrid_OnGetFormatType(int ACol, int ARow, ref VCostCentreBase.VFormatType vFormat, ref int DecimalPlaces)
        {
            if (mState != null)
                mState.AdjGridFormat(ACol, ARow, ref vFormat, ref DecimalPlaces);
        }

        private void RemOpItGrid_OnGetFormatType(int ACol, int ARow, ref VCostCentreBase.VFormatType vFormat, ref int DecimalPlaces)
        {
            if (mState != null)
                mState.RemGridFormat(ACol, ARow, ref vFormat, ref DecimalPlaces);
        }

        private void PersonalAccountShortField1_OnButtonClick(object sender)
        {
            if (mState != null)
                mState.PersAccShortField_ButtonClick();
        }     

        private void DataChange(object sender)
        {
            if (mState != null)
                mState.EnableSave();
        }

        /// <summary>
        /// Adapts the standard EventArgs signature to DataChange, so controls with either delegate
        /// shape can share one save-enabling path.
        /// </summary>
        private void DataChanged(object sender, EventArgs e)
        {
            DataChange(sender);
        }

        private void DownPaymentCheckBoxClick(object sender, EventArgs e)
        {
            if (mState != null)
            {
                mState.DownPaymentCheckBoxClick();
                mState.EnableSave();
            }
        }

        private void LedgerComboBoxChange(object Sender, EventArgs e)
        {
            if (mState != null)
            {
                // The ledger-specific update runs before EnableSave, so the save state reflects
                // the new ledger selection.
                mState.LedgerComboBoxChange();
                mState.EnableSave();
            }
        }

        private void LedgerComboBoxExit(object Sender, EventArgs e)
        {
            if (mState != null)
            {
                mState.LedgerComboBoxExit();
                mState.EnableSave();
            }
        }

        private void TaxTypeComboBoxChange(object Sender, EventArgs e)
        {                
            if (mState != null)
            {
                mState.TaxTypeComboBoxChange();
                mState.EnableSave();
            }
        }

        private void CompanyComboBoxChange(object Sender, EventArgs e)
        {
            if (mState != null)
            {
                mState.CompanyChanged();
                mState.EnableSave();
            }
        }

        private void OpItAllocGrid_OnGetFormatType(int ACol, int ARow, ref VCostCentreBase.VFormatType vFormat, ref int DecimalPlaces)
        {
            if (mState != null)
                mState.OpItAllocGridFormat(ACol, ARow, ref vFormat, ref DecimalPlaces);            
        }

        /// <summary>
        /// Only the explicit disposing path releases this control's own resources. The finally
        /// block makes sure base.Dispose(true) still runs even if DisposeResources throws. The
        /// finalizer path skips DisposeResources, because managed objects may already have been
        /// finalized.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    DisposeResources();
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
