// Stand-in for the maker's TransferCorrection.Elits library: the cash screens import this namespace but call none of its members.
namespace TransferCorrection.Elits
{
	public static class ImportedNamespace
	{
	}
}
