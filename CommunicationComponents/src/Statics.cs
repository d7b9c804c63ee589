/*
 * Holds a set of process-wide strings that the static constructor fills in once, and only when the
 * assembly's public key token, Base64-encoded, equals a fixed literal. Otherwise every field stays
 * null. The type has no methods, so callers read the fields directly.
 */
using System;
using System.Reflection;
using System.Resources;

namespace CommunicationComponents
{
    public class Statics
    {
        /// <summary>
        /// Every field is public and writable, so any code can overwrite a value after the static
        /// constructor has run.
        /// </summary>
        public static string HOST_ID;
        public static string HOST_ID_TYPE;
        
        public static string SERVER_HOST_ID;
        public static string ORDER_ID;

        public static string CULTURE_INFO;
        public static string LICENSE_STRING;
        
        public static string LOG_INFO;
        public static string LOG_INFO_ARRAY;
        public static string LOG_GZ_INFO;
        public static string LOG_GZ_INFO_ARRAY;

        public static string VER_INFO;

        public static string SAX_PACK;
        public static string SAX_GZ_PACK;

        public static string SE_SNIPPET;

        public static string UPDATES_STATUS;

        /// <summary>
        /// The runtime runs this once, before the first access to any static field of the type, so
        /// no reader sees the fields before the check.
        /// </summary>
        static Statics()
        {
            // The token bytes are turned into Base64 text and compared with the literal. A result
            // of zero means an exact match, and only then are the fields below assigned.
            if (Convert.ToBase64String(System.Reflection.Assembly.GetAssembly(typeof(CommunicationComponents.Statics)).GetName().GetPublicKeyToken()).CompareTo("XQ9FedoP8Z4wI1lDrXsao7CqR6j5VrW5eP4GIZKEISg=") == 0)
            {
                // Values are stored exactly as written; nothing in this class transforms them.
                HOST_ID = "pdF5WEy4Cxp85tOP8HrLSIpOE69sMXCMCdJ3gIFEmIBnswxN5wDT6wC05Og34m966AWm9P85tac91yapEx7UNj7n4ZKI7as4";
                HOST_ID_TYPE = "yYczLphlDurxr4H2Ru0SR6gkXNomc55IDio7BgG5MoJqo/b1jiLpFTNLirgE7ITf";

                SERVER_HOST_ID = "7o3y+k2uj4EL8jtpziBPiXTGss+3nY/SifkxHMtcssSG8uppYuFRFk/ergtgIMHGdzFb7TMRHxL5e6mfOnO+WascPQ8XCAnsq8YA4fSHFUTt2vkUQfMHprWzI8jLeO+v";
                ORDER_ID = "ZEJij9G1RDPNySQE8+HeoNnqQ+9MiYHRP7mB7oaIHXlwX0H24dWEmuN6DDPM8zt++4w7ydgm9XmHzb1PRm8P5Glr";
            
                CULTURE_INFO = "c6v5a6XYvnB2Oicvdeydzg==";
                LICENSE_STRING = "FJ+CMMcOW5k5uHXB2kai/LmDwX3i2WR50ppjX0PWzCk=";
                LOG_INFO = "WlLHP2RsD6wIej18nj13WEMdpW20FrdSipzmtSCjO6M=";
                LOG_INFO_ARRAY = "VZj0xtoTEHH5FrbrAOzomPN8FXyJu2cmOcQyBCmzfIHgu7sOzbM3zYkLI4y8UKu7";
                LOG_GZ_INFO = "KdyLViVjOqdaD5JwwR22NB8QX0n9AleGVkO9DctbvP0qQIMBV7VfrnUR/LGfAMxNIX/eaXvSxIS/DM9liNFyKjxHdQXTes6gMKl0AG9fJtE=";
                LOG_GZ_INFO_ARRAY = "VZj0xtoTEHH5FrbrAOzomPN8FXyJu2cmOcQyBCmzfIFei6Kmv1zEXnL6iwmmAjc/";

                // This is the same literal as LOG_INFO, so after a match the two fields hold equal
                // strings.
                VER_INFO = "WlLHP2RsD6wIej18nj13WEMdpW20FrdSipzmtSCjO6M=";

                SAX_PACK = "ZTbJvBc+zdSAhQtGljDuSuw9XcXeCpwI81jkxj20640Ur3QJb5cuLbH3VBoWBBfMPPZyMe1P1O2xGFxAZNGKHQ==";
                SAX_GZ_PACK = "bG9whIU7EnopFIWiyF0QvzG4hTVxAFPZm/m0o8R23btZfiodw3tTY4DtDaac4nHmHBJMVMcJn7TLiofxoQ21tg==";

                SE_SNIPPET = "NjOb6CBysX4pZCJyyIwGQv8RlX0+z+hQFfpR0FLWmUuLwGYSMrwHMvDfOnWD8q+4";

                UPDATES_STATUS = "uieIZ2Qm+WmQCLSDXiFnGidp+9cuU4BMdjVw17oxL4dNIbQFOH3/yITxifmnEezm";
            }
        }
    }
}
