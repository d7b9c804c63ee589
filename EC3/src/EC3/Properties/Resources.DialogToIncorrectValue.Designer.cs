namespace EC3.Properties {
    public partial class Resources {
        
        public static string Dialog_Cancel {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Dialog_Cancel", resourceCulture);
            }
        }
        
        public static string DoYouWantToStartNewProject {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("DoYouWantToStartNewProject", resourceCulture);
            }
        }
        
        public static string ec3 {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("ec3", resourceCulture);
            }
        }
        
        public static string EC3Calculations {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("EC3Calculations", resourceCulture);
            }
        }
        
        public static string EC3Calculator {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("EC3Calculator", resourceCulture);
            }
        }
        
        public static string FactorsEqualZero {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("FactorsEqualZero", resourceCulture);
            }
        }
        
        public static string Forces {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Forces", resourceCulture);
            }
        }
        
        public static string ForcesFlange {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("ForcesFlange", resourceCulture);
            }
        }
        
        public static string ForcesWeb {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("ForcesWeb", resourceCulture);
            }
        }
        
        public static string Foundation {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Foundation", resourceCulture);
            }
        }
        
        public static string Geometry {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Geometry", resourceCulture);
            }
        }
        
        public static string GetDataFromRSA {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GetDataFromRSA", resourceCulture);
            }
        }
        
        public static string Import {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Import", resourceCulture);
            }
        }
        
        public static string Import_AvailableVersionInfo {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Import_AvailableVersionInfo", resourceCulture);
            }
        }
        
        public static string Import_BarsDontLieOnePlane {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Import_BarsDontLieOnePlane", resourceCulture);
            }
        }
        
        public static string Import_ConnectionFailure {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Import_ConnectionFailure", resourceCulture);
            }
        }
        
        public static string Import_HaveNotCommonNode {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Import_HaveNotCommonNode", resourceCulture);
            }
        }
        
        public static string Import_IncorrectAngleDiagonal {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Import_IncorrectAngleDiagonal", resourceCulture);
            }
        }
        
        public static string Import_IncorrectBarProfile {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Import_IncorrectBarProfile", resourceCulture);
            }
        }
        
        public static string Import_IncorrectBarsPositions {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Import_IncorrectBarsPositions", resourceCulture);
            }
        }
        
        public static string Import_IncorrectBeamAngle {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Import_IncorrectBeamAngle", resourceCulture);
            }
        }
        
        public static string Import_IncorrectBeamMaterial {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Import_IncorrectBeamMaterial", resourceCulture);
            }
        }
        
        public static string Import_IncorrectBeamProfile {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Import_IncorrectBeamProfile", resourceCulture);
            }
        }
        
        public static string Import_IncorrectBeamsAngle {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Import_IncorrectBeamsAngle", resourceCulture);
            }
        }
        
        public static string Import_IncorrectBeamsMaterial {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Import_IncorrectBeamsMaterial", resourceCulture);
            }
        }
        
        public static string Import_IncorrectBeamsProfile {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Import_IncorrectBeamsProfile", resourceCulture);
            }
        }
        
        public static string Import_IncorrectChordMaterial {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Import_IncorrectChordMaterial", resourceCulture);
            }
        }
        
        public static string Import_IncorrectChordPosition {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Import_IncorrectChordPosition", resourceCulture);
            }
        }
        
        public static string Import_IncorrectChordProfile {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Import_IncorrectChordProfile", resourceCulture);
            }
        }
        
        public static string Import_IncorrectColumnMaterial {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Import_IncorrectColumnMaterial", resourceCulture);
            }
        }
        
        public static string Import_IncorrectColumnProfile {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Import_IncorrectColumnProfile", resourceCulture);
            }
        }
        
        public static string Import_IncorrectDiagonalMaterial {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Import_IncorrectDiagonalMaterial", resourceCulture);
            }
        }
        
        public static string Import_IncorrectDiagonalPosition {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Import_IncorrectDiagonalPosition", resourceCulture);
            }
        }
        
        public static string Import_IncorrectDiagonalProfile {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Import_IncorrectDiagonalProfile", resourceCulture);
            }
        }
        
        public static string Import_IncorrectGirderMaterial {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Import_IncorrectGirderMaterial", resourceCulture);
            }
        }
        
        public static string Import_IncorrectGirderProfile {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Import_IncorrectGirderProfile", resourceCulture);
            }
        }
        
        public static string Import_IncorrectLeftChordMaterial {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Import_IncorrectLeftChordMaterial", resourceCulture);
            }
        }
        
        public static string Import_IncorrectLeftChordPosition {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Import_IncorrectLeftChordPosition", resourceCulture);
            }
        }
        
        public static string Import_IncorrectLeftChordProfile {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Import_IncorrectLeftChordProfile", resourceCulture);
            }
        }
        
        public static string Import_IncorrectRightChordMaterial {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Import_IncorrectRightChordMaterial", resourceCulture);
            }
        }
        
        public static string Import_IncorrectRightChordPosition {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Import_IncorrectRightChordPosition", resourceCulture);
            }
        }
        
        public static string Import_IncorrectRightChordProfile {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Import_IncorrectRightChordProfile", resourceCulture);
            }
        }
        
        public static string Import_IncorrectSelection {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Import_IncorrectSelection", resourceCulture);
            }
        }
        
        public static string Import_IncorrectStructureType {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Import_IncorrectStructureType", resourceCulture);
            }
        }
        
        public static string Import_MaterialsBeamsDiffrent {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Import_MaterialsBeamsDiffrent", resourceCulture);
            }
        }
        
        public static string Import_No2CollinearBars {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Import_No2CollinearBars", resourceCulture);
            }
        }
        
        public static string Import_NoOpenProject {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Import_NoOpenProject", resourceCulture);
            }
        }
        
        public static string Import_ProfilesBeamsDiffrent {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Import_ProfilesBeamsDiffrent", resourceCulture);
            }
        }
        
        public static string Import_ResultsNotAvailable {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Import_ResultsNotAvailable", resourceCulture);
            }
        }
        
        public static string Import_RSA {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Import_RSA", resourceCulture);
            }
        }
        
        public static string Import_RSAIsNoRun {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Import_RSAIsNoRun", resourceCulture);
            }
        }
        
        public static string IncorrectValue {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("IncorrectValue", resourceCulture);
            }
        }
    }
}
