using System.Collections.Generic;

namespace EC3.Data
{
    /// <summary>
    /// Holds the coefficients that repeat for each row, alongside the joint-level ones in
    /// RigidCoefficients.
    /// </summary>
    public class RigidCoefficientsRow
    {
        public ResultDouble k3 { get; set; }
        public ResultDouble k4 { get; set; }
        public ResultDouble k5 { get; set; }
        public ResultDouble keff { get; set; }

        public ResultDouble keff_h { get; set; }
        public ResultDouble keff_hh { get; set; }
    }
    public class RigidCoefficients
    {
        public RigidCoefficients()
        {
        }
        public ResultDouble k1 { get; set; }
        /// <summary>
        /// Kept next to k1 as a separate flag, so k1 holds a number even when the flag is set. The
        /// same pairing applies to k2 and k3.
        /// </summary>
        public bool k1Infinity { get; set; }

        public ResultDouble k2 { get; set; }
        public bool k2Infinity { get; set; }

        public ResultDouble k10 { get; set; }

        public ResultDouble k3 { get; set; }
        public bool k3Infinity { get; set; }

        /// <summary>
        /// Holds one entry per row. No constructor sets it, so it is null until a caller assigns a
        /// list.
        /// </summary>
        public List<RigidCoefficientsRow> CoefficientsRow { get; set; }
    }

    /// <summary>
    /// Every field starts at zero through the numeric conversion to ResultDouble. They are public
    /// fields and can be set to null, which CheckStateFields then turns back into zero.
    /// </summary>
    public class TensionPlateWithHolesResults
    {
        public TensionPlateWithHolesResults()
        {
        }
        /// <summary>
        /// Gross area of the cross-section
        /// </summary>
        public ResultDouble At = 0;
        /// <summary>
        /// Net area of the cross-section
        /// </summary>
        public ResultDouble Atnet = 0;
        /// <summary>
        /// Design value of the applied tenison force
        /// </summary>
        public ResultDouble FEd = 0;
        /// <summary>
        /// Design tenison resistance of the cross-section
        /// </summary>
        public ResultDouble NplRd = 0;
        /// <summary>
        /// Desgin tenison rsistance for net cross-section
        /// </summary>
        public ResultDouble NuRd = 0;
        /// <summary>
        /// Ratio FEd/ Npl.rd
        /// </summary>
        public ResultDouble ratioNplRd = 0;
        /// <summary>
        /// Ratio FEd/ Nu.rd
        /// </summary>
        public ResultDouble ratioNuRd = 0;

        /// <summary>
        /// Sets every tension field back to zero, whatever it held, including null.
        /// </summary>
        public virtual void Reset()
        {
            At = 0;
            NuRd = 0;
            FEd = 0;
            Atnet = 0;
            ratioNuRd = 0;
            ratioNplRd = 0;
            NplRd = 0;
        }

        /// <summary>
        /// Replaces any null field with zero. Fields already holding a value keep it, so this can
        /// run any number of times.
        /// </summary>
        public virtual void CheckStateFields()
        {
            if (NplRd == null) NplRd = 0;
            if (NuRd == null) NuRd = 0;
            if (At == null) At = 0;
            if (FEd == null) FEd = 0;
            if (Atnet == null) Atnet = 0;
            if (ratioNuRd == null) ratioNuRd = 0;
            if (ratioNplRd == null) ratioNplRd = 0;
        }
    }

    /// <summary>
    /// Class containing all the results for the platewhith holes
    /// </summary>
    public class PlateWitHolesResults : TensionPlateWithHolesResults
    {
        public PlateWitHolesResults() : base() { }
        /// <summary>
        /// Área cortante en bruto
        /// </summary>
        public ResultDouble Av = 0;
        /// <summary>
        /// Área cortante neta
        /// </summary>
        public ResultDouble Avnet = 0;
        /// <summary>
        /// Cortante plástico
        /// </summary>
        public ResultDouble VplRd = 0;
        /// <summary>
        /// Ratio FEd / V.pl.rd
        /// </summary>
        public ResultDouble ratioVplRd = 0;
        /// <summary>
        /// Módulo resistente
        /// </summary>
        public ResultDouble Wy = 0;
        /// <summary>
        /// Inercia neta
        /// </summary>
        public ResultDouble Iynet = 0;
        /// <summary>
        /// Módulo resistente neto
        /// </summary>
        public ResultDouble Wynet = 0;
        /// <summary>
        /// Flector plástico
        /// </summary>
        public ResultDouble McRd = 0;
        /// <summary>
        /// Ratio MEd/M.c.rd
        /// </summary>
        public ResultDouble ratioMcRd = 0;
        /// <summary>
        /// Flector plástico neto
        /// </summary>
        public ResultDouble McRdnet = 0;
        /// <summary>
        /// Ratio MEd/M.c.Rd.net
        /// </summary>
        public ResultDouble ratioMcRdnet = 0;

        /// <summary>
        /// Declared override, so Reset through a base reference also clears the shear and bending
        /// fields added here.
        /// </summary>
        public override void Reset()
        {
            // Clears the tension fields first, then the fields this class adds.
            base.Reset();
            Wy = 0;
            Wynet = 0;
            McRd = 0;
            McRdnet = 0;
            ratioMcRd = 0;
            ratioMcRdnet = 0;
            Av = 0;
            Avnet = 0;
            VplRd = 0;
            ratioVplRd = 0;
            Iynet = 0;
        }

        /// <summary>
        /// Declared override, so CheckStateFields through a TensionPlateWithHolesResults reference
        /// also checks the shear and bending fields added here.
        /// </summary>
        public override void CheckStateFields()
        {
            // Checks the tension fields first, then the fields this class adds.
            base.CheckStateFields();
            if (Wy == null) Wy = 0;
            if (Wynet == null) Wynet = 0;
            if (McRd == null) McRd = 0; 
            if (McRdnet == null) McRdnet = 0;
            if (ratioMcRd == null) ratioMcRd = 0;
            if (ratioMcRdnet == null) ratioMcRdnet = 0;
            if (Av == null) Av = 0;
            if (Avnet == null) Avnet = 0;
            if (VplRd == null) VplRd = 0;
            if (ratioVplRd == null) ratioVplRd = 0;
            if (Iynet == null) Iynet = 0;
        }

    }
}
