/*
 * Declares three internal attribute types placed in the System.Diagnostics.Contracts namespace for
 * marking code. None stores state, so each conveys meaning only by being present, with any
 * constructor arguments recorded in metadata for tools that read them.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Linq;
using System.Resources;
using System.Runtime.ConstrainedExecution;
using System.Security;
using System.Security.Permissions;
using System.Runtime.CompilerServices;

/*
 * README -
 * ContractAttributes.cs contains some custom attribute types.
 *
 */


namespace System.Diagnostics.Contracts
{
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
    internal sealed class ContractArgumentValidatorAttribute : Attribute
    {
        [MethodImplAttribute(MethodImplOptions.NoInlining)] public ContractArgumentValidatorAttribute() { }
    }

    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
    internal sealed class ContractAbbreviatorAttribute : Attribute
    {
        [MethodImplAttribute(MethodImplOptions.NoInlining)] public ContractAbbreviatorAttribute() { }
    }

    // Custom attributes for configuring contract behavior and checking modes.
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    internal sealed class ContractOptionAttribute : Attribute
    {
        /// <summary>
        /// May target anything and be repeated, so several category and setting pairs can be
        /// stacked; derived types do not inherit them. This overload takes a bool toggle, the next
        /// a string value.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)] public ContractOptionAttribute(string category, string setting, bool toggle) { }
        [MethodImplAttribute(MethodImplOptions.NoInlining)] public ContractOptionAttribute(string category, string setting, string value) { }
    }
}
