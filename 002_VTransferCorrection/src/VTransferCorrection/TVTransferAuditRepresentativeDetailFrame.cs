/*
 * Routes the frame's control events to a state object supplied through SetState, and every handler
 * does nothing while no state is set. Edits, checkbox changes and combo selections call
 * EnableSave. A committed company selection calls CompanyChanged. The supplier panel's button and
 * panel exit both call SearchPersonalAccount.
 */
using System;
using System.Windows.Forms;
using VarCom10;

namespace VTransferCorrection
{
	public partial class TVTransferAuditRepresentativeDetailFrame : ImageListUserControl
	{
		#region Constructors

		/// <summary>
		/// .ctor
		/// </summary>
		public TVTransferAuditRepresentativeDetailFrame()
		{
			// If InitializeComponent throws, the finally block disposes the partly built controls
			// before the exception propagates.
			var isContructed = false;
			try
			{
				this.InitializeComponent();
				isContructed = true;
			}
			finally
			{
				if (!isContructed)
					base.Dispose(true);
			}
		}
		#endregion

		#region Methods

		public void SetState(TransferAuditRepresentativeDetailState state)
		{
			this.mState = state;
		}

		private void CompanyChanged(object Sender, EventArgs e)
		{
			if (this.mState != null)
				this.mState.CompanyChanged();
		}

		private void DataChanged(object sender, EventArgs e)
		{
			if (this.mState != null)
				this.mState.EnableSave();
		}
    
		private void SupplierCodeFieldPanel_OnEditChange(object sender)
		{
		  if (this.mState != null)
				this.mState.EnableSave();
		}
    
		private void SupplierCodeCheckBox_Click(object sender, EventArgs e)
		{
			if (this.mState != null)
				this.mState.SupplierCodeCheckBoxClick();
		}
    
		private void SupplierCodeFieldPanel_OnButtonClick(object sender)
		{
			if (this.mState != null)
				this.mState.SearchPersonalAccount(true);
		}
    
		/// <summary>
		/// Leaving the panel searches with false, while the button click passes true.
		/// </summary>
		private void SupplierCodeFieldPanel_OnPanelExit(object sender)
		{
			if (this.mState != null)
				this.mState.SearchPersonalAccount(false);
		}
		#endregion

	}
}
