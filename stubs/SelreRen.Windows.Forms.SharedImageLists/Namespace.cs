// Stand-in for the SelreRen shared image lists: the invoice detail frame imports the namespace only.
namespace SelreRen.Windows.Forms.SharedImageLists
{
    /// <summary>Makes the namespace visible to the projects that import it (a namespace without a type is not).</summary>
    public static class NamespaceMarker
    {
    }
}
