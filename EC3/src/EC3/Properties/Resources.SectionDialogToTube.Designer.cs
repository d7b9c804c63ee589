namespace EC3.Properties {
    
    
    public partial class Resources {

        public static string SectionDialog_WebTthickness {
            get {
                return ResourceManager.GetString("SectionDialog_WebTthickness", resourceCulture);
            }
        }
        
        public static string SectionDialog_WeldedProfile {
            get {
                return ResourceManager.GetString("SectionDialog_WeldedProfile", resourceCulture);
            }
        }
        
        public static string SectionDialog_Wply {
            get {
                return ResourceManager.GetString("SectionDialog_Wply", resourceCulture);
            }
        }
        
        public static string SectionDialog_Wplz {
            get {
                return ResourceManager.GetString("SectionDialog_Wplz", resourceCulture);
            }
        }
        
        public static string SectionDialog_Wyn {
            get {
                return ResourceManager.GetString("SectionDialog_Wyn", resourceCulture);
            }
        }
        
        public static string SectionDialog_Wyp {
            get {
                return ResourceManager.GetString("SectionDialog_Wyp", resourceCulture);
            }
        }
        
        public static string SectionDialog_Wzn {
            get {
                return ResourceManager.GetString("SectionDialog_Wzn", resourceCulture);
            }
        }
        
        public static string SectionDialog_Wzp {
            get {
                return ResourceManager.GetString("SectionDialog_Wzp", resourceCulture);
            }
        }
        
        public static string SectionDialog_Y {
            get {
                return ResourceManager.GetString("SectionDialog_Y", resourceCulture);
            }
        }
        
        public static string SectionDialog_Z {
            get {
                return ResourceManager.GetString("SectionDialog_Z", resourceCulture);
            }
        }
        
        public static string Splice_a {
            get {
                return ResourceManager.GetString("Splice_a", resourceCulture);
            }
        }
        
        public static string Splice_asf {
            get {
                return ResourceManager.GetString("Splice_asf", resourceCulture);
            }
        }
        
        public static string Splice_asw {
            get {
                return ResourceManager.GetString("Splice_asw", resourceCulture);
            }
        }
        
        public static string Splice_Beam1Beam2 {
            get {
                return ResourceManager.GetString("Splice_Beam1Beam2", resourceCulture);
            }
        }
        
        public static string Splice_esf1 {
            get {
                return ResourceManager.GetString("Splice_esf1", resourceCulture);
            }
        }
        
        public static string Splice_esf2 {
            get {
                return ResourceManager.GetString("Splice_esf2", resourceCulture);
            }
        }
        
        public static string Splice_eswh {
            get {
                return ResourceManager.GetString("Splice_eswh", resourceCulture);
            }
        }
        
        public static string Splice_eswl {
            get {
                return ResourceManager.GetString("Splice_eswl", resourceCulture);
            }
        }
        
        public static string Splice_eswu {
            get {
                return ResourceManager.GetString("Splice_eswu", resourceCulture);
            }
        }
        
        public static string Splice_FlangeSplices {
            get {
                return ResourceManager.GetString("Splice_FlangeSplices", resourceCulture);
            }
        }
        
        public static string Splice_hsf {
            get {
                return ResourceManager.GetString("Splice_hsf", resourceCulture);
            }
        }
        
        public static string Splice_hsw {
            get {
                return ResourceManager.GetString("Splice_hsw", resourceCulture);
            }
        }
        
        public static string Splice_lsf {
            get {
                return ResourceManager.GetString("Splice_lsf", resourceCulture);
            }
        }
        
        public static string Splice_lsw {
            get {
                return ResourceManager.GetString("Splice_lsw", resourceCulture);
            }
        }
        
        public static string Splice_WebSplices {
            get {
                return ResourceManager.GetString("Splice_WebSplices", resourceCulture);
            }
        }
        
        public static string SpliceSplicePenetradeMain {
            get {
                return ResourceManager.GetString("SpliceSplicePenetradeMain", resourceCulture);
            }
        }
        
        public static string SpliceSplicePenetradeSecond {
            get {
                return ResourceManager.GetString("SpliceSplicePenetradeSecond", resourceCulture);
            }
        }
        
        public static string start {
            get {
                return ResourceManager.GetString("start", resourceCulture);
            }
        }
        
        public static string Stiffeners {
            get {
                return ResourceManager.GetString("Stiffeners", resourceCulture);
            }
        }
        
        public static string String {
            get {
                return ResourceManager.GetString("String", resourceCulture);
            }
        }
        
        public static string ThicknessSmaller {
            get {
                return ResourceManager.GetString("ThicknessSmaller", resourceCulture);
            }
        }
        
        public static string ThicknessStiffenerFlangeSmallerFlangeColumn {
            get {
                return ResourceManager.GetString("ThicknessStiffenerFlangeSmallerFlangeColumn", resourceCulture);
            }
        }
        
        public static string ThicknessStiffenerLowerSmallerFlangeColumn {
            get {
                return ResourceManager.GetString("ThicknessStiffenerLowerSmallerFlangeColumn", resourceCulture);
            }
        }
        
        public static string ThicknessStiffenerTrapezSmallerFlangeColumn {
            get {
                return ResourceManager.GetString("ThicknessStiffenerTrapezSmallerFlangeColumn", resourceCulture);
            }
        }
        
        public static string ThicknessStiffenerUpperSmallerFlangeColumn {
            get {
                return ResourceManager.GetString("ThicknessStiffenerUpperSmallerFlangeColumn", resourceCulture);
            }
        }
        
        public static string ThicknessStiffenerWebSmallerWebColumn {
            get {
                return ResourceManager.GetString("ThicknessStiffenerWebSmallerWebColumn", resourceCulture);
            }
        }
        
        public static string Tittle_GammaC {
            get {
                return ResourceManager.GetString("Tittle_GammaC", resourceCulture);
            }
        }
        
        public static string Tittle_GammaM0M1 {
            get {
                return ResourceManager.GetString("Tittle_GammaM0M1", resourceCulture);
            }
        }
        
        public static string Tittle_GammaM2 {
            get {
                return ResourceManager.GetString("Tittle_GammaM2", resourceCulture);
            }
        }
        
        public static string Tittle_GammaM3 {
            get {
                return ResourceManager.GetString("Tittle_GammaM3", resourceCulture);
            }
        }
        
        public static string Tittle_GammaM3ser {
            get {
                return ResourceManager.GetString("Tittle_GammaM3ser", resourceCulture);
            }
        }
        
        public static string Tittle_GammaM5 {
            get {
                return ResourceManager.GetString("Tittle_GammaM5", resourceCulture);
            }
        }
        
        public static string Tittle_SlipResistance {
            get {
                return ResourceManager.GetString("Tittle_SlipResistance", resourceCulture);
            }
        }
        
        public static string ToolTip_SuggestedDimension {
            get {
                return ResourceManager.GetString("ToolTip_SuggestedDimension", resourceCulture);
            }
        }
        
        public static string ToolTip_SumForcesEqualZero {
            get {
                return ResourceManager.GetString("ToolTip_SumForcesEqualZero", resourceCulture);
            }
        }
        
        public static string ToolTip_SumMomentsEqualZero {
            get {
                return ResourceManager.GetString("ToolTip_SumMomentsEqualZero", resourceCulture);
            }
        }
        
        public static string ToolTip_WeldThickMin {
            get {
                return ResourceManager.GetString("ToolTip_WeldThickMin", resourceCulture);
            }
        }
        
        public static string Tube_bph {
            get {
                return ResourceManager.GetString("Tube_bph", resourceCulture);
            }
        }
        
        public static string Tube_bpv {
            get {
                return ResourceManager.GetString("Tube_bpv", resourceCulture);
            }
        }
        
        public static string Tube_Diagonals1_2Spacing {
            get {
                return ResourceManager.GetString("Tube_Diagonals1_2Spacing", resourceCulture);
            }
        }
        
        public static string Tube_Diagonals1_3Spacing {
            get {
                return ResourceManager.GetString("Tube_Diagonals1_3Spacing", resourceCulture);
            }
        }
        
        public static string Tube_Diagonals3_2Spacing {
            get {
                return ResourceManager.GetString("Tube_Diagonals3_2Spacing", resourceCulture);
            }
        }
    }
}
