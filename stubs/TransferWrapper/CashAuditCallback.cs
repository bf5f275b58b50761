// Stand-in for the maker's TransferWrapper library: the audited cash records a list state loads in the background.
using System.Collections;
using System.Collections.Generic;

namespace TransferWrapper
{
	public class CashAuditCallback<T> : IEnumerable<T>
	{
		private List<T> mBos;

		public CashAuditCallback(List<T> bos)
		{
			mBos = bos;
		}

		public IEnumerator<T> GetEnumerator()
		{
			return mBos.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}
}
