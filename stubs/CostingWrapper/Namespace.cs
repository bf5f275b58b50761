// Stand-in for the maker's CostingWrapper library: the files only import its namespace; none of its types is used.
namespace CostingWrapper
{
    /// <summary>Makes the namespace visible to the projects that import it (a namespace without a type is not).</summary>
    public static class NamespaceMarker
    {
    }
}
