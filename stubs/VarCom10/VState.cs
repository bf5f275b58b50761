// Stand-in for the maker's VarCom10 library: the base of every state (screen logic) a VDocumentController runs.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BaseWrapper;

namespace VarCom10
{
    public class EmptyData
    {
    }

    public static class StateNavigation
    {
        public const int PREVIOUS_STATE = 0;
        public const int NEXT_STATE = 1;
        public const int TRANSACTION_STATE = 2;
        public const int INVOICE_STATE = 3;
        public const int CASH_STATE = 4;
        public const int CASHTRANSFER_STATE = 5;
        public const int REPRESENTATIVE_STATE = 6;
    }

    /// <summary>
    ///   A state: the logic of one page of a document. It knows its neighbours by navigation id
    ///   (AddState) and the state whose selection it shows (SetNavigator).
    /// </summary>
    public abstract class VState : IDisposable
    {
        protected VDocumentController mDocumentController;
        protected bool mChanged;
        private Dictionary<int, VState> mStates = new Dictionary<int, VState>();
        private VState mNavigator;
        private int mPageIndex = -1;
        private bool mTranslated;
        private VPrintHelper mPrintHelper;
        private bool mDisposed;

        protected VState(VDocumentController controller)
        {
            mDocumentController = controller;
        }

        public VDocumentController GetController()
        {
            return mDocumentController;
        }

        public void SetDocumentController(VDocumentController controller)
        {
            mDocumentController = controller;
        }

        public void AddState(int navigation, VState state)
        {
            mStates[navigation] = state;
        }

        public VState GetState(int navigation)
        {
            VState state;
            return mStates.TryGetValue(navigation, out state) ? state : null;
        }

        public void SetNavigator(VState navigator)
        {
            mNavigator = navigator;
        }

        public void SetPageIndex(int index)
        {
            mPageIndex = index;
        }

        public int GetPageIndex()
        {
            return mPageIndex;
        }

        public bool IsCurrentState()
        {
            return mDocumentController != null && mDocumentController.GetCurrentState() == this;
        }

        /// <summary>The state reached by NextPage; a state may route by its selection.</summary>
        public virtual VState GetNextState()
        {
            return GetState(StateNavigation.NEXT_STATE);
        }

        /// <summary>A state can be entered when the state it shows the selection of has one.</summary>
        public virtual bool CanEnter()
        {
            return mNavigator == null || mNavigator.HasSelection();
        }

        public virtual bool HasSelection()
        {
            return true;
        }

        public virtual bool IsStateEnabled(int navigation)
        {
            VState state = navigation == StateNavigation.NEXT_STATE ? GetNextState() : GetState(navigation);
            return state != null && state.CanEnter();
        }

        public virtual void Initialize()
        {
        }

        public virtual void FillData()
        {
        }

        public virtual void RetrieveData()
        {
        }

        public virtual void CheckValues()
        {
        }

        public virtual string GetId()
        {
            return GetType().Name;
        }

        public virtual TVTranslator GetTranslator()
        {
            return null;
        }

        public virtual void TranslationStarted()
        {
        }

        internal void EnsureTranslated()
        {
            if (mTranslated)
                return;
            mTranslated = true;
            using (new Guard(mDocumentController))
                TranslationStarted();
        }

        public bool IsWritingTranslation()
        {
            return false;
        }

        public virtual void UpdateActions()
        {
        }

        public virtual void EnableSave()
        {
            if (mDocumentController != null && mDocumentController.IsInUpdate())
                return;
            mChanged = true;
            if (mDocumentController != null)
                mDocumentController.UpdateActions();
        }

        public void SetChanged(bool changed)
        {
            mChanged = changed;
        }

        public bool IsChanged()
        {
            return mChanged;
        }

        public virtual bool IsSaveable()
        {
            return mChanged;
        }

        public virtual bool IsCreateable()
        {
            return false;
        }

        public virtual bool IsDeleteable()
        {
            return false;
        }

        public virtual bool IsReloadable()
        {
            return true;
        }

        public virtual bool IsPrintable()
        {
            return false;
        }

        public virtual bool IsFirstItem()
        {
            return true;
        }

        public virtual bool IsLastItem()
        {
            return true;
        }

        public virtual bool IsCompanySelectable()
        {
            return false;
        }

        public virtual bool IsStopActionEnabled()
        {
            return false;
        }

        public virtual void Save()
        {
        }

        public virtual void Create()
        {
        }

        public virtual void Delete()
        {
        }

        /// <summary>Re-reads the state's data (ReloadImpl: its own lookups/BO) and shows it again.</summary>
        public virtual void Reload()
        {
            ReloadImpl();
            mChanged = false;
            Initialize();
        }

        public virtual void ReloadImpl()
        {
        }

        /// <summary>Called by the controller once Delete() returned; selectedBefore = rows selected when it started.</summary>
        public virtual void DeleteFinished(int selectedBefore)
        {
        }

        public virtual int GetSelectedCount()
        {
            return 0;
        }

        public virtual void FirstItem()
        {
        }

        public virtual void PreviousItem()
        {
        }

        public virtual void NextItem()
        {
        }

        public virtual void LastItem()
        {
        }

        /// <summary>A notification from another state, e.g. TransferSessionListState.BoDeletedInBatch.</summary>
        public virtual void NotifyState(int notification)
        {
        }

        /// <summary>Called when the controller leaves this state.</summary>
        public virtual void Leave()
        {
        }

        /// <summary>Shows an exception the state could not handle.</summary>
        public void GeneralExceptionHandler(VException ex)
        {
            if (mDocumentController != null)
                mDocumentController.ShowException(ex);
        }

        public virtual VPrintCallback GetPrintCallback()
        {
            return null;
        }

        public VPrintHelper GetPrintHelper()
        {
            if (mPrintHelper == null)
                mPrintHelper = new VPrintHelper(GetPrintCallback);
            return mPrintHelper;
        }

        public void Dispose()
        {
            if (mDisposed)
                return;
            mDisposed = true;
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
        }
    }
}
