/*
 * Gathers shared values: three XML namespace strings, the default and resources ones each
 * extending the common one by a path segment, plus one integer.
 */
using System.Diagnostics.Contracts;

using System.Diagnostics.CodeAnalysis;
using System.Resources;
using System.Runtime.ConstrainedExecution;
using System.Security;
using System.Security.Permissions;
using System.Runtime.CompilerServices;

namespace BraveRex
{
    public class Constants
    {
        public const string DefaultXmlNamespace = "http://schemas.contoso.example/Expert/2011/presentation";
        public const string CommonXmlNamespace = "http://schemas.contoso.example/Expert/2011";
        public const string ResourcesXmlNamespace =
            "http://schemas.contoso.example/Expert/2011/Resources";

        /// <summary>
        /// Static readonly, not const, so other assemblies read it at run time rather than
        /// compiling its value in.
        /// </summary>
        public static readonly int RoundFactor = 11;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Constants() { }
    }
}
