// Stand-in for the maker's Framework library: the cash screens import this namespace but call none of its members.
namespace Framework
{
	public static class ImportedNamespace
	{
	}
}
