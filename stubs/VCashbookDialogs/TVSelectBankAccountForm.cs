// Stand-in for the maker's VCashbookDialogs library: the lookup dialog listing the bank accounts and cash books a filter allows.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CashbookWrapper;

namespace VCashbookDialogs
{
	public class TVSelectBankAccountForm : Form
	{
		private ListView mList;
		private Button mOkButton;
		private Button mCancelButton;
		private List<BankAccount> mAccounts;

		public TVSelectBankAccountForm(BankAccountFilter filter)
		{
			Text = "Select Bank Account";
			Size = new Size(520, 340);
			StartPosition = FormStartPosition.CenterParent;
			mList = new ListView();
			mList.View = View.Details;
			mList.FullRowSelect = true;
			mList.MultiSelect = false;
			mList.HideSelection = false;
			mList.Dock = DockStyle.Fill;
			mList.Columns.Add("Code", 90);
			mList.Columns.Add("Company", 70);
			mList.Columns.Add("Description", 190);
			mList.Columns.Add("Type", 60);
			mList.Columns.Add("Currency", 60);
			mList.DoubleClick += delegate { if (mList.SelectedIndices.Count == 1) DialogResult = DialogResult.OK; };
			Panel buttons = new Panel();
			buttons.Dock = DockStyle.Bottom;
			buttons.Height = 36;
			mOkButton = new Button();
			mOkButton.Text = "OK";
			mOkButton.DialogResult = DialogResult.OK;
			mOkButton.Location = new Point(330, 6);
			mCancelButton = new Button();
			mCancelButton.Text = "Cancel";
			mCancelButton.DialogResult = DialogResult.Cancel;
			mCancelButton.Location = new Point(415, 6);
			buttons.Controls.Add(mOkButton);
			buttons.Controls.Add(mCancelButton);
			Controls.Add(mList);
			Controls.Add(buttons);
			AcceptButton = mOkButton;
			CancelButton = mCancelButton;

			mAccounts = BankAccount.GetBankAccounts(filter);
			foreach (BankAccount account in mAccounts)
			{
				ListViewItem item = new ListViewItem(new string[] { account.Code, account.CompanyID, account.Description, account.Type.ToString(), account.CurrencyID });
				mList.Items.Add(item);
			}
		}

		// The chosen account, or null.
		public BankAccount GetSelected()
		{
			if (mList.SelectedIndices.Count != 1)
				return null;
			return mAccounts[mList.SelectedIndices[0]];
		}
	}
}
