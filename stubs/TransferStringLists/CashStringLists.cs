// Stand-in for the maker's TransferStringLists library: the fixed choices of the cash transaction screen (ledger, type).
using BaseWrapper;
using VarCom10;

namespace TransferStringLists
{
	// Ledger of a cash transaction: its N/L split ("NL") or a personal-account payment ("PK").
	public class CashLedgerStringList : TTntStringList
	{
		private static readonly string[] mCodes = { "NL", "PK" };

		public CashLedgerStringList()
		{
			Add("Nominal Ledger");
			Add("Personal Account");
		}

		public int GetIndex(string code)
		{
			return System.Array.IndexOf(mCodes, code);
		}

		public string GetCode(int index)
		{
			if (index < 0 || index >= mCodes.Length)
				throw new InternalException("CashLedgerStringList: no entry at index " + index + ".");
			return mCodes[index];
		}
	}

	// Type of a cash transaction: money received or paid.
	public class CashTransactionTypeStringList : TTntStringList
	{
		private static readonly string[] mCodes = { "RECEIPT", "PAYMENT" };

		public CashTransactionTypeStringList()
		{
			Add("Receipt");
			Add("Payment");
		}

		public int GetIndex(string code)
		{
			return System.Array.IndexOf(mCodes, code);
		}

		public string GetCode(int index)
		{
			if (index < 0 || index >= mCodes.Length)
				throw new InternalException("CashTransactionTypeStringList: no entry at index " + index + ".");
			return mCodes[index];
		}
	}
}
