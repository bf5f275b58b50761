// Stand-in for the maker's VarCom10.Dialogs.Data library: the cash screens import this namespace but call none of its members.
namespace VarCom10.Dialogs.Data
{
	public static class ImportedNamespace
	{
	}
}
