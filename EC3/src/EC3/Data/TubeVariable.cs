/*
 * Holds values for a tube calculation. TubeVariable carries one number, its table number and a
 * flag for whether it is present. TubeBarWeldsResult groups weld results as three single values
 * and six four-slot arrays, all filled with fresh ResultDouble objects so no field starts null.
 */
using System;

namespace EC3.Data
{
    public class TubeVariable
    {
        public double Value;
        
        public string TableNumber;

        public bool Exist;

        /// <summary>
        /// Starts as absent, with zero and an empty table number, until a caller sets Exist.
        /// </summary>
        public TubeVariable()
        {
            Value = 0.0;
            TableNumber = string.Empty;
            Exist = false;
        }

        public override string ToString()
        {
            // Rounds to two decimals before formatting, so 3.14159 shows as "3.14".
            return Math.Round(Value, 2).ToString();
        }
    }
    public class TubeBarWeldsResult
    {
        public ResultDouble BetaW;

        public ResultDouble ratio_fu_gM2;

        public ResultDouble ratio_fu_BetaW_gM2;

        public ResultDouble[] Sig_I_;

        public ResultDouble[] Tau_I_;

        public ResultDouble[] TauII;

        public ResultDouble[] SqrtSig;

        public ResultDouble[] ratioSig_I_;

        public ResultDouble[] ratioSqrtSig;

        public bool Exist;

        public TubeBarWeldsResult()
        {
            Exist = false;
            // Each array has exactly four slots, indexed 0 to 3.
            Sig_I_ = new ResultDouble[4];
            ratioSig_I_ = new ResultDouble[4];
            Tau_I_ = new ResultDouble[4];
            TauII = new ResultDouble[4];
            SqrtSig = new ResultDouble[4];
            ratioSqrtSig = new ResultDouble[4];
            BetaW = new ResultDouble();
            ratio_fu_gM2 = new ResultDouble();
            ratio_fu_BetaW_gM2 = new ResultDouble();
            // Fills every slot so callers can read any element without a null check.
            for (int i = 0; i < 4; i++)
            {
                Sig_I_[i] = new ResultDouble();
                ratioSig_I_[i] = new ResultDouble();
                Tau_I_[i] = new ResultDouble();
                TauII[i] = new ResultDouble();
                SqrtSig[i] = new ResultDouble();
                ratioSqrtSig[i] = new ResultDouble();
            }
        }
    }
}
