// Stand-in for the maker's VPersonalAccComponents library: the cash screens import this namespace but call none of its members.
namespace VPersonalAccComponents
{
	public static class ImportedNamespace
	{
	}
}
