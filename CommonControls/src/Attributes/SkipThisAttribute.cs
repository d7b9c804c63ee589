using System;

namespace ProtectionController.Attributes
{
    /// <summary>
    /// Marks a property that CommonAppSettings neither loads from nor saves to the settings file.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class SkipThisAttribute : Attribute
    {
    }
}
