// Stand-in for the maker's VarCom10 library: the value fields (date field, number field, edit panel with a "..." button).
namespace VarCom10
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Globalization;
	using System.Windows.Forms;

	public delegate void PanelExitEventHandler(object sender);
	public delegate void ButtonClickEventHandler(object sender);
	public delegate void ChangeEventHandler(object sender);

	/// <summary>Date entry; the text is a short date of the current culture. An empty field gives DateTime.MinValue.</summary>
	public class TVDateField : TVEdit
	{
		private string mSetText = "";

		public bool VEmptyDateAllowed { get; set; } = true;

		public void SetDate(DateTime date)
		{
			Text = date == DateTime.MinValue ? "" : date.ToString("d", CultureInfo.CurrentCulture);
			mSetText = Text;
		}

		public void SetDate(DateTime? date)
		{
			SetDate(date.HasValue ? date.Value : DateTime.MinValue);
		}

		public void SetDate(BaseWrapper.VDate date)
		{
			SetDate(date == null ? DateTime.MinValue : date.ToDateTime());
		}

		public void SetDate(string date)
		{
			DateTime value;
			SetDate(TryParse(date, out value) ? value : DateTime.MinValue);
		}

		public DateTime GetDate()
		{
			DateTime value;
			return TryParse(Text, out value) ? value : DateTime.MinValue;
		}

		public BaseWrapper.VDate GetVDate()
		{
			DateTime value;
			return TryParse(Text, out value) ? new BaseWrapper.VDate(value) : new BaseWrapper.VDate();
		}

		public bool IsChanged()
		{
			return Text != mSetText;
		}

		private static bool TryParse(string text, out DateTime value)
		{
			value = DateTime.MinValue;
			if (string.IsNullOrEmpty(text) || text.Trim().Length == 0)
				return false;
			return DateTime.TryParse(text.Trim(), CultureInfo.CurrentCulture, DateTimeStyles.AllowWhiteSpaces, out value)
				|| DateTime.TryParseExact(text.Trim(), new string[] { "ddMMyyyy", "ddMMyy", "yyyy-MM-dd", "dd.MM.yyyy", "dd.MM.yy" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out value);
		}

		protected override void OnLeave(EventArgs e)
		{
			DateTime value;
			if (TryParse(Text, out value))
				Text = value.ToString("d", CultureInfo.CurrentCulture);
			base.OnLeave(e);
		}
	}

	/// <summary>Number entry, right aligned, formatted with DecimalPlaces (negative: up to that many decimals).</summary>
	public class TVNumberField : TVEdit
	{

		public TVNumberField()
		{
			TextAlign = HorizontalAlignment.Right;
		}

		public int DecimalPlaces { get; set; } = 2;

		public bool EmptyValueAllowed { get; set; } = true;

		public bool IntegerOnly { get; set; }

		public int MinDigits { get; set; }

		public bool PositiveValuesOnly { get; set; }

		public bool ShowThousandSeparator { get; set; } = true;

		public bool ShowZero { get; set; } = true;

		public void SetInt(int value)
		{
			Text = Format(value);
		}

		public int GetInt()
		{
			return (int)Math.Round(GetValue());
		}

		public void SetFixed(BaseWrapper.VFixed value)
		{
			Text = value == null ? "" : Format(value.ToDecimal());
		}

		public BaseWrapper.VFixed GetFixed()
		{
			return new BaseWrapper.VFixed(GetValue());
		}

		private decimal GetValue()
		{
			decimal value;
			string text = Text.Trim();
			if (text.Length == 0 || !decimal.TryParse(text, NumberStyles.Number, CultureInfo.CurrentCulture, out value))
				return 0m;
			return value;
		}

		private string Format(decimal value)
		{
			if (value == 0m && !ShowZero)
				return "";
			int decimals = IntegerOnly ? 0 : Math.Abs(DecimalPlaces);
			string format = (ShowThousandSeparator ? "#,##0" : "0") + (decimals > 0 ? "." + new string(DecimalPlaces < 0 ? '#' : '0', decimals) : "");
			string text = value.ToString(format, CultureInfo.CurrentCulture);
			return MinDigits > 0 && text.Length < MinDigits ? text.PadLeft(MinDigits, '0') : text;
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			NumberFormatInfo nf = CultureInfo.CurrentCulture.NumberFormat;
			string c = e.KeyChar.ToString();
			if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar)
				&& !(c == nf.NegativeSign && !PositiveValuesOnly)
				&& !(c == nf.NumberDecimalSeparator && !IntegerOnly)
				&& c != nf.NumberGroupSeparator)
				e.Handled = true;
			base.OnKeyPress(e);
		}

		protected override void OnLeave(EventArgs e)
		{
			if (Text.Trim().Length != 0)
			{
				decimal value = GetValue();
				if (PositiveValuesOnly && value < 0)
					value = -value;
				Text = Format(value);
			}
			base.OnLeave(e);
		}
	}

	/// <summary>Edit with a "..." button beside it (lookup field).</summary>
	public class TVEditPanel : UserControl
	{
		protected TextBox mEdit;
		protected Button mButton;
		private RequiredColoring mRequired;
		private Image mBitmap;
		private bool mChanged;
		private bool mSetting;

		public event PanelExitEventHandler OnPanelExit;
		public event ButtonClickEventHandler OnButtonClick;
		public event ChangeEventHandler OnEditChange;

		public TVEditPanel()
		{
			mEdit = new TextBox();
			mButton = new Button();
			mRequired = new RequiredColoring(this, mEdit);
			SuspendLayout();
			mButton.Dock = DockStyle.Right;
			mButton.Width = 21;
			mButton.Image = DotsImage();
			mButton.TabStop = false;
			mButton.Click += new EventHandler(ButtonClicked);
			mEdit.Dock = DockStyle.Fill;
			mEdit.TextChanged += new EventHandler(EditTextChanged);
			Controls.Add(mEdit);
			Controls.Add(mButton);
			Size = new Size(121, 21);
			ResumeLayout(false);
		}

		[Browsable(true)]
		public override string Text
		{
			get { return mEdit.Text; }
			set
			{
				mSetting = true;
				try
				{
					mEdit.Text = value;
				}
				finally
				{
					mSetting = false;
				}
				mChanged = false;
			}
		}

		/// <summary>The "..." glyph of the button when no Bitmap is set.</summary>
		internal static Image DotsImage()
		{
			Bitmap bitmap = new Bitmap(12, 12);
			using (Graphics g = Graphics.FromImage(bitmap))
			{
				g.Clear(Color.Transparent);
				for (int i = 0; i < 3; i++)
					g.FillRectangle(Brushes.Black, 1 + i * 4, 8, 2, 2);
			}
			return bitmap;
		}

		/// <summary>True when the user has edited the text since it was last set in code.</summary>
		public bool IsChanged()
		{
			return mChanged;
		}

		public int MaxLength
		{
			get { return mEdit.MaxLength; }
			set { mEdit.MaxLength = value; }
		}

		public Image Bitmap
		{
			get { return mBitmap; }
			set
			{
				mBitmap = value;
				mButton.Image = value != null ? value : DotsImage();
			}
		}

		public bool Required { get { return mRequired.Required; } set { mRequired.Required = value; } }
		public Color RequiredColor { get { return mRequired.Color; } set { mRequired.Color = value; } }

		private void EditTextChanged(object sender, EventArgs e)
		{
			if (!mSetting)
				mChanged = true;
			if (OnEditChange != null)
				OnEditChange(this);
			OnTextChanged(EventArgs.Empty);
		}

		private void ButtonClicked(object sender, EventArgs e)
		{
			mEdit.Focus();
			DoButtonClick();
		}

		/// <summary>Runs the button's action; lookup fields override it to add their own.</summary>
		protected virtual void DoButtonClick()
		{
			if (OnButtonClick != null)
				OnButtonClick(this);
		}

		protected override void OnLeave(EventArgs e)
		{
			base.OnLeave(e);
			if (OnPanelExit != null)
				OnPanelExit(this);
		}
	}
}
