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
		private bool mRequired;
		private Color mRequiredColor = SystemColors.ActiveCaption;

		public bool Required
		{
			get { return mRequired; }
			set { mRequired = value; UpdateRequiredColor(); }
		}

		public Color RequiredColor
		{
			get { return mRequiredColor; }
			set { mRequiredColor = value; UpdateRequiredColor(); }
		}

		protected override void OnEnabledChanged(EventArgs e)
		{
			base.OnEnabledChanged(e);
			UpdateRequiredColor();
		}

		protected void UpdateRequiredColor()
		{
			if (mRequired && Enabled)
				BackColor = mRequiredColor;
			else
				ResetBackColor();
		}
	}

	/// <summary>Multi-line edit; MaxLines &gt; 0 limits the number of lines the user can enter.</summary>
	public class TVMemo : TVEdit
	{
		private int mMaxLines = -1;
		private bool mUseMaxDBSize;

		public TVMemo()
		{
			Multiline = true;
		}

		public int MaxLines
		{
			get { return mMaxLines; }
			set { mMaxLines = value; }
		}

		public bool UseMaxDBSize
		{
			get { return mUseMaxDBSize; }
			set { mUseMaxDBSize = value; }
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r' && mMaxLines > 0 && Lines.Length >= mMaxLines)
				e.Handled = true;
			base.OnKeyPress(e);
		}
	}

	/// <summary>Combo box filled from a string list (VItems: any object with a Strings collection).</summary>
	public class TVComboBox : ComboBox
	{
		private object mVItems;
		private bool mRequired;
		private Color mRequiredColor = SystemColors.ActiveCaption;
		private Color mAdditionalColor = SystemColors.Info;
		private char mDelimiter = '|';
		private int mDropDownColumns = 1;
		private string mLicenseCode;
		private int mOldIndex;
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

		public int OldIndex
		{
			get { return mOldIndex; }
			set { mOldIndex = value; }
		}

		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			mOldIndex = mCurrentIndex;
			mCurrentIndex = SelectedIndex;
			base.OnSelectedIndexChanged(e);
		}

		public bool Required
		{
			get { return mRequired; }
			set { mRequired = value; UpdateRequiredColor(); }
		}

		public Color RequiredColor
		{
			get { return mRequiredColor; }
			set { mRequiredColor = value; UpdateRequiredColor(); }
		}

		public Color AdditionalColor
		{
			get { return mAdditionalColor; }
			set { mAdditionalColor = value; }
		}

		public char Delimiter
		{
			get { return mDelimiter; }
			set { mDelimiter = value; }
		}

		public int DropDownColumns
		{
			get { return mDropDownColumns; }
			set { mDropDownColumns = value; }
		}

		public string LicenseCode
		{
			get { return mLicenseCode; }
			set { mLicenseCode = value; }
		}

		protected override void OnEnabledChanged(EventArgs e)
		{
			base.OnEnabledChanged(e);
			UpdateRequiredColor();
		}

		private void UpdateRequiredColor()
		{
			if (mRequired && Enabled)
				BackColor = mRequiredColor;
			else
				ResetBackColor();
		}
	}

	/// <summary>Label; clicking it toggles its CheckBox or focuses its FocusControl.</summary>
	public class TVLabel : Label
	{
		private AutoSizeMode mAutoSizeMode = AutoSizeMode.GrowOnly;
		private bool mAutoTruncate;
		private TVCheckBox mCheckBox;
		private Control mFocusControl;

		public AutoSizeMode AutoSizeMode
		{
			get { return mAutoSizeMode; }
			set { mAutoSizeMode = value; }
		}

		public bool AutoTruncate
		{
			get { return mAutoTruncate; }
			set { mAutoTruncate = value; AutoEllipsis = value; }
		}

		public TVCheckBox CheckBox
		{
			get { return mCheckBox; }
			set { mCheckBox = value; }
		}

		public Control FocusControl
		{
			get { return mFocusControl; }
			set { mFocusControl = value; }
		}

		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);
			if (mCheckBox != null && mCheckBox.Enabled && mCheckBox.Visible)
			{
				mCheckBox.Focus();
				mCheckBox.ClickFromLabel();
			}
			else if (mFocusControl != null && mFocusControl.CanFocus)
				mFocusControl.Focus();
		}
	}

	/// <summary>Check box with an attached caption label (VLabel).</summary>
	public class TVCheckBox : CheckBox
	{
		private TVLabel mVLabel;

		public TVLabel VLabel
		{
			get { return mVLabel; }
			set { mVLabel = value; }
		}

		internal void ClickFromLabel()
		{
			OnClick(EventArgs.Empty);
		}
	}

	/// <summary>Panel with a translatable caption.</summary>
	public class TVPanel : Panel
	{
		private string mCaption;
		private bool mShouldTranslate = true;

		public string Caption
		{
			get { return mCaption; }
			set { mCaption = value; Invalidate(); }
		}

		public bool ShouldTranslate
		{
			get { return mShouldTranslate; }
			set { mShouldTranslate = value; }
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (!string.IsNullOrEmpty(mCaption))
				TextRenderer.DrawText(e.Graphics, mCaption, Font, ClientRectangle, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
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
