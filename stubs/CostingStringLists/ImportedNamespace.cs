// Stand-in for the maker's CostingStringLists library: the cash screens import this namespace but call none of its members.
namespace CostingStringLists
{
	public static class ImportedNamespace
	{
	}
}
