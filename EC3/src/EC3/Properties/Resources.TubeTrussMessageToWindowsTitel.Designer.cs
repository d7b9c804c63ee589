namespace EC3.Properties {
    using System;
    
    
    public partial class Resources {
        
        public static string TubeTrussMessage_3 {
            get {
                return ResourceManager.GetString("TubeTrussMessage_3", resourceCulture);
            }
        }
        
        public static string TubeTrussMessage_4 {
            get {
                return ResourceManager.GetString("TubeTrussMessage_4", resourceCulture);
            }
        }
        
        public static string TubeTrussMessage_5 {
            get {
                return ResourceManager.GetString("TubeTrussMessage_5", resourceCulture);
            }
        }
        
        public static string TubeTrussMessage_6 {
            get {
                return ResourceManager.GetString("TubeTrussMessage_6", resourceCulture);
            }
        }
        
        public static string TubeTrussMessage_7 {
            get {
                return ResourceManager.GetString("TubeTrussMessage_7", resourceCulture);
            }
        }
        
        public static string TubeTrussMessage_8 {
            get {
                return ResourceManager.GetString("TubeTrussMessage_8", resourceCulture);
            }
        }
        
        public static string TubeTrussMessage_9 {
            get {
                return ResourceManager.GetString("TubeTrussMessage_9", resourceCulture);
            }
        }
        
        public static string TubeTrussWeldsInfo {
            get {
                return ResourceManager.GetString("TubeTrussWeldsInfo", resourceCulture);
            }
        }
        
        public static string UserCodeNumber {
            get {
                return ResourceManager.GetString("UserCodeNumber", resourceCulture);
            }
        }
        
        public static string UserDefined {
            get {
                return ResourceManager.GetString("UserDefined", resourceCulture);
            }
        }
        
        public static string VendorAddress {
            get {
                return ResourceManager.GetString("VendorAddress", resourceCulture);
            }
        }
        
        public static string Version {
            get {
                return ResourceManager.GetString("Version", resourceCulture);
            }
        }
        
        public static string Warning {
            get {
                return ResourceManager.GetString("Warning", resourceCulture);
            }
        }
        
        public static string WedgeBased {
            get {
                return ResourceManager.GetString("WedgeBased", resourceCulture);
            }
        }
        
        public static string WeldsJoiningWedge {
            get {
                return ResourceManager.GetString("WeldsJoiningWedge", resourceCulture);
            }
        }
        
        public static string windowsTitel {
            get {
                return ResourceManager.GetString("windowsTitel", resourceCulture);
            }
        }
    }
}
