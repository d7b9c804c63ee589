namespace HBJOKAOAKCKCBCHHLHPPGILMEJOGMDAHBHKA
{
    internal partial class Arrow
    {
        // The constructor's second obfuscator start-up call; it does nothing (see
        // stubs/Obfuscator/Helpers.cs).
        internal static void AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(object arrow) { EnsureInitialized(); }
    }
}
