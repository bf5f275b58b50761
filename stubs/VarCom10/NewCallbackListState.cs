// Stand-in for the maker's VarCom10 library: a list state that loads its BOs in the background from a callback.
using System;
using System.Collections.Generic;
using System.Threading;
using BaseWrapper;

namespace VarCom10
{
    /// <summary>
    ///   Loads the BOs that GetCallback() yields on a worker thread; each BO becomes a grid row
    ///   (FillData) on the UI thread as it arrives. StopCallback() ends the load early.
    /// </summary>
    public abstract class NewCallbackListStateBase<TBo, TCallback, TData> : VNewListState<TBo, TData>
        where TCallback : IEnumerable<TBo>
    {
        private bool mLoaded;
        private volatile bool mLoading;
        private volatile bool mStop;
        private int mLoadNumber;

        /// <summary>Milliseconds the worker waits between rows (0 = none); lets a test or user press Stop.</summary>
        public static int RowDelay = 0;

        protected NewCallbackListStateBase()
            : this(null, null)
        {
        }

        protected NewCallbackListStateBase(VDocumentController controller, VStateGrid grid)
            : base(controller, grid)
        {
        }

        public abstract TCallback GetCallback();

        public void SetLoaded(bool loaded)
        {
            mLoaded = loaded;
        }

        public bool IsLoading()
        {
            return mLoading;
        }

        public override bool IsStopActionEnabled()
        {
            return mLoading;
        }

        public void StopCallback()
        {
            mStop = true;
        }

        public override void Initialize()
        {
            if (!mLoaded && !mLoading)
                Load();
        }

        public override void Load()
        {
            mStop = false;
            mLoaded = false;
            mBos = new List<TBo>();
            mPos = -1;
            using (Guard g = new Guard(mDocumentController))
                mGrid.Empty();
            int loadNumber = ++mLoadNumber;
            TCallback callback = GetCallback();
            SynchronizationContext context = SynchronizationContext.Current;
            if (callback == null)
            {
                LoadFinished(loadNumber);
                return;
            }
            mLoading = true;
            if (context == null)
            {
                // No message loop to post to: load in place.
                foreach (TBo bo in callback)
                {
                    if (mStop)
                        break;
                    AddRow(loadNumber, bo);
                }
                LoadFinished(loadNumber);
                return;
            }
            Thread worker = new Thread(delegate ()
            {
                try
                {
                    foreach (TBo bo in callback)
                    {
                        if (mStop || loadNumber != mLoadNumber)
                            break;
                        TBo row = bo;
                        context.Send(delegate (object o) { AddRow(loadNumber, row); }, null);
                        if (RowDelay > 0)
                            Thread.Sleep(RowDelay);
                    }
                }
                catch (Exception ex)
                {
                    VException vex = ex as VException;
                    context.Post(delegate (object o)
                    {
                        if (vex != null)
                            mDocumentController.ShowException(vex);
                        else
                            TVMessageDialog.ShowMessage(ex.Message);
                    }, null);
                }
                finally
                {
                    context.Post(delegate (object o) { LoadFinished(loadNumber); }, null);
                }
            });
            worker.IsBackground = true;
            worker.Name = GetId() + " callback";
            mDocumentController.UpdateActions();
            worker.Start();
        }

        private void AddRow(int loadNumber, TBo bo)
        {
            if (loadNumber != mLoadNumber || mBos == null)
                return;
            int selected = mPos;
            mBos.Add(bo);
            using (Guard g = new Guard(mDocumentController))
            {
                mGrid.RowsCount = mBos.Count;
                mPos = mBos.Count - 1;
                FillData();
                mPos = selected < 0 ? 0 : selected;
                if (selected < 0)
                    mGrid.SelectRow(0);
            }
            if (selected < 0 && IsCurrentState())
            {
                mDocumentController.SetBoInterface(GetSelected() as IBoInterface);
                mDocumentController.UpdateActions();
            }
        }

        private void LoadFinished(int loadNumber)
        {
            if (loadNumber != mLoadNumber)
                return;
            mLoading = false;
            mLoaded = true;
            if (mDocumentController == null)
                return;
            if (IsCurrentState())
            {
                mDocumentController.SetBoInterface(IsValid() ? GetSelected() as IBoInterface : new EmptyBoInterface());
                mDocumentController.UpdateActions();
            }
        }

        public override bool IsCreateable()
        {
            return false;
        }

        protected override void Dispose(bool disposing)
        {
            mStop = true;
            mLoadNumber++;
            base.Dispose(disposing);
        }
    }

    public abstract class NewCallbackListState<TBo, TCallback, TData> : NewCallbackListStateBase<TBo, TCallback, TData>
        where TCallback : IEnumerable<TBo>
    {
        /// <summary>A state not yet tied to a controller and grid.</summary>
        protected NewCallbackListState()
        {
        }

        protected NewCallbackListState(VDocumentController controller, VStateGrid grid)
            : base(controller, grid)
        {
        }
    }
}
