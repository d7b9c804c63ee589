namespace EC3.Calc
{
    internal partial class CTubeEndplateCalc
    {
        /// <summary>The obfuscator's start-up call for a new working object; it does nothing.</summary>
        private static void Register(object instance)
        {
            PDPHLLHNKJMIDMCAEKLBNDDOBDBNNAPHNCKH.OOLGACIPNHKMMHEGJDGFLKCBAHHMBKHANPGO.SLV0fFIsptsZtjvFft17();
        }

        /// <summary>The obfuscator's start-up call for a new working object; it does nothing.</summary>
        private static void InitializeInstance(object instance)
        {
            Register(instance);
        }

        /// <summary>The options an input set is worked out with (none are read).</summary>
        internal struct CalcOptions
        {
        }

        private sealed partial class CalcContext
        {
            public CheckState IDat;
        }

        /// <summary>The working state of the ring plate's check.</summary>
        private sealed partial class CheckState
        {
            public double BoltDiameter;
            public double Ym2;
            public TStub TStub;
            public double PlateFy;
            public double E1;
            public double PlateThickness;
            public int BoltCount;
            public double Ym0;
            public double BoltFub;
            public double PlateDiameter;
            public double WeldThroat;
        }

        private struct TStub
        {
            public double LEffCp;
            public double BoltCount;
            public double HalfPitch;
            public double TensionResistance;
            public double ColumnDiameter;
            public double Throat;
            public double LEffNc;
            public double Fy;
            public double M2;
            public double LEff1;
            public double EdgeDistance;
            public double EffM;
            public double Thickness;
            public double Height;
            public double Ym0;
            public double EffMx;
            public double Mpl1Rd;
        }
    }
}
