// Stand-in for the maker's XLSExporter library: the invoice detail frame only imports its namespace; none of its types is used.
namespace XLSExporter
{
    /// <summary>Makes the namespace visible to the projects that import it (a namespace without a type is not).</summary>
    public static class NamespaceMarker
    {
    }
}
