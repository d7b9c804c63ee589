using System.Resources;
using CommonComponentsEC3.Localization;

namespace CommonComponentsEC3.Localisation
{
    /// <summary>
    /// The texts of this part (CommonControlsRM.resx), in the culture that Localize holds.
    /// </summary>
    public static class CommonControlsRM
    {
        private static readonly ResourceManager resourceManager = new ResourceManager("CommonComponentsEC3.Localisation.CommonControlsRM", typeof(CommonControlsRM).Assembly);

        public static string GetString(string name)
        {
            return resourceManager.GetString(name, Localize.CurrentCulture);
        }
    }
}
