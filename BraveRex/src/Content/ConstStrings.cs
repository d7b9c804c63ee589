namespace BraveRex.Content
{
    /// <summary>
    /// Names of the applications that share these screens (the entry assembly's name, as
    /// Workspace.GetApplicationName returns it).
    /// </summary>
    public static class ConstStrings
    {
        public const string DORVANEX = "DORVANEX";
    }
}
