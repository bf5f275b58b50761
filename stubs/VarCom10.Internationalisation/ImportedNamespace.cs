// Stand-in for the maker's VarCom10.Internationalisation library: the cash screens import this namespace but call none of its members.
namespace VarCom10.Internationalisation
{
	public static class ImportedNamespace
	{
	}
}
