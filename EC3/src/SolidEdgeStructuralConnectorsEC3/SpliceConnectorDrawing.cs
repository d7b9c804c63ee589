namespace SolidEdgeStructuralConnectorsEC3
{
    internal partial class SpliceConnectorDrawing
    {
    }
}
