// Stand-in for the maker's WEBuss.Button library: the cash screens import this namespace but call none of its members.
namespace WEBuss.Button
{
	public static class ImportedNamespace
	{
	}
}
