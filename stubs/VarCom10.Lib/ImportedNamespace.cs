// Stand-in for the maker's VarCom10.Lib library: the cash screens import this namespace but call none of its members.
namespace VarCom10.Lib
{
	public static class ImportedNamespace
	{
	}
}
