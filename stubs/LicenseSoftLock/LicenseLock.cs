// Stand-in for the soft-lock licence library whose LicenseLock takes a client licence file (the
// License menu of EC3 hands it one). The library can't be had: this stand-in always refuses;
// it installs no licence from the file.
namespace LicenseSoftLock
{
    public static class LicenseLock
    {
        public static void SaveClientLicenseRadioButtonFile(string fileName)
        {
        }
    }
}
