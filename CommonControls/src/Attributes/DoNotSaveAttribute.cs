using System;

namespace ProtectionController.Attributes
{
    /// <summary>
    /// Marks a property that CommonAppSettings loads from the settings file but never writes back.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class DoNotSaveAttribute : Attribute
    {
    }
}
