// Stand-in for the protection (licence) library that LicenseChecker (EC3) checks the program's
// licence out of. The library can't be had: this stand-in always refuses; it holds no licence,
// and every checkout fails.
namespace Graitec.Protection.Managed
{
    public enum LanguageCode
    {
        EN,
        FR,
        DE
    }

    public class GraitecInfo
    {
        public GraitecInfo(string product, string application)
        {
        }

        public void SetSpecificInfo(string name, int value)
        {
        }

        public void SetDemoASRPath(string path)
        {
        }

        public bool CheckOut(string module, int productCode, bool option)
        {
            return false;
        }
    }
}
