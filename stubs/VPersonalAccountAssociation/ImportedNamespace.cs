// Stand-in for the maker's VPersonalAccountAssociation library: the document form and some detail screens import this namespace but call none of its members.
namespace VPersonalAccountAssociation
{
    /// <summary>Makes the namespace visible to the projects that import it (a namespace without a type is not).</summary>
    public static class NamespaceMarker
    {
    }
}
