/*
 * Maps an item to the WPF page type that shows its details. Only an IssueData whose Element is set
 * yields a page, chosen by the element's connection type.
 */
using EC3.Data;
using BraveRex.Data;
using BraveRex.Dialogs;
using System;

namespace EC3.Pages.IssueDetails
{
    public class IssueDetailsSelector : IIssueDetailsSelector
    {
        public Type SelectPage(UnitBase item)
        {
            // The as-cast gives null for any UnitBase that is not IssueData, so such items reach
            // the null return.
            IssueData issue = item as IssueData;
            if (issue != null)
            {
                ElementData element = issue.Element;
                if (element != null)
                {
                    switch (element.Type)
                    {
                        case ConnectionType.Apex: return typeof(ApexDetails);
                        case ConnectionType.BCF: return typeof(BCFDetails);
                        case ConnectionType.BBClip: return typeof(BBClipDetails);
                        case ConnectionType.Splice: return typeof(SpliceDetails);
                        case ConnectionType.RTubeEndplate: return typeof(RTubeEndplateDetails);
                        case ConnectionType.CTubeEndplate: return typeof(CTubeEndplateDetails);
                        case ConnectionType.CTubeBase: return typeof(CTubeBaseDetails);
                        case ConnectionType.RTubeBase: return typeof(RTubeBaseDetails);
                        case ConnectionType.ColBase: return typeof(ColBaseDetails);
                        case ConnectionType.TubeTruss: return typeof(TubeTrussDetails);
                    }
                    // Connection types with no case here get the generic DefaultDetails page
                    // rather than null.
                    return typeof(DefaultDetails);
                }
            }
            // Null means no page: a null item, a non-issue item, or an issue without an element.
            return null;
        }
    }
}
