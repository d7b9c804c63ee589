namespace EC3.Properties
{
    using System.Runtime.CompilerServices;

    public partial class Resources
    {
        public static string Tube_e0
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (string) ResourceManager.GetObject("Tube_e0", resourceCulture);
            }
        }

        public static string Tube_g
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (string) ResourceManager.GetObject("Tube_g", resourceCulture);
            }
        }

        public static string Tube_g1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (string) ResourceManager.GetObject("Tube_g1", resourceCulture);
            }
        }

        public static string Tube_g2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (string) ResourceManager.GetObject("Tube_g2", resourceCulture);
            }
        }

        public static string Tube_HorizontalBracket
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (string) ResourceManager.GetObject("Tube_HorizontalBracket", resourceCulture);
            }
        }

        public static string Tube_lph
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (string) ResourceManager.GetObject("Tube_lph", resourceCulture);
            }
        }

        public static string Tube_lpv
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (string) ResourceManager.GetObject("Tube_lpv", resourceCulture);
            }
        }

        public static string Tube_M01
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (string) ResourceManager.GetObject("Tube_M01", resourceCulture);
            }
        }

        public static string Tube_M02
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (string) ResourceManager.GetObject("Tube_M02", resourceCulture);
            }
        }

        public static string Tube_M1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (string) ResourceManager.GetObject("Tube_M1", resourceCulture);
            }
        }

        public static string Tube_M2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (string) ResourceManager.GetObject("Tube_M2", resourceCulture);
            }
        }

        public static string Tube_M3
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (string) ResourceManager.GetObject("Tube_M3", resourceCulture);
            }
        }

        public static string Tube_N01
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (string) ResourceManager.GetObject("Tube_N01", resourceCulture);
            }
        }

        public static string Tube_N02
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (string) ResourceManager.GetObject("Tube_N02", resourceCulture);
            }
        }

        public static string Tube_N1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (string) ResourceManager.GetObject("Tube_N1", resourceCulture);
            }
        }

        public static string Tube_N2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (string) ResourceManager.GetObject("Tube_N2", resourceCulture);
            }
        }

        public static string Tube_N3
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (string) ResourceManager.GetObject("Tube_N3", resourceCulture);
            }
        }

        public static string Tube_Q1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (string) ResourceManager.GetObject("Tube_Q1", resourceCulture);
            }
        }

        public static string Tube_Q2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (string) ResourceManager.GetObject("Tube_Q2", resourceCulture);
            }
        }

        public static string Tube_tph
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (string) ResourceManager.GetObject("Tube_tph", resourceCulture);
            }
        }

        public static string Tube_tpv
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (string) ResourceManager.GetObject("Tube_tpv", resourceCulture);
            }
        }

        public static string Tube_V01
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (string) ResourceManager.GetObject("Tube_V01", resourceCulture);
            }
        }

        public static string Tube_V02
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (string) ResourceManager.GetObject("Tube_V02", resourceCulture);
            }
        }

        public static string Tube_VerticalBracket
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("Tube_VerticalBracket", resourceCulture);
            }
        }

        public static string TubeEccentricity
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (string) ResourceManager.GetObject("TubeEccentricity", resourceCulture);
            }
        }

        public static string TubeNodeType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (string) ResourceManager.GetObject("TubeNodeType", resourceCulture);
            }
        }

        public static string TubeOverlappingBar
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (string) ResourceManager.GetObject("TubeOverlappingBar", resourceCulture);
            }
        }

        public static string TubeSplice_a
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (string) ResourceManager.GetObject("TubeSplice_a", resourceCulture);
            }
        }

        public static string TubeSplice_BoltCount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (string) ResourceManager.GetObject("TubeSplice_BoltCount", resourceCulture);
            }
        }

        public static string TubeSplice_ColType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (string) ResourceManager.GetObject("TubeSplice_ColType", resourceCulture);
            }
        }

        public static string TubeSplice_Columns
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("TubeSplice_Columns", resourceCulture);
            }
        }

        public static string TubeSplice_e1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (string) ResourceManager.GetObject("TubeSplice_e1", resourceCulture);
            }
        }

        public static string TubeSplice_e2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (string) ResourceManager.GetObject("TubeSplice_e2", resourceCulture);
            }
        }

        public static string TubeSplice_e3
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (string) ResourceManager.GetObject("TubeSplice_e3", resourceCulture);
            }
        }

        public static string TubeSplice_Nbolts
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (string) ResourceManager.GetObject("TubeSplice_Nbolts", resourceCulture);
            }
        }

        public static string TubeSplice_ProfLow
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (string) ResourceManager.GetObject("TubeSplice_ProfLow", resourceCulture);
            }
        }

        public static string TubeSplice_ProfUp
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("TubeSplice_ProfUp", resourceCulture);
            }
        }

        public static string TubeSplice_Spacing
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (string) ResourceManager.GetObject("TubeSplice_Spacing", resourceCulture);
            }
        }

        public static string TubeTrussMessage_1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (string) ResourceManager.GetObject("TubeTrussMessage_1", resourceCulture);
            }
        }

        public static string TubeTrussMessage_10
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (string) ResourceManager.GetObject("TubeTrussMessage_10", resourceCulture);
            }
        }

        public static string TubeTrussMessage_11
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (string) ResourceManager.GetObject("TubeTrussMessage_11", resourceCulture);
            }
        }

        public static string TubeTrussMessage_12
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (string) ResourceManager.GetObject("TubeTrussMessage_12", resourceCulture);
            }
        }

        public static string TubeTrussMessage_13
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (string) ResourceManager.GetObject("TubeTrussMessage_13", resourceCulture);
            }
        }

        public static string TubeTrussMessage_14
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (string) ResourceManager.GetObject("TubeTrussMessage_14", resourceCulture);
            }
        }

        public static string TubeTrussMessage_15
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (string) ResourceManager.GetObject("TubeTrussMessage_15", resourceCulture);
            }
        }

        public static string TubeTrussMessage_16
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (string) ResourceManager.GetObject("TubeTrussMessage_16", resourceCulture);
            }
        }

        public static string TubeTrussMessage_17
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (string) ResourceManager.GetObject("TubeTrussMessage_17", resourceCulture);
            }
        }

        public static string TubeTrussMessage_18
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (string) ResourceManager.GetObject("TubeTrussMessage_18", resourceCulture);
            }
        }

        public static string TubeTrussMessage_19
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (string) ResourceManager.GetObject("TubeTrussMessage_19", resourceCulture);
            }
        }

        public static string TubeTrussMessage_2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (string) ResourceManager.GetObject("TubeTrussMessage_2", resourceCulture);
            }
        }

        public static string TubeTrussMessage_20
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (string) ResourceManager.GetObject("TubeTrussMessage_20", resourceCulture);
            }
        }

        public static string TubeTrussMessage_21
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (string) ResourceManager.GetObject("TubeTrussMessage_21", resourceCulture);
            }
        }
    }
}
