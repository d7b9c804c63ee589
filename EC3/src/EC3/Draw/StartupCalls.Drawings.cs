// The constructors of these drawings make the obfuscator's start-up call with the drawing as its
// argument; it does nothing (see stubs/Obfuscator/Helpers.cs).
namespace EC3.Draw
{
    internal partial class TubeTrussDraw
    {
        private static void AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(object drawing) { PDPHLLHNKJMIDMCAEKLBNDDOBDBNNAPHNCKH.OOLGACIPNHKMMHEGJDGFLKCBAHHMBKHANPGO.SLV0fFIsptsZtjvFft17(); }
    }

    internal partial class SpliceDraw
    {
        private static void AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(object drawing) { PDPHLLHNKJMIDMCAEKLBNDDOBDBNNAPHNCKH.OOLGACIPNHKMMHEGJDGFLKCBAHHMBKHANPGO.SLV0fFIsptsZtjvFft17(); }
    }

    internal partial class RTubeEndplateDraw
    {
        private static void AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(object drawing) { PDPHLLHNKJMIDMCAEKLBNDDOBDBNNAPHNCKH.OOLGACIPNHKMMHEGJDGFLKCBAHHMBKHANPGO.SLV0fFIsptsZtjvFft17(); }
    }
}
