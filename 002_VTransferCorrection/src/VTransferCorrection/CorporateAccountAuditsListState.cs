/*
 * Shows and edits the corporate accounts of the audited personal account for the detail state
 * mParent. SetCorporateAccountAudits keeps copies of the given records in mCorporateAccounts,
 * which GetBos hands to the base list state, and then calls Load. Row work goes through the base
 * fields mBos, mPos and mGrid. A code typed into column 0 is written to the row's record, and the
 * name is looked up in the parent's company. GetCorporateAccountAudits commits any open edit and
 * returns copies. Every change is also reported to the parent through EnableSave, and adding or
 * removing a row also calls the parent's UpdateActions.
 */
using System.Collections.Generic;

using BaseWrapper;
using NomledgerHelpers;
using TransferWrapper;
using VarCom10;
using VPersonalAccStringLists;

namespace VTransferCorrection
{
	/// <summary>
	///   The corporate accounts (personal account associations) of the audited personal account, in the
	///   CorporateAccountsStateGrid of the detail frame: column 0 the code (editable), column 1 its name.
	/// </summary>
	public class CorporateAccountAuditsListState : VNewListState<CorporateAccountAudit, EmptyData>
	{
		/// <summary>
		/// Returned by GetId as this state's identifier.
		/// </summary>
		public static string STATE_ID = "CorporateAccountAuditsListState";

		/// <summary>
		/// Only the code column can be edited; the name column is always derived from the code.
		/// </summary>
		private const int COL_CODE = 0;
		private const int COL_NAME = 1;

		private TVTransferAuditPersonalAccountDetailFrame mFrame;
		private TransferCorrectionController mController;
		private TransferAuditPersonalAccountDetailState mParent;
		/// <summary>
		/// Holds copies, so the caller's records change only when it takes back the result of
		/// GetCorporateAccountAudits.
		/// </summary>
		private List<CorporateAccountAudit> mCorporateAccounts;

		public CorporateAccountAuditsListState(TVTransferAuditPersonalAccountDetailFrame frame, TransferCorrectionController controller,
			TransferAuditPersonalAccountDetailState parent)
			: base(controller, frame.CorporateAccountsStateGrid)
		{
			mFrame = frame;
			mController = controller;
			mParent = parent;
			mCorporateAccounts = new List<CorporateAccountAudit>();
			mGrid.SetState(this);
		}

		/// <summary>
		/// The list references are dropped first, and the base dispose runs in the finally block.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					mCorporateAccounts = null;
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
			return mFrame.DetailTranslator;
		}

		public override string GetId()
		{
			return STATE_ID;
		}

		public override List<CorporateAccountAudit> GetBos()
		{
			return mCorporateAccounts;
		}

		public override void FillData()
		{
			// Nothing is written when there is no valid current row.
			if (!IsValid())
				return;

			using (Guard wg = new Guard(mDocumentController))
			{
				CorporateAccountAudit d = GetSelected();
				mGrid.SetCellValue(COL_CODE, mPos, d.Code);
				mGrid.SetCellValue(COL_NAME, mPos, d.Name);
			}
		}

		public override void RetrieveData()
		{
			// Skipped when nothing was changed; the name is never read from the grid but
			// recomputed from the code.
			if (!IsValid() || !mChanged)
				return;

			CorporateAccountAudit d = GetSelected();
			d.Code = mGrid.GetCellValueAsString(COL_CODE, mPos);
			d.Name = GetAssociationName(d.Code);
		}

		public override bool GridIsCellEditable(int column, int row)
		{
			// Editable only in the code column and only while a current row exists.
			return IsValid() && column == COL_CODE;
		}

		public override void GridEditorExit(int col, int row, ref string value, ref bool valid)
		{
			// Edits outside the code column or outside the rows are ignored. value and valid are
			// left as passed, so the edit stands; the looked-up name is shown at once.
			if (!IsValid(row) || col != COL_CODE)
				return;

			mPos = row;
			mBos[mPos].Code = value;
			mBos[mPos].Name = GetAssociationName(value);
			mGrid.SetCellValue(COL_NAME, mPos, mBos[mPos].Name);
		}

		/// <summary>A row of the grid became current (the detail's BO stays the document's BO).</summary>
		public override bool SetSelected(int pos)
		{
			if (!IsValid(pos))
				return false;
			// Moves the current row and refreshes the remove action.
			mPos = pos;
			UpdateActions();
			return true;
		}

		public override void EnableSave()
		{
			// A change here also marks the parent detail as changed.
			base.EnableSave();
			mParent.EnableSave();
		}

		public override void UpdateActions()
		{
			// Removing is possible only while a valid current row exists.
			mFrame.RemoveFromCorporateAccountAction.Enabled = IsValid();
		}

		/// <summary>Shows the corporate accounts of a record (a copy of them).</summary>
		public void SetCorporateAccountAudits(List<CorporateAccountAudit> corporateAccounts)
		{
			// Each record is copied, and mChanged is cleared because freshly loaded rows hold no
			// edits.
			mCorporateAccounts = new List<CorporateAccountAudit>();
			foreach (CorporateAccountAudit c in corporateAccounts)
				mCorporateAccounts.Add(new CorporateAccountAudit(c));
			mChanged = false;
			Load();
		}

		/// <summary>The corporate accounts as edited (copies).</summary>
		public List<CorporateAccountAudit> GetCorporateAccountAudits()
		{
			// EndEdit commits a cell still being typed, and RetrieveData then pulls the current
			// row. The copies are returned, or an empty list when mBos is null.
			mGrid.EndEdit();
			RetrieveData();
			List<CorporateAccountAudit> result = new List<CorporateAccountAudit>();
			if (mBos != null)
			{
				foreach (CorporateAccountAudit c in mBos)
					result.Add(new CorporateAccountAudit(c));
			}
			return result;
		}

		/// <summary>Adds an empty row; the user types the corporate account's code into it.</summary>
		public void AddToAssociation()
		{
			// After the base Create adds the row, the code cell of the current row is selected so
			// the user can type straight into it.
			Create();
			mGrid.SelectCellAt(COL_CODE, mPos);
			mParent.UpdateActions();
		}

		public void RemoveFromCorporateAccount()
		{
			if (!IsValid())
				return;

			using (Guard wg = new Guard(mDocumentController))
			{
				// The record and the grid row are removed together so row indexes stay aligned.
				// mPos is then clamped: with 3 rows, removing row 2 leaves 2 rows and mPos becomes
				// 1. Removing the only row gives mPos -1.
				mBos.RemoveAt(mPos);
				mGrid.RemoveRow(mPos);
				if (mPos >= mBos.Count)
					mPos = mBos.Count - 1;
				mGrid.SelectRow(mPos);
			}
			EnableSave();
			mParent.UpdateActions();
		}

		private bool IsValid(int row)
		{
			// Bounds check against the rows; false while mBos is null.
			return mBos != null && row >= 0 && row < mBos.Count;
		}

		// The name of the association with this code in the company of the record.
		private string GetAssociationName(string code)
		{
			// The helper comes from the parent by ref and is disposed in finally. The result is ""
			// while the record's company does not exist.
			VAccountingStateHelper helper = null;
			mParent.GetStateHelper(ref helper);
			try
			{
				if (!helper.HasExistingCompany())
					return "";
				using (PersonalAccountAssociationShortStringList associations = new PersonalAccountAssociationShortStringList(helper.GetCompanyShort()))
				{
					return associations.GetName(code);
				}
			}
			finally
			{
				helper.Dispose();
			}
		}
	}
}
