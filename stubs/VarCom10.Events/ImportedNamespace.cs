// Stand-in for the maker's VarCom10.Events library: the cash screens import this namespace but call none of its members.
namespace VarCom10.Events
{
	public static class ImportedNamespace
	{
	}
}
