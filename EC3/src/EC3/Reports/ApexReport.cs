/*
 * Holds the state of a report object: a result object and an issue object, groups of boolean check
 * flags, and numbered groups of text and index fields for ratio entries. Every field begins with a
 * fixed default: the two data objects null, every flag true, every ratio string null and every
 * ratio index 0. Because the class is partial, all its members share these fields.
 */
using EC3.Data;

namespace EC3.Reports
{
    public partial class ApexReport
    {
        /// <summary>
        /// Starts null, so any member that reads it before assigning it must handle null.
        /// </summary>
        private ApexResultData resultData = null;
    
        /// <summary>
        /// Starts null like the result data, with the same need for a null check before use.
        /// </summary>
        private IssueData issueData = null;
    
        #region Structural Checks
        /// <summary>
        /// All eight structural flags start true, so any member reading one sees true until
        /// something assigns false.
        /// </summary>
        private bool structuralCheck1 = true;
        private bool structuralCheck2 = true;
        private bool structuralCheck3 = true;
        private bool structuralCheck4 = true;
        private bool structuralCheck5 = true;
        private bool structuralCheck6 = true;
        private bool structuralCheck7 = true;
        private bool structuralCheck8 = true;
        #endregion
    
        #region Buckling Load Checks (Elastic)
        /// <summary>
        /// The six buckling flags follow the same rule: they start true and change only when
        /// assigned.
        /// </summary>
        private bool bucklingCheck1 = true;
        private bool bucklingCheck2 = true;
        private bool bucklingCheck3 = true;
        private bool bucklingCheck4 = true;
        private bool bucklingCheck5 = true;
        private bool bucklingCheck6 = true;
        #endregion
    
        #region Beam-Column Interaction (Elastic)
        /// <summary>
        /// Only two interaction flags exist, and both start true.
        /// </summary>
        private bool interactionCheck1 = true;
        private bool interactionCheck2 = true;
        #endregion
    
        #region Built-Up Columns
        /// <summary>
        /// A single flag covers built-up columns and starts true.
        /// </summary>
        private bool builtUpColumnCheck = true;
        #endregion
    
        #region Ratio Report
        /// <summary>
        /// Ratio groups 1 to 13 pair two to four strings with one int index, while group 14 has
        /// three strings and no index; unassigned strings are null and indices 0.
        /// </summary>
        private string ratio1Text1;
        private string ratio1Text2;
        private int ratio1Index;
        private string ratio2Text1;
        private string ratio2Text2;
        private int ratio2Index;
        private string ratio3Text1;
        private string ratio3Text2;
        private string ratio3Text3;
        private int ratio3Index;
        private string ratio4Text1;
        private string ratio4Text2;
        private string ratio4Text3;
        private int ratio4Index;
        private string ratio5Text1;
        private string ratio5Text2;
        private string ratio5Text3;
        private int ratio5Index;
        private string ratio6Text1;
        private string ratio6Text2;
        private string ratio6Text3;
        private string ratio6Text4;
        private int ratio6Index;
        private string ratio7Text1;
        private string ratio7Text2;
        private string ratio7Text3;
        private int ratio7Index;
        private string ratio8Text1;
        private string ratio8Text2;
        private string ratio8Text3;
        private int ratio8Index;
        private string ratio9Text1;
        private string ratio9Text2;
        private int ratio9Index;
        private string ratio10Text1;
        private string ratio10Text2;
        private string ratio10Text3;
        private string ratio10Text4;
        private int ratio10Index;
        private string ratio11Text1;
        private string ratio11Text2;
        private int ratio11Index;
        private string ratio12Text1;
        private string ratio12Text2;
        private int ratio12Index;
        private string ratio13Text1;
        private string ratio13Text2;
        private int ratio13Index;
        private string ratio14Text1;
        private string ratio14Text2;
        private string ratio14Text3;
        #endregion
    
        private static readonly string encodedText = @"OjYVEA53OgAXCTYVEA4SMEpySXAGAG9jb2JpRX5lcG1pcnRzLjIucmVkb2Mua3JidG4vcC8vLy1hZWM4LWJiMT81OWUg";
    }
}
