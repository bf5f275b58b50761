// Stand-in for the maker's VarCom10 library: a document, an MDI child window of the ERP shell.
using System;
using System.Windows.Forms;
using Burkovsky.Controls;

namespace VarCom10
{
    /// <summary>
    ///   A document window. Its controller decides which of the shell's shared actions (SaveAction,
    ///   BackAction, ...) are enabled; SetSave/SetBack/... switch them while this document is active.
    /// </summary>
    public class TVDocument : Form
    {
        private string mID = "";

        public TVDocument()
        {
            Activated += delegate (object sender, EventArgs e) { UpdateVActions(); };
        }

        public string ID
        {
            get { return mID; }
            set { mID = value; }
        }

        public virtual void Initialize()
        {
        }

        public virtual void UpdateVActions()
        {
        }

        public virtual void SetActivePageIndex(int index)
        {
        }

        public virtual VDocumentController GetDocumentController()
        {
            return null;
        }

        public virtual void DoPrint()
        {
        }

        private Form GetShell()
        {
            if (MdiParent != null)
                return MdiParent;
            foreach (Form form in Application.OpenForms)
            {
                if (form != this && form.IsMdiContainer)
                    return form;
            }
            return null;
        }

        protected void SetActionEnabled(string name, bool enabled)
        {
            Form shell = GetShell();
            if (shell == null)
                return;
            if (shell.ActiveMdiChild != null && shell.ActiveMdiChild != this)
                return;
            TTntAction action = NetHelpers.FindActionByName(shell, name);
            if (action != null)
                action.Enabled = enabled;
        }

        public void SetSave(bool enabled) { SetActionEnabled("SaveAction", enabled); }
        public void SetNew(bool enabled) { SetActionEnabled("NewAction", enabled); }
        public void SetDelete(bool enabled) { SetActionEnabled("DeleteAction", enabled); }
        public void SetReload(bool enabled) { SetActionEnabled("ReloadAction", enabled); }
        public void SetBack(bool enabled) { SetActionEnabled("BackAction", enabled); }
        public void SetDetail(bool enabled) { SetActionEnabled("DetailAction", enabled); }
        public void SetNext(bool enabled) { SetActionEnabled("NextAction", enabled); }
        public void SetPrevious(bool enabled) { SetActionEnabled("PreviousAction", enabled); }
        public void SetLast(bool enabled) { SetActionEnabled("LastAction", enabled); }
        public void SetFirst(bool enabled) { SetActionEnabled("FirstAction", enabled); }
        public void SetPrint(bool enabled) { SetActionEnabled("PrintAction", enabled); }
    }
}
