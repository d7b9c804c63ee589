using System.Collections.Generic;


namespace EC3.Calc.CalcHelper
{
    /// <summary>
    /// Results for an end plate joining two tube profiles; values are read straight from fields, so
    /// each stays 0 until something assigns it.
    /// </summary>
    public class CalcHelperRTubeEndplate : CalcHelperBase< CalcHelperInputRTubeEndplate > 
    {
        public CalcHelperRTubeEndplate(CalcHelperInputRTubeEndplate input) : base(input)
        {
        }

        private List<BoltRowData> boltTable1 = new List<BoltRowData>();
        private List<BoltRowData> boltTable2 = new List<BoltRowData>();
        private List<BoltRowCapacity> capacityOfRows = new List<BoltRowCapacity>();
        private List<BoltRowCapacity> capacityOfRowsLow = new List<BoltRowCapacity>();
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
        /// The "Low" results are held apart from the main ones, each in its own ResultWelding.
        /// </summary>
        ResultWelding resultWelding = new ResultWelding();
        ResultWelding resultWeldingLow = new ResultWelding();






        public ResultWelding getResultWelding()
        {
            return resultWelding;
        }

        public ResultWelding getResultWeldingLow()
        {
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
