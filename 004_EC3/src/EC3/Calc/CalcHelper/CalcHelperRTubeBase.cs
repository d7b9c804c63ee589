using System.Collections.Generic;
using System.Windows;

namespace EC3.Calc.CalcHelper
{
    /// <summary>
    /// Results for a rectangular tube on a base plate; every getter hands back the stored field or
    /// list itself.
    /// </summary>
    public class CalcHelperRTubeBase : CalcHelperBase<CalcHelperInputRTubeBase>
    {
        public CalcHelperRTubeBase(CalcHelperInputRTubeBase input) : base(input)
        {
        }

        ResultWelding resultWelding = new ResultWelding();
        List<BoltRowData> boltTable = new List<BoltRowData>();
        List<BoltRowData> boltTableMy = new List<BoltRowData>();
        List<GroupCalcData> tensionCapacityGroups = new List<GroupCalcData>();
        List<GroupCalcData> tensionCapacityGroupsMy = new List<GroupCalcData>();
        double fTRd;

        public ResultWelding getResultWelding()
        {
            return resultWelding;
        }


        /// <summary>
        /// Returns the live list, not a copy, so a caller that edits it changes what later callers
        /// see.
        /// </summary>
        public List<BoltRowData> FillBoltsTableProfile()
        {

            
            return boltTable;
        }


        public List<BoltRowData> FillBoltsTableProfileMy()
        {


            return boltTableMy;
        }


        /// <summary>
        /// The "My" variant keeps its own list, separate from this one.
        /// </summary>
        public List<GroupCalcData> FillBaseTensionCapacity()
        {


            return tensionCapacityGroups;

        }

        public List<GroupCalcData> FillBaseTensionCapacityMy()
        {


            return tensionCapacityGroupsMy;

        }

    }
}
