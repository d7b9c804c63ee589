// Stand-in for the protection (licence) library that LicenseMode (CommunicationComponents) asks for the licence
// installed on this machine (LicenseInfo.GetLicenseInfo: its status text and the machine's host
// id). The library can't be had: this stand-in always refuses; it holds no licence and answers
// that none is installed (null), which LicenseMode shows as such.
namespace CommunicationComponents.Library
{
    public class LicenseInfoRecord
    {
        public string TextInfo { get; private set; }

        public string HostId { get; private set; }
    }

    public static class LicenseInfo
    {
        public static LicenseInfoRecord GetLicenseInfo()
        {
            return null;
        }
    }
}
