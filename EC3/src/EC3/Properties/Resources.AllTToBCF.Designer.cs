namespace EC3.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class Resources {
        
        public static string All_ToBeam2 {
            get {
                return ResourceManager.GetString("All_ToBeam2", resourceCulture);
            }
        }
        
        public static string All_tr {
            get {
                return ResourceManager.GetString("All_tr", resourceCulture);
            }
        }
        
        public static string All_twsl {
            get {
                return ResourceManager.GetString("All_twsl", resourceCulture);
            }
        }
        
        public static string All_twsu {
            get {
                return ResourceManager.GetString("All_twsu", resourceCulture);
            }
        }
        
        public static string All_upper {
            get {
                return ResourceManager.GetString("All_upper", resourceCulture);
            }
        }
        
        public static string All_V {
            get {
                return ResourceManager.GetString("All_V", resourceCulture);
            }
        }
        
        public static string All_Vy {
            get {
                return ResourceManager.GetString("All_Vy", resourceCulture);
            }
        }
        
        public static string All_Vz {
            get {
                return ResourceManager.GetString("All_Vz", resourceCulture);
            }
        }
        
        public static string All_w1 {
            get {
                return ResourceManager.GetString("All_w1", resourceCulture);
            }
        }
        
        public static string All_WarningBoltClassBC {
            get {
                return ResourceManager.GetString("All_WarningBoltClassBC", resourceCulture);
            }
        }
        
        public static string All_Welded {
            get {
                return ResourceManager.GetString("All_Welded", resourceCulture);
            }
        }
        
        public static string All_Welds {
            get {
                return ResourceManager.GetString("All_Welds", resourceCulture);
            }
        }
        
        public static string All_WeldThickMin {
            get {
                return ResourceManager.GetString("All_WeldThickMin", resourceCulture);
            }
        }
        
        public static string All_wp {
            get {
                return ResourceManager.GetString("All_wp", resourceCulture);
            }
        }
        
        public static string All_X {
            get {
                return ResourceManager.GetString("All_X", resourceCulture);
            }
        }
        
        public static string All_Y {
            get {
                return ResourceManager.GetString("All_Y", resourceCulture);
            }
        }
        
        public static string All_Z {
            get {
                return ResourceManager.GetString("All_Z", resourceCulture);
            }
        }
        
        public static string ApexForce_BarForces {
            get {
                return ResourceManager.GetString("ApexForce_BarForces", resourceCulture);
            }
        }
        
        public static string ApexForce_NodalForces {
            get {
                return ResourceManager.GetString("ApexForce_NodalForces", resourceCulture);
            }
        }
        
        public static string ApexGeom_Beam1 {
            get {
                return ResourceManager.GetString("ApexGeom_Beam1", resourceCulture);
            }
        }
        
        public static string ApexGeom_Beam2 {
            get {
                return ResourceManager.GetString("ApexGeom_Beam2", resourceCulture);
            }
        }
        
        public static string ApexGeom_Endplates {
            get {
                return ResourceManager.GetString("ApexGeom_Endplates", resourceCulture);
            }
        }
        
        public static string ApplicationExtension {
            get {
                return ResourceManager.GetString("ApplicationExtension", resourceCulture);
            }
        }
        
        public static string ApplicationVersion {
            get {
                return ResourceManager.GetString("ApplicationVersion", resourceCulture);
            }
        }
        
        public static string BBClip_al {
            get {
                return ResourceManager.GetString("BBClip_al", resourceCulture);
            }
        }
        
        public static string BBClip_am {
            get {
                return ResourceManager.GetString("BBClip_am", resourceCulture);
            }
        }
        
        public static string BBClip_as {
            get {
                return ResourceManager.GetString("BBClip_as", resourceCulture);
            }
        }
        
        public static string BBClip_au {
            get {
                return ResourceManager.GetString("BBClip_au", resourceCulture);
            }
        }
        
        public static string BBClip_bl {
            get {
                return ResourceManager.GetString("BBClip_bl", resourceCulture);
            }
        }
        
        public static string BBClip_bu {
            get {
                return ResourceManager.GetString("BBClip_bu", resourceCulture);
            }
        }
        
        public static string BBClip_c {
            get {
                return ResourceManager.GetString("BBClip_c", resourceCulture);
            }
        }
        
        public static string BBClip_ClipAngles {
            get {
                return ResourceManager.GetString("BBClip_ClipAngles", resourceCulture);
            }
        }
        
        public static string BBClip_Connections {
            get {
                return ResourceManager.GetString("BBClip_Connections", resourceCulture);
            }
        }
        
        public static string BBClip_dl {
            get {
                return ResourceManager.GetString("BBClip_dl", resourceCulture);
            }
        }
        
        public static string BBClip_du {
            get {
                return ResourceManager.GetString("BBClip_du", resourceCulture);
            }
        }
        
        public static string BBClip_l {
            get {
                return ResourceManager.GetString("BBClip_l", resourceCulture);
            }
        }
        
        public static string BBClip_LongerLeg {
            get {
                return ResourceManager.GetString("BBClip_LongerLeg", resourceCulture);
            }
        }
        
        public static string BBClip_MainBeam {
            get {
                return ResourceManager.GetString("BBClip_MainBeam", resourceCulture);
            }
        }
        
        public static string BBClip_OneSide {
            get {
                return ResourceManager.GetString("BBClip_OneSide", resourceCulture);
            }
        }
        
        public static string BBClip_SecondaryBeam {
            get {
                return ResourceManager.GetString("BBClip_SecondaryBeam", resourceCulture);
            }
        }
        
        public static string BBClip_toClipAngel {
            get {
                return ResourceManager.GetString("BBClip_toClipAngel", resourceCulture);
            }
        }
        
        public static string BBClip_toMain {
            get {
                return ResourceManager.GetString("BBClip_toMain", resourceCulture);
            }
        }
        
        public static string BBClip_ToMainBeam {
            get {
                return ResourceManager.GetString("BBClip_ToMainBeam", resourceCulture);
            }
        }
        
        public static string BBClip_toPlate {
            get {
                return ResourceManager.GetString("BBClip_toPlate", resourceCulture);
            }
        }
        
        public static string BBClip_toSecondary {
            get {
                return ResourceManager.GetString("BBClip_toSecondary", resourceCulture);
            }
        }
        
        public static string BBClip_ToSecondaryBeam {
            get {
                return ResourceManager.GetString("BBClip_ToSecondaryBeam", resourceCulture);
            }
        }
        
        public static string BBClip_toStiffener {
            get {
                return ResourceManager.GetString("BBClip_toStiffener", resourceCulture);
            }
        }
        
        public static string BBClip_TwoSide {
            get {
                return ResourceManager.GetString("BBClip_TwoSide", resourceCulture);
            }
        }
        
        public static string BBClipClipPenetradeMain {
            get {
                return ResourceManager.GetString("BBClipClipPenetradeMain", resourceCulture);
            }
        }
        
        public static string BBClipClipPenetradeSecond {
            get {
                return ResourceManager.GetString("BBClipClipPenetradeSecond", resourceCulture);
            }
        }
        
        public static string BCF_diagonalRib {
            get {
                return ResourceManager.GetString("BCF_diagonalRib", resourceCulture);
            }
        }
        
        public static string BCF_lowerRib {
            get {
                return ResourceManager.GetString("BCF_lowerRib", resourceCulture);
            }
        }
        
        public static string BCF_Mb {
            get {
                return ResourceManager.GetString("BCF_Mb", resourceCulture);
            }
        }
    }
}
