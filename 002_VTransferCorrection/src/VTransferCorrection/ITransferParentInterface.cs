using FrameworkWrapper;
using NomledgerHelpers;

namespace VTransferCorrection
{
	/// <summary>
	///   A detail state that owns entry/costing sub-lists (invoice, N/L transaction, cash transfer,
	///   representative): the sub-lists read its company and currencies and mark it changed.
	/// </summary>
	public interface ITransferParentInterface
	{
		void EnableSave();

		VAccountingStateHelper GetStateHelper();

		/// <summary>
		/// Sub-lists can check this before reading company-bound values from the state helper.
		/// </summary>
		bool CompanyExists();

		VCurrency GetForeignCurrency();
	}
}
