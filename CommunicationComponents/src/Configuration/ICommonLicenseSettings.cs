using CommonControls.Configuration;

namespace CommunicationComponents.Configuration.CommonLicenseSettings
{
    /// <summary>
    /// The licence settings that LicenseMode shows and changes.
    /// </summary>
    public interface ICommonLicenseSettings : ICommonAppSettings
    {
        /// <summary>
        /// Address of the network licence server.
        /// </summary>
        string ServerAddress { get; set; }

        ProtectionMode ProtMode { get; set; }

        string RegisterTrialAddress { get; }

        string ActivateTrialAddress { get; }

        string ActivateNodelockedAddress { get; }

        string TrialLicenseOrderNumber { get; }
    }
}
