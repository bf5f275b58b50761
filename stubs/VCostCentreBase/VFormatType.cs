// Stand-in for the maker's VCostCentreBase library: the cell format kinds its grids ask for.
namespace VCostCentreBase
{
	public enum VFormatType
	{
		FORMAT_VTEXT,
		FORMAT_VFIXED,
		FORMAT_VINTEGER,
		FORMAT_VDATE,
		FORMAT_VLOOKUP,
		FORMAT_VBOOL
	}
}
