/*
 * Keeps a grid of transfer entries and a second grid of their tax entries in step with lists of
 * TransferEntry and TransferTaxEntry objects. Values go from entry to grid in FillData and
 * FillTaxData, and back in RetrieveData, RetrieveTaxData and GridEditorExit. Column positions are
 * held in integer fields, so both grids share one layout, and CompanyChanged shows or hides the
 * analysis code columns for each company. Changing the selected row first stores the old row's
 * grid values and costing split audits, then refreshes the two costing states and the account info
 * panel. Tax codes are resolved through one of three tax string lists: CompanyChanged creates them
 * and SetTaxType picks one.
 */
using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using BaseWrapper;
using FrameworkWrapper;
using FrameworkStringLists;
using NomledgerWrapper;
using NomledgerStringLists;
using NomledgerHelpers;
using VarCom10;
using VNomledgerDialogs;
using VTransferStringLists;
using TransferWrapper;

namespace VTransferCorrection
{
    /// <summary>
    /// List state over TransferEntry objects with no extra data. mGrid, mPos, mBos, mChanged,
    /// mDocumentController, GetSelected, GetPos and IsValid are not declared here, so they come
    /// from the base state.
    /// </summary>
    public class TransferEntryListState : VNewListState<TransferEntry, EmptyData> {
    	#region Private Fields
    	
    	// Components
        private TVTransferEntryListFrame mFrame;
        /// <summary>
        /// Used for UpdateActions and for resolving the N/L account shown in the info panel.
        /// </summary>
        private TransferCorrectionController mController;
        /// <summary>
        /// GetBos returns this list itself, and SetEntries replaces it as a whole.
        /// </summary>
        private List<TransferEntry> mEntries;
        /// <summary>
        /// The index of each item matches its row in the tax grid. RemoveTaxEntryActionExecute
        /// removes an item and its row together so the two stay aligned.
        /// </summary>
        private List<TransferTaxEntry> mTaxEntries;
        	
        // Parent
        private ITransferParentInterface mParent;
        
        // GUI
        private TVSelectAccountForm mAccountSelectionDialog;
        /// <summary>
        /// Both dialogs are created once in the constructor, reused for every lookup and disposed
        /// in DisposeMembers.
        /// </summary>
        private TSelectTaxRatesDialog mSelectTaxRatesDialog;
        
        private bool mHasCosting;
        /// <summary>
        /// Holds the N/L analysis code categories of the current company. Its Size gives the number
        /// of analysis columns shown. CompanyChanged replaces it.
        /// </summary>
        private AnalysisCodeCategoryHelper mCategoryHelper;
        /// <summary>
        /// True while ProcessGridHeader has the analysis columns shown. It stops a second show or
        /// hide from repeating the work.
        /// </summary>
        private bool mAdded;
        
        /// <summary>
        /// Last date passed to SetTaxDate. CompanyChanged applies it again to the newly created tax
        /// string lists.
        /// </summary>
        private VDate mTaxDate;
        
        // State
        private TransferAuditCostingSplitListState mCostingState;
        /// <summary>
        /// mCostingState receives the split audits of the selected entry only. mNLCostingState
        /// receives the whole entry list plus the current position.
        /// </summary>
        private TransferCostingEntryListState mNLCostingState;
        /// <summary>
        /// Decides whether the Discountable column is shown (SetEntryType) and whether it is read
        /// back (RetrieveData).
        /// </summary>
        private EntryTypeEnum mEntryType;
        /// <summary>
        /// Starts as NONE, so until SetTaxType says otherwise the list of all tax codes is used.
        /// </summary>
        private TaxTypeEnum mTaxType;
        
        // StringLists
        private NominalLedgerTaxAccountStringList mTaxStringList;
        /// <summary>
        /// mTaxStringList only points at one of these three lists. Only the three are disposed, in
        /// DisposeMembers and CompanyChanged.
        /// </summary>
        private ImportNominalLedgerTaxAccountStringList mAllTaxStringList;
        private ImportNominalLedgerInputTaxAccountStringList mInputTaxStringList;
        private ImportNominalLedgerOutputTaxAccountStringList mOutputTaxStringList;
        #endregion
        
        /// <summary>
        /// Returned by GetId.
        /// </summary>
        public static string STATE_ID = "TransferEntryListState";
        
    	/// <summary>
        /// Gets the entry grid column indexes.
        /// </summary>
    	private int NOMINALACCOUNT_COL;
		/// <summary>
		/// These are fields, not constants, because AddToCol shifts every column to the right of
		/// the analysis codes when RemoveAnalysisCols drops those columns.
		/// </summary>
		private int FIRSTANALYSISCODE_COL;
		private int TAXABLE_AMOUNT_COL;
		private int AMOUNT_DEBIT_COL;
		private int AMOUNT_CREDIT_COL;
		private int AMOUNTBASECURRENCY_DEBIT_COL;
		private int AMOUNTBASECURRENCY_CREDIT_COL;
		private int TAXCODE_COL;
		private int GROSS_COL;
		private int DISCOUNTABLE_COL;
		private int QUANTITY_COL;
		private int UNIT_COL;
		private int DESCRIPTION_COL;
		private int AC_1_COL;
		private int AC_2_COL;
		private int AC_3_COL;
		private int AC_4_COL;
		private int AC_5_COL;
		private int AC_6_COL;
		private int AC_7_COL;
		private int AC_8_COL;
		private int AC_9_COL;
		private int AC_10_COL;

        /// <summary>
        /// Sets the shared column layout, creates the lookup dialogs and subscribes to the lookup
        /// events of both grids. DisposeMembers undoes the subscriptions.
        /// </summary>
        public TransferEntryListState(TVTransferEntryListFrame frame, TransferCorrectionController controller,
            ITransferParentInterface parent) : base(controller, frame.Grid) {
            mFrame = frame;
            mController = controller;
            mParent = parent;
            mEntries = new List<TransferEntry>();
            mTaxEntries = new List<TransferTaxEntry>();
            mTaxType = TaxTypeEnum.NONE;

            // column indexes as the frame's designer adds the columns
            NOMINALACCOUNT_COL = 0;
            FIRSTANALYSISCODE_COL = 1;
            // The ten analysis slots fill columns FIRSTANALYSISCODE_COL through AMOUNT_DEBIT_COL -
            // 1. ProcessGridHeader shows only the first mCategoryHelper.Size() of them.
            AC_1_COL = 1; AC_2_COL = 2; AC_3_COL = 3; AC_4_COL = 4; AC_5_COL = 5;
            AC_6_COL = 6; AC_7_COL = 7; AC_8_COL = 8; AC_9_COL = 9; AC_10_COL = 10;
            AMOUNT_DEBIT_COL = 11;
            AMOUNT_CREDIT_COL = 12;
            AMOUNTBASECURRENCY_DEBIT_COL = 13;
            AMOUNTBASECURRENCY_CREDIT_COL = 14;
            TAXABLE_AMOUNT_COL = 15;
            TAXCODE_COL = 16;
            GROSS_COL = 17;
            DISCOUNTABLE_COL = 18;
            QUANTITY_COL = 19;
            UNIT_COL = 20;
            DESCRIPTION_COL = 21;

            mAccountSelectionDialog = new TVSelectAccountForm();
            mSelectTaxRatesDialog = new TSelectTaxRatesDialog();
            mGrid.SetState(this);
            // Each grid's cell lookup is routed through a handler that converts cell indexes to
            // data indexes before doing any work.
            mGrid.OnCellLookup += new OnCellLookupEvent(GridCellLookup);
            mFrame.TaxGrid.OnCellLookup += new OnCellLookupEvent(TaxGridCellLookup);
        }
		
    	/// <summary>
    	/// Reverses the constructor: detaches the handlers and the state references from grid and
    	/// frame, then disposes the owned lists, the dialogs and the category helper. Each is
    	/// null-checked because CompanyChanged may never have run.
    	/// </summary>
    	private void DisposeMembers() {
    		mGrid.OnCellLookup -= new OnCellLookupEvent(GridCellLookup);
    		mFrame.TaxGrid.OnCellLookup -= new OnCellLookupEvent(TaxGridCellLookup);
    		mGrid.SetState(null);
    		mFrame.SetState(null);
    		NetHelpers.delVec<TransferTaxEntry>(ref mTaxEntries);
    		if (mTaxDate != null) mTaxDate.Dispose();
    		if (mAllTaxStringList != null) mAllTaxStringList.Dispose();
    		if (mInputTaxStringList != null) mInputTaxStringList.Dispose();
    		if (mOutputTaxStringList != null) mOutputTaxStringList.Dispose();
    		if (mAccountSelectionDialog != null) mAccountSelectionDialog.Dispose();
    		if (mSelectTaxRatesDialog != null) mSelectTaxRatesDialog.Dispose();
    		if (mCategoryHelper != null) mCategoryHelper.Dispose();
    	}

    	/// <summary>
    	/// base.Dispose(true) sits in a finally block, so it runs even when DisposeMembers throws.
    	/// </summary>
    	[HandleProcessCorruptedStateExceptions]
    	protected override void Dispose(bool disposing) {
    		if (disposing) {
    		try {
    			DisposeMembers();
    		}
    		finally {
    			base.Dispose(true);
    		}
    		}
    		else base.Dispose(false);
    	}
    	
    	#region VListState members
    	public override TVTranslator GetTranslator() {
    		return mFrame.Translator;
    	}
    	
    	/// <summary>
    	/// On the first call mBos is null and Load builds the rows. Later calls only rewrite the
    	/// selected row. The document controller then receives either the selected entry or an
    	/// EmptyBoInterface.
    	/// </summary>
    	public override void Initialize() {
    		mFrame.SetState(this);
    		mGrid.SetState(this);
    		if (mBos == null)
            {
                Load();
            }
            else
            {
            	FillData();
            }
            
            if (!IsValid())
            {
            	// -1 marks that no row is selected.
            	mPos = -1;
            	mDocumentController.SetBoInterface(new EmptyBoInterface());
            }
            else {
                mDocumentController.SetBoInterface(GetSelected());
            }

            mController.UpdateActions();
    	}
    	
    	/// <summary>
    	/// Copies row mPos back into its entry. Costing splits are stored whenever the costing
    	/// state reports a change, even when no grid cell changed. Grid values are stored only when
    	/// mChanged is set.
    	/// </summary>
    	public override void RetrieveData() {
    		if (!IsValid())
            {
                return;
            }
            TransferEntry entry = this.GetSelected();

            // Store check
            if (mCostingState.IsChanged())
                entry.CostingSplitAudits = mCostingState.GetCostingSplitAudits();

            // Only the debit or credit cells that match entry.Debit are read; the cells on the
            // other side are never read into the entry.
            if (IsValid() && mChanged) {
                entry.NominalAccountID = mGrid.GetCellValueAsString(NOMINALACCOUNT_COL, mPos);
                Decimal taxableAmount = mGrid.GetCellValueAsFixed(TAXABLE_AMOUNT_COL, mPos).ToDecimal();
                entry.TaxableAmount = taxableAmount;
                if (entry.Debit) {
                    Decimal amountBase = mGrid.GetCellValueAsFixed(AMOUNTBASECURRENCY_DEBIT_COL, mPos).ToDecimal();
                    entry.AmountBaseCurrency = amountBase;
                }
                else {
                    Decimal amountBase = mGrid.GetCellValueAsFixed(AMOUNTBASECURRENCY_CREDIT_COL, mPos).ToDecimal();
                    entry.AmountBaseCurrency = amountBase;
                }
                Decimal qty = mGrid.GetCellValueAsFixed(QUANTITY_COL, mPos).ToDecimal();
                entry.Quantity = qty;
                entry.Unit = mGrid.GetCellValueAsString(UNIT_COL, mPos);
                entry.Description = mGrid.GetCellValueAsString(DESCRIPTION_COL, mPos);
                List<string> analysisCodes = new List<string>();
                // Reads the analysis columns from the first one up to the first hidden one.
                // ProcessGridHeader shows them contiguously from column 1, so with Size 3 columns
                // 1 to 3 are read and the loop stops at 4. With all ten shown, it stops at
                // AMOUNT_DEBIT_COL, which is 11.
                for ( int i = FIRSTANALYSISCODE_COL ; i < AMOUNT_DEBIT_COL ; ++i ) {
		            if ( mGrid.Columns[i].Visible == true ) {
						analysisCodes.Add(mGrid.GetCellValueAsString(i, mPos));
					}
					else {
						break;
					}
		        }
		        entry.AnalysisCodes = analysisCodes;

		        // Runs only for jurisdictions with one tax code per entry. Unknown cell text
		        // clears TaxCodeOIDs, and a known code becomes a one-item list holding its import
		        // code. A VException leaves the earlier TaxCodeOIDs as they were. With several
		        // codes per entry, GridEditorExit and GridLookup set TaxCodeOIDs instead.
		        if (!mParent.GetStateHelper().GetJurisdiction().UsesMultipleTaxCodes && mTaxStringList != null) {
			        try {
			            int entryIndex = mTaxStringList.IndexOf(mGrid.GetCellValueAsString(TAXCODE_COL, mPos));
			            if (entryIndex == -1)
			                entry.TaxCodeOIDs = null;
							else {
								TaxCodeShort taxCode = null;
		     					mTaxStringList.GetTaxCodeShort(ref taxCode, entryIndex);
								// The using block disposes the TaxCodeShort filled in by
								// GetTaxCodeShort.
								using (taxCode) {
		     					List<string> taxCodeOIDs = new List<string>();
		     					taxCodeOIDs.Add(taxCode.GetImportCode().ToString());
		     					entry.TaxCodeOIDs = taxCodeOIDs;
		        			}
			            }
			        }
			        catch (VException) { }
		        }
			        
                entry.Gross = mGrid.GetCellValueAsBool(GROSS_COL, mPos);
                
                if (entry.Debit) {
                    Decimal amount = mGrid.GetCellValueAsFixed(AMOUNT_DEBIT_COL, mPos).ToDecimal();
                    entry.AmountForeignCurrency = amount;
                }
                else {
                    Decimal amount = mGrid.GetCellValueAsFixed(AMOUNT_CREDIT_COL, mPos).ToDecimal();
                    entry.AmountForeignCurrency = amount;
                }

                // The same entry-type test as SetEntryType, so the flag is read only while its
                // column is shown.
                if (mEntryType == EntryTypeEnum.SILENT || mEntryType == EntryTypeEnum.NORMAL)
                    entry.Discountable = mGrid.GetCellValueAsBool(DISCOUNTABLE_COL, mPos);
            }
    	}
    	    	
    	public override string GetId() {
    		return STATE_ID;	
    	}
    	
    	public override List<TransferEntry> GetBos() {
    		return mEntries;	
    	}
    	
        /// <summary>
        /// Removing a tax entry is allowed only while at least one exists.
        /// </summary>
        public override void UpdateActions() {
	    	mFrame.RemoveTaxEntryAction.Enabled = (mTaxEntries != null && mTaxEntries.Count > 0);
    	}
    	
	    /// <summary>
	    /// Save is enabled on the parent as well, so the enclosing document sees the change.
	    /// </summary>
	    public override void EnableSave() {
            base.EnableSave();
            mParent.EnableSave();
    	}

    	public void SetNewPosition(int row) {
			mGrid.SelectCellAt(NOMINALACCOUNT_COL, row);        
	    }
	    
	    /// <summary>
	    /// Blocks entry on both sides of a row. A filled base-currency debit cell locks the credit
	    /// amount and base cells, and a filled base-currency credit cell locks the debit pair.
	    /// Example: base debit 100 makes both credit cells read-only until it is cleared. Only the
	    /// base-currency cells are tested, not the foreign amount cells.
	    /// </summary>
	    public override bool GridIsCellEditable(int column, int row) {
    	    if (!IsValid(row)) return false;

    	    // only one amount or base amount should be filled in per transaction
    	    if (column == AMOUNT_CREDIT_COL || column == AMOUNTBASECURRENCY_CREDIT_COL) {
    	        if (!mFrame.Grid.GetCellValueAsString(AMOUNTBASECURRENCY_DEBIT_COL, row).Equals(""))
    	            return false;
    	    }
    	    if (column == AMOUNT_DEBIT_COL || column == AMOUNTBASECURRENCY_DEBIT_COL) {
    	        if (!mFrame.Grid.GetCellValueAsString(AMOUNTBASECURRENCY_CREDIT_COL, row).Equals(""))
    	            return false;
    	    }

    	    return true;
		}
		
		/// <summary>
		/// Setting mBos to null makes Load rebuild the rows from the new list. Afterwards the
		/// costing view shows the selected entry, or is cleared when no row is valid. The account
		/// panel is refreshed only when the company has a code, and a state-helper exception skips
		/// that refresh.
		/// </summary>
		public void SetEntries(List<TransferEntry> entries) {
			mEntries = entries;
			mNLCostingState.SetEntries(entries);
			mBos = null;
    		Load();
    		if (IsValid()) {
    			FillCosting(GetSelected());
    			try {
    			    if (!string.IsNullOrEmpty(mParent.GetStateHelper().GetCompanyShort().Code))
    			        UpdateAccountInfoPanel();
    			}
    			catch (VAccountingStateHelperException) {
    			}
    		}
            else {
                mCostingState.SetCostingSplitAudits(null);
            }
		}

		/// <summary>
		/// RetrieveData runs first, so edits still pending in the grid are stored before the
		/// entries are copied out with copyVectorOfPointers.
		/// </summary>
		public List<TransferEntry> GetEntries() {
		    RetrieveData();
		    return BaseFunctions.copyVectorOfPointers<TransferEntry>(mBos);
		}

		public void SetTaxEntries(List<TransferTaxEntry> taxEntries) {
			mTaxEntries = taxEntries;
			FillTaxData();
		}

		/// <summary>
		/// Each row is read back into its entry, then a new TransferTaxEntry is built from it. The
		/// caller receives new objects rather than the items of mTaxEntries.
		/// </summary>
		public List<TransferTaxEntry> GetTaxEntries() {
		    List<TransferTaxEntry> ret = null;

		    ret = new List<TransferTaxEntry>();
		    for (int i = 0; i < mTaxEntries.Count; ++i) {
		        RetrieveTaxData(i);
		        ret.Add(new TransferTaxEntry(mTaxEntries[i]));
		    }

		    return ret;
		}

		/// <summary>
		/// When the row changes, the old row's splits and grid values are stored before mPos moves,
		/// because RetrieveData reads mPos. Reselecting the same row does nothing. It always
		/// returns true, so a row change is never refused.
		/// </summary>
		public override bool SetSelected(int pos) {
			if ( pos != mPos ) {
				GetSelected().CostingSplitAudits = mCostingState.GetCostingSplitAudits();
      			RetrieveData(); // store last state
      			mPos = pos;
      			mNLCostingState.SetNewPosition(pos);
      			FillCosting(GetPos(pos));
      			mCostingState.SetCostingAccountInfoPanel();
      			UpdateAccountInfoPanel();
      		}
    	    return true;
		}

		/// <summary>
		/// Applies an edited cell to its entry at once. Account and tax code cells go through their
		/// lookups, which may rewrite the value shown. A base amount is stored only when its side
		/// matches entry.Debit. NL costing is refreshed after every edited column.
		/// </summary>
		public override void GridEditorExit(int col, int row, ref string value,
				ref bool valid) {
		    if (!IsValid(row))
                return;

            valid = true;
            TransferEntry entry = GetPos(row);

	    	if (col == NOMINALACCOUNT_COL) {
                value = SearchAccount(value, false);
                entry.NominalAccountID = value;
                mCostingState.SetAccount(entry.NominalAccountID);
	    	}
            else if (col == TAXCODE_COL) {
                value = SearchTaxCodes(value, false);
                // ", " is the separator GetTaxCodesString writes, so "A, B" becomes the list A, B.
                entry.TaxCodeOIDs = new List<string>(value.Split(new string[] { ", " }, StringSplitOptions.RemoveEmptyEntries));
            }
            else if (col == QUANTITY_COL) {
                Decimal quantity = FixedHelper.GetDbFixed(value).ToDecimal();
                entry.Quantity = quantity;
            }
            else if (col == UNIT_COL)
                entry.Unit = value;
            else if (col == DESCRIPTION_COL)
                entry.Description = value;
	    	else if (col == AMOUNTBASECURRENCY_DEBIT_COL) {
	    		if (entry.Debit) { 
	    			Decimal amount = FixedHelper.GetDbFixed(value).ToDecimal();
			        entry.AmountBaseCurrency = amount;
			    }
	    	}
    		else if (col == AMOUNTBASECURRENCY_CREDIT_COL) {
	    		if (!entry.Debit) { 
	    			Decimal amount = FixedHelper.GetDbFixed(value).ToDecimal();
			        entry.AmountBaseCurrency = amount;
			    }
	    	}
            mNLCostingState.FillData();
    	}

    	/// <summary>
    	/// Sends the date to all three tax string lists; a VException they throw is shown by the
    	/// document controller.
    	/// </summary>
    	public void SetTaxDate(VDate date) {
    		try {
				mTaxDate = date;
				mInputTaxStringList.SetDate(mTaxDate);
				mOutputTaxStringList.SetDate(mTaxDate);
				mAllTaxStringList.SetDate(mTaxDate);
   			}
			catch (VException e) {
				mDocumentController.ShowException(e);
			}
    	}
    	
    	/// <summary>
    	/// Copies widths by view position, so tax grid columns line up under the entry grid.
    	/// Positions beyond the tax grid's column count are skipped.
    	/// </summary>
    	public void SynchronizeGridColumns() {
    	    VGrid taxGrid = mFrame.TaxGrid;
        	for (int i = 0; i < mGrid.GetColumnCount(); ++i) {
                if (taxGrid.GetColumnCount() > i) {
                    taxGrid.Columns[taxGrid.ViewToCellColumnIndex(i)].Width = mGrid.Columns[mGrid.ViewToCellColumnIndex(i)].Width;
                }
            }
    	}
    	
    	/// <summary>
    	/// Base amounts use the base currency's decimal places and foreign amounts those of the
    	/// parent's foreign currency, negated as in GridGetCellFormatter. With no tax entries, no
    	/// formatter is used.
    	/// </summary>
    	public VCellFormatter TaxGridGetCellFormatter(int col, int row) {
    	    if (mTaxEntries == null || mTaxEntries.Count == 0) {
    	        return null;
    	    }

            VFixedCellFormatter fixedFormatter = new VFixedCellFormatter();
            VDetailCellFormatter detailFormatter = new VDetailCellFormatter();

    	    if (col == AMOUNTBASECURRENCY_DEBIT_COL || col == AMOUNTBASECURRENCY_CREDIT_COL) {
					fixedFormatter.SetDecimalPlaces(-mParent.GetStateHelper().GetBaseCurrency().DecimalPlaces);
					return fixedFormatter;
    	    }

    	    if (col == AMOUNT_DEBIT_COL || col == AMOUNT_CREDIT_COL) {
					fixedFormatter.SetDecimalPlaces(-mParent.GetForeignCurrency().DecimalPlaces);
					return fixedFormatter;
    	    }
            return null;
        }

    	/// <summary>
    	/// Columns are checked in order and the first match wins. Example: with Size 4, columns 1
    	/// to 4 get a detail formatter, while a hidden analysis column such as 7 gets none.
    	/// </summary>
    	public override VCellFormatter GridGetCellFormatter(int col, int row) {
			VFixedCellFormatter intFormatter = null;
			VFixedCellFormatter fixedFormatter = null;
			VFixedCellFormatter fixedFormatterBase = null;

			if (col == AMOUNTBASECURRENCY_DEBIT_COL || col == AMOUNTBASECURRENCY_CREDIT_COL) {
				fixedFormatterBase = new VFixedCellFormatter();
				fixedFormatterBase.SetDecimalPlaces(-mParent.GetStateHelper().GetBaseCurrency().DecimalPlaces);
				return fixedFormatterBase;
			}

			if (col == AMOUNT_DEBIT_COL || col == AMOUNT_CREDIT_COL || col == TAXABLE_AMOUNT_COL) {
				fixedFormatter = new VFixedCellFormatter();
				fixedFormatter.SetDecimalPlaces(-mParent.GetForeignCurrency().DecimalPlaces);
				return fixedFormatter;
			}

			if (col == QUANTITY_COL) {
				intFormatter = new VFixedCellFormatter();
				// Quantities show three decimal places.
				intFormatter.SetDecimalPlaces(3);
				return intFormatter;
			}

			if (col == NOMINALACCOUNT_COL) {
				return new VDetailCellFormatter();
			}

			if (col == GROSS_COL || col == DISCOUNTABLE_COL) {
				return new VBoolCellFormatter();
			}

			// The tax code cell is formatted as a detail only when a company exists and its
			// jurisdiction uses several tax codes per entry.
			if (col == TAXCODE_COL && mParent.GetStateHelper().HasExistingCompany() && mParent.GetStateHelper().GetJurisdiction().UsesMultipleTaxCodes) {
				return new VDetailCellFormatter();
			}

			if ( mEntries == null || mEntries.Count == 0 ) return null;
			// Analysis formatting needs both entries and categories; without either, the remaining
			// columns fall through to no formatter.
			if ( ( mCategoryHelper == null ) || ( mCategoryHelper.Size() == 0 ) ) return null;
			int analysisColumnCount = (int)mCategoryHelper.Size();
			if ( col < analysisColumnCount + FIRSTANALYSISCODE_COL &&
				 col >= FIRSTANALYSISCODE_COL ) // only analysis code columns
				return new VDetailCellFormatter();

    	    return null;
    	}

    	/// <summary>
    	/// With no tax entries nothing is editable; otherwise every column, tax code included, is
    	/// editable.
    	/// </summary>
    	public bool TaxGridIsCellEditable(int col, int row) {
    	    if (mTaxEntries == null || mTaxEntries.Count == 0) {
    	        return false;
    	    }

    	    if (col == TAXCODE_COL) {
    	        return true;
    	    }

    	    return true;
    	}
    	#endregion
    	
    	/// <summary>
    	/// Writes the selected entry into row mPos. The side not used by entry.Debit is set to "",
    	/// and GridIsCellEditable and RetrieveTaxData test exactly that. Analysis codes beyond the
    	/// ten slots are not shown.
    	/// </summary>
    	public override void FillData() {
    		if (!IsValid())
    			return;
    		TransferEntry entry = GetSelected();
    		// The writes happen inside a Guard on the document controller; the using block
    		// releases it even if a write throws.
    		using (Guard guard = new Guard(mDocumentController)) {
    			mGrid.SetCellValue(NOMINALACCOUNT_COL, mPos, entry.NominalAccountID);
    			List<string> analysisCodes = entry.AnalysisCodes;
    			for (int i = 0; i < analysisCodes.Count && FIRSTANALYSISCODE_COL + i < AMOUNT_DEBIT_COL; ++i)
    				mGrid.SetCellValue(FIRSTANALYSISCODE_COL + i, mPos, analysisCodes[i]);
    			mGrid.SetCellValue(entry.Debit ? AMOUNT_DEBIT_COL : AMOUNT_CREDIT_COL, mPos, new VFixed(entry.AmountForeignCurrency));
    			mGrid.SetCellValue(entry.Debit ? AMOUNT_CREDIT_COL : AMOUNT_DEBIT_COL, mPos, "");
    			mGrid.SetCellValue(entry.Debit ? AMOUNTBASECURRENCY_DEBIT_COL : AMOUNTBASECURRENCY_CREDIT_COL, mPos, new VFixed(entry.AmountBaseCurrency));
    			mGrid.SetCellValue(entry.Debit ? AMOUNTBASECURRENCY_CREDIT_COL : AMOUNTBASECURRENCY_DEBIT_COL, mPos, "");
    			mGrid.SetCellValue(TAXABLE_AMOUNT_COL, mPos, new VFixed(entry.TaxableAmount));
    			mGrid.SetCellValue(TAXCODE_COL, mPos, entry.TaxCodeOIDs == null ? "" : string.Join(", ", entry.TaxCodeOIDs));
    			mGrid.SetCellValue(GROSS_COL, mPos, entry.Gross);
    			mGrid.SetCellValue(DISCOUNTABLE_COL, mPos, entry.Discountable);
    			mGrid.SetCellValue(QUANTITY_COL, mPos, new VFixed(entry.Quantity));
    			mGrid.SetCellValue(UNIT_COL, mPos, entry.Unit);
    			mGrid.SetCellValue(DESCRIPTION_COL, mPos, entry.Description);
    		}
    	}

    	/// <summary>
    	/// Rebuilds the tax grid from scratch, one row per tax entry with "Tax" in the account
    	/// column. A null list leaves the grid empty and returns before UpdateActions runs.
    	/// </summary>
    	private void FillTaxData() {
    		VGrid taxGrid = mFrame.TaxGrid;
    		using (Guard guard = new Guard(mDocumentController)) {
    			taxGrid.Empty();
    			if (mTaxEntries == null)
    				return;
    			taxGrid.RowsCount = mTaxEntries.Count;
    			for (int row = 0; row < mTaxEntries.Count; ++row) {
    				TransferTaxEntry tax = mTaxEntries[row];
    				taxGrid.SetCellValue(NOMINALACCOUNT_COL, row, "Tax");
    				taxGrid.SetCellValue(tax.Debit ? AMOUNT_DEBIT_COL : AMOUNT_CREDIT_COL, row, new VFixed(tax.TaxAmountForeignCurrency));
    				taxGrid.SetCellValue(tax.Debit ? AMOUNT_CREDIT_COL : AMOUNT_DEBIT_COL, row, "");
    				taxGrid.SetCellValue(tax.Debit ? AMOUNTBASECURRENCY_DEBIT_COL : AMOUNTBASECURRENCY_CREDIT_COL, row, new VFixed(tax.TaxAmountBaseCurrency));
    				taxGrid.SetCellValue(tax.Debit ? AMOUNTBASECURRENCY_CREDIT_COL : AMOUNTBASECURRENCY_DEBIT_COL, row, "");
    				taxGrid.SetCellValue(TAXCODE_COL, row, tax.TaxCodeID);
    			}
    		}
    		// Refreshes the remove action so it follows the new number of tax entries.
    		UpdateActions();
    	}

    	/// <summary>
    	/// The Discountable column is shown on both grids only for SILENT and NORMAL entries.
    	/// </summary>
    	public void SetEntryType(EntryTypeEnum entryType) {
    		mEntryType = entryType;
    		bool discountable = (mEntryType == EntryTypeEnum.SILENT || mEntryType == EntryTypeEnum.NORMAL);
    		mGrid.Columns[DISCOUNTABLE_COL].Visible = discountable;
    		mFrame.TaxGrid.Columns[DISCOUNTABLE_COL].Visible = discountable;
    	}

    	// The side of the posting (as the invoice sets it): ASSET (receivables, sales) takes the output tax codes,
    	// LIABILITY (payables, purchases) the input tax codes, else all tax codes.
    	public void SetTaxType(TaxTypeEnum taxType) {
    		mTaxType = taxType;
    		if (mTaxType == TaxTypeEnum.ASSET)
    			mTaxStringList = mOutputTaxStringList;
    		else if (mTaxType == TaxTypeEnum.LIABILITY)
    			mTaxStringList = mInputTaxStringList;
    		else
    			mTaxStringList = mAllTaxStringList;
    	}

    	/// <summary>
    	/// Only the tax code cell of the tax grid gets a lookup editor.
    	/// </summary>
    	public TEditorType TaxGridGetEditor(int col, int row) {
    		if (col == TAXCODE_COL)
    			return TEditorType.edLookup;
    		return TEditorType.edNormal;
    	}

    	// The company of the parent changed: its tax codes and its N/L analysis code columns.
    	public void CompanyChanged() {
    		CompanyShort company = mParent.GetStateHelper().GetCompanyShort();
    		if (mAllTaxStringList != null) mAllTaxStringList.Dispose();
    		if (mInputTaxStringList != null) mInputTaxStringList.Dispose();
    		if (mOutputTaxStringList != null) mOutputTaxStringList.Dispose();
    		mAllTaxStringList = new ImportNominalLedgerTaxAccountStringList(company);
    		mInputTaxStringList = new ImportNominalLedgerInputTaxAccountStringList(company);
    		mOutputTaxStringList = new ImportNominalLedgerOutputTaxAccountStringList(company);
    		if (mTaxDate != null)
    			SetTaxDate(mTaxDate);
    		SetTaxType(mTaxType);

    		if (mCategoryHelper != null) {
    			// Must run before Dispose, because hiding reads mCategoryHelper.Size().
    			ProcessGridHeader(false);
    			mCategoryHelper.Dispose();
    		}
    		mCategoryHelper = new AnalysisCodeCategoryHelper(AnalysisCodeCategory.GetAnalysisCodeCategory(company, "NOMINAL"));
    		ProcessGridHeader(true);
    		mGrid.Reformat();
    		mFrame.TaxGrid.Reformat();
    	}

    	// Looks up the N/L account of an entered code; an exact code is taken as it is, else the account lookup is shown.
    	private string SearchAccount(string code, bool showForced) {
    		NominalLedgerItemShort account = null;
    		try {
    			if (!mParent.GetStateHelper().HasExistingCompany())
    				return code;
    			if (mAccountSelectionDialog.ShowAccounts(code, mParent.GetStateHelper().GetFinanceSetup().GetLedger(), false, showForced) != DialogResult.OK)
    				return code;
    			account = mAccountSelectionDialog.GetSelectedAccount();
    			UpdateAccountInfoPanel(account);
    			return account.GetCode().ToString();
    		}
    		catch (VException e) {
    			mDocumentController.ShowException(e);
    			return code;
    		}
    	}

    	// Looks up the tax codes of an entry: the tax rates dialog for jurisdictions with several tax codes per entry.
    	private string SearchTaxCodes(string codes, bool showForced) {
    		if (mTaxStringList == null)
    			return codes;
    		List<TaxCode> taxCodes = new List<TaxCode>();
    		List<string> entered = new List<string>(codes.Split(new char[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries));
    		bool known = true;
    		foreach (string code in entered)
    			known = known && mTaxStringList.IndexOf(code.Trim()) >= 0;
    		if (known && !showForced)
    			return codes;
    		if (mSelectTaxRatesDialog.ShowTaxCodes(mTaxStringList.GetTaxCodes(), codes) != DialogResult.OK)
    			return codes;
    		taxCodes = mSelectTaxRatesDialog.GetSelectedTaxCodes();
    		if (!mParent.GetStateHelper().GetJurisdiction().UsesMultipleTaxCodes && taxCodes.Count > 1)
    			taxCodes.RemoveRange(1, taxCodes.Count - 1);
    		return GetTaxCodesString(taxCodes);
    	}

    	// The lookup of the account and tax code cells.
    	public void GridLookup(int col, int row, bool showForced) {
    		if (!IsValid(row))
    			return;
    		TransferEntry entry = GetPos(row);
    		string value = mGrid.GetCellValueAsString(col, row);
    		if (col == NOMINALACCOUNT_COL) {
    			value = SearchAccount(value, showForced);
    			entry.NominalAccountID = value;
    			mCostingState.SetAccount(value);
    		}
    		else if (col == TAXCODE_COL) {
    			value = SearchTaxCodes(value, showForced);
    			entry.TaxCodeOIDs = new List<string>(value.Split(new string[] { ", " }, StringSplitOptions.RemoveEmptyEntries));
    		}
    		else
    			return;
    		mGrid.SetCellValue(col, row, value);
    		EnableSave();
    	}

    	private void GridCellLookup(object sender, int col, int row) {
    		// Grid events give cell indexes, so they are converted to data indexes. The dialog is
    		// always forced.
    		GridLookup(mGrid.CellToDataColumnIndex(col), mGrid.CellToDataRowIndex(row), true);
    	}

    	// The lookup of the tax code of a tax entry: one tax code.
    	private void TaxGridCellLookup(object sender, int col, int row) {
    		VGrid taxGrid = mFrame.TaxGrid;
    		if (taxGrid.CellToDataColumnIndex(col) != TAXCODE_COL)
    			return;
    		row = taxGrid.CellToDataRowIndex(row);
    		string code = taxGrid.GetCellValueAsString(TAXCODE_COL, row);
    		string picked = SearchTaxCodes(code, true).Split(',')[0].Trim();
    		if (picked == code)
    			return;
    		taxGrid.SetCellValue(TAXCODE_COL, row, picked);
    		EnableSave();
    	}

    	#region Pubilc members
    	/// <summary>
        /// Sets the audit cost split state.
        /// </summary>
        public void SetCostingState(TransferAuditCostingSplitListState costingState) {
    		// RetrieveData, SetSelected, SetEntries and the lookups use this state without a null
    		// check, so it must be set before any of them run; SetNLCostingState likewise before
    		// SetEntries, SetSelected or a cell edit.
    		mCostingState = costingState;
    	}

    	public void SetNLCostingState(TransferCostingEntryListState costingState) {
    		mNLCostingState = costingState;
    	}

    	/// <summary>
        /// Refresh the display.
        /// </summary>
        public void Reformat() {
    		mGrid.Reformat();
    	}

    	/// <summary>
    	/// Reloads only the tax string lists, skipping any that CompanyChanged has not created yet.
    	/// </summary>
    	public override void Reload() {
    		if (mInputTaxStringList != null)
    			mInputTaxStringList.Reload();
    		if (mOutputTaxStringList != null)
    			mOutputTaxStringList.Reload();
    		if (mAllTaxStringList != null)
    			mAllTaxStringList.Reload();
        }

        /// <summary>
        /// A null or empty list gives "". Two codes give "X, Y"; that separator is what
        /// GridEditorExit and GridLookup split on.
        /// </summary>
        public string GetTaxCodesString(List<TaxCode> taxCodes) {
            string taxCodesString = null;
            if (taxCodes == null)
                return "";
            taxCodesString = "";
            for ( int i = 0 ; i < taxCodes.Count; ++i ) {
                taxCodesString += taxCodes[i].GetTaxCodeShort().GetImportCode().ToString();
                if (i < taxCodes.Count - 1)
                    taxCodesString += ", ";
            }

            return taxCodesString;
        }

        /// <summary>
        /// Acts only while the tax grid has focus. The entry and its grid row are removed at the
        /// same index so they stay aligned. The entry is disposed when it implements IDisposable.
        /// </summary>
        public void RemoveTaxEntryActionExecute() {
        	int selected;
        	Guard guard;
        	VGrid taxGrid = null;
            taxGrid = mFrame.TaxGrid;
    	    if (mTaxEntries == null || mTaxEntries.Count == 0 || !taxGrid.Focused)
    	        return;

    	    selected = taxGrid.GetSelectedRowIndex();

    		TransferTaxEntry removedEntry = mTaxEntries[selected];

    		mTaxEntries.RemoveAt(selected);
    		IDisposable disposableEntry = removedEntry as IDisposable;
    		if (disposableEntry != null) disposableEntry.Dispose();
    		guard = new Guard(mDocumentController);
    		try {
    		    taxGrid.RemoveRow(selected);
            }
    		finally { if (guard != null) guard.Dispose(); }
    		
    	    EnableSave();
    	    mDocumentController.UpdateActions();
    	    taxGrid.EndUpdate();
        }

    	#endregion
    	
    	#region Private members
    	/// <summary>
    	/// Adding shows columns 1 to Size on both grids and names each header from the helper's
    	/// category i - 1, then reads the stored column setup. Hiding uses the same range. The
    	/// frame's state is detached around each visibility change and attached again afterwards.
    	/// </summary>
    	private void ProcessGridHeader(bool add) {
    		if (add && !mAdded) {
    			if (mCategoryHelper != null) {
					for ( uint i = 1 ; i <= mCategoryHelper.Size() ; ++i ) {
						mFrame.SetState(null);
						mGrid.Columns[(int)i].Visible = true;
						mFrame.TaxGrid.Columns[(int)i].Visible = true;
						mFrame.SetState(this);
						mGrid.SetHeaderText((int)i, mCategoryHelper.GetCodeName((int)i - 1));
					}
					mGrid.ReadStoredColSetup();
					mFrame.TaxGrid.ReadStoredColSetup();
				}
    		}
			else if (!add && mAdded) {
				for (uint i = 1 ; i <= mCategoryHelper.Size() ; ++i ) {
					mGrid.Columns[(int)i].Visible = false;
					mFrame.TaxGrid.Columns[(int)i].Visible = false;
				}
			}
			mAdded = add;
		}

		/// <summary>
		/// Shifts every index to the right of the analysis codes by i. The account, first analysis
		/// and AC_ indexes are left as they are.
		/// </summary>
		private void AddToCol(int i) {
			AMOUNT_DEBIT_COL += i;
			AMOUNT_CREDIT_COL += i;
			AMOUNTBASECURRENCY_DEBIT_COL += i;
			AMOUNTBASECURRENCY_CREDIT_COL += i;
			TAXABLE_AMOUNT_COL += i;
			TAXCODE_COL += i;
			GROSS_COL += i;
			DISCOUNTABLE_COL += i;
			QUANTITY_COL += i;
			UNIT_COL += i;
			DESCRIPTION_COL += i;
		}

    	private void UpdateAccountInfoPanel(NominalLedgerItemShort account) {
		    mFrame.NLAccountInfoPanel.Text = account.GetShortname().ToString();
		}

		/// <summary>
		/// Resolves the account in row mPos through the controller. If no item comes back, the call
		/// on nlItem throws NullReferenceException and the panel is cleared.
		/// </summary>
		private void UpdateAccountInfoPanel() {
			NominalLedgerItemShort nlItem = null;
			if (IsValid()) {
				try {
					mController.GetNLAccount(ref nlItem, mGrid.GetCellValueAsString(NOMINALACCOUNT_COL, mPos), mParent.GetStateHelper());
					using (nlItem) {
						mFrame.NLAccountInfoPanel.Text = nlItem.GetShortname().ToString();
					}
				}
				catch (NullReferenceException) {
					mFrame.NLAccountInfoPanel.Text = "";
				}
			}
		}

		/// <summary>
		/// Skipped when nothing changed. The tax code cell is turned into its import code through
		/// the current list; if the lookup throws VException, or no list is set, the raw text is
		/// kept. The side comes from the base debit cell alone: when it is empty, both amounts are
		/// read from the credit columns.
		/// </summary>
		private void RetrieveTaxData(int row) {
            VGrid taxGrid = null;
            taxGrid = mFrame.TaxGrid;
    	    if (mTaxEntries == null || mTaxEntries.Count == 0 || !mChanged)
    	        return;

    	    TransferTaxEntry entry = mTaxEntries[row];
    	    if (mTaxStringList != null) {
    	        try {
                    int index = mTaxStringList.IndexOf(taxGrid.GetCellValueAsString(TAXCODE_COL, row));
    	            TaxCodeShort taxCode = null;
    	            mTaxStringList.GetTaxCodeShort(ref taxCode, index);
    	            using (taxCode) {
    	                entry.TaxCodeID = taxCode.GetImportCode().op_Implicit();
    	            }
    	        }
    	        catch (VException) {
    	            entry.TaxCodeID = taxGrid.GetCellValueAsString(TAXCODE_COL, row).ToString();
    	        }
    	    }
    	    else {
    	        entry.TaxCodeID = taxGrid.GetCellValueAsString(TAXCODE_COL, row).ToString();
    	    }
    	    
            if (string.IsNullOrEmpty(taxGrid.GetCellValueAsString(AMOUNTBASECURRENCY_DEBIT_COL, row))) {
		        Decimal amountBase = taxGrid.GetCellValueAsFixed(AMOUNTBASECURRENCY_CREDIT_COL, row).ToDecimal();
			    entry.TaxAmountBaseCurrency = amountBase;
		    }
		    else {
		        Decimal amountBase = taxGrid.GetCellValueAsFixed(AMOUNTBASECURRENCY_DEBIT_COL, row).ToDecimal();
			    entry.TaxAmountBaseCurrency = amountBase;
		    }

		    if (string.IsNullOrEmpty(taxGrid.GetCellValueAsString(AMOUNTBASECURRENCY_DEBIT_COL, row))) {
		        Decimal amount = taxGrid.GetCellValueAsFixed(AMOUNT_CREDIT_COL, row).ToDecimal();
			    entry.TaxAmountForeignCurrency = amount;
		    }
		    else {
		        Decimal amount = taxGrid.GetCellValueAsFixed(AMOUNT_DEBIT_COL, row).ToDecimal();
			    entry.TaxAmountForeignCurrency = amount;
		    }
		}

		/// <summary>
		/// The costing state always gets the entry's account. Split audits are passed only when the
		/// entry has costing, otherwise they are cleared.
		/// </summary>
		private void FillCosting(TransferEntry entry) {
			mCostingState.SetAccount(entry.NominalAccountID);
	        if (entry.HasCosting)
	            mCostingState.SetCostingSplitAudits(entry.CostingSplitAudits);
	        else
	            mCostingState.SetCostingSplitAudits(null);
			mCostingState.UpdateActions();
		}

        /// <summary>
        /// True only when a company exists, its jurisdiction uses use tax and the entry type is
        /// NORMAL.
        /// </summary>
        private bool IsUsingUseTax()
        {
            bool usesUseTax = false;
            if (mParent.GetStateHelper().HasExistingCompany() && mParent.GetStateHelper().GetJurisdiction().UsesUseTax && mEntryType == EntryTypeEnum.NORMAL)
            {
                usesUseTax = true;
            }
            return usesUseTax;
        }

        /// <summary>
        /// Removes the analysis columns from right to left on both grids, shifting the later
        /// indexes down by one after each removal. From the initial layout this removes columns 10
        /// to 1 and leaves AMOUNT_DEBIT_COL at 1.
        /// </summary>
        private void RemoveAnalysisCols() {
			for (int i = AMOUNT_DEBIT_COL - 1 ; i >= FIRSTANALYSISCODE_COL ; --i) {
				mGrid.RemoveColumn(i);
				mFrame.TaxGrid.RemoveColumn(i);
				AddToCol(-1);
			}
		}
		#endregion
    }
}
