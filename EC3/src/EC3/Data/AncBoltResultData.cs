/*
 * Turns an anchor bolt's input into result figures. The base constructor copies the bolt layout
 * first. This constructor then adds the bolt class, the anchor type, the row and column counts,
 * and the two heights. Each height goes through Units.ValueToMilli and is rounded to two decimals.
 * D1, D2 and Abc1 repeat the base class's Du, D2u and Abc.
 */
using BraveRex.Converters;

namespace EC3.Data
{
    /// <summary>
    /// The anchor bolt figures of a base calculation: the bolt layout of BoltResultData with the
    /// anchor's type, lengths and material.
    /// </summary>
    public class AncBoltResultData : BoltResultData
    {
        /// <summary>
        /// The parameterless constructor leaves every property at its default, so a result object
        /// can be created empty and filled in afterwards.
        /// </summary>
        public AncBoltResultData()
        {
        }

        public AncBoltResultData(AnchorBoltData bolt)
            : base(bolt)
        {
            BoltClass = bolt.Class;
            T = bolt.AnchorType;
            H = (ResultDouble)System.Math.Round(Units.ValueToMilli(bolt.Height), 2);
            Heff = (ResultDouble)System.Math.Round(Units.ValueToMilli(bolt.HeightEffective), 2);
            N1 = bolt.RowsCount;
            N2 = bolt.ColumnCount;
            // Du, D2u and Abc are read only after base(bolt) has run, so these copies take the
            // values the base constructor set.
            D1 = Du;
            D2 = D2u;
            Abc1 = Abc;
        }

        public string BoltClass { get; set; }
        public string Mat { get; set; }
        public AnchorBoltType T { get; set; }
        public ResultDouble H { get; set; }
        public ResultDouble Heff { get; set; }
        public int N1 { get; set; }
        public int N2 { get; set; }
        public ResultDouble D1 { get; set; }
        public ResultDouble D2 { get; set; }
        public string Abc1 { get; set; }
    }
}
