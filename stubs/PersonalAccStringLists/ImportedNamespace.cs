// Stand-in for the maker's PersonalAccStringLists library: the N/L transaction detail state imports this namespace but calls none of its members.
namespace PersonalAccStringLists
{
	public static class ImportedNamespace
	{
	}
}
