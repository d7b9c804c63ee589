// The constructors of these drawing elements make the obfuscator's start-up call under the names
// below; it does nothing (see stubs/Obfuscator/Helpers.cs).
namespace EC3.Draw
{
    public partial class Boltmap
    {
        /// <summary>
        /// The boltmap argument is never read. The call goes to the same parameterless
        /// SLV0fFIsptsZtjvFft17 that every method in this file forwards to.
        /// </summary>
        private static void Register(object boltmap) { PDPHLLHNKJMIDMCAEKLBNDDOBDBNNAPHNCKH.OOLGACIPNHKMMHEGJDGFLKCBAHHMBKHANPGO.SLV0fFIsptsZtjvFft17(); }
    }

    public partial class ApexDraw
    {
        private static void AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(object drawing) { PDPHLLHNKJMIDMCAEKLBNDDOBDBNNAPHNCKH.OOLGACIPNHKMMHEGJDGFLKCBAHHMBKHANPGO.SLV0fFIsptsZtjvFft17(); }
    }

    public partial class BCFDraw
    {
        /// <summary>
        /// In this file only BCFDraw has instance overloads, one without arguments and one taking a
        /// drawing. Both make the same call, so either can be used from an instance constructor.
        /// </summary>
        private void AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL() { PDPHLLHNKJMIDMCAEKLBNDDOBDBNNAPHNCKH.OOLGACIPNHKMMHEGJDGFLKCBAHHMBKHANPGO.SLV0fFIsptsZtjvFft17(); }
        private void AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(object drawing) { PDPHLLHNKJMIDMCAEKLBNDDOBDBNNAPHNCKH.OOLGACIPNHKMMHEGJDGFLKCBAHHMBKHANPGO.SLV0fFIsptsZtjvFft17(); }
    }

    public partial class GapLine
    {
        private static void AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(object line) { PDPHLLHNKJMIDMCAEKLBNDDOBDBNNAPHNCKH.OOLGACIPNHKMMHEGJDGFLKCBAHHMBKHANPGO.SLV0fFIsptsZtjvFft17(); }
    }

    public partial class Stiffener
    {
        private static void AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(object stiffener) { PDPHLLHNKJMIDMCAEKLBNDDOBDBNNAPHNCKH.OOLGACIPNHKMMHEGJDGFLKCBAHHMBKHANPGO.SLV0fFIsptsZtjvFft17(); }
    }
}

namespace EC3.Draw
{
    internal abstract partial class ColumnBaseDrawBase
    {
        /// <summary>
        /// ColumnBaseDrawBase uses the name gep for the same forwarding call. Because it is
        /// private, only code inside ColumnBaseDrawBase can call it, not its derived drawings.
        /// </summary>
        private static void gep(object drawing) { PDPHLLHNKJMIDMCAEKLBNDDOBDBNNAPHNCKH.OOLGACIPNHKMMHEGJDGFLKCBAHHMBKHANPGO.SLV0fFIsptsZtjvFft17(); }
    }
}
