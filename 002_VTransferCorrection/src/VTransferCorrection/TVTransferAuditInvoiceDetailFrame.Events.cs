/*
 * Event handlers of the invoice detail frame that pass control events on to the state object held
 * in mState, plus the frame's load and dispose logic. Each forwarding handler does nothing while
 * mState is null, so events raised before a state is attached, or after it is cleared, are
 * dropped. The down-payment grid takes its cell formats from the state but never allows a cell to
 * be edited.
 */
namespace VTransferCorrection
{
   using System;
   using System.Windows.Forms;
   using System.Runtime.ExceptionServices;
   
   using VarCom10;
   using ForwardSoftware.Windows.Forms.SharedImageLists;
   using vc.cppcli.attributes.at;


   public partial class TVTransferAuditInvoiceDetailFrame : ImageListUserControl
   {
      private void CompanyChanged(object Sender, System.EventArgs e)
      {
         if (mState != null)
            mState.CompanyChanged();
      }
      
      
      private void TaxDateDateFieldVOnExit(object sender, System.EventArgs e)
      {
         if (mState != null)
            mState.TaxDateFieldExit();
      }

      private void AccountTypeComboBoxExit(object Sender, System.EventArgs e)
      {
         if (mState != null)
            mState.AccountTypeComboBoxExit();
      }


      private void ForeignCurrencyComboBoxExit(object Sender, System.EventArgs e)
      {
         if (mState != null)
            mState.ForeignCurrencyComboBoxExit();
      }
      
      
      private void TransactionDateFieldVOnExit(object sender, System.EventArgs e)
      {
         if (mState != null)
            mState.TransactionDateChanged(false);
      }
      
      
      /// <summary>
      /// Leaving the personal account panel calls the search with false, and the button click below
      /// calls it with true. The state gets the same call in both cases and can tell the two
      /// triggers apart only by this flag.
      /// </summary>
      private void PersonalAccountEditPanelPanelExit(object Sender)
      {
         if (mState != null)
            mState.SearchPersonalAccount(false); // name search
      }

      /// <summary>
      /// There are two DataChanged overloads so one handler name can serve events with and without
      /// an EventArgs argument. Both only enable saving.
      /// </summary>
      private void DataChanged(object sender, System.EventArgs e)
      {
         if (mState != null)
            mState.EnableSave();
      }
      

      private void DataChanged(object Sender)
      {
         if (mState != null)
            mState.EnableSave();
      }
      
      
      private void PersonalAccountEditPanelButtonClick(object Sender)
      {
         if (mState != null)
            mState.SearchPersonalAccount(true); // button pressed
      }
      
      
      private void TransactionTypeComboBoxChange(object Sender, System.EventArgs e)
      {
         if (mState != null)
            mState.TransactionTypeComboBoxChanged();
      }

      private void DocumentDateDateFieldExit(object sender, System.EventArgs e)
      {
         if (mState != null)
            mState.DocumentDateDateFieldExit();
      }


      /// <summary>
      /// The formatter is replaced only when a state is attached; otherwise the grid keeps the
      /// formatter it passed in.
      /// </summary>
      private void VGridDownPaymentsVOnFormatCell(int col, int row, ref VCellFormatter formatter)
      {
         if (mState != null)
            formatter = mState.GetCellFormatter(col, row);
      }


      /// <summary>
      /// Rejects editing of every down-payment cell, whatever the column, row or state.
      /// </summary>
      private void VGridDownPaymentsCanEditCell(object Sender, int ACol, int ARow, ref bool CanEdit)
      {
         CanEdit = false;
      }

      /// <summary>
      /// Each page control is told to record its original state when the frame loads.
      /// </summary>
      private void TVTransferAuditInvoiceDetailFrame_Load(object sender, EventArgs e)
      {
         PageControl1.InitializeOriginalState();
         PageControl2.InitializeOriginalState();
      }
      
      private void JPKVATDocumentTypeCheckBoxClick(object Sender, System.EventArgs e)
      {
         if (mState != null)
            mState.JPKVATDocumentTypeChange(Sender);
      }
      

      private void KSeFNumberEditExit(object sender, EventArgs e)
      {
        if (mState != null)
          mState.KSeFNumberEditExit();
      }


      [HandleProcessCorruptedStateExceptions]
      protected override void Dispose(bool disposing)
      {
         // When disposing, managed resources are released first, and the finally makes sure base
         // disposal still runs if that release throws. On the finalizer path only the base class
         // is disposed.
         if(disposing)
         {
            try
            {
               DisposeManagedResources();
            }
            finally
            {
               base.Dispose (true);
            }
         }
         else
         {
            base.Dispose (false);
         }
      }
   }
}
