// Stand-in for the maker's IGF.Framework library: the controller and the cash screens import this namespace but call none of its members.
namespace IGF.Framework
{
    /// <summary>Makes the namespace visible to the projects that import it (a namespace without a type is not).</summary>
    public static class NamespaceMarker
    {
    }
}
