#pragma warning disable 1591

namespace EC3.Properties {
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class Resources {
        
        public static string All_Column {
            get {
                return ResourceManager.GetString("All_Column", resourceCulture);
            }
        }
        
        public static string All_Concrete {
            get {
                return ResourceManager.GetString("All_Concrete", resourceCulture);
            }
        }
        
        public static string All_ConcreteDataBase {
            get {
                return ResourceManager.GetString("All_ConcreteDataBase", resourceCulture);
            }
        }
        
        public static string All_d1l {
            get {
                return ResourceManager.GetString("All_d1l", resourceCulture);
            }
        }
        
        public static string All_d1u {
            get {
                return ResourceManager.GetString("All_d1u", resourceCulture);
            }
        }
        
        public static string All_d2l {
            get {
                return ResourceManager.GetString("All_d2l", resourceCulture);
            }
        }
        
        public static string All_d2u {
            get {
                return ResourceManager.GetString("All_d2u", resourceCulture);
            }
        }
        
        public static string All_d3l {
            get {
                return ResourceManager.GetString("All_d3l", resourceCulture);
            }
        }
        
        public static string All_d3u {
            get {
                return ResourceManager.GetString("All_d3u", resourceCulture);
            }
        }
        
        public static string All_d4l {
            get {
                return ResourceManager.GetString("All_d4l", resourceCulture);
            }
        }
        
        public static string All_d4u {
            get {
                return ResourceManager.GetString("All_d4u", resourceCulture);
            }
        }
        
        public static string All_DefaulDetails {
            get {
                return ResourceManager.GetString("All_DefaulDetails", resourceCulture);
            }
        }
        
        public static string All_deg {
            get {
                return ResourceManager.GetString("All_deg", resourceCulture);
            }
        }
        
        public static string All_Diameter {
            get {
                return ResourceManager.GetString("All_Diameter", resourceCulture);
            }
        }
        
        public static string All_DistEMax {
            get {
                return ResourceManager.GetString("All_DistEMax", resourceCulture);
            }
        }
        
        public static string All_DistEMin {
            get {
                return ResourceManager.GetString("All_DistEMin", resourceCulture);
            }
        }
        
        public static string All_DistP1Min {
            get {
                return ResourceManager.GetString("All_DistP1Min", resourceCulture);
            }
        }
        
        public static string All_DistP2Min {
            get {
                return ResourceManager.GetString("All_DistP2Min", resourceCulture);
            }
        }
        
        public static string All_DistPMax {
            get {
                return ResourceManager.GetString("All_DistPMax", resourceCulture);
            }
        }
        
        public static string All_DistPMin {
            get {
                return ResourceManager.GetString("All_DistPMin", resourceCulture);
            }
        }
        
        public static string All_division {
            get {
                return ResourceManager.GetString("All_division", resourceCulture);
            }
        }
        
        public static string All_dl {
            get {
                return ResourceManager.GetString("All_dl", resourceCulture);
            }
        }
        
        public static string All_dp {
            get {
                return ResourceManager.GetString("All_dp", resourceCulture);
            }
        }
        
        public static string All_ds {
            get {
                return ResourceManager.GetString("All_ds", resourceCulture);
            }
        }
        
        public static string All_du {
            get {
                return ResourceManager.GetString("All_du", resourceCulture);
            }
        }
        
        public static string All_ElementName {
            get {
                return ResourceManager.GetString("All_ElementName", resourceCulture);
            }
        }
        
        public static string All_ep {
            get {
                return ResourceManager.GetString("All_ep", resourceCulture);
            }
        }
        
        public static string All_ep1 {
            get {
                return ResourceManager.GetString("All_ep1", resourceCulture);
            }
        }
        
        public static string All_ep2 {
            get {
                return ResourceManager.GetString("All_ep2", resourceCulture);
            }
        }
        
        public static string All_epl {
            get {
                return ResourceManager.GetString("All_epl", resourceCulture);
            }
        }
        
        public static string All_epu {
            get {
                return ResourceManager.GetString("All_epu", resourceCulture);
            }
        }
        
        public static string All_equalse {
            get {
                return ResourceManager.GetString("All_equalse", resourceCulture);
            }
        }
        
        public static string All_flange {
            get {
                return ResourceManager.GetString("All_flange", resourceCulture);
            }
        }
        
        public static string All_hp {
            get {
                return ResourceManager.GetString("All_hp", resourceCulture);
            }
        }
        
        public static string All_HR109 {
            get {
                return ResourceManager.GetString("All_HR109", resourceCulture);
            }
        }
        
        public static string All_HR88 {
            get {
                return ResourceManager.GetString("All_HR88", resourceCulture);
            }
        }
        
        public static string All_hsl {
            get {
                return ResourceManager.GetString("All_hsl", resourceCulture);
            }
        }
        
        public static string All_hsu {
            get {
                return ResourceManager.GetString("All_hsu", resourceCulture);
            }
        }
        
        public static string All_IPE200 {
            get {
                return ResourceManager.GetString("All_IPE200", resourceCulture);
            }
        }
        
        public static string All_IteractionBendingCheck {
            get {
                return ResourceManager.GetString("All_IteractionBendingCheck", resourceCulture);
            }
        }
        
        public static string All_kN {
            get {
                return ResourceManager.GetString("All_kN", resourceCulture);
            }
        }
        
        public static string All_kNm {
            get {
                return ResourceManager.GetString("All_kNm", resourceCulture);
            }
        }
        
        public static string All_leftBreket {
            get {
                return ResourceManager.GetString("All_leftBreket", resourceCulture);
            }
        }
        
        public static string All_Length {
            get {
                return ResourceManager.GetString("All_Length", resourceCulture);
            }
        }
        
        public static string All_lower {
            get {
                return ResourceManager.GetString("All_lower", resourceCulture);
            }
        }
        
        public static string All_lsl {
            get {
                return ResourceManager.GetString("All_lsl", resourceCulture);
            }
        }
        
        public static string All_lsu {
            get {
                return ResourceManager.GetString("All_lsu", resourceCulture);
            }
        }
        
        public static string All_M {
            get {
                return ResourceManager.GetString("All_M", resourceCulture);
            }
        }
        
        public static string All_M10 {
            get {
                return ResourceManager.GetString("All_M10", resourceCulture);
            }
        }
        
        public static string All_M100 {
            get {
                return ResourceManager.GetString("All_M100", resourceCulture);
            }
        }
        
        public static string All_M12 {
            get {
                return ResourceManager.GetString("All_M12", resourceCulture);
            }
        }
        
        public static string All_M16 {
            get {
                return ResourceManager.GetString("All_M16", resourceCulture);
            }
        }
        
        public static string All_m2 {
            get {
                return ResourceManager.GetString("All_m2", resourceCulture);
            }
        }
        
        public static string All_M20 {
            get {
                return ResourceManager.GetString("All_M20", resourceCulture);
            }
        }
        
        public static string ConditionFormat3 {
            get {
                return ResourceManager.GetString("ConditionFormat3", resourceCulture);
            }
        }
        
        public static string ConditionFormat4 {
            get {
                return ResourceManager.GetString("ConditionFormat4", resourceCulture);
            }
        }
        
        public static string ConditionFormat6 {
            get {
                return ResourceManager.GetString("ConditionFormat6", resourceCulture);
            }
        }
        
        public static string ConditionFormat7 {
            get {
                return ResourceManager.GetString("ConditionFormat7", resourceCulture);
            }
        }
        
        public static string DEG {
            get {
                return ResourceManager.GetString("DEG", resourceCulture);
            }
        }
        
        public static string ELEMENT {
            get {
                return ResourceManager.GetString("ELEMENT", resourceCulture);
            }
        }
        
        public static string PERCENT {
            get {
                return ResourceManager.GetString("PERCENT", resourceCulture);
            }
        }
        
        public static string GreaterOrEqual {
            get {
                return ResourceManager.GetString("GreaterOrEqual", resourceCulture);
            }
        }
        
        public static string GreaterThen {
            get {
                return ResourceManager.GetString("GreaterThen", resourceCulture);
            }
        }
        
        public static string LessThen {
            get {
                return ResourceManager.GetString("LessThen", resourceCulture);
            }
        }
        
        public static string LessThenOrEqual {
            get {
                return ResourceManager.GetString("LessThenOrEqual", resourceCulture);
            }
        }
        
        public static string NeedGreaterThanZero {
            get {
                return ResourceManager.GetString("NeedGreaterThanZero", resourceCulture);
            }
        }
        
        public static string ValueMustBeSmallerOrEqualTo0 {
            get {
                return ResourceManager.GetString("ValueMustBeSmallerOrEqualTo0", resourceCulture);
            }
        }
        
        public static string ValueMustBeSmallerThan0 {
            get {
                return ResourceManager.GetString("ValueMustBeSmallerThan0", resourceCulture);
            }
        }
        
        public static string ErrorRed {
            get {
                return ResourceManager.GetString("ErrorRed", resourceCulture);
            }
        }
        
        public static string ApplicationTitle {
            get {
                return ResourceManager.GetString("ApplicationTitle", resourceCulture);
            }
        }
        
        public static string APlus2108 {
            get {
                return ResourceManager.GetString("APlus2108", resourceCulture);
            }
        }
        
        public static string Main_Anex {
            get {
                return ResourceManager.GetString("Main_Anex", resourceCulture);
            }
        }
        
        public static string BS_Anex {
            get {
                return ResourceManager.GetString("BS_Anex", resourceCulture);
            }
        }
        
        public static string NF_Anex {
            get {
                return ResourceManager.GetString("NF_Anex", resourceCulture);
            }
        }
        
        public static string PN_Anex {
            get {
                return ResourceManager.GetString("PN_Anex", resourceCulture);
            }
        }
        
        public static string Import_Material {
            get {
                return ResourceManager.GetString("Import_Material", resourceCulture);
            }
        }
        
        public static string Import_Section {
            get {
                return ResourceManager.GetString("Import_Section", resourceCulture);
            }
        }
        
        public static string Instruction_CN {
            get {
                return ResourceManager.GetString("Instruction_CN", resourceCulture);
            }
        }
        
        public static string Import_CaseNumber {
            get {
                return ResourceManager.GetString("Import_CaseNumber", resourceCulture);
            }
        }
        
        public static string Import_CodeCombination {
            get {
                return ResourceManager.GetString("Import_CodeCombination", resourceCulture);
            }
        }
        
        public static string ColBase_es_Negative {
            get {
                return ResourceManager.GetString("ColBase_es_Negative", resourceCulture);
            }
        }
    }
}

#pragma warning restore 1591
