// Stand-in for the ERP shell: the MDI main window whose shared actions (Save, Back, Detail, ...) drive the active document.
using System;
using System.Windows.Forms;
using Burkovsky.Controls;
using VarCom10;

namespace Shell
{
    /// <summary>
    ///   The main window: an MDI container with a toolbar and the action list ActionList, whose actions
    ///   SaveAction, BackAction, DetailAction, NewAction, DeleteAction, PrintAction, FirstAction,
    ///   PreviousAction, NextAction, LastAction and ReloadAction go to the active document's controller.
    ///   Documents find them with NetHelpers.FindActionByName and link their own toolbar buttons to them.
    /// </summary>
    public class ShellForm : Form
    {
        public static readonly string[] ActionNames = { "SaveAction", "BackAction", "DetailAction", "NewAction", "DeleteAction",
            "PrintAction", "FirstAction", "PreviousAction", "NextAction", "LastAction", "ReloadAction" };

        public ToolStrip MainToolBar;
        public TTntActionList ActionList;

        public ShellForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            MainToolBar = new ToolStrip();
            ActionList = new TTntActionList();
            SuspendLayout();
            string[] texts = { "Save", "Back", "Detail", "New", "Delete", "Print", "First", "Up", "Down", "Last", "Reload" };
            Keys[] keys = { Keys.Control | Keys.S, Keys.Alt | Keys.Left, Keys.Alt | Keys.Right, Keys.Control | Keys.N, Keys.Control | Keys.Delete,
                Keys.Control | Keys.P, Keys.Control | Keys.Home, Keys.Control | Keys.Up, Keys.Control | Keys.Down, Keys.Control | Keys.End, Keys.F5 };
            for (int i = 0; i < ActionNames.Length; i++)
            {
                TTntAction action = new TTntAction();
                action.ID = ActionNames[i];
                action.Name = ActionNames[i];
                action.Text = texts[i];
                action.ToolTipText = texts[i];
                action.ShortcutKeys = keys[i];
                action.Category = "Document";
                action.Enabled = false;
                action.Execute += ActionExecute;
                ActionList.Actions.Add(action);
                ToolStripButton button = new ToolStripButton(texts[i]);
                button.Name = ActionNames[i].Replace("Action", "ToolButton");
                button.DisplayStyle = ToolStripItemDisplayStyle.Text;
                MainToolBar.Items.Add(button);
                ActionList.SetAction(button, action);
                if (i == 5 || i == 9)
                    MainToolBar.Items.Add(new ToolStripSeparator());
            }
            MainToolBar.Name = "MainToolBar";
            MainToolBar.Dock = DockStyle.Top;
            ActionList.Name = "ActionList";
            Controls.Add(MainToolBar);
            Controls.Add(ActionList);
            IsMdiContainer = true;
            KeyPreview = true;
            Name = "ShellForm";
            Text = "Accounting - " + Backend.Store.DataFile;
            // as large as the screen, as an ERP main window opens
            StartPosition = FormStartPosition.Manual;
            Bounds = Screen.PrimaryScreen.WorkingArea;
            ResumeLayout(false);
            PerformLayout();
        }

        public TTntAction GetAction(string name)
        {
            return ActionList.FindAction(name);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            foreach (TTntAction action in ActionList.Actions)
            {
                if (action.ShortcutKeys != Keys.None && action.ShortcutKeys == e.KeyData && action.DoExecute())
                {
                    e.Handled = true;
                    return;
                }
            }
            base.OnKeyDown(e);
        }

        /// <summary>Routes a shared action to the active document.</summary>
        private void ActionExecute(object sender, EventArgs e)
        {
            TTntAction action = sender as TTntAction;
            TVDocument document = ActiveMdiChild as TVDocument;
            if (document == null)
            {
                foreach (Form child in MdiChildren)
                {
                    document = child as TVDocument;
                    if (document != null)
                        break;
                }
            }
            if (document == null || action == null)
                return;
            VDocumentController controller = document.GetDocumentController();
            if (controller == null)
                return;
            switch (action.ID)
            {
                case "SaveAction": controller.Save(); break;
                case "BackAction": controller.PreviousPage(); break;
                case "DetailAction": controller.NextPage(); break;
                case "NewAction": controller.Create(); break;
                case "DeleteAction": controller.Delete(); break;
                case "PrintAction": controller.Print(); break;
                case "FirstAction": controller.FirstItem(); break;
                case "PreviousAction": controller.PreviousItem(); break;
                case "NextAction": controller.NextItem(); break;
                case "LastAction": controller.LastItem(); break;
                case "ReloadAction": controller.Reload(); break;
            }
        }
    }
}
