/*
 * Forwards the personal account detail frame's control events to the state object in mState, so
 * this code holds no editing logic of its own. Every handler that forwards anything first checks
 * mState for null, and drops the event when no state is attached. Edits that change stored data
 * call EnableSave, and some then also call a state method for that field. Most account edit panels
 * share one search routine per field, with a flag that tells a button click apart from leaving the
 * panel. Dispose releases the frame's own managed resources before the base control.
 */
using System;
using System.Windows.Forms;
using VarCom10;
namespace VTransferCorrection
{
	public partial class TVTransferAuditPersonalAccountDetailFrame : ImageListUserControl
	{
		private void RemoveFromCorporateAccountActionExecute(System.Object Sender, System.EventArgs e)
		{
			if (mState != null)
			{
				mState.RemoveFromCorporateAccount();
			}
		}

		private void AddToAssociationActionExecute(System.Object Sender, System.EventArgs e)
		{
			if (mState != null)
			{
				mState.AddToAssociation();
			}
		}

		private void CompanyChanged(System.Object Sender, System.EventArgs e)
		{
			if (mState != null)
			{
				// Save is enabled before the state reacts to the company change, and both calls
				// run on every change.
				mState.EnableSave();
				mState.CompanyChanged();
			}
		}

		private void SundryChanged(System.Object Sender, System.EventArgs e)
		{
			if (mState != null)
			{
				mState.EnableSave();
				mState.SundryChanged();
			}
		}

		private void DeviatingCountryComboBoxChange(System.Object Sender, System.EventArgs e)
		{
			if (mState != null)
			{
				mState.DeviatingCountryComboBoxChange();
			}
		}

		private void DeliveryStopBoolComboBoxChange(System.Object sender, System.EventArgs e)
		{
			if (mState != null)
			{
				mState.DeliveryStopBoolComboBoxChange();
			}
		}

		private void ContractNumberComboBoxChange(System.Object Sender, System.EventArgs e)
		{
			if (mState != null)
			{
				mState.ContractNumberComboBoxChanged();
			}
		}

		private void CreditInsuranceComboBoxExit(System.Object Sender, System.EventArgs e)
		{
			if (mState != null)
			{
				mState.CreditInsuranceComboBoxExit();
			}
		}

		/// <summary>
		/// Leaving the panel searches with false and clicking its button searches with true; that
		/// flag is the only difference between the two paths.
		/// </summary>
		private void DunningGroupEditPanelPanelExit(System.Object Sender)
		{
			if (mState != null)
			{
				mState.SearchDunningGroup(false);
			}
		}


		private void DunningGroupEditPanelButtonClick(System.Object Sender)
		{
			if (mState != null)
			{
				mState.SearchDunningGroup(true);
			}
		}

		private void FactoringComboBoxChange(System.Object Sender, System.EventArgs e)
		{
			if (mState != null)
			{
				mState.FactoringComboBoxChange();
			}
		}

		private void DownPaymentControlAccountEditPanelPanelExit(System.Object Sender)
		{
			if (mState != null)
			{
				mState.SearchDownPaymentAccount(false);
			}
		}

		private void DownPaymentControlAccountEditPanelButtonClick(System.Object Sender)
		{
			if (mState != null)
			{
				mState.SearchDownPaymentAccount(true);
			}
		}

		private void DefaultAccountIDEditPanelPanelExit(System.Object Sender)
		{
			if (mState != null)
			{
				// The default and control account panels call separate Exit and Click methods on
				// the state instead of one search method with a flag.
				mState.DefaultAccountExit();
			}
		}

		private void DefaultAccountIDEditPanelButtonClick(System.Object Sender)
		{
			if (mState != null)
			{
				mState.DefaultAccountClick();
			}
		}

		private void ControlAccountIDEditPanelPanelExit(System.Object Sender)
		{
			if (mState != null)
			{
				mState.ControlAccountExit();
			}
		}

		/// <summary>
		/// Two overloads exist so the same save-enabling reaction can be wired both to edit panel
		/// events that pass only the sender and to standard EventHandler events.
		/// </summary>
		private void DataChanged(System.Object Sender)
		{
			if (mState != null)
			{
				mState.EnableSave();
			}
		}
		private void DataChanged(System.Object Sender, System.EventArgs e)
		{
			if (mState != null)
			{
				mState.EnableSave();
			}
		}



		private void ControlAccountIDEditPanelButtonClick(System.Object Sender)
		{
			if (mState != null)
			{
				mState.ControlAccountClick();
			}
		}


		private void CurrencyChanged(System.Object Sender, System.EventArgs e)
		{
			if (mState != null)
			{
				mState.EnableSave();
			}
		}

		private void PostingBlockBoolComboBoxChange(System.Object sender, System.EventArgs e)
		{
			if (mState != null)
			{
				mState.PostingBlockBoolComboBoxChange();
			}
		}



		private void WithholdCheckBoxClick(System.Object sender, System.EventArgs e)
		{
			if (mState != null)
			{
				mState.WithholdCheckBoxClick();
			}
		}

		private void BankNameEdit_TextChanged(System.Object sender, System.EventArgs e)
		{
			if (mState != null)
			{
				mState.EnableSave();
			}
		}

		private void ExcludeFromPaymentBoolComboBox_SelectionChangeCommitted(System.Object sender, System.EventArgs e)
		{
			if (mState != null)
			{
				mState.EnableSave();
			}
		}

		/// <summary>
		/// Left empty, so changing this combo's selection neither enables save nor reaches the
		/// state.
		/// </summary>
		private void WithholdBoolComboBox_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
		}

		private void PaymCountryCodeComboBox_TextUpdate(System.Object sender, System.EventArgs e)
		{
			if (mState != null)
			{
				mState.EnableSave();
			}
		}

		private void DiscountAccountIDEditPanel_OnButtonClick(Object Sender)
		{
			if (mState != null)
			{
				mState.SearchDiscountAccount(true);
			}
		}

		private void DiscountAccountIDEditPanel_OnPanelExit(Object Sender)
		{
			if (mState != null)
			{
				mState.SearchDiscountAccount(false);
			}
		}

		private void AdjustmentAccountIDEditPanel_OnButtonClick(Object Sender)
		{
			if (mState != null)
			{
				mState.SearchAdjustmentAccount(true);
			}
		}

		private void AdjustmentAccountIDEditPanel_OnPanelExit(Object Sender)
		{
			if (mState != null)
			{
				mState.SearchAdjustmentAccount(false);
			}
		}
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// The finally block makes base.Dispose(true) run even if DisposeManagedResources
				// throws, so the underlying control is still released.
				try
				{
					DisposeManagedResources();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				// On the finalizer path, with disposing false, the frame's managed resources are
				// not touched because other managed objects may already be finalized; only the
				// base class is asked to clean up.
				base.Dispose(false);
			}
		}

	}
}
