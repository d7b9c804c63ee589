using System;

namespace CommonControls.Configuration
{
    /// <summary>
    /// Thrown by CommonAppSettings.GetConfPath when a settings class has not said where its file is.
    /// </summary>
    public class ConfigurationNotImplementedException : Exception
    {
        public ConfigurationNotImplementedException(string message) : base(message)
        {
        }
    }
}
