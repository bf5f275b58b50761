// Stand-in for the maker's VPersonalAccountDialogs library: an edit field for a bank account or cash book code with a lookup button.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CashbookWrapper;
using VarCom10;
using VCashbookDialogs;

namespace VPersonalAccountDialogs
{
	public class BankAccountField : UserControl
	{
		private TextBox mEdit;
		private Button mButton;
		private BankAccountFilter mFilter = null;
		private bool mOnlyUsable = false;
		private bool mRequired = false;
		private Color mRequiredColor = SystemColors.ActiveCaption;
		private bool mSetting = false;

		public event EventHandler OnBoChange;
		public event ChangeEventHandler OnEditChange;

		public BankAccountField()
		{
			mEdit = new TextBox();
			mButton = new Button();
			mButton.Image = TVEditPanel.DotsImage();
			mButton.Width = 22;
			mButton.Dock = DockStyle.Right;
			mEdit.Dock = DockStyle.Fill;
			Controls.Add(mEdit);
			Controls.Add(mButton);
			Height = 21;
			mEdit.TextChanged += EditTextChanged;
			mEdit.Leave += EditLeave;
			mButton.Click += ButtonClick;
		}

		[Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public override string Text
		{
			get { return mEdit.Text; }
			set
			{
				mSetting = true;
				try
				{
					mEdit.Text = value ?? "";
				}
				finally
				{
					mSetting = false;
				}
			}
		}

		public Image Bitmap
		{
			get { return mButton.Image; }
			set { mButton.Image = value ?? TVEditPanel.DotsImage(); }
		}

		public int MaxLength
		{
			get { return mEdit.MaxLength; }
			set { mEdit.MaxLength = value; }
		}

		public bool OnlyUsable
		{
			get { return mOnlyUsable; }
			set { mOnlyUsable = value; }
		}

		public bool Required
		{
			get { return mRequired; }
			set { mRequired = value; mEdit.BackColor = value ? mRequiredColor : SystemColors.Window; }
		}

		public Color RequiredColor
		{
			get { return mRequiredColor; }
			set { mRequiredColor = value; if (mRequired) mEdit.BackColor = value; }
		}

		public void SetFilter(BankAccountFilter filter)
		{
			mFilter = filter;
		}

		public BankAccountFilter GetFilter()
		{
			return mFilter;
		}

		// The account the code names within the filter's company, or null.
		public BankAccount GetBankAccount()
		{
			string company = (mFilter != null && mFilter.Company != null) ? mFilter.Company.Code : "";
			return BankAccount.Find(company, mEdit.Text);
		}

		private void EditTextChanged(object sender, EventArgs e)
		{
			if (!mSetting && OnEditChange != null)
				OnEditChange(this);
		}

		private void EditLeave(object sender, EventArgs e)
		{
			if (mEdit.Modified)
			{
				mEdit.Modified = false;
				if (OnBoChange != null)
					OnBoChange(this, EventArgs.Empty);
			}
		}

		private void ButtonClick(object sender, EventArgs e)
		{
			BankAccountFilter filter = mFilter ?? new BankAccountFilter();
			filter.OnlyUsable = mOnlyUsable;
			using (TVSelectBankAccountForm dialog = new TVSelectBankAccountForm(filter))
			{
				if (dialog.ShowDialog(FindForm()) != DialogResult.OK || dialog.GetSelected() == null)
					return;
				mEdit.Text = dialog.GetSelected().Code;
			}
			if (OnBoChange != null)
				OnBoChange(this, EventArgs.Empty);
		}
	}
}
