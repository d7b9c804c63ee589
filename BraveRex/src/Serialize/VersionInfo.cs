using System;

namespace BraveRex.Serialize
{
    public class VersionInfo
    {
        /// <summary>
        /// A version is ordered by major number first and minor number second.
        /// </summary>
        public class Version : IComparable
        {
            public Version()
            {
            }

            public Version(int major, int minor)
            {
                Major = major;
                Minor = minor;
            }

            /// <summary>
            /// parse string of format A.B.x
            /// </summary>
            /// <param name="versionFromAssembly">String representation of version</param>
            public Version(string versionFromAssembly)
            {
                // Strings of two characters or fewer, such as "1." or "12", fall back to version
                // 0.0 instead of being parsed.
                bool isValidString = !string.IsNullOrEmpty(versionFromAssembly) && versionFromAssembly.Length > 2;

                if (isValidString)
                {
                    // Only the first two dot-separated parts are read, so "2.5.1234" gives 2.5. A
                    // string longer than two characters with no dot makes parsed[1] throw, and a
                    // non-numeric part makes Convert.ToInt32 throw.
                    string[] parsed = versionFromAssembly.Split(new[] { '.' });
                    Major = Convert.ToInt32(parsed[0]);
                    Minor = Convert.ToInt32(parsed[1]);
                }
                else
                {
                    Major = Minor = 0;
                }
            }

            /// <summary>
            /// Compares 2 version objects
            /// </summary>
            /// <param name="obj">Other version being compared</param>
            /// <returns>Positive if this version is greater, negative if this version is smaller and 0 if equal</returns>
            public int CompareTo(object obj)
            {
                int returnValue;
                // The cast requires obj to be a Version. Major is compared first and Minor only
                // breaks ties, so 2.0 sorts above 1.9.
                Version v = (Version) obj;

                if (Major != v.Major)
                {
                    if (Major > v.Major)
                    {
                        returnValue = 1;
                    }
                    else
                    {
                        returnValue = -1;
                    }
                }
                else if (Minor != v.Minor)
                {
                    if (Minor > v.Minor)
                    {
                        returnValue = 1;
                    }
                    else
                    {
                        returnValue = -1;
                    }
                }
                else
                {
                    returnValue = 0;
                }

                return returnValue;
            }

            /// <summary>
            /// Check version number equality
            /// </summary>
            /// <param name="other">The other version being compared with this one</param>
            /// <returns>True if equal, false o/w</returns>
            public override bool Equals(object other)
            {
                // Equality follows the == operator, which compares only Major and Minor.
                return this == (Version) other;
            }

            /// <summary>
            /// returns the hashcode of this version
            /// </summary>
            /// <returns>hashcode of this version</returns>
            public override int GetHashCode()
            {
                // Major and Minor are mixed with XOR, so 1.2 and 2.1 share the hash code 3. Equal
                // versions still always hash alike.
                return Major ^ Minor;
            }

            /// <summary>
            /// Checks if 2 version numbers are the same
            /// </summary>
            /// <param name="v1">Left instance</param>
            /// <param name="v2">Right instance</param>
            /// <returns>True if equal, false o/w</returns>
            public static bool operator ==(Version v1, Version v2)
            {
                // Two null references are equal, and a null reference never equals a Version.
                if (ReferenceEquals(v1, null) || ReferenceEquals(v2, null))
                {
                    return ReferenceEquals(v1, v2);
                }
                return v1.Major == v2.Major && v1.Minor == v2.Minor;
            }

            /// <summary>
            /// Checks whether 2 version numbers are not equal
            /// </summary>
            /// <param name="v1">Left instance</param>
            /// <param name="v2">Right instance of the version being compared</param>
            /// <returns>True if not equal, false o/w</returns>
            public static bool operator !=(Version v1, Version v2)
            {
                return !(v1 == v2);
            }

            /// <summary>
            /// Checks whether v1 is strictly less than v2
            /// </summary>
            /// <param name="v1">Left instance</param>
            /// <param name="v2">Right instance</param>
            /// <returns>True if v1 is less than v2, false o/w</returns>
            public static bool operator <(Version v1, Version v2)
            {
                bool result;

                // The result agrees with CompareTo returning a negative value.
                if (v1.Major != v2.Major)
                {
                    result = v1.Major < v2.Major;
                }
                else
                {
                    result = v1.Minor < v2.Minor;
                }

                return result;
            }

            /// <summary>
            /// Checks whether v1 is strictly greater than v2
            /// </summary>
            /// <param name="v1">Left instance</param>
            /// <param name="v2">Right instance</param>
            /// <returns>True if v1 is greater than v2, false o/w</returns>
            public static bool operator >(Version v1, Version v2)
            {
                bool result;

                // The result agrees with CompareTo returning a positive value.
                if (v1.Major != v2.Major)
                {
                    result = v1.Major > v2.Major;
                }
                else
                {
                    result = v1.Minor > v2.Minor;
                }

                return result;
            }

            /// <summary>
            /// Setters are public, so a version can change after it has been used as a hash key.
            /// </summary>
            public int Major { get; set; }

            public int Minor { get; set; }

            public override string ToString()
            {
                // Only major and minor are written, so text parsed from "3.1.7" is written back as
                // "3.1".
                return string.Format("{0}.{1}", Major, Minor);
            }
        }

        /// <summary>
        /// Fields start at neutral defaults, and then ApplicationType is set from the running
        /// application.
        /// </summary>
        public VersionInfo()
        {
            ApplicationType = AppType.Unknown;

            ApplicationVersion = new Version(0, 0);

            FileVersion = 0;

            // find the type of this running application
            ApplicationType = Workspace.GetApplicationType();
        }

        public AppType ApplicationType { get; set; }

        public Version ApplicationVersion { get; set; }

        public uint FileVersion { get; set; }

        public override string ToString()
        {
            // Gives text such as "Type:1.2.5", with the file version as the third number after the
            // application's major and minor.
            return string.Format("{0}:{1}.{2}.{3}", ApplicationType.ToString(),
                ApplicationVersion.Major, ApplicationVersion.Minor, FileVersion);
        }
    }
}
