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
        /// <summary>
        /// Lays out the anchor bolts' rows and their T-stub groups for bending about the major axis
        /// and, for the "My" lists, about the minor axis, as the column base's helper does.
        /// </summary>
        public CalcHelperRTubeBase(CalcHelperInputRTubeBase input) : base(input)
        {
            boltTable = FillBaseBoltsListTable(input.Profile, input.Plate, input.Forces, input.AnchorBolt, input.Welding, input.Shiftting, input.ColBaseStiffeners) ?? new List<BoltRowData>();
            tensionCapacityGroups = FillBaseTensionCapacityOfRows(boltTable, input.Forces, input.AnchorBolt, input.Profile, input.Plate, input.CodeParameters);
            boltTableMy = FillBaseBoltsListTable(input.Profile, input.Plate, input.Forces, input.AnchorBolt, input.Welding, input.Shiftting, input.ColBaseStiffeners, true) ?? new List<BoltRowData>();
            tensionCapacityGroupsMy = FillBaseTensionCapacityOfRows(boltTableMy, input.Forces, input.AnchorBolt, input.Profile, input.Plate, input.CodeParameters);
        }

        /// <summary>Worked out when first asked for (the tube's and its stiffeners' welds), then kept.</summary>
        ResultWelding resultWelding;
        List<BoltRowData> boltTable;
        List<BoltRowData> boltTableMy;
        List<GroupCalcData> tensionCapacityGroups;
        List<GroupCalcData> tensionCapacityGroupsMy;

        public ResultWelding getResultWelding()
        {
            if (resultWelding == null)
                resultWelding = WeldingCalc(input.Profile, input.Plate, input.Welding, input.Forces, input.CodeParameters, input.ColBaseStiffeners);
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
