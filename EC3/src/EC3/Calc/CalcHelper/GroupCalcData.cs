/*
 * Holds mutable working values for one indexed group during a calculation. Position flags are
 * exposed as properties, and effective lengths, widths and resistance values are public fields.
 * Nothing here computes; callers write and read the members directly.
 */
using System;
using EC3.Data;

namespace EC3.Calc.CalcHelper
{
    public class GroupCalcData
    {
        /// <summary>
        /// The constructor does not set it, so it stays 0 until a caller assigns it.
        /// </summary>
        public int Index;

        private bool _isAbove;
        public bool IsAbove
        {
            get { return _isAbove; }
            set { _isAbove = value; }
        }
        private bool _isExtLo;
        public bool IsExtLo
        {
            get { return _isExtLo; }
            set { _isExtLo = value; }
        }
        private bool _isInternal;
        public bool IsInternal
        {
            get { return _isInternal; }
            set { _isInternal = value; }
        }
        private bool _isInternalExt;
        public bool IsInternalExt
        {
            get { return _isInternalExt; }
            set { _isInternalExt = value; }
        }
        private bool _isFirstBelow;
        public bool IsFirstBelow
        {
            get { return _isFirstBelow; }
            set { _isFirstBelow = value; }
        }
        private bool _isNextToWebStif;
        public bool IsNextToWebStif
        {
            get { return _isNextToWebStif; }
            set { _isNextToWebStif = value; }
        }
        private bool _isNextToTrapezStif;
        public bool IsNextToTrapezStif
        {
            get { return _isNextToTrapezStif; }
            set { _isNextToTrapezStif = value; }
        }

        public double LeffModel1;
        public double LeffModel1Group;
        public double LeffTstub;
        public double BeffWC;
        public double omega;
        public double nb;

        public double Meff;
        public double Mpl1Rd;
        public double Ft12Rd;
        public double FtWcRd;
        public double Ft3Rd;
        public double FtRd;

        /// <summary>
        /// These int fields are separate from the bool properties IsInternal and IsAbove; writing
        /// one does not update the other.
        /// </summary>
        public int isInternal;
        public int isAbove;

        public int numOfIntenalRows;

        /// <summary>
        /// omega starts at 1; every other field keeps its default of 0 or false.
        /// </summary>
        public GroupCalcData()
        {
            omega = 1;
        }
    }
}
