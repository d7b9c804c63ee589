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

        /// <summary>
        /// The T-stub groups of the rows on the tension side of the column's axis alone, about the
        /// major axis or ("My") the minor one (the side the layout begins with: a row there lies
        /// farther from the other wall's middle, Hj, than the axis, (h - t) / 2), grouped as all
        /// the rows are; their resistance is that side's FT,Rd in bending (EN 1993-1-8, 6.2.8.3
        /// and table 6.7).
        /// </summary>
        public List<GroupCalcData> FillBaseTensionCapacitySide(bool my)
        {
            double axis = ((my ? input.Profile.W : input.Profile.H) - input.Profile.Tf) / 2;
            return FillBaseTensionCapacityOfRows((my ? boltTableMy : boltTable).FindAll(row => row.Hj > axis), input.Forces, input.AnchorBolt, input.Profile, input.Plate, input.CodeParameters);
        }

    }
}
