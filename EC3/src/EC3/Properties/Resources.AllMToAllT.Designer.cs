namespace EC3.Properties {
    public partial class Resources {
        
        public static string All_M24 {
            get {
                return ResourceManager.GetString("All_M24", resourceCulture);
            }
        }
        
        public static string All_M30 {
            get {
                return ResourceManager.GetString("All_M30", resourceCulture);
            }
        }
        
        public static string All_M36 {
            get {
                return ResourceManager.GetString("All_M36", resourceCulture);
            }
        }
        
        public static string All_M42 {
            get {
                return ResourceManager.GetString("All_M42", resourceCulture);
            }
        }
        
        public static string All_M48 {
            get {
                return ResourceManager.GetString("All_M48", resourceCulture);
            }
        }
        
        public static string All_M5 {
            get {
                return ResourceManager.GetString("All_M5", resourceCulture);
            }
        }
        
        public static string All_M56 {
            get {
                return ResourceManager.GetString("All_M56", resourceCulture);
            }
        }
        
        public static string All_M6 {
            get {
                return ResourceManager.GetString("All_M6", resourceCulture);
            }
        }
        
        public static string All_M64 {
            get {
                return ResourceManager.GetString("All_M64", resourceCulture);
            }
        }
        
        public static string All_M72 {
            get {
                return ResourceManager.GetString("All_M72", resourceCulture);
            }
        }
        
        public static string All_M8 {
            get {
                return ResourceManager.GetString("All_M8", resourceCulture);
            }
        }
        
        public static string All_M80 {
            get {
                return ResourceManager.GetString("All_M80", resourceCulture);
            }
        }
        
        public static string All_M90 {
            get {
                return ResourceManager.GetString("All_M90", resourceCulture);
            }
        }
        
        public static string All_Material {
            get {
                return ResourceManager.GetString("All_Material", resourceCulture);
            }
        }
        
        public static string All_minus {
            get {
                return ResourceManager.GetString("All_minus", resourceCulture);
            }
        }
        
        public static string All_mm {
            get {
                return ResourceManager.GetString("All_mm", resourceCulture);
            }
        }
        
        public static string All_mm2 {
            get {
                return ResourceManager.GetString("All_mm2", resourceCulture);
            }
        }
        
        public static string All_MPa {
            get {
                return ResourceManager.GetString("All_MPa", resourceCulture);
            }
        }
        
        public static string All_multy {
            get {
                return ResourceManager.GetString("All_multy", resourceCulture);
            }
        }
        
        public static string All_My {
            get {
                return ResourceManager.GetString("All_My", resourceCulture);
            }
        }
        
        public static string All_Mz {
            get {
                return ResourceManager.GetString("All_Mz", resourceCulture);
            }
        }
        
        public static string All_N {
            get {
                return ResourceManager.GetString("All_N", resourceCulture);
            }
        }
        
        public static string All_NColumns {
            get {
                return ResourceManager.GetString("All_NColumns", resourceCulture);
            }
        }
        
        public static string All_NRows {
            get {
                return ResourceManager.GetString("All_NRows", resourceCulture);
            }
        }
        
        public static string All_NumberOfColumns {
            get {
                return ResourceManager.GetString("All_NumberOfColumns", resourceCulture);
            }
        }
        
        public static string All_NumberOfRows {
            get {
                return ResourceManager.GetString("All_NumberOfRows", resourceCulture);
            }
        }
        
        public static string All_NumberOfStiffeners {
            get {
                return ResourceManager.GetString("All_NumberOfStiffeners", resourceCulture);
            }
        }
        
        public static string All_PartSafCoeff {
            get {
                return ResourceManager.GetString("All_PartSafCoeff", resourceCulture);
            }
        }
        
        public static string All_PlateThickMin {
            get {
                return ResourceManager.GetString("All_PlateThickMin", resourceCulture);
            }
        }
        
        public static string All_PlateThickMinAtWeb {
            get {
                return ResourceManager.GetString("All_PlateThickMinAtWeb", resourceCulture);
            }
        }
        
        public static string All_PlateThickMinLevering {
            get {
                return ResourceManager.GetString("All_PlateThickMinLevering", resourceCulture);
            }
        }
        
        public static string All_plus {
            get {
                return ResourceManager.GetString("All_plus", resourceCulture);
            }
        }
        
        public static string All_Position {
            get {
                return ResourceManager.GetString("All_Position", resourceCulture);
            }
        }
        
        public static string All_Ratio {
            get {
                return ResourceManager.GetString("All_Ratio", resourceCulture);
            }
        }
        
        public static string All_Rectangular {
            get {
                return ResourceManager.GetString("All_Rectangular", resourceCulture);
            }
        }
        
        public static string All_References {
            get {
                return ResourceManager.GetString("All_References", resourceCulture);
            }
        }
        
        public static string All_RemoveCase {
            get {
                return ResourceManager.GetString("All_RemoveCase", resourceCulture);
            }
        }
        
        public static string All_RequiredTorqueBolts {
            get {
                return ResourceManager.GetString("All_RequiredTorqueBolts", resourceCulture);
            }
        }
        
        public static string All_rightBreket {
            get {
                return ResourceManager.GetString("All_rightBreket", resourceCulture);
            }
        }
        
        public static string All_Section {
            get {
                return ResourceManager.GetString("All_Section", resourceCulture);
            }
        }
        
        public static string All_smaller {
            get {
                return ResourceManager.GetString("All_smaller", resourceCulture);
            }
        }
        
        public static string All_space {
            get {
                return ResourceManager.GetString("All_space", resourceCulture);
            }
        }
        
        public static string All_Spacing {
            get {
                return ResourceManager.GetString("All_Spacing", resourceCulture);
            }
        }
        
        public static string All_Spacing1 {
            get {
                return ResourceManager.GetString("All_Spacing1", resourceCulture);
            }
        }
        
        public static string All_Spacing2 {
            get {
                return ResourceManager.GetString("All_Spacing2", resourceCulture);
            }
        }
        
        public static string All_Spacing3 {
            get {
                return ResourceManager.GetString("All_Spacing3", resourceCulture);
            }
        }
        
        public static string All_Spacing4 {
            get {
                return ResourceManager.GetString("All_Spacing4", resourceCulture);
            }
        }
        
        public static string All_Stiffeners {
            get {
                return ResourceManager.GetString("All_Stiffeners", resourceCulture);
            }
        }
        
        public static string All_t {
            get {
                return ResourceManager.GetString("All_t", resourceCulture);
            }
        }
        
        public static string All_tfsl {
            get {
                return ResourceManager.GetString("All_tfsl", resourceCulture);
            }
        }
        
        public static string All_tfsu {
            get {
                return ResourceManager.GetString("All_tfsu", resourceCulture);
            }
        }
        
        public static string All_TheConditionMaxMin {
            get {
                return ResourceManager.GetString("All_TheConditionMaxMin", resourceCulture);
            }
        }
        
        public static string All_ToBeam1 {
            get {
                return ResourceManager.GetString("All_ToBeam1", resourceCulture);
            }
        }
    }
}
