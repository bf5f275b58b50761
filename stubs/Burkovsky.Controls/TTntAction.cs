// Stand-in for the maker's Burkovsky.Controls library: TTntAction, a Delphi-style action shared by menu items and buttons.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Burkovsky.Controls
{
    /// <summary>
    ///   An action: Execute runs when a linked item is clicked; Enabled/Checked/Text are shown by the
    ///   items its TTntActionList links to it (TTntActionList.SetAction).
    /// </summary>
    public class TTntAction : Component
    {
        private bool mEnabled = true;
        private bool mChecked;
        private bool mVisible = true;
        private string mText = "";
        private string mToolTipText = "";

        public event EventHandler Execute;
        public event EventHandler Changed;

        public TTntAction()
        {
        }

        public TTntAction(IContainer container)
            : this()
        {
            if (container != null)
                container.Add(this);
        }

        public ActionListProvider ActionList { get; set; }
        public string Category { get; set; }
        public string ID { get; set; }
        public string Name { get; set; }
        public Keys ShortcutKeys { get; set; }
        public int ImageIndex { get; set; } = -1;
        public Color ImageTransparentColor { get; set; }
        public object Tag { get; set; }

        public bool Enabled
        {
            get { return mEnabled; }
            set { if (mEnabled != value) { mEnabled = value; OnChanged(); } }
        }

        public bool Checked
        {
            get { return mChecked; }
            set { if (mChecked != value) { mChecked = value; OnChanged(); } }
        }

        public bool Visible
        {
            get { return mVisible; }
            set { if (mVisible != value) { mVisible = value; OnChanged(); } }
        }

        public string Text
        {
            get { return mText; }
            set { mText = value ?? ""; OnChanged(); }
        }

        public string ToolTipText
        {
            get { return mToolTipText; }
            set { mToolTipText = value ?? ""; OnChanged(); }
        }

        protected void OnChanged()
        {
            if (Changed != null)
                Changed(this, EventArgs.Empty);
        }

        /// <summary>Runs the action if it is enabled; true when a handler ran.</summary>
        public bool DoExecute()
        {
            return DoExecute(this);
        }

        public bool DoExecute(object sender)
        {
            if (!mEnabled || Execute == null)
                return false;
            Execute(sender, EventArgs.Empty);
            return true;
        }

        public override string ToString()
        {
            return ID ?? Name ?? mText;
        }
    }
}
