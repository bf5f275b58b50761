/*
 * Shows and edits the costing splits (cost centre, cost type, cost unit, quantity, unit, two
 * amounts, description and a variable set of analysis-code columns) that belong to one nominal
 * ledger split audit. The parent hands in the split list through SetNominalLedgerSplitAudit or
 * SetCostingSplitAudits, which store it in mSplits and call Load; GetBos exposes that list.
 * FillData copies the selected split into its grid row, and RetrieveData copies the row back when
 * mChanged is set. CompanyChanged rebuilds the analysis columns from the company's cost-centre
 * analysis category. Lookup dialogs and editor exits write codes into the grid and refresh the
 * info panel, and every change also marks the parent as needing a save.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using BaseWrapper;
using CostingDialogs;
using FrameworkStringLists;
using VarCom10;
using NomledgerWrapper;
using TransferWrapper;
using VTransferStringLists;

namespace VTransferCorrection
{
	public partial class TransferAuditCostingSplitListState : VNewListState<CostingSplitAudit, EmptyData>
	{
		/// <summary>
		/// Identifier returned by GetId.
		/// </summary>
		public static string STATE_ID = "TransferAuditCostingSplitListState";

		/// <summary>
		/// Fixed data column indices. Analysis columns start at 8, directly after the description
		/// at 7. RetrieveData and RemoveAnalysisColumns therefore count them as column count minus
		/// 8.
		/// </summary>
		private const int COL_COSTCENTRE_COSTTYPE = 0;
		private const int COL_COSTCENTRE_COSTCENTRE = 1;
		private const int COL_COSTCENTRE_COSTUNIT = 2;
		private const int COL_COSTCENTRE_QUANTITY = 3;
		private const int COL_COSTCENTRE_UNIT = 4;
		private const int COL_COSTCENTRE_AMOUNTFOREIGNCURR = 5;
		private const int COL_COSTCENTRE_AMOUNTBASECURR = 6;
		private const int COL_COSTCENTRE_DESCRIPTION = 7;
		private const int COL_START_COSTCENTRE_ANALYSIS = 8;

		/// <summary>
		/// Set by SetAccount. When it is null, the info panel starts with empty text.
		/// </summary>
		private NominalLedgerItemMedium mAccount;

		/// <summary>
		/// Created lazily by GetSearchCostunitDlg, reused afterwards and disposed in Dispose.
		/// </summary>
		public TVSearchCostUnitDialog mSearchCostUnitDialog;

		/// <summary>
		/// Created lazily by GetSearchCostCentreDialog, reused afterwards and disposed in Dispose.
		/// </summary>
		public TVSelectCostCentreBaseForm mSearchCostCentreDialog;

		/// <summary>
		/// Reloaded by Reload and disposed in Dispose. Both calls skip it when it is null.
		/// </summary>
		private CostTypeBaseShortStringList mCosttypeStrings;

		private TVSelectCostCentreBaseForm mSelectCostcenter;
		private TVTransferAuditCostingSplitListFrame mFrame;
		private TransferCorrectionController mController;

		/// <summary>
		/// The list returned by GetBos. It is replaced by SetNominalLedgerSplitAudit and
		/// SetCostingSplitAudits.
		/// </summary>
		private List<CostingSplitAudit> mSplits;

		private ITransferParentInterface mParent;

		/// <summary>
		/// The split currently shown. SetNominalLedgerSplitAudit compares it with IsEqual to decide
		/// whether pending grid edits must be retrieved before switching.
		/// </summary>
		private NominalLedgerSplitAudit mNominalLedgerSplitAudit;
		/// <summary>
		/// EntryChanged falls back to this entry's account when no split audit is set.
		/// </summary>
		private NominalLedgerEntryAudit mTransferAuditNominalLedgerEntry;

		/// <summary>
		/// Built in CompanyChanged. Its Size() is the number of analysis columns, and FillData
		/// skips analysis codes while it is null.
		/// </summary>
		private AnalysisCodeCategoryHelper mCategoryHelper;

		private string mOidCompany;
		private string mCostCentreCode;
		/// <summary>
		/// Holds the last cost centre found by SetCostingAccountInfoPanel, or null if the current
		/// cell's code matched none.
		/// </summary>
		private BasicCostingWrapper.CostCentreBase mCostCentreBase;

		/// <summary>
		/// Only the grid is bound here. The frame is bound to this state in Initialize.
		/// </summary>
		public TransferAuditCostingSplitListState(TVTransferAuditCostingSplitListFrame frame, TransferCorrectionController controller,
			ITransferParentInterface parent)
			: base(controller, frame.Grid)
		{
			mFrame = frame;
			mController = controller;
			mParent = parent;
			mGrid.SetState(this);
		}

		// The N/L account of the entry whose splits are shown.
		public void SetAccount(string accountCode)
		{
			DRAVENIA.Framework.Classes.DRAVENIATrace.Instance.TraceDebug("VTransferCorrection::TransferAuditCostingSplitListState::SetAccount " + accountCode);

			// Looks the account up in the parent's current company. A failed lookup leaves
			// mAccount null.
			mAccount = NominalLedgerItemMedium.Find(mParent.GetStateHelper().GetCompanyShort().Code, accountCode);
			SetCostingAccountInfoPanel();
		}

		// Shows the account and the cost centre and cost unit of the selected split.
		public void SetCostingAccountInfoPanel()
		{
			string company = mParent.GetStateHelper().GetCompanyShort().Code;
			string text = mAccount == null ? "" : mAccount.GetShortname().ToString();

			// The lookups use the current grid cells, not the split object, so edits show before
			// RetrieveData runs. An example result is "<short name>   Cost centre: 100 - Sales",
			// with the cost unit appended only if it is found as well.
			if (IsValid())
			{
				mCostCentreBase = BasicCostingWrapper.CostCentreBase.Find("CostCentre", company, mGrid.GetCellValueAsString(COL_COSTCENTRE_COSTCENTRE, mPos));
				if (mCostCentreBase != null)
					text += "   Cost centre: " + mCostCentreBase.Code + " - " + mCostCentreBase.Name;
				BasicCostingWrapper.CostCentreBase costUnit = BasicCostingWrapper.CostCentreBase.Find("CostUnit", company, mGrid.GetCellValueAsString(COL_COSTCENTRE_COSTUNIT, mPos));
				if (costUnit != null)
					text += "   Cost unit: " + costUnit.Code + " - " + costUnit.Name;
			}
			mFrame.CostingAccountInfoPanel.Text = text;
		}

		// The cost centre and cost unit lookups of the selected split.
		public void SearchCostCentre(bool showForced)
		{
			// The dialog opens at the code already in the cell. The cell changes only when the
			// dialog returns OK. After that, EnableSave marks this state and the parent dirty, and
			// the panel is refreshed.
			if (!IsValid())
				return;
			string company = mParent.GetStateHelper().GetCompanyShort().Code;
			string code = mGrid.GetCellValueAsString(COL_COSTCENTRE_COSTCENTRE, mPos);
			if (GetSearchCostCentreDialog().ShowCostCentres(company, code, showForced) != DialogResult.OK)
				return;
			// Reads the field directly, which GetSearchCostCentreDialog has just made non-null.
			mGrid.SetCellValue(COL_COSTCENTRE_COSTCENTRE, mPos, mSearchCostCentreDialog.GetSelectedCode());
			EnableSave();
			SetCostingAccountInfoPanel();
		}

		/// <summary>
		/// Same flow as SearchCostCentre, but for the cost unit column and the cost unit dialog.
		/// </summary>
		public void SearchCostUnit(bool showForced)
		{
			if (!IsValid())
				return;
			string company = mParent.GetStateHelper().GetCompanyShort().Code;
			string code = mGrid.GetCellValueAsString(COL_COSTCENTRE_COSTUNIT, mPos);
			if (GetSearchCostunitDlg().ShowCostUnits(company, code, showForced) != DialogResult.OK)
				return;
			mGrid.SetCellValue(COL_COSTCENTRE_COSTUNIT, mPos, mSearchCostUnitDialog.GetSelectedCode());
			EnableSave();
			SetCostingAccountInfoPanel();
		}

		/// <summary>
		/// The frame and grid are detached from this state before the helper, list and dialogs are
		/// released. base.Dispose runs in finally even if one of those steps throws.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					DRAVENIA.Framework.Classes.DRAVENIATrace.Instance.TraceDebug("VTransferCorrection::TransferAuditCostingSplitListState::~TransferAuditCostingSplitListState");

					mFrame.SetState(null);
					mGrid.SetState(null);
					mCategoryHelper?.Dispose();
					NetHelpers.delVec(ref mSplits);

					mCosttypeStrings?.Dispose();
					mSearchCostCentreDialog?.Dispose();

					mSearchCostUnitDialog?.Dispose();

					mBos = null;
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

		public override TVTranslator GetTranslator()
		{
			DRAVENIA.Framework.Classes.DRAVENIATrace.Instance.TraceDebug("VTransferCorrection::TransferAuditCostingSplitListState::GetTranslator");

			return mFrame.Translator;
		}

		/// <summary>
		/// When no data is loaded yet, Load runs; otherwise only the selected row is refreshed.
		/// Without a valid row, mPos is reset to -1 and the document controller gets an empty
		/// interface instead of a split.
		/// </summary>
		public override void Initialize()
		{
			DRAVENIA.Framework.Classes.DRAVENIATrace.Instance.TraceDebug("VTransferCorrection::TransferAuditCostingSplitListState::Initialize");

			mFrame.SetState(this);
			mGrid.SetState(this);

			if (mBos == null)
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

			mController.UpdateActions();
		}

		/// <summary>
		/// Writes only the selected row mPos. The quantity read is wrapped in a try, so a
		/// VException from it is shown while the remaining columns are still filled.
		/// </summary>
		public override void FillData()
		{
			CostingSplitAudit d = null;
			List<string> analysis = null;

			DRAVENIA.Framework.Classes.DRAVENIATrace.Instance.TraceDebug("VTransferCorrection::TransferAuditCostingSplitListState::FillData");

			if (!IsValid())
				return;

			using (Guard wg = new Guard(mDocumentController))
			{
				d = GetSelected();

				mGrid.SetCellValue(COL_COSTCENTRE_COSTCENTRE, mPos, d.CostCentreID);
				mGrid.SetCellValue(COL_COSTCENTRE_COSTTYPE, mPos, d.CostTypeID);
				mGrid.SetCellValue(COL_COSTCENTRE_COSTUNIT, mPos, d.CostUnitID);
				try
				{
					decimal quantity = d.Quantity;
					mGrid.SetCellValue(COL_COSTCENTRE_QUANTITY, mPos, new VFixed(quantity));
				}
				catch (BaseWrapper.VException e)
				{
					DRAVENIA.Framework.Classes.DRAVENIATrace.Instance.TraceError("exception caught: " + e.ToString());
					mDocumentController.ShowException(e);
				}
				mGrid.SetCellValue(COL_COSTCENTRE_UNIT, mPos, d.Unit);
				mGrid.SetCellValue(COL_COSTCENTRE_AMOUNTBASECURR, mPos, new VFixed(d.AmountBaseCurrency));

				mGrid.SetCellValue(COL_COSTCENTRE_AMOUNTFOREIGNCURR, mPos, new VFixed(d.AmountForeignCurrency));

				mGrid.SetCellValue(COL_COSTCENTRE_DESCRIPTION, mPos, d.Description);

				analysis = d.AnalysisCodes;

				// read analysis codes from splits
				if (analysis != null && mCategoryHelper != null)
				{
					// Every analysis column is cleared first so that values from a previous split
					// do not remain, then at most Size() codes are copied. With 3 columns and 5
					// codes only the first 3 appear; with 2 codes the third column stays empty.
					int ccAnaSize = (int)mCategoryHelper.Size();

					for (int i = 0; i < ccAnaSize; ++i)
						mGrid.SetCellValue(COL_START_COSTCENTRE_ANALYSIS + i, mPos, "");
					int count = analysis.Count;
					if (count > ccAnaSize)
						count = ccAnaSize;

					for (int i = 0; i < count; ++i)
						mGrid.SetCellValue(COL_START_COSTCENTRE_ANALYSIS + i, mPos, analysis[i]);
				}
				NetHelpers.delVec(ref analysis);
			}
		}
		/// <summary>
		/// Does nothing unless a valid row is selected and mChanged is set. It then overwrites
		/// every field of the selected split from the grid.
		/// </summary>
		public override void RetrieveData()
		{
			CostingSplitAudit d = null;

			DRAVENIA.Framework.Classes.DRAVENIATrace.Instance.TraceDebug("VTransferCorrection::TransferAuditCostingSplitListState::RetrieveData" +
						" mChanged: " + mChanged);

			if (!IsValid() || !mChanged)
				return;

			d = GetSelected();

			d.CostCentreID = mGrid.GetCellValueAsString(COL_COSTCENTRE_COSTCENTRE, mPos);
			d.CostTypeID = mGrid.GetCellValueAsString(COL_COSTCENTRE_COSTTYPE, mPos);
			d.CostUnitID = mGrid.GetCellValueAsString(COL_COSTCENTRE_COSTUNIT, mPos);
			decimal quantity = mGrid.GetCellValueAsFixed(COL_COSTCENTRE_QUANTITY, mPos).ToDecimal();
			d.Quantity = quantity;
			d.Unit = mGrid.GetCellValueAsString(COL_COSTCENTRE_UNIT, mPos);
			d.AmountBaseCurrency = mGrid.GetCellValueAsFixed(COL_COSTCENTRE_AMOUNTBASECURR, mPos).ToDecimal();
			d.AmountForeignCurrency = mGrid.GetCellValueAsFixed(COL_COSTCENTRE_AMOUNTFOREIGNCURR, mPos).ToDecimal();
			d.Description = mGrid.GetCellValueAsString(COL_COSTCENTRE_DESCRIPTION, mPos);

			// read cost centre analysis codes
			List<string> analysis_codes = new List<string>();
			// For example, 8 fixed columns plus 3 analysis columns give 11 - 7 - 1 = 3. Empty
			// cells are kept, so the code list always matches the column count.
			int acCount = mGrid.GetColumnCount() - COL_COSTCENTRE_DESCRIPTION - 1;

			for (int i = 0; i < acCount; ++i)
				analysis_codes.Add(mGrid.GetCellValueAsString(COL_START_COSTCENTRE_ANALYSIS + i, mPos));

			d.AnalysisCodes = analysis_codes;
		}


		public override string GetId()
		{
			DRAVENIA.Framework.Classes.DRAVENIATrace.Instance.TraceDebug("VTransferCorrection::TransferAuditCostingSplitListState::GetId");

			string id = STATE_ID;

			return id;
		}

		public override List<CostingSplitAudit> GetBos()
		{
			DRAVENIA.Framework.Classes.DRAVENIATrace.Instance.TraceDebug("VTransferCorrection::TransferAuditCostingSplitListState::GetBos");

			return mSplits;
		}

		public override void UpdateActions()
		{
			DRAVENIA.Framework.Classes.DRAVENIATrace.Instance.TraceDebug("VTransferCorrection::TransferAuditCostingSplitListState::UpdateActions");

			// Delete and New follow the base class checks for the current selection.
			mFrame.DeleteAction.Enabled = IsDeleteable();
			mFrame.NewAction.Enabled = IsCreateable();
		}


		/// <summary>
		/// Also notifies the parent, so an edit to a costing split enables saving of the whole
		/// transfer.
		/// </summary>
		public override void EnableSave()
		{
			DRAVENIA.Framework.Classes.DRAVENIATrace.Instance.TraceDebug("VTransferCorrection::TransferAuditCostingSplitListState::EnableSave");

			base.EnableSave();
			mParent.EnableSave();
		}

		/// <summary>
		/// Quantity uses the same base-currency precision as the amounts. Cost centre and cost unit
		/// get lookup format; all other columns, including cost type and analysis codes, are plain
		/// text.
		/// </summary>
		public override void GridGetFormat(int column, int row, ref VFormatType Format, ref int DecimalPlaces)
		{
			Format = VFormatType.FORMAT_VTEXT;

			if (column == COL_COSTCENTRE_QUANTITY ||
				column == COL_COSTCENTRE_AMOUNTFOREIGNCURR || column == COL_COSTCENTRE_AMOUNTBASECURR)
			{
				DecimalPlaces = -mParent.GetStateHelper().GetBaseCurrency().DecimalPlaces;
				Format = VFormatType.FORMAT_VFIXED;
			}
			else if (column == COL_COSTCENTRE_COSTCENTRE || column == COL_COSTCENTRE_COSTUNIT)
				Format = VFormatType.FORMAT_VLOOKUP;
		}

		/// <summary>
		/// Row and column are ignored: every cell is editable whenever a valid row is selected.
		/// </summary>
		public override bool GridIsCellEditable(int column, int row)
		{
			bool ed = IsValid();

			return ed;
		}

		/// <summary>
		/// Only the three code columns are written back here, so that the info panel can show the
		/// new codes at once. The row check uses the row argument, but the value is written to
		/// mPos.
		/// </summary>
		public override void GridEditorExit(int col, int row, ref string value, ref bool valid)
		{
			DRAVENIA.Framework.Classes.DRAVENIATrace.Instance.TraceDebug("VTransferCorrection::TransferAuditCostingSplitListState::GridEditorExit");

			if (!IsValid(row))
				return;

			if (col == COL_COSTCENTRE_COSTCENTRE || col == COL_COSTCENTRE_COSTTYPE ||
				col == COL_COSTCENTRE_COSTUNIT)
			{
				mGrid.SetCellValue(col, mPos, value);

				SetCostingAccountInfoPanel();
			}
		}

		/// <summary>
		/// Before switching to a different split, RetrieveData stores pending edits into the
		/// current split's selected object. A null split empties the grid and sets mPos to -1, but
		/// keeps the previous split and list.
		/// </summary>
		public void SetNominalLedgerSplitAudit(NominalLedgerSplitAudit split)
		{
			DRAVENIA.Framework.Classes.DRAVENIATrace.Instance.TraceDebug("VTransferCorrection::TransferAuditCostingSplitListState::SetNominalLedgerSplitAudit");

			if (mNominalLedgerSplitAudit != null)
				if (!mNominalLedgerSplitAudit.IsEqual(split))
					RetrieveData();

			if (split != null)
			{
				mNominalLedgerSplitAudit = split;
				NetHelpers.delVec(ref mSplits);
				mSplits = mNominalLedgerSplitAudit.CostingSplitAuditsObject;

				SetAccount(mNominalLedgerSplitAudit.NominalAccountID);

				mBos = null;
				Load();
			}
			else
			{
				mBos = null;
				mPos = -1;
				mGrid.Empty();
			}
		}

		/// <summary>
		/// Replaces the list without changing mNominalLedgerSplitAudit. The panel is refreshed
		/// after Load so that it reflects the reloaded rows.
		/// </summary>
		public void SetCostingSplitAudits(List<CostingSplitAudit> costingsplitaudits)
		{
			DRAVENIA.Framework.Classes.DRAVENIATrace.Instance.TraceDebug("VTransferCorrection::TransferAuditCostingSplitListState::SetCostingSplitAudits");

			mSplits = costingsplitaudits;
			mBos = null;
			Load();
			SetCostingAccountInfoPanel();
		}

		/// <summary>
		/// Pending edits are flushed first. The caller receives the list built by
		/// copyVectorOfPointers from mBos, not mBos itself.
		/// </summary>
		public List<CostingSplitAudit> GetCostingSplitAudits()
		{
			DRAVENIA.Framework.Classes.DRAVENIATrace.Instance.TraceDebug("VTransferCorrection::TransferAuditCostingSplitListState::GetCostingSplitAudits");

			RetrieveData();
			List<CostingSplitAudit> costingsplits = BaseFunctions.copyVectorOfPointers<CostingSplitAudit>(mBos);

			return costingsplits;
		}

		/// <summary>
		/// Refreshes the account and info panel from the split audit, or from the entry when no
		/// split is set.
		/// </summary>
		public void EntryChanged()
		{
			DRAVENIA.Framework.Classes.DRAVENIATrace.Instance.TraceDebug("VTransferCorrection::TransferAuditCostingSplitListState::EntryChanged");

			if (mNominalLedgerSplitAudit != null)
				SetAccount(mNominalLedgerSplitAudit.NominalAccountID);
			else
				SetAccount(mTransferAuditNominalLedgerEntry.NominalAccountID);
		}

		/// <summary>
		/// Order matters: the old helper is disposed before the new category is loaded, and the old
		/// analysis columns are removed before the new ones are added. If loading the category
		/// throws, mCategoryHelper stays null and only the fixed columns remain.
		/// </summary>
		public void CompanyChanged()
		{
			DRAVENIA.Framework.Classes.DRAVENIATrace.Instance.TraceDebug("VTransferCorrection::TransferAuditCostingSplitListState::CompanyChanged");

			Reformat();

			try
			{
				CompanyShort c = new CompanyShort(mParent.GetStateHelper().GetCompanyShort());
				mOidCompany = c.ObjectID;

				mCategoryHelper?.Dispose();
				mCategoryHelper = null;
				mCategoryHelper = new AnalysisCodeCategoryHelper(FrameworkWrapper.AnalysisCodeCategory.GetAnalysisCodeCategory(
						c, FrameworkWrapper.AnalysisCodeCategoryEnum.COST_CENTRE));
				RemoveAnalysisColumns();
				AddAnalysisColumns();
			}
			catch (BaseWrapper.VException e)
			{
				DRAVENIA.Framework.Classes.DRAVENIATrace.Instance.TraceError("exception caught: " + e.ToString());
				RemoveAnalysisColumns();
				mDocumentController.ShowException(e);
			}
		}

		public void Reformat()
		{
			DRAVENIA.Framework.Classes.DRAVENIATrace.Instance.TraceDebug("VTransferCorrection::TransferAuditCostingSplitListState::Reformat");

			mGrid.Reformat();
		}


		/// <summary>
		/// Only the cost type strings are refreshed; the grid rows are not reloaded here.
		/// </summary>
		public override void Reload()
		{
			DRAVENIA.Framework.Classes.DRAVENIATrace.Instance.TraceDebug("VTransferCorrection::TransferAuditCostingSplitListState::Reload");

			// reload our list of cost strings if available
			if (mCosttypeStrings != null)
				mCosttypeStrings.Reload();
		}

		/// <summary>
		/// After the base delete, actions are re-evaluated for the new selection and the change is
		/// reported to the parent.
		/// </summary>
		public override void Delete()
		{
			DRAVENIA.Framework.Classes.DRAVENIATrace.Instance.TraceDebug("VTransferCorrection::TransferAuditCostingSplitListState::Delete");

			base.Delete();

			UpdateActions();
			EnableSave();
		}

		/// <summary>
		/// Same follow-up as Delete, for a newly created row.
		/// </summary>
		public override void Create()
		{
			base.Create();

			UpdateActions();
			EnableSave();
		}

		/// <summary>
		/// Only traces; there is no state to check.
		/// </summary>
		public override void CheckAndSetState()
		{
			DRAVENIA.Framework.Classes.DRAVENIATrace.Instance.TraceDebug("VTransferCorrection::TransferAuditCostingSplitListState::CheckAndSetState");
		}

		/// <summary>
		/// Attaches the document controller only once, when the dialog is first created.
		/// </summary>
		public TVSearchCostUnitDialog GetSearchCostunitDlg()
		{
			DRAVENIA.Framework.Classes.DRAVENIATrace.Instance.TraceDebug("VTransferCorrection::TransferAuditCostingSplitListState::GetSearchCostunitDlg");

			if (mSearchCostUnitDialog == null)
			{
				mSearchCostUnitDialog = new TVSearchCostUnitDialog();
				mSearchCostUnitDialog.SetDocumentController(GetController());
			}
			TVSearchCostUnitDialog dlg = mSearchCostUnitDialog;

			return dlg;
		}

		public TVSelectCostCentreBaseForm GetSearchCostCentreDialog()
		{
			DRAVENIA.Framework.Classes.DRAVENIATrace.Instance.TraceDebug("VTransferCorrection::TransferAuditCostingSplitListState::GetSearchCostCentreDialog");

			if (mSearchCostCentreDialog == null)
				mSearchCostCentreDialog = new TVSelectCostCentreBaseForm();
			TVSelectCostCentreBaseForm dlg = mSearchCostCentreDialog;

			return dlg;
		}

		/// <summary>
		/// Converts the view row to a data row, so mPos indexes data even when the view order
		/// differs.
		/// </summary>
		public void GridRowEnter(int rowIndex)
		{
			DRAVENIA.Framework.Classes.DRAVENIATrace.Instance.TraceDebug("VTransferCorrection::TransferAuditCostingSplitListState::GridRowEnter" +
						", rowIndex: " + rowIndex);
			mPos = mGrid.ViewToDataRowIndex(rowIndex);
		}

		public void GridRowChanging()
		{
			DRAVENIA.Framework.Classes.DRAVENIATrace.Instance.TraceDebug("VTransferCorrection::TransferAuditCostingSplitListState::GridRowChanging");

			SetCostingAccountInfoPanel();
		}

		/// <summary>
		/// Appends one column per analysis category. The frame is detached while each column is
		/// appended, sized and named ANA_CODE_SPLIT_COL_0, ANA_CODE_SPLIT_COL_1 and so on. Headers
		/// come from the category code names, and the stored column setup is read once all columns
		/// exist.
		/// </summary>
		private void AddAnalysisColumns()
		{
			DRAVENIA.Framework.Classes.DRAVENIATrace.Instance.TraceDebug("VTransferCorrection::TransferAuditCostingSplitListState::AddAnalysisColumns");

			if (mCategoryHelper != null)
			{
				for (uint i = 0; i < mCategoryHelper.Size(); ++i)
				{
					mFrame.SetState(null);

					mGrid.AppendColumn();
					mGrid.Columns[mGrid.DataToCellColumnIndex((int)i + COL_START_COSTCENTRE_ANALYSIS)].Width = 50;
					mGrid.Columns[mGrid.DataToCellColumnIndex((int)i + COL_START_COSTCENTRE_ANALYSIS)].Name = "ANA_CODE_SPLIT_COL_" + (i);
					mFrame.SetState(this);

					mGrid.SetHeaderText((int)i + COL_START_COSTCENTRE_ANALYSIS, mCategoryHelper.GetCodeName((int)i));
				}
				mGrid.ReadStoredColSetup();
			}
		}

		/// <summary>
		/// Removes column 8 repeatedly, because each removal shifts the next analysis column into
		/// index 8. With 11 columns this runs 3 times.
		/// </summary>
		private void RemoveAnalysisColumns()
		{
			DRAVENIA.Framework.Classes.DRAVENIATrace.Instance.TraceDebug("VTransferCorrection::TransferAuditCostingSplitListState::RemoveAnalysisColumns");

			int acCount = mGrid.GetColumnCount() - COL_COSTCENTRE_DESCRIPTION - 1;
			for (int i = 0; i < acCount; ++i)
				mGrid.RemoveColumn(COL_START_COSTCENTRE_ANALYSIS);
		}
	}
}
