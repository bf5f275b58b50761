/*
 * Manages the instalment grid of the invoice detail frame as a list state over OpenItemAudit
 * records, with one record per row. FillData copies the selected record into row mPos column by
 * column. RetrieveData copies that row back into the record, but only after a change has been
 * flagged. The COL_ constants fix the column layout for both directions and for the cell
 * formatters. The payment type column is shown as text through a customer or a supplier string
 * list, chosen by mIsCustomer. SetOpenItemAudits replaces the list and reloads the grid, and
 * GetOpenItemAudits saves pending edits into the records before it returns a copy.
 */
namespace VTransferCorrection 
{
    using VTransferStringLists;
    using System;
    using System.Runtime.ExceptionServices;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using VarCom10;
    using TransferWrapper;
    using BaseWrapper;
    
    public class TransferInstalmentListState : VNewListState<OpenItemAudit, EmptyData>
    {
        /// <summary>
        /// Grid column indexes 0 to 20. FillData, RetrieveData and GridGetCellFormatter all reach
        /// cells through these, so inserting a column means renumbering every later one.
        /// </summary>
        private const int COL_AMTBASE = 0;
        private const int COL_AMTFOR = 1;
        private const int COL_TOPN = 2;
        private const int COL_DISC1 = 3;
        private const int COL_DATE1 = 4;
        private const int COL_PER1 = 5;
        private const int COL_DISC2 = 6;
        private const int COL_DATE2 = 7;
        private const int COL_PER2 = 8;
        private const int COL_DISC3 = 9;
        private const int COL_DATE3 = 10;
        private const int COL_PER3 = 11;
        private const int COL_DUE = 12;
        private const int COL_DUEDATE = 13;
        private const int COL_PAYMENTTYPE = 14;
        private const int COL_BNKSRTG = 15;
        private const int COL_BNKACCTNR = 16;
        private const int COL_BIC = 17;
        private const int COL_IBAN = 18;
        private const int COL_DTLS = 19;
        private const int COL_NOTE = 20;
        
        private TVTransferAuditInvoiceDetailFrame mFrame;
        
        private TransferCorrectionController mController;
        
        /// <summary>
        /// The records shown in the grid. SetOpenItemAudits replaces this list after deleting the
        /// previous one with delVec, and the base class reaches it through GetBos.
        /// </summary>
        private List<OpenItemAudit> mOpenItemAudits = null;
        
        /// <summary>
        /// Convert between payment type values and their grid text. The constructor registers them
        /// with the frame's translator.
        /// </summary>
        private TransferPACustomerPaymentTypeStringList mTransferPACustomerPaymentTypeStringList;
        
        private TransferPASupplierPaymentTypeStringList mTransferPASupplierPaymentTypeStringList;
        
        public static string STATE_ID = "TransferInstalmentListState";
        
        /// <summary>
        /// Chooses which payment type string list FillData and RetrieveData use. It is true
        /// (customer) until SetCustomer changes it, and both methods must see the same value so
        /// that GetEnum can read back the text that GetString wrote.
        /// </summary>
        private bool mIsCustomer;
        
        private TermOfPaymentImportStringList mTermOfPaymentImportStringList;
        
        /// <summary>
        /// The string lists are registered only after mFrame is assigned, because GetTranslator
        /// reads the translator from the frame. The grid is bound to this state at the end, and
        /// Initialize binds it again each time it runs.
        /// </summary>
        public TransferInstalmentListState(TVTransferAuditInvoiceDetailFrame frame, TransferCorrectionController controller)
            : base(controller, frame.InstalmentGrid)
        {
            mFrame = frame;
            mController = controller;
            mOpenItemAudits = new List<OpenItemAudit>();
            mTransferPACustomerPaymentTypeStringList = new TransferPACustomerPaymentTypeStringList();
            GetTranslator().Register(mTransferPACustomerPaymentTypeStringList, "TransferCustomerPaymentTypeStringList");
            mTransferPASupplierPaymentTypeStringList = new TransferPASupplierPaymentTypeStringList();
            GetTranslator().Register(mTransferPASupplierPaymentTypeStringList, "TransferSupplierPaymentTypeStringList");
            mTermOfPaymentImportStringList = new TermOfPaymentImportStringList(true);
            mIsCustomer = true;
            mGrid.SetState(this);
        }

        /// <summary>
        /// Detaches this state from the frame, deletes the record list and disposes the
        /// terms-of-payment list. Dispose calls it only when disposing is true.
        /// </summary>
        private void ReleaseResources()
        {
            mFrame.SetState(null);
            base.IsWritingTranslation();
            VarCom10.NetHelpers.delVec<OpenItemAudit>(ref mOpenItemAudits);
            
            if (mTermOfPaymentImportStringList != null)
                mTermOfPaymentImportStringList.Dispose();
        }
        
        public override TVTranslator GetTranslator()
        {
            return mFrame.Translator;
        }
        
        /// <summary>
        /// Loads the records if the base list mBos has not been built yet; otherwise it only
        /// refreshes the selected row. Without a valid selection, the position is reset to -1 and
        /// the document controller gets an EmptyBoInterface, so it works on no record; otherwise it
        /// gets the selected record. Actions are updated last, after the interface has been set.
        /// </summary>
        public override void Initialize()
        {
            mGrid.SetState(this);
            
            if(mBos == null)
                Load();
            else
                FillData();

            if (!IsValid())
            {
                mPos = -1;
                mDocumentController.SetBoInterface(new EmptyBoInterface());
            }
            else
                mDocumentController.SetBoInterface(GetSelected());

            mDocumentController.UpdateActions();
        }

        /// <summary>
        /// Writes all 21 columns of the selected record into row mPos. Amounts and percentages are
        /// wrapped in VFixed, dates are written as DateTime and day counts as integers. It returns
        /// at once when no valid row is selected.
        /// </summary>
        public override void FillData()
        {
            OpenItemAudit OpenItemAudit = null;
            
            if (!IsValid()) return;

            // The using block disposes the Guard on the document controller even if a cell write
            // throws.
            using (Guard Guard = new Guard(mDocumentController))
            {
                OpenItemAudit = GetSelected();

                decimal AmountInBase = OpenItemAudit.AmountBaseCurrency;
                mGrid.SetCellValue(COL_AMTBASE, mPos, new VFixed(AmountInBase));
                decimal AmountInForeign = OpenItemAudit.AmountForeignCurrency;
                mGrid.SetCellValue(COL_AMTFOR, mPos, new VFixed(AmountInForeign));
                mGrid.SetCellValue(COL_TOPN, mPos, OpenItemAudit.TermsOfPaymentID);
                mGrid.SetCellValue(COL_DISC1, mPos, OpenItemAudit.Discount1days);
                DateTime Date = OpenItemAudit.Discount1date;
                mGrid.SetCellValue(COL_DATE1, mPos, Date);
                decimal PercentageOfDiscount = OpenItemAudit.Discount1percent;
                mGrid.SetCellValue(COL_PER1, mPos, new VFixed(PercentageOfDiscount));
                mGrid.SetCellValue(COL_DISC2, mPos, OpenItemAudit.Discount2days);
                Date = OpenItemAudit.Discount2date;
                mGrid.SetCellValue(COL_DATE2, mPos, Date);
                PercentageOfDiscount = OpenItemAudit.Discount2percent;
                mGrid.SetCellValue(COL_PER2, mPos, new VFixed(PercentageOfDiscount));
                mGrid.SetCellValue(COL_DISC3, mPos, OpenItemAudit.Discount3days);
                Date = OpenItemAudit.Discount3date;
                mGrid.SetCellValue(COL_DATE3, mPos, Date);
                PercentageOfDiscount = OpenItemAudit.Discount3percent;
                mGrid.SetCellValue(COL_PER3, mPos, new VFixed(PercentageOfDiscount));
                mGrid.SetCellValue(COL_DUE, mPos, OpenItemAudit.Duedays);
                Date = OpenItemAudit.Duedate;
                mGrid.SetCellValue(COL_DUEDATE, mPos, Date);
                
                // The same payment type value has a different text for customers and for
                // suppliers, so the list picked here must match the one RetrieveData uses to read
                // the value back.
                if (IsCustomer() == true)
                {
                    mGrid.SetCellValue(COL_PAYMENTTYPE, mPos, mTransferPACustomerPaymentTypeStringList.GetString(OpenItemAudit.PaymentType));
                }
                else
                {
                    mGrid.SetCellValue(COL_PAYMENTTYPE, mPos, mTransferPASupplierPaymentTypeStringList.GetString(OpenItemAudit.PaymentType));
                }
                
                mGrid.SetCellValue(COL_BNKSRTG, mPos, OpenItemAudit.Banksortingcode);
                mGrid.SetCellValue(COL_BNKACCTNR, mPos, OpenItemAudit.Bankaccountnumber);
                mGrid.SetCellValue(COL_BIC, mPos, OpenItemAudit.Bic);
                mGrid.SetCellValue(COL_IBAN, mPos, OpenItemAudit.Iban);
                mGrid.SetCellValue(COL_DTLS, mPos, OpenItemAudit.Details);
                mGrid.SetCellValue(COL_NOTE, mPos, OpenItemAudit.Note);
            }
        }

        /// <summary>
        /// Copies row mPos back into the selected record field by field, the reverse of FillData.
        /// Nothing is written when the selection is invalid or mChanged is false, so repeated calls
        /// cost little. Otherwise every field is overwritten, unchanged ones included.
        /// </summary>
        public override void RetrieveData()
        {
            OpenItemAudit OpenItemAudit = null;
            
            if (!IsValid()) return;
            if (!mChanged) return;

            OpenItemAudit = GetSelected();

            decimal AmountInBase = mGrid.GetCellValueAsFixed(COL_AMTBASE, mPos).ToDecimal();
            OpenItemAudit.AmountBaseCurrency = AmountInBase;
            decimal AmountInForeign = mGrid.GetCellValueAsFixed(COL_AMTFOR, mPos).ToDecimal();
            OpenItemAudit.AmountForeignCurrency = AmountInForeign;
            string TermsOfPayment = mGrid.GetCellValueAsString(COL_TOPN, mPos);
            OpenItemAudit.TermsOfPaymentID = TermsOfPayment;
            int DaysOfDiscount = mGrid.GetCellValueAsInt(COL_DISC1, mPos);
            OpenItemAudit.Discount1days = DaysOfDiscount;
            // Date cells are read as VDate and converted to DateTime for the record.
            DateTime dateTime = mGrid.GetCellValueAsVDate(COL_DATE1, mPos).ToDateTime();
            OpenItemAudit.Discount1date = dateTime;
            decimal PercentageOfDiscount = mGrid.GetCellValueAsFixed(COL_PER1, mPos).ToDecimal();
            OpenItemAudit.Discount1percent = PercentageOfDiscount;
            DaysOfDiscount = mGrid.GetCellValueAsInt(COL_DISC2, mPos);
            OpenItemAudit.Discount2days = DaysOfDiscount;
            dateTime = mGrid.GetCellValueAsVDate(COL_DATE2, mPos).ToDateTime();
            OpenItemAudit.Discount2date = dateTime;
            PercentageOfDiscount = mGrid.GetCellValueAsFixed(COL_PER2, mPos).ToDecimal();
            OpenItemAudit.Discount2percent = PercentageOfDiscount;
            DaysOfDiscount = mGrid.GetCellValueAsInt(COL_DISC3, mPos);
            OpenItemAudit.Discount3days = DaysOfDiscount;
            dateTime = mGrid.GetCellValueAsVDate(COL_DATE3, mPos).ToDateTime();
            OpenItemAudit.Discount3date = dateTime;
            PercentageOfDiscount = mGrid.GetCellValueAsFixed(COL_PER3, mPos).ToDecimal();
            OpenItemAudit.Discount3percent = PercentageOfDiscount;
            DaysOfDiscount = mGrid.GetCellValueAsInt(COL_DUE, mPos);
            OpenItemAudit.Duedays = DaysOfDiscount;
            dateTime = mGrid.GetCellValueAsVDate(COL_DUEDATE, mPos).ToDateTime();
            OpenItemAudit.Duedate = dateTime;
            
            // GetEnum maps the displayed text back to a payment type value, using the same
            // customer or supplier choice as FillData.
            if(IsCustomer() == true)
            {
                OpenItemAudit.PaymentType = mTransferPACustomerPaymentTypeStringList.GetEnum(mGrid.GetCellValueAsString(COL_PAYMENTTYPE, mPos));
            }
            else
            {
                OpenItemAudit.PaymentType = mTransferPASupplierPaymentTypeStringList.GetEnum(mGrid.GetCellValueAsString(COL_PAYMENTTYPE, mPos));
            }
            
            String Banksortingcode = mGrid.GetCellValueAsString(COL_BNKSRTG, mPos);
            OpenItemAudit.Banksortingcode = Banksortingcode;
            String Bankaccountnumber = mGrid.GetCellValueAsString(COL_BNKACCTNR, mPos);
            OpenItemAudit.Bankaccountnumber = Bankaccountnumber;
            String Bic = mGrid.GetCellValueAsString(COL_BIC, mPos);
            OpenItemAudit.Bic = Bic;
            String Iban = mGrid.GetCellValueAsString(COL_IBAN, mPos);
            OpenItemAudit.Iban = Iban;
            String Details = mGrid.GetCellValueAsString(COL_DTLS, mPos);
            OpenItemAudit.Details = Details;
            String Note = mGrid.GetCellValueAsString(COL_NOTE, mPos);
            OpenItemAudit.Note = Note;
        }

		public override string GetId()
		{
			return STATE_ID;
		}

		/// <summary>
		/// Gives the base class a copy made by copyVectorOfPointers, not mOpenItemAudits itself.
		/// </summary>
		public override List<OpenItemAudit> GetBos()
		{
			return BaseFunctions.copyVectorOfPointers<OpenItemAudit>(mOpenItemAudits);
		}

		/// <summary>
		/// Does nothing here; Initialize updates actions through the document controller.
		/// </summary>
		public override void UpdateActions()
		{
		}

		public override bool IsCompanySelectable()
		{
			return true;
		}

		/// <summary>
		/// Returns one formatter per column: amounts get three decimal places, percentages two, day
		/// counts an integer formatter and dates a date formatter. The terms-of-payment column and
		/// columns 14 to 20 return null. For example, col 5 (COL_PER1) returns a
		/// VFixedCellFormatter set to 2 places. All three formatters are built on every call,
		/// whichever one is returned.
		/// </summary>
		public override VCellFormatter GridGetCellFormatter(int col, int row)
		{
			VCellFormatter VCellFormatter = null;
			VFixedCellFormatter VFixedCellFormatter = new VFixedCellFormatter();
			VIntCellFormatter VIntCellFormatter = new VIntCellFormatter();
			VDateCellFormatter VDateCellFormatter = new VDateCellFormatter();

			switch (col)
			{
				case COL_AMTBASE:
				case COL_AMTFOR:
					VFixedCellFormatter.SetDecimalPlaces(3);
					VCellFormatter = VFixedCellFormatter;
					break;
				case COL_TOPN:
					break;
				case COL_DISC1:
				case COL_DISC2:
				case COL_DISC3:
				case COL_DUE:
					VCellFormatter = VIntCellFormatter;
					break;
				case COL_DATE1:
				case COL_DATE2:
				case COL_DATE3:
				case COL_DUEDATE:
					VCellFormatter = VDateCellFormatter;
					break;
				case COL_PER1:
				case COL_PER2:
				case COL_PER3:
					VFixedCellFormatter.SetDecimalPlaces(2);
					VCellFormatter = VFixedCellFormatter;
					break;
			}
			return VCellFormatter;
		}

		/// <summary>
		/// Reports every cell as editable. SetOpenItemAudits turns editing off for the whole grid
		/// through ReadOnly when there are no records.
		/// </summary>
		public override bool GridIsCellEditable(int col, int row)
		{
			return true;
		}

		/// <summary>
		/// Takes over the new list: the old one is deleted first. The changed flag is cleared
		/// before Reload so the freshly loaded rows do not count as edits. An empty list makes the
		/// grid read-only, and any other list makes it editable again.
		/// </summary>
		public void SetOpenItemAudits(List<OpenItemAudit> openItemAudits)
		{
			VarCom10.NetHelpers.delVec<OpenItemAudit>(ref mOpenItemAudits);
			
			mOpenItemAudits = openItemAudits;
			SetChanged(false);
			Reload();
			
			if (mOpenItemAudits.Count == 0)
			{
				mFrame.InstalmentGrid.ReadOnly = true;
			}
			else
			{
				mFrame.InstalmentGrid.ReadOnly = false;
			}			
		}

        /// <summary>
        /// Calls RetrieveData first so that edits in the selected row reach its record, then
        /// returns a copy of the base list mBos rather than of mOpenItemAudits.
        /// </summary>
        public List<OpenItemAudit> GetOpenItemAudits()
        {
            RetrieveData();
            return BaseFunctions.copyVectorOfPointers<OpenItemAudit>(mBos);
        }
        
        /// <summary>
        /// Must be called before FillData or RetrieveData runs, or those methods use the wrong
        /// payment type list.
        /// </summary>
        public void SetCustomer(bool isCustomer)
        {
            mIsCustomer = isCustomer;
        }
        
        public bool IsCustomer()
        {
            return mIsCustomer;
        }
        
        /// <summary>
        /// Enables saving in this list state and also in the document controller's current state,
        /// so that state also learns the data changed.
        /// </summary>
        public override void EnableSave(){
            base.EnableSave();
            mDocumentController.GetCurrentState().EnableSave();
        }
        
        
        /// <summary>
        /// Releases this state's resources only when disposing; the finally makes sure base
        /// disposal still runs if that release throws.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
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
            {
                base.Dispose(false);
            }
        }
    }
}
