// Stand-in for the maker's VarCom10 library: the document controller, which runs a document's states.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BaseWrapper;

namespace VarCom10
{
    /// <summary>
    ///   Holds a document's states and the current one (mState); the shell's actions (Save, Back,
    ///   Detail, New, Delete, Reload, First/Previous/Next/Last) arrive here and go to the current state.
    /// </summary>
    public class VDocumentController : IDisposable
    {
        protected TVDocument mDocument;
        protected VState mState;
        private List<VState> mStates = new List<VState>();
        private Dictionary<string, object> mStringLists = new Dictionary<string, object>();
        private IBoInterface mBoInterface;
        private int mUpdateCount;
        private TVCompanyComboBox mCompanyComboBox;
        private bool mDisposed;

        public VDocumentController(TVDocument document)
        {
            mDocument = document;
        }

        // ---- string lists shared by the states
        public void AddStringList(ref string name, object list)
        {
            mStringLists[name] = list;
        }

        public object GetStringList(ref string name)
        {
            object list;
            return mStringLists.TryGetValue(name, out list) ? list : null;
        }

        // ---- states
        public void AddState(VState state)
        {
            if (!mStates.Contains(state))
                mStates.Add(state);
        }

        public VState GetCurrentState()
        {
            return mState;
        }

        public void SetState(VState state)
        {
            if (state == null)
                return;
            if (mState != null && mState != state)
                mState.Leave();
            mState = state;
            if (state.GetPageIndex() >= 0 && mDocument != null)
                mDocument.SetActivePageIndex(state.GetPageIndex());
            try
            {
                state.EnsureTranslated();
                state.Initialize();
            }
            catch (VException ex)
            {
                ShowException(ex);
            }
            UpdateActions();
        }

        public void NextPage()
        {
            if (mState == null || !mState.IsStateEnabled(StateNavigation.NEXT_STATE))
                return;
            SetState(mState.GetNextState());
        }

        public void PreviousPage()
        {
            if (mState == null || !mState.IsStateEnabled(StateNavigation.PREVIOUS_STATE))
                return;
            SetState(mState.GetState(StateNavigation.PREVIOUS_STATE));
        }

        // ---- actions
        public void Save()
        {
            if (mState == null)
                return;
            try
            {
                using (VWaitCursor wc = new VWaitCursor())
                    mState.Save();
            }
            catch (VException ex)
            {
                ShowException(ex);
            }
            UpdateActions();
        }

        public void Delete()
        {
            if (mState == null)
                return;
            VState state = mState;
            int selected = state.GetSelectedCount();
            try
            {
                state.Delete();
                state.DeleteFinished(selected);
            }
            catch (InternalException)
            {
                // the state declined ("Don't delete.")
            }
            catch (VException ex)
            {
                ShowException(ex);
            }
            UpdateActions();
        }

        public void Create()
        {
            if (mState == null)
                return;
            try
            {
                mState.Create();
            }
            catch (VException ex)
            {
                ShowException(ex);
            }
            UpdateActions();
        }

        public void Reload()
        {
            if (mState == null)
                return;
            try
            {
                using (VWaitCursor wc = new VWaitCursor())
                    mState.Reload();
            }
            catch (VException ex)
            {
                ShowException(ex);
            }
            UpdateActions();
        }

        public void FirstItem()
        {
            if (mState != null)
                mState.FirstItem();
            UpdateActions();
        }

        public void PreviousItem()
        {
            if (mState != null)
                mState.PreviousItem();
            UpdateActions();
        }

        public void NextItem()
        {
            if (mState != null)
                mState.NextItem();
            UpdateActions();
        }

        public void LastItem()
        {
            if (mState != null)
                mState.LastItem();
            UpdateActions();
        }

        public void Print()
        {
            if (mDocument != null)
                mDocument.DoPrint();
        }

        /// <summary>The current state and the document recompute which actions are enabled.</summary>
        public void UpdateActions()
        {
            if (mDisposed)
                return;
            if (mState != null)
                mState.UpdateActions();
            if (mDocument != null && !mDocument.IsDisposed)
                mDocument.UpdateVActions();
        }

        public void SetBoInterface(IBoInterface boInterface)
        {
            mBoInterface = boInterface;
        }

        /// <summary>A BO that is not saved through the controller (e.g. an entry of a detail's sub-list).</summary>
        public void SetBoInterface(object bo)
        {
            mBoInterface = bo as IBoInterface;
        }

        public void ShowException(VException ex)
        {
            if (ex != null)
                TVMessageDialog.MessageDlg(ex.Message, MessageBoxIcon.Error, MessageBoxButtons.OK, 0);
        }

        // ---- update guard (Guard)
        internal void BeginUpdate()
        {
            mUpdateCount++;
        }

        internal void EndUpdate()
        {
            if (mUpdateCount > 0)
                mUpdateCount--;
        }

        public bool IsInUpdate()
        {
            return mUpdateCount > 0;
        }

        // ---- what the current state allows
        public bool IsSaveable()
        {
            return mState != null && mState.IsSaveable();
        }

        public bool IsCreateable()
        {
            return mState != null && mState.IsCreateable();
        }

        public bool IsDeleteable()
        {
            return mState != null && mState.IsDeleteable();
        }

        public bool IsReloadable()
        {
            return mState != null && mState.IsReloadable();
        }

        public bool IsStateEnabled(int navigation)
        {
            return mState != null && mState.IsStateEnabled(navigation);
        }

        public bool IsFirstItem()
        {
            return mState == null || mState.IsFirstItem();
        }

        public bool IsLastItem()
        {
            return mState == null || mState.IsLastItem();
        }

        public bool IsPrintable()
        {
            return mState != null && mState.IsPrintable();
        }

        // ---- company selection (this document works over all companies)
        public void InitCompanyComboBox(TVCompanyComboBox comboBox)
        {
            mCompanyComboBox = comboBox;
        }

        public virtual bool IsCompanySelectionEnabled()
        {
            return false;
        }

        public virtual bool IsCompanySelectable()
        {
            return mState != null && mState.IsCompanySelectable();
        }

        /// <summary>The document is closing: unsaved changes may be saved or keep it open.</summary>
        public bool OnClose()
        {
            if (mState != null && mState.IsChanged())
            {
                DialogResult result = TVMessageDialog.MessageDlg("Save changes?", MessageBoxIcon.Question, MessageBoxButtons.YesNoCancel, 0);
                if (result == DialogResult.Cancel)
                    return false;
                if (result == DialogResult.Yes)
                {
                    Save();
                    if (mState.IsChanged())
                        return false;
                }
                else
                    mState.SetChanged(false);
            }
            return true;
        }

        public bool IsDisposed()
        {
            return mDisposed;
        }

        public void Dispose()
        {
            if (mDisposed)
                return;
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            mDisposed = true;
            mState = null;
            mStates.Clear();
        }
    }

    /// <summary>While alive, the controller is "in update" (field events of a FillData don't count as edits).</summary>
    public class Guard : IDisposable
    {
        private VDocumentController mController;

        public Guard(VDocumentController controller)
        {
            mController = controller;
            if (mController != null)
                mController.BeginUpdate();
        }

        public void Dispose()
        {
            if (mController != null)
                mController.EndUpdate();
            mController = null;
        }
    }

    /// <summary>Shows the wait cursor while alive.</summary>
    public class VWaitCursor : IDisposable
    {
        private Cursor mOld;

        public VWaitCursor()
        {
            mOld = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
        }

        public void Dispose()
        {
            Cursor.Current = mOld ?? Cursors.Default;
        }
    }
}
