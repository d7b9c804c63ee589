// The constructors of these drawing elements make the obfuscator's start-up call under the names
// below; it does nothing (see stubs/Obfuscator/Helpers.cs).
namespace BraveRex.OldControls
{
    public partial class Dimension
    {
        private static void Initialize() { PDPHLLHNKJMIDMCAEKLBNDDOBDBNNAPHNCKH.OOLGACIPNHKMMHEGJDGFLKCBAHHMBKHANPGO.SLV0fFIsptsZtjvFft17(); }
    }

    public partial class Plate
    {
        private static void AddDrawObject(object drawObject) { PDPHLLHNKJMIDMCAEKLBNDDOBDBNNAPHNCKH.OOLGACIPNHKMMHEGJDGFLKCBAHHMBKHANPGO.SLV0fFIsptsZtjvFft17(); }
    }

    public partial class Marks
    {
        private static void Initialize(object mark) { PDPHLLHNKJMIDMCAEKLBNDDOBDBNNAPHNCKH.OOLGACIPNHKMMHEGJDGFLKCBAHHMBKHANPGO.SLV0fFIsptsZtjvFft17(); }
    }
}
