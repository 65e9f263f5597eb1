// Stand-in for the namespace Meta.Numerics.Matrices, which the program names in using lines but
// takes nothing from; a namespace exists only where some type stands in it.
namespace Meta.Numerics.Matrices
{
    internal static class NamespaceMarker
    {
    }
}
