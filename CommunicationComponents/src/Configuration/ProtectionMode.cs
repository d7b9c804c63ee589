namespace CommunicationComponents.Configuration.CommonLicenseSettings
{
    /// <summary>
    /// How the program is licensed.
    /// </summary>
    public enum ProtectionMode
    {
        None,
        TrialMode,
        StandAloneMode,
        NetworkMode,
        DongleMode
    }
}
