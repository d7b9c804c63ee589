namespace EC3.Properties {
    public partial class Resources {

        public static string BCF_Mcl {
            get {
                return ResourceManager.GetString("BCF_Mcl", resourceCulture);
            }
        }
        
        public static string BCF_Mcu {
            get {
                return ResourceManager.GetString("BCF_Mcu", resourceCulture);
            }
        }
        
        public static string BCF_Nb {
            get {
                return ResourceManager.GetString("BCF_Nb", resourceCulture);
            }
        }
        
        public static string BCF_Ncl {
            get {
                return ResourceManager.GetString("BCF_Ncl", resourceCulture);
            }
        }
        
        public static string BCF_Ncu {
            get {
                return ResourceManager.GetString("BCF_Ncu", resourceCulture);
            }
        }
        
        public static string BCF_tr {
            get {
                return ResourceManager.GetString("BCF_tr", resourceCulture);
            }
        }
        
        public static string BCF_upperRib {
            get {
                return ResourceManager.GetString("BCF_upperRib", resourceCulture);
            }
        }
        
        public static string BCF_Vb {
            get {
                return ResourceManager.GetString("BCF_Vb", resourceCulture);
            }
        }
        
        public static string BCF_Vcl {
            get {
                return ResourceManager.GetString("BCF_Vcl", resourceCulture);
            }
        }
        
        public static string BCF_Vcu {
            get {
                return ResourceManager.GetString("BCF_Vcu", resourceCulture);
            }
        }
        
        public static string BeamPenetradeMainSecond {
            get {
                return ResourceManager.GetString("BeamPenetradeMainSecond", resourceCulture);
            }
        }
        
        public static string BoltsInterfereBeam {
            get {
                return ResourceManager.GetString("BoltsInterfereBeam", resourceCulture);
            }
        }
        
        public static string BoltsInterfereColumn {
            get {
                return ResourceManager.GetString("BoltsInterfereColumn", resourceCulture);
            }
        }
        
        public static string BSCodeNumber {
            get {
                return ResourceManager.GetString("BSCodeNumber", resourceCulture);
            }
        }
        
        public static string Btn_Calculation {
            get {
                return ResourceManager.GetString("Btn_Calculation", resourceCulture);
            }
        }
        
        public static string Btn_Calculations {
            get {
                return ResourceManager.GetString("Btn_Calculations", resourceCulture);
            }
        }
        
        public static string Btn_MaterialsDatabase {
            get {
                return ResourceManager.GetString("Btn_MaterialsDatabase", resourceCulture);
            }
        }
        
        public static string Btn_SectionsDatabase {
            get {
                return ResourceManager.GetString("Btn_SectionsDatabase", resourceCulture);
            }
        }
        
        public static string Calculation {
            get {
                return ResourceManager.GetString("Calculation", resourceCulture);
            }
        }
        
        public static string CalculationNote {
            get {
                return ResourceManager.GetString("CalculationNote", resourceCulture);
            }
        }
        
        public static string Chord {
            get {
                return ResourceManager.GetString("Chord", resourceCulture);
            }
        }
        
        public static string Code_Anex {
            get {
                return ResourceManager.GetString("Code_Anex", resourceCulture);
            }
        }
        
        public static string CodeParam_Athmos {
            get {
                return ResourceManager.GetString("CodeParam_Athmos", resourceCulture);
            }
        }
        
        public static string CodeParam_BeamLength {
            get {
                return ResourceManager.GetString("CodeParam_BeamLength", resourceCulture);
            }
        }
        
        public static string CodeParam_BracedFrame {
            get {
                return ResourceManager.GetString("CodeParam_BracedFrame", resourceCulture);
            }
        }
        
        public static string CodeParam_Coeff {
            get {
                return ResourceManager.GetString("CodeParam_Coeff", resourceCulture);
            }
        }
        
        public static string CodeParam_ConnCat {
            get {
                return ResourceManager.GetString("CodeParam_ConnCat", resourceCulture);
            }
        }
        
        public static string CodeParam_ConnectionRigidityParams {
            get {
                return ResourceManager.GetString("CodeParam_ConnectionRigidityParams", resourceCulture);
            }
        }
        
        public static string CodeParam_EffectArea {
            get {
                return ResourceManager.GetString("CodeParam_EffectArea", resourceCulture);
            }
        }
        
        public static string CodeParam_ElasticAnalysis {
            get {
                return ResourceManager.GetString("CodeParam_ElasticAnalysis", resourceCulture);
            }
        }
        
        public static string CodeParam_ElasticPlasticAnalysis {
            get {
                return ResourceManager.GetString("CodeParam_ElasticPlasticAnalysis", resourceCulture);
            }
        }
        
        public static string CodeParam_EN10025_5 {
            get {
                return ResourceManager.GetString("CodeParam_EN10025_5", resourceCulture);
            }
        }
        
        public static string CodeParam_Exposition {
            get {
                return ResourceManager.GetString("CodeParam_Exposition", resourceCulture);
            }
        }
        
        public static string CodeParam_FricCoeff {
            get {
                return ResourceManager.GetString("CodeParam_FricCoeff", resourceCulture);
            }
        }
        
        public static string CodeParam_GlobalAnalysisType {
            get {
                return ResourceManager.GetString("CodeParam_GlobalAnalysisType", resourceCulture);
            }
        }
        
        public static string CodeParam_NotAthmos {
            get {
                return ResourceManager.GetString("CodeParam_NotAthmos", resourceCulture);
            }
        }
        
        public static string CodeParam_PartSafCoeff {
            get {
                return ResourceManager.GetString("CodeParam_PartSafCoeff", resourceCulture);
            }
        }
        
        public static string CodeParam_RigidPlasticAnalysis {
            get {
                return ResourceManager.GetString("CodeParam_RigidPlasticAnalysis", resourceCulture);
            }
        }
        
        public static string CodeParam_ShearPlnDnPass {
            get {
                return ResourceManager.GetString("CodeParam_ShearPlnDnPass", resourceCulture);
            }
        }
        
        public static string CodeParam_ShearPlnPass {
            get {
                return ResourceManager.GetString("CodeParam_ShearPlnPass", resourceCulture);
            }
        }
        
        public static string CodeParam_SwayFrame {
            get {
                return ResourceManager.GetString("CodeParam_SwayFrame", resourceCulture);
            }
        }
        
        public static string CodeParameters {
            get {
                return ResourceManager.GetString("CodeParameters", resourceCulture);
            }
        }
        
        public static string ColBase_AnchorBolts {
            get {
                return ResourceManager.GetString("ColBase_AnchorBolts", resourceCulture);
            }
        }
        
        public static string ColBase_ash {
            get {
                return ResourceManager.GetString("ColBase_ash", resourceCulture);
            }
        }
        
        public static string ColBase_asv {
            get {
                return ResourceManager.GetString("ColBase_asv", resourceCulture);
            }
        }
        
        public static string ColBase_awd {
            get {
                return ResourceManager.GetString("ColBase_awd", resourceCulture);
            }
        }
        
        public static string ColBase_Crf {
            get {
                return ResourceManager.GetString("ColBase_Crf", resourceCulture);
            }
        }
        
        public static string ColBase_Crf1 {
            get {
                return ResourceManager.GetString("ColBase_Crf1", resourceCulture);
            }
        }
        
        public static string ColBase_Crg {
            get {
                return ResourceManager.GetString("ColBase_Crg", resourceCulture);
            }
        }
        
        public static string ColBase_Crg1 {
            get {
                return ResourceManager.GetString("ColBase_Crg1", resourceCulture);
            }
        }
        
        public static string ColBase_Crm {
            get {
                return ResourceManager.GetString("ColBase_Crm", resourceCulture);
            }
        }
        
        public static string ColBase_Cru {
            get {
                return ResourceManager.GetString("ColBase_Cru", resourceCulture);
            }
        }
    }
}
