// Stand-in for the maker's PersonalAccountHelpers library: the cash screens import this namespace but call none of its members.
namespace PersonalAccountHelpers
{
	public static class ImportedNamespace
	{
	}
}
