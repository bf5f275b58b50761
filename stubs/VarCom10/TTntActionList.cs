// Stand-in for the maker's Burkovsky.Controls/VarCom10 libraries: ActionListProvider/TTntActionList, which hold actions and link items (buttons, menu items) to them.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Forms;
using VarCom10;

namespace Burkovsky.Controls
{
    /// <summary>
    ///   A design-time list of TTntActions (an invisible control). SetAction(item, action) links a
    ///   ToolStripItem or Control: a click runs the action's Execute, and the item follows the
    ///   action's Enabled, Checked, Visible, Text and ToolTipText.
    /// </summary>
    public class ActionListProvider : Control, ISupportInitialize
    {
        public class ActionCollection : Collection<TTntAction>
        {
            private ActionListProvider mOwner;

            internal ActionCollection(ActionListProvider owner)
            {
                mOwner = owner;
            }

            protected override void InsertItem(int index, TTntAction item)
            {
                base.InsertItem(index, item);
                if (item != null)
                    item.ActionList = mOwner;
            }
        }

        private class Link
        {
            public Component Item;
            public TTntAction Action;
            public EventHandler Click;
            public EventHandler Changed;
        }

        private ActionCollection mActions;
        private Dictionary<Component, Link> mLinks = new Dictionary<Component, Link>();

        /// <summary>The item whose click is running its action right now (null otherwise).</summary>
        public static Component ExecutingComponent;

        public ActionListProvider()
        {
            mActions = new ActionCollection(this);
            Visible = false;
        }

        public ActionCollection Actions
        {
            get { return mActions; }
        }

        public ImageList ActionImages { get; set; }

        public TTntAction FindAction(string name)
        {
            foreach (TTntAction action in mActions)
            {
                if (action != null && (action.ID == name || action.Name == name))
                    return action;
            }
            return null;
        }

        public void SetAction(Component item, TTntAction action)
        {
            if (item == null)
                return;
            Link old;
            if (mLinks.TryGetValue(item, out old))
            {
                Detach(old);
                mLinks.Remove(item);
            }
            if (action == null)
                return;
            Link link = new Link();
            link.Item = item;
            link.Action = action;
            link.Click = delegate (object sender, EventArgs e)
            {
                Component previous = ExecutingComponent;
                ExecutingComponent = item;
                try
                {
                    action.DoExecute();
                }
                finally
                {
                    ExecutingComponent = previous;
                }
            };
            link.Changed = delegate (object sender, EventArgs e) { Update(link); };
            action.Changed += link.Changed;
            ToolStripSplitButton split = item as ToolStripSplitButton;
            ToolStripItem toolItem = item as ToolStripItem;
            Control control = item as Control;
            if (split != null)
                split.ButtonClick += link.Click;
            else if (toolItem != null)
                toolItem.Click += link.Click;
            else if (control != null)
                control.Click += link.Click;
            mLinks[item] = link;
            item.Disposed += delegate (object sender, EventArgs e)
            {
                Link current;
                if (mLinks.TryGetValue(item, out current) && current == link)
                {
                    Detach(link);
                    mLinks.Remove(item);
                }
            };
            ToolStripItem toolStripItem = item as ToolStripItem;
            if (toolStripItem != null && ActionImages != null && action.ImageIndex >= 0 && action.ImageIndex < ActionImages.Images.Count && toolStripItem.Image == null)
                toolStripItem.Image = ActionImages.Images[action.ImageIndex];
            Update(link);
        }

        private void Detach(Link link)
        {
            link.Action.Changed -= link.Changed;
            ToolStripSplitButton split = link.Item as ToolStripSplitButton;
            ToolStripItem toolItem = link.Item as ToolStripItem;
            Control control = link.Item as Control;
            if (split != null)
                split.ButtonClick -= link.Click;
            else if (toolItem != null)
                toolItem.Click -= link.Click;
            else if (control != null)
                control.Click -= link.Click;
        }

        private static void Update(Link link)
        {
            TTntAction action = link.Action;
            ToolStripItem toolItem = link.Item as ToolStripItem;
            Control control = link.Item as Control;
            if (toolItem != null)
            {
                toolItem.Enabled = action.Enabled;
                if (action.Text.Length > 0)
                    toolItem.Text = action.Text;
                if (action.ToolTipText.Length > 0)
                    toolItem.ToolTipText = action.ToolTipText;
                ToolStripMenuItem menuItem = toolItem as ToolStripMenuItem;
                if (menuItem != null)
                    menuItem.Checked = action.Checked;
                ToolStripButton button = toolItem as ToolStripButton;
                if (button != null && button.CheckOnClick)
                    button.Checked = action.Checked;
            }
            else if (control != null)
            {
                control.Enabled = action.Enabled;
                if (action.Text.Length > 0 && (control is ButtonBase))
                    control.Text = action.Text;
                CheckBox checkBox = control as CheckBox;
                if (checkBox != null)
                    checkBox.Checked = action.Checked;
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (Link link in mLinks.Values)
                    Detach(link);
                mLinks.Clear();
            }
            base.Dispose(disposing);
        }
    }
}

namespace VarCom10
{
    public class TTntActionList : Burkovsky.Controls.ActionListProvider
    {
        public TTntActionList()
        {
        }

        public TTntActionList(IContainer container)
            : this()
        {
        }
    }
}
