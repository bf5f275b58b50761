// Stand-in for the maker's Nomledger library: the cash screens import this namespace but call none of its members.
namespace Nomledger
{
	public static class ImportedNamespace
	{
	}
}
