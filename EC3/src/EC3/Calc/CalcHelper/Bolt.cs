/*
 * Gathers the size and strength values of one bolt from a chosen diameter entry and a bolt class
 * into read-only fields. Both constructors copy the numeric values once, so later changes to the
 * source objects do not reach an existing Bolt. Only the gross area A is computed here; the other
 * values are taken straight from the diameter and class objects.
 */
using System;
using EC3.Data;
using BraveRex.Data;

namespace EC3.Calc.CalcHelper
{
    public class Bolt
    {
        private string _className;
        private double _diameter;
        private double _d0;
        private double _d;
        private double _av;
        private double _as;
        private double _a;
        private double _fub;
        private BoltParameters _parameters;

        #region Public Properties

        public string ClassName
        {
            get { return _className; }
        }

        public BoltParameters Parameters
        {
            get { return _parameters; }
        }

        public double Diameter
        {
            get { return _diameter; }
        }

        public double D0
        {
            get { return _d0; }
        }

        public double MidDiameter
        {
            get { return _d; }
        }

        /// <summary>
        /// Returns the same field as MidDiameter, the head mid diameter that depends on both the
        /// diameter entry and the class.
        /// </summary>
        public double Dm
        {
            get { return _d; }
        }

        /// <summary>
        /// Holds the class's PlastLim value, not a value from the diameter entry.
        /// </summary>
        public double Av
        {
            get { return _av; }
        }

        public double As
        {
            get { return _as; }
        }

        public double A
        {
            get { return _a; }
        }

        public double Fub
        {
            get { return _fub; }
        }

        #endregion Public Properties

        /// <summary>
        /// Takes the diameter entry, class and parameters as separate objects. The object p is
        /// stored as given, so this Bolt shares it with the caller.
        /// </summary>
        public Bolt(Data.Bolt d, BoltClass c, BoltParameters p)
        {
            _className = string.Empty;

            _className = c.Name; ;
            _d = d.GetHeadMidDiameter(c);
            _av = c.PlastLim;

            _diameter = d.Diameter;
            _d0 = d.HoleDiameter;
            _as = d.SectionEff;
            // Gross area from the nominal diameter: a diameter of 20 gives 20 * 20 * pi / 4, about
            // 314.16.
            _a = Math.Pow(_diameter, 2) * Math.PI / 4;

            _fub = c.TensRes;

            _parameters = p;
        }

        /// <summary>
        /// Reads whatever diameter and class are currently Selected in bd, and builds a new
        /// BoltParameters from bd instead of taking one in.
        /// </summary>
        public Bolt(BoltData bd)
        {
            _parameters = new BoltParameters(bd);
            _className = string.Empty;

            _className = bd.BoltClass.Selected.Name;
            _d = bd.BoltDiameter.Selected.GetHeadMidDiameter(bd.BoltClass.Selected);
            _av = bd.BoltClass.Selected.PlastLim;

            _diameter = bd.BoltDiameter.Selected.Diameter;
            _d0 = bd.BoltDiameter.Selected.HoleDiameter;
            _as = bd.BoltDiameter.Selected.SectionEff;
            _a = Math.Pow(_diameter, 2) * Math.PI / 4;

            _fub = bd.BoltClass.Selected.TensRes;
        }
    }
}
