using System.CodeDom;

using Microsoft.CSharp;
using Microsoft.VisualBasic;

namespace CommonControls.ScriptEngine
{
    /// <summary>
    /// The supported coding languages
    /// </summary>
    public enum CodeLanguage
    {
        /// <summary>
        /// Carries the notation of C#
        /// </summary>
        CSharp = 0,
        /// <summary>
        /// Carries the notation of Visual Basic .Net
        /// </summary>
        VBNet = 1
    }
}
