// Stand-in for the maker's WEBuss.DataContainer.Param library: the cash screens import this namespace but call none of its members.
namespace WEBuss.DataContainer.Param
{
	public static class ImportedNamespace
	{
	}
}
