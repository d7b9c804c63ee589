using System.Resources;

namespace CommunicationComponents.CommBusinessRules
{
    /// <summary>
    /// Texts of the messages about the rules of the licence dialog (BusinessRuleResources.resx).
    /// </summary>
    public class BusinessRuleResources
    {
        private static readonly ResourceManager resourceManager = new ResourceManager("CommunicationComponents.CommBusinessRules.BusinessRuleResources", typeof(BusinessRuleResources).Assembly);

        public static string Warning
        {
            get { return resourceManager.GetString("Warning", Properties.Resources.Culture); }
        }
    }
}
