// Stand-in for the maker's WEBuss.TransferUtils library: the cash screens import this namespace but call none of its members.
namespace WEBuss.TransferUtils
{
	public static class ImportedNamespace
	{
	}
}
