using BraveRex.Data;
using System.Xml.Serialization;

namespace EC3.Data
{
    /// <summary>
    /// Class to contene Result data
    /// </summary>
    public class ResultData

    {
        /// <summary>
        /// Holds one result at a time. Every typed property below reads and writes this same field,
        /// so setting any one replaces whatever kind was stored before.
        /// </summary>
        private BaseData dataResult;
        /// <summary>
        /// Constructor
        /// </summary>
        public ResultData()
        {
        }

        /// <summary>
        /// Holds the given result.
        /// </summary>
        public ResultData(BaseData result)
        {
            dataResult = result;
        }

        /// <summary>
        /// APEX result data
        /// </summary>
        public ApexResultData ApexResultData
        {
            // Returns null when the stored result is another kind or nothing has been set, so
            // callers must check for null rather than assume the kind.
            get { return dataResult as ApexResultData; }
            // Null is ignored instead of clearing the field. Presumably this lets a serializer set
            // each property in turn without one empty entry overwriting the result already read.
            set { if(value != null) dataResult = value; }
        }

        /// <summary>
        /// BBClip result data
        /// </summary>
        public BBClipResultData BBClipResultData
        {
            get { return dataResult as BBClipResultData; }
            set { if(value != null) dataResult = value; }
        }

        /// <summary>
        /// BCF result data. Like the other properties, it views the shared field as this type.
        /// </summary>
        public BCFResultData BCFResultData
        {
            get { return dataResult as BCFResultData; }
            set { if(value != null) dataResult = value; }
        }

        /// <summary>
        /// ColBase result data
        /// </summary>
        public ColBaseResultData ColBaseResultData
        {
            get { return dataResult as ColBaseResultData; }
            set { if(value != null) dataResult = value; }
        }

        /// <summary>
        /// Splice result data
        /// </summary>
        public SpliceResultData SpliceResultData
        {
            get { return dataResult as SpliceResultData; }
            set { if(value != null) dataResult = value; }
        }

        /// <summary>
        /// RTubeEndplate result data
        /// </summary>
        public RTubeEndplateResultData RTubeEndplateResultData
        {
            get { return dataResult as RTubeEndplateResultData; }
            set { if(value != null) dataResult = value; }
        }

        /// <summary>
        /// CTubeEndplate result data
        /// </summary>
        public CTubeEndplateResultData CTubeEndplateResultData
        {
            get { return dataResult as CTubeEndplateResultData; }
            set { if(value != null) dataResult = value; }
        }

        /// <summary>
        /// RTubeBase result data
        /// </summary>
        public RTubeBaseResultData RTubeBaseResultData
        {
            get { return dataResult as RTubeBaseResultData; }
            set { if(value != null) dataResult = value; }
        }

        /// <summary>
        /// CTubeBase result data
        /// </summary>
        public CTubeBaseResultData CTubeBaseResultData
        {
            get { return dataResult as CTubeBaseResultData; }
            set { if(value != null) dataResult = value; }
        }

        /// <summary>
        /// TubeTruss result data
        /// </summary>
        public TubeTrussResultData TubeTrussResultData
        {
            // TubeTruss is checked the same way as the rest: a read of any other stored kind gives
            // null.
            get { return dataResult as TubeTrussResultData; }
            set { if(value != null) dataResult = value; }
        }
    }
}
