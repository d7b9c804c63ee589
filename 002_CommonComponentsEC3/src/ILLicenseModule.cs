using System.Windows.Forms;

using CommunicationComponents;
using CommunicationComponents.Classes_public;
using CommunicationComponents.Enums;
using CommunicationComponents.Configuration;
using CommunicationComponents.Configuration.CommonLicenseSettings;
using CommunicationComponents.Contexts;
using CommunicationComponents.Forms.Capabilities;

using CommonControls.ReAction.Capabilities;

using CommonComponentsEC3;
using CommonComponentsEC3.Configuration;

/// <summary>
/// Has no members beyond an empty constructor.
/// </summary>
internal class ILLicenseModule
{
    public ILLicenseModule()
    {
    }
}
