using CommonControls.Configuration;

namespace CommunicationComponents.Configuration.CommonCommunicationSettings
{
    /// <summary>
    /// The settings of the program's communication with its server: contact and updates.
    /// </summary>
    public interface ICommonCommunicationSettings : ICommonAppSettings
    {
        /// <summary>
        /// Address of the contact page; {0} takes the version, {1} the culture.
        /// </summary>
        string ContactAddress { get; }

        /// <summary>
        /// The contact page shown when the server can't be reached, beside the assembly.
        /// </summary>
        string OfflineContactFile { get; }

        /// <summary>
        /// Address of the updates page; {0} takes the version, {1} the culture.
        /// </summary>
        string UpdatesAddress { get; }
    }
}
