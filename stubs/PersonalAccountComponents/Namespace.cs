// Stand-in for the maker's PersonalAccountComponents library: the files only import its namespace; none of its types is used.
namespace PersonalAccountComponents
{
    /// <summary>Makes the namespace visible to the projects that import it (a namespace without a type is not).</summary>
    public static class NamespaceMarker
    {
    }
}
