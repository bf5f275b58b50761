// Stand-in for the maker's VarCom10 library: the plain UI controls (edits, memo, combo box, labels, check box, panel, page controls).
namespace VarCom10
{
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>Text edit; a required field is painted in RequiredColor.</summary>
	public class TVEdit : TextBox
	{
		private RequiredColoring mRequired;

		public TVEdit()
		{
			mRequired = new RequiredColoring(this, this);
		}

		public bool Required { get { return mRequired.Required; } set { mRequired.Required = value; } }
		public Color RequiredColor { get { return mRequired.Color; } set { mRequired.Color = value; } }
	}

	/// <summary>Paints an edit control in its RequiredColor while it is required and its owner enabled.</summary>
	internal class RequiredColoring
	{
		private Control mOwner;
		private Control mTarget;
		private bool mRequired;
		private Color mColor = SystemColors.ActiveCaption;

		public RequiredColoring(Control owner, Control target)
		{
			mOwner = owner;
			mTarget = target;
			owner.EnabledChanged += delegate { Update(); };
		}

		public bool Required { get { return mRequired; } set { mRequired = value; Update(); } }
		public Color Color { get { return mColor; } set { mColor = value; Update(); } }

		private void Update()
		{
			if (mRequired && mOwner.Enabled)
				mTarget.BackColor = mColor;
			else
				mTarget.ResetBackColor();
		}
	}

	/// <summary>Multi-line edit; MaxLines &gt; 0 limits the number of lines the user can enter.</summary>
	public class TVMemo : TVEdit
	{

		public TVMemo()
		{
			Multiline = true;
		}

		public int MaxLines { get; set; } = -1;

		public bool UseMaxDBSize { get; set; }

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r' && MaxLines > 0 && Lines.Length >= MaxLines)
				e.Handled = true;
			base.OnKeyPress(e);
		}
	}

	/// <summary>Combo box filled from a string list (VItems: any object with a Strings collection).</summary>
	public class TVComboBox : ComboBox
	{
		private object mVItems;
		private RequiredColoring mRequired;
		private int mCurrentIndex = -1;

		public object VItems
		{
			get { return mVItems; }
			set { mVItems = value; FillItems(); }
		}

		/// <summary>Re-reads the items from VItems (e.g. after a translation), keeping the selection.</summary>
		public void Reload()
		{
			int index = SelectedIndex;
			FillItems();
			if (index >= 0 && index < Items.Count)
				SelectedIndex = index;
		}

		private void FillItems()
		{
			BeginUpdate();
			try
			{
				Items.Clear();
				IEnumerable strings = GetStrings(mVItems);
				if (strings != null)
				{
					foreach (object s in strings)
						Items.Add(s == null ? "" : s.ToString());
				}
			}
			finally
			{
				EndUpdate();
			}
		}

		internal static IEnumerable GetStrings(object list)
		{
			if (list == null || list is string)
				return null;
			System.Reflection.PropertyInfo p = list.GetType().GetProperty("Strings");
			if (p != null)
				return p.GetValue(list, null) as IEnumerable;
			System.Reflection.FieldInfo f = list.GetType().GetField("Strings");
			if (f != null)
				return f.GetValue(list) as IEnumerable;
			return list as IEnumerable;
		}

		// only for owner-drawn items (as in Windows): under Mono a fixed one below the font height leaves the drop-down list blank
		public new int ItemHeight
		{
			get { return base.ItemHeight; }
			set { if (DrawMode != DrawMode.Normal) base.ItemHeight = value; }
		}

		public int ItemIndex
		{
			get { return SelectedIndex; }
			set { SelectedIndex = value; }
		}

		public int OldIndex { get; set; }

		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			OldIndex = mCurrentIndex;
			mCurrentIndex = SelectedIndex;
			base.OnSelectedIndexChanged(e);
		}

		public TVComboBox()
		{
			mRequired = new RequiredColoring(this, this);
		}

		public bool Required { get { return mRequired.Required; } set { mRequired.Required = value; } }
		public Color RequiredColor { get { return mRequired.Color; } set { mRequired.Color = value; } }

		public Color AdditionalColor { get; set; } = SystemColors.Info;

		public char Delimiter { get; set; } = '|';

		public int DropDownColumns { get; set; } = 1;

		public string LicenseCode { get; set; }
	}

	/// <summary>Label; clicking it toggles its CheckBox or focuses its FocusControl.</summary>
	public class TVLabel : Label
	{
		private bool mAutoTruncate;

		public AutoSizeMode AutoSizeMode { get; set; } = AutoSizeMode.GrowOnly;

		public bool AutoTruncate
		{
			get { return mAutoTruncate; }
			set { mAutoTruncate = value; AutoEllipsis = value; }
		}

		public TVCheckBox CheckBox { get; set; }

		public Control FocusControl { get; set; }

		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);
			if (CheckBox != null && CheckBox.Enabled && CheckBox.Visible)
			{
				CheckBox.Focus();
				CheckBox.ClickFromLabel();
			}
			else if (FocusControl != null && FocusControl.CanFocus)
				FocusControl.Focus();
		}
	}

	/// <summary>Check box with an attached caption label (VLabel).</summary>
	public class TVCheckBox : CheckBox
	{

		public TVLabel VLabel { get; set; }

		internal void ClickFromLabel()
		{
			OnClick(EventArgs.Empty);
		}
	}

	/// <summary>Panel with a translatable caption.</summary>
	public class TVPanel : Panel
	{
		private string mCaption;

		public string Caption
		{
			get { return mCaption; }
			set { mCaption = value; Invalidate(); }
		}

		public bool ShouldTranslate { get; set; } = true;

		// shows the caption, else the text (as the account info panels are given it)
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			string caption = string.IsNullOrEmpty(mCaption) ? Text : mCaption;
			if (!string.IsNullOrEmpty(caption))
				TextRenderer.DrawText(e.Graphics, caption, Font, ClientRectangle, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			Invalidate();
		}
	}

	/// <summary>Tab control with Delphi-style ActivePage/ActivePageIndex and pages that can be hidden and shown again.</summary>
	public class TVPageControl : TabControl
	{
		private TabPage mPendingPage;
		private int mPendingIndex = -1;
		private System.Collections.Generic.List<TabPage> mOriginalPages;

		public TabPage ActivePage
		{
			get { return SelectedTab; }
			set
			{
				if (value != null && !TabPages.Contains(value))
					mPendingPage = value;
				else
				{
					mPendingPage = null;
					SelectedTab = value;
				}
			}
		}

		public int ActivePageIndex
		{
			get { return SelectedIndex; }
			set
			{
				if (value >= TabCount)
					mPendingIndex = value;
				else
				{
					mPendingIndex = -1;
					SelectedIndex = value;
				}
			}
		}

		protected override void OnControlAdded(ControlEventArgs e)
		{
			base.OnControlAdded(e);
			if (mPendingPage != null && e.Control == mPendingPage)
			{
				mPendingPage = null;
				SelectedTab = (TabPage)e.Control;
			}
			else if (mPendingPage == null && mPendingIndex >= 0 && mPendingIndex < TabCount)
			{
				int index = mPendingIndex;
				mPendingIndex = -1;
				SelectedIndex = index;
			}
		}

		/// <summary>Remembers the designed order of the pages, so ShowPage can put a hidden page back in its place.</summary>
		public void InitializeOriginalState()
		{
			mOriginalPages = new System.Collections.Generic.List<TabPage>();
			foreach (TabPage page in TabPages)
				mOriginalPages.Add(page);
		}

		public void HidePage(TabPage page)
		{
			if (mOriginalPages == null)
				InitializeOriginalState();
			if (TabPages.Contains(page))
				TabPages.Remove(page);
		}

		public void ShowPage(TabPage page)
		{
			if (TabPages.Contains(page))
				return;
			if (mOriginalPages == null || !mOriginalPages.Contains(page))
			{
				TabPages.Add(page);
				return;
			}
			int position = 0;
			foreach (TabPage original in mOriginalPages)
			{
				if (original == page)
					break;
				if (TabPages.Contains(original))
					position++;
			}
			TabPages.Insert(position, page);
		}
	}

	/// <summary>Page control whose tab headers are not shown: the pages fill the whole control and are switched in code.</summary>
	public class TVPageControlWithoutTabs : TVPageControl
	{
		public TVPageControlWithoutTabs()
		{
			Appearance = TabAppearance.FlatButtons;
			SizeMode = TabSizeMode.Fixed;
			ItemSize = new Size(0, 1);
		}

		public override Rectangle DisplayRectangle
		{
			get { return new Rectangle(0, 0, Width, Height); }
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			// no keyboard page switching (Ctrl+Tab) on a control without tabs
			if (e.Control && (e.KeyCode == Keys.Tab || e.KeyCode == Keys.PageUp || e.KeyCode == Keys.PageDown))
			{
				e.Handled = true;
				return;
			}
			base.OnKeyDown(e);
		}
	}
}
