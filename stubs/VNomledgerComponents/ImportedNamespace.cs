// Stand-in for the maker's VNomledgerComponents library: the document form and some detail screens import this namespace but call none of its members.
namespace VNomledgerComponents
{
    /// <summary>Makes the namespace visible to the projects that import it (a namespace without a type is not).</summary>
    public static class NamespaceMarker
    {
    }
}
