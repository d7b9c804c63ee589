/*
 * Declares an internal license module class whose only member is an empty constructor.
 */
using System.Windows.Forms;

using CommunicationComponents;
using CommunicationComponents.Configuration;
using CommunicationComponents.Configuration.CommonLicenseSettings;

using CommonComponentsEC3;
using CommonComponentsEC3.Configuration;

internal class ILLicenseModule
{
    public ILLicenseModule()
    {
    }
}
