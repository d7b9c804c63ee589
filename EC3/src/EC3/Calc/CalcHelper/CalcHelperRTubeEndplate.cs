using System.Collections.Generic;


namespace EC3.Calc.CalcHelper
{
    /// <summary>
    /// Results for an end plate joining two tube profiles, worked out by the constructor; the
    /// getters read the stored fields.
    /// </summary>
    public class CalcHelperRTubeEndplate : CalcHelperBase< CalcHelperInputRTubeEndplate > 
    {
        /// <summary>
        /// Works out the joint's resistances (kN, kNm) from the input: the bolts' own (tension,
        /// shear, punching), then for the upper tube (Profile1) and the lower one (Profile2, the
        /// "Low" values) the bolt rows along the plate, their tension capacities with the joint's
        /// tension resistance NjRd (axial force alone: no group modes), and MjRd and VjRd from the
        /// rows' capacities under bending. The resistances are set before the rows, which read
        /// them (FtRd, BpRd, FvRd).
        /// </summary>
        public CalcHelperRTubeEndplate(CalcHelperInputRTubeEndplate input) : base(input)
        {
            CodeParameters cp = input.CodeParameters;
            fTRd = GetFtRd(input.Bolt, cp);
            fVRd = GetFvRd(input.Bolt, cp);
            bpRd = GetBpRd(input.Bolt, input.Plate, cp);
            blf = GetBlf(input.Plate, input.Bolt);

            boltTable1 = FillBoltsListTable(input.Profile1, input.Plate, input.Forces, input.Bolt, input.Welding, input.Shiftting, input.ColBaseStiffeners) ?? new List<BoltRowData>();
            boltTable2 = FillBoltsListTable(input.Profile2, input.Plate, input.Forces, input.Bolt, input.Welding, input.Shiftting, input.ColBaseStiffeners) ?? new List<BoltRowData>();
            fbRd = GetFbRd(boltTable1, input.Bolt, input.Plate, cp);
            fbRdExt = GetFbRdExt(boltTable1, input.Bolt, input.Plate, cp);

            FillcapacityOfRows(out njRd, boltTable1, input.Bolt, input.Profile1, input.Plate, cp, true);
            capacityOfRows = FillcapacityOfRows(out double unused, boltTable1, input.Bolt, input.Profile1, input.Plate, cp);
            mjRd = GetMjRd(ref capacityOfRows, boltTable1, input.Profile1, cp);
            vjRd = GetVjRd(ref capacityOfRows, boltTable1, input.Plate, input.Bolt, cp, input.Forces);

            FillcapacityOfRows(out njRdLow, boltTable2, input.Bolt, input.Profile2, input.Plate, cp, true);
            capacityOfRowsLow = FillcapacityOfRows(out unused, boltTable2, input.Bolt, input.Profile2, input.Plate, cp);
            mjRdLow = GetMjRd(ref capacityOfRowsLow, boltTable2, input.Profile2, cp);
            vjRdLow = GetVjRd(ref capacityOfRowsLow, boltTable2, input.Plate, input.Bolt, cp, input.Forces);
        }

        private List<BoltRowData> boltTable1;
        private List<BoltRowData> boltTable2;
        private List<BoltRowCapacity> capacityOfRows;
        private List<BoltRowCapacity> capacityOfRowsLow;
        private double njRd;
        private double vjRd;
        private double mjRd;
        private double blf;
        private double njRdLow;
        private double vjRdLow;
        private double mjRdLow;
        private double fbRd;
        private double fbRdExt;
        private double bpRd;
        private double fTRd;
        private double fVRd;
        /// <summary>
        /// The "Low" results are held apart from the main ones, each in its own ResultWelding,
        /// worked out when first asked for (the tube's welds with its stiffeners), then kept.
        /// </summary>
        ResultWelding resultWelding;
        ResultWelding resultWeldingLow;






        public ResultWelding getResultWelding()
        {
            if (resultWelding == null)
                resultWelding = WeldingCalc(input.Profile1, input.Plate, input.Welding, input.Forces, input.CodeParameters, input.ColBaseStiffeners, true);
            return resultWelding;
        }

        public ResultWelding getResultWeldingLow()
        {
            if (resultWeldingLow == null)
                resultWeldingLow = WeldingCalc(input.Profile2, input.Plate, input.Welding, input.Forces, input.CodeParameters, input.ColBaseStiffeners, true);
            return resultWeldingLow;
        }


        public override double FbRd
        {
            get
            {
                return fbRd;
            }
        }

        public override double FbRdExt
        {
            get
            {
                return fbRdExt;
            }
        }

        public override double BpRd
        {
            get
            {
                return bpRd;
            }
        }

        public override double FtRd
        {
            get
            {
                return fTRd;
            }
        }

        public override double FvRd
        {
            get
            {
                return fVRd;
            }
        }


        /// <summary>
        /// Table 1 and table 2 are separate lists, matching Profile1 and Profile2 on the input.
        /// </summary>
        public List<BoltRowData> FillBoltsTableProfile1()
        {

            return boltTable1;

        }

        public List<BoltRowData> FillBoltsTableProfile2()
        {

            return boltTable2;

        }

        /// <summary>
        /// Returns the stored list itself; changes by the caller show up in later calls.
        /// </summary>
        public List<BoltRowCapacity> FillcapacityOfRows()
        {



            return capacityOfRows;
        }

        public List<BoltRowCapacity> FillcapacityOfRowsLow()
        {



            return capacityOfRowsLow;
        }

        public override double NjRd
        {
            get
            {
                return njRd;
            }
        }

        public override double MjRd
        {
            get
            {
                return mjRd;
            }
        }

        public override double VjRd
        {
            get
            {
                return vjRd;
            }
        }

        public override double Blf
        {
            get
            {
                return blf;
            }
        }


        /// <summary>
        /// NjRdLow, MjRdLow and VjRdLow are not overrides, so code holding only the base type
        /// cannot reach them.
        /// </summary>
        public double NjRdLow
        {
            get
            {
                return njRdLow;
            }
        }

        public double MjRdLow
        {
            get
            {
                return mjRdLow;
            }
        }

        public double VjRdLow
        {
            get
            {
                return vjRdLow;
            }
        }
    }
}
