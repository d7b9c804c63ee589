/*
 * Chooses a calculation class from the connection element's type, runs it on the project data and
 * wraps its output in a result, with resource strings switched to the report culture only for the
 * run.
 */
using EC3.Data;
using System.Globalization;

namespace EC3.Calc
{
    public class Calculator
    {
        public ResultData Calculate(ProjectData data)
        {
            BraveRex.Data.BaseData baseData = null;
            // Keep the current resource culture so the finally block can put it back, even when a
            // calculation throws.
            CultureInfo culture = Properties.Resources.Culture;
            Properties.Resources.Culture = BraveRex.Culture.CurrentReportCulture;
            try
            {
                BaseCalc calc = null;
                switch (data.Element.Type)
                {
                    case ConnectionType.BCF: calc = new BCFCalc(); break;
                    case ConnectionType.ColBase: calc = new ColBaseCalc(); break;
                    case ConnectionType.Apex: calc = new ApexCalc(); break;
                    case ConnectionType.BBClip: calc = new BBClipCalc(); break;
                    case ConnectionType.CTubeBase: calc = new CTubeBaseCalc(); break;
                    case ConnectionType.CTubeEndplate: calc = new CTubeEndplateCalc(); break;
                    case ConnectionType.Splice: calc = new SpliceCalc(); break;
                    case ConnectionType.RTubeBase: calc = new RTubeBaseCalc(); break;
                    case ConnectionType.TubeTruss: calc = new TubeTrussCalc(); break;
                    case ConnectionType.RTubeEndplate: calc = new RTubeEndplateCalc(); break;
                    // Connection types without a case here return null, and the culture is still
                    // restored.
                    default: return null;
                }
                baseData = calc.Calculate(data);
                return new ResultData(baseData);
            }
            finally { Properties.Resources.Culture = culture; }
        }
    }
}
