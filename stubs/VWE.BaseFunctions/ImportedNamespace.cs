// Stand-in for the maker's VWE.BaseFunctions library: the cash screens import this namespace but call none of its members.
namespace VWE.BaseFunctions
{
	public static class ImportedNamespace
	{
	}
}
