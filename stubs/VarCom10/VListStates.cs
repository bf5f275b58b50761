// Stand-in for the maker's VarCom10 library: list states over a VStateGrid (one BO per grid row).
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BaseWrapper;

namespace VarCom10
{
    /// <summary>The grid's view of a list state.</summary>
    public abstract class VBaseListState : VState
    {
        protected VBaseListState(VDocumentController controller)
            : base(controller)
        {
        }

        public virtual bool GridIsCellEditable(int col, int row)
        {
            return false;
        }

        public virtual VCellFormatter GridGetCellFormatter(int col, int row)
        {
            return null;
        }

        public virtual void GridGetFormat(int column, int row, ref VFormatType Format, ref int DecimalPlaces)
        {
        }

        public virtual void GridEditorExit(int col, int row, ref string value, ref bool valid)
        {
        }

        /// <summary>The user moved to another row.</summary>
        public virtual bool SetSelected(int pos)
        {
            return false;
        }

        /// <summary>The grid's row selection changed (several rows may be selected).</summary>
        public virtual void CheckAndSetState()
        {
            if (mDocumentController != null)
                mDocumentController.UpdateActions();
        }
    }

    public abstract class VBaseListStateImpl : VBaseListState
    {
        protected VBaseListStateImpl(VDocumentController controller)
            : base(controller)
        {
        }
    }

    /// <summary>A state other states read their BO from (a list for its detail).</summary>
    public abstract class DataSource<T, TData> : VBaseListStateImpl
    {
        protected DataSource(VDocumentController controller)
            : base(controller)
        {
        }

        public abstract T GetSelected();

        public abstract void SetSelectedBo(T bo);
    }

    /// <summary>A list of BOs shown in a VStateGrid, one row each; mPos is the current row.</summary>
    public class VNewListState<T, TData> : DataSource<T, TData>
    {
        protected VStateGrid mGrid;
        protected List<T> mBos;
        public int mPos = -1;

        public VNewListState(VDocumentController controller, VStateGrid grid)
            : base(controller)
        {
            mGrid = grid;
        }

        public VStateGrid GetGrid()
        {
            return mGrid;
        }

        /// <summary>The BOs of the list; list states over a detail's parts override it.</summary>
        public virtual List<T> GetBos()
        {
            return new List<T>();
        }

        public virtual void Load()
        {
            List<T> bos = GetBos();
            mBos = bos ?? new List<T>();
            FillGrid();
        }

        protected void FillGrid()
        {
            using (Guard g = new Guard(mDocumentController))
            {
                mGrid.Empty();
                mGrid.RowsCount = mBos.Count;
                for (int i = 0; i < mBos.Count; i++)
                {
                    mPos = i;
                    FillData();
                }
                mPos = mBos.Count > 0 ? 0 : -1;
                mGrid.SelectRow(mPos);
            }
        }

        public override void Initialize()
        {
            mGrid.SetState(this);
            Load();
            if (!IsValid())
            {
                mPos = -1;
                mDocumentController.SetBoInterface(new EmptyBoInterface());
            }
            else
                mDocumentController.SetBoInterface(GetSelected() as IBoInterface);
            mDocumentController.UpdateActions();
        }

        public virtual bool IsValid()
        {
            return mBos != null && mPos >= 0 && mPos < mBos.Count;
        }

        public bool IsValid(int pos)
        {
            return mBos != null && pos >= 0 && pos < mBos.Count;
        }

        /// <summary>The BO of row pos.</summary>
        public T GetPos(int pos)
        {
            return IsValid(pos) ? mBos[pos] : default(T);
        }

        public override bool HasSelection()
        {
            return IsValid();
        }

        public override T GetSelected()
        {
            return IsValid() ? mBos[mPos] : default(T);
        }

        /// <summary>A detail state stores its edited BO: it replaces the row's BO and is saved.</summary>
        public override void SetSelectedBo(T bo)
        {
            if (!IsValid())
                return;
            IBoInterface boInterface = bo as IBoInterface;
            if (boInterface != null)
                boInterface.Save();
            mBos[mPos] = bo;
            FillData();
        }

        public List<T> GetSelectedBos()
        {
            List<T> result = new List<T>();
            if (mBos == null)
                return result;
            foreach (int row in mGrid.GetSelectedRows())
            {
                if (row >= 0 && row < mBos.Count)
                    result.Add(mBos[row]);
            }
            if (result.Count == 0 && IsValid())
                result.Add(mBos[mPos]);
            return result;
        }

        public override int GetSelectedCount()
        {
            return GetSelectedBos().Count;
        }

        public override bool SetSelected(int pos)
        {
            if (mBos == null || pos < 0 || pos >= mBos.Count)
                return false;
            if (pos != mPos)
            {
                if (mChanged)
                    RetrieveData();
                mPos = pos;
            }
            mDocumentController.SetBoInterface(GetSelected() as IBoInterface);
            mDocumentController.UpdateActions();
            return true;
        }

        protected void MoveTo(int pos)
        {
            if (SetSelected(pos))
                mGrid.SelectRow(mPos);
        }

        public override void FirstItem()
        {
            MoveTo(0);
        }

        public override void PreviousItem()
        {
            MoveTo(mPos - 1);
        }

        public override void NextItem()
        {
            MoveTo(mPos + 1);
        }

        public override void LastItem()
        {
            if (mBos != null)
                MoveTo(mBos.Count - 1);
        }

        public override bool IsFirstItem()
        {
            return !IsValid() || mPos == 0;
        }

        public override bool IsLastItem()
        {
            return !IsValid() || mPos == mBos.Count - 1;
        }

        public override bool IsDeleteable()
        {
            return IsValid();
        }

        public override bool IsCreateable()
        {
            return true;
        }

        public override bool IsSaveable()
        {
            return false;
        }

        public override void Reload()
        {
            ReloadImpl();
            mChanged = false;
            Load();
            if (IsCurrentState())
            {
                mDocumentController.SetBoInterface(IsValid() ? GetSelected() as IBoInterface : new EmptyBoInterface());
                mDocumentController.UpdateActions();
            }
        }

        /// <summary>Adds an empty row for a new BO (editable lists).</summary>
        public override void Create()
        {
            if (mBos == null)
                mBos = new List<T>();
            T bo = NewBo();
            if (bo == null)
                return;
            mBos.Add(bo);
            mGrid.RowsCount = mBos.Count;
            mPos = mBos.Count - 1;
            using (Guard g = new Guard(mDocumentController))
                FillData();
            mGrid.SelectRow(mPos);
            EnableSave();
        }

        protected virtual T NewBo()
        {
            try
            {
                return Activator.CreateInstance<T>();
            }
            catch (MissingMethodException)
            {
                return default(T);
            }
        }

        public override void Delete()
        {
            DoDelete();
        }

        /// <summary>Asks, deletes the current BO and removes its row.</summary>
        public virtual void DoDelete()
        {
            if (!IsValid())
                return;
            if (!ShouldDelete())
                return;
            DeleteImpl();
            RemoveCurrentRow();
        }

        protected void RemoveCurrentRow()
        {
            if (!IsValid())
                return;
            using (Guard g = new Guard(mDocumentController))
            {
                mBos.RemoveAt(mPos);
                mGrid.RemoveRow(mPos);
                if (mPos >= mBos.Count)
                    mPos = mBos.Count - 1;
                mGrid.SelectRow(mPos);
            }
            mDocumentController.SetBoInterface(IsValid() ? GetSelected() as IBoInterface : new EmptyBoInterface());
            mDocumentController.UpdateActions();
        }

        public virtual bool ShouldDelete()
        {
            return TVMessageDialog.MessageDlg("Do you really want to delete the selected record?", MessageBoxIcon.Question,
                MessageBoxButtons.YesNo, 0) == DialogResult.Yes;
        }

        public virtual void DeleteImpl()
        {
            IBoInterface boInterface = GetSelected() as IBoInterface;
            if (boInterface != null)
                boInterface.Delete();
        }

        /// <summary>Several rows were deleted in one go: show the list as it is now.</summary>
        public override void DeleteFinished(int selectedBefore)
        {
            if (selectedBefore > 1 && IsCurrentState())
                Reload();
        }

        public string GetExceptionMessage(VException ex)
        {
            return ex == null ? "" : ex.Message;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && mGrid != null)
                mGrid.SetState(null);
            base.Dispose(disposing);
        }
    }

    /// <summary>A list read synchronously from the database (GetBos).</summary>
    public class DBListState<T, TData> : VNewListState<T, TData>
    {
        public DBListState(VDocumentController controller, VStateGrid grid)
            : base(controller, grid)
        {
        }

        public override bool IsCreateable()
        {
            return false;
        }
    }
}
