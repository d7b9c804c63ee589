namespace BraveRex.OldControls.Markers
{
    internal partial class Arrow
    {
        // The constructor's second obfuscator start-up call; it does nothing (see
        // stubs/Obfuscator/Helpers.cs).
        internal static void Initialize(object arrow) { EnsureInitialized(); }
    }
}
