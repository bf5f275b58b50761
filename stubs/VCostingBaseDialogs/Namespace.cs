// Stand-in for the maker's VCostingBaseDialogs library: the files only import its namespace; none of its types is used.
namespace VCostingBaseDialogs
{
    /// <summary>Makes the namespace visible to the projects that import it (a namespace without a type is not).</summary>
    public static class NamespaceMarker
    {
    }
}
