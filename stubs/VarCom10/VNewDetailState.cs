// Stand-in for the maker's VarCom10 library: the detail state, which edits the BO selected in its data source.
using System;
using System.Windows.Forms;
using BaseWrapper;

namespace VarCom10
{
    public abstract class VBaseDetailState : VState
    {
        protected VBaseDetailState(VDocumentController controller)
            : base(controller)
        {
        }
    }

    /// <summary>
    ///   Shows mDataSource's selected BO (Initialize -> FillData); Save = CheckValues, RetrieveData
    ///   (which hands the edited BO to mDataSource.SetSelectedBo, where it is stored).
    /// </summary>
    public class VNewDetailState<T, TData> : VBaseDetailState
    {
        protected DataSource<T, TData> mDataSource;
        protected T mBo;

        public VNewDetailState(VDocumentController controller, DataSource<T, TData> dataSource)
            : base(controller)
        {
            mDataSource = dataSource;
        }

        public override void Initialize()
        {
            mBo = mDataSource.GetSelected();
            mDocumentController.SetBoInterface(mBo as IBoInterface);
            using (Guard g = new Guard(mDocumentController))
                FillData();
            mChanged = false;
            mDocumentController.UpdateActions();
        }

        public override bool CanEnter()
        {
            return mDataSource != null && mDataSource.HasSelection() && base.CanEnter();
        }

        public override void Save()
        {
            CheckValues();
            RetrieveData();
            mChanged = false;
            mDocumentController.UpdateActions();
        }

        /// <summary>Leaving with unsaved changes asks whether to save them.</summary>
        public override void Leave()
        {
            if (!mChanged)
                return;
            if (TVMessageDialog.MessageDlg("Save changes?", MessageBoxIcon.Question, MessageBoxButtons.YesNo, 0) == DialogResult.Yes)
            {
                try
                {
                    Save();
                }
                catch (VException ex)
                {
                    mDocumentController.ShowException(ex);
                }
            }
            mChanged = false;
        }

        /// <summary>Shows a BO's import exception in the frame's "ExceptionMemo" (appended or replacing).</summary>
        protected void ShowException(VException ex)
        {
            ShowException(ex, false);
        }

        protected void ShowException(VException ex, bool append)
        {
            if (ex == null)
                return;
            TVTranslator translator = GetTranslator();
            Control frame = translator == null ? null : (translator.ParentControl ?? translator.Parent);
            Control[] memos = frame == null ? new Control[0] : frame.Controls.Find("ExceptionMemo", true);
            if (memos.Length == 0)
            {
                mDocumentController.ShowException(ex);
                return;
            }
            string text = ex.Message;
            if (append && memos[0].Text.Length > 0)
                memos[0].Text = memos[0].Text + Environment.NewLine + text;
            else
                memos[0].Text = text;
        }
    }
}
