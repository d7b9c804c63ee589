namespace CommonControls.Communication
{
    /// <summary>
    /// A request to resolve assemblies handed to CommunicationObject.DataObject, which keeps it
    /// apart in AssemblyResolverObject.
    /// </summary>
    public class AssemblyResolverRequest
    {
    }
}
