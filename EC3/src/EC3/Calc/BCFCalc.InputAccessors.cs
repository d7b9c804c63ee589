using System;
using System.Collections.Generic;
using EC3.Calc;
using EC3.Data;
using BraveRex.Data;
using BraveRex.Converters;

namespace EC3.Calc {
    public partial class BCFCalc : BaseCalc {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        #region Methods
        private RowGeometry CalcRowBounds(double b, double c, double d, double e, double g, double h, double i, double l, double m, double n, double p, double r) {
            double s, t, v;
            RowGeometry w;
            // Base lever arm is half the gap between r and i. For example, r = 200 and i = 20 give
            // s = 90.
            s = r / 2 - i / 2;
            // When l is zero, both the lower and the upper arm fall back to the base arm s. The
            // upper arm v also tests l rather than m, so a zero l overrides any value in m.
            t = l == 0 ? s : r / 2 - l / 2;
            v = l == 0 ? s : r / 2 - m / 2;
            w = default(RowGeometry);
            // n and p are copied through unchanged, whichever branch below is taken.
            w.EffP = n;
            w.EffE = p;
            // Comparisons are strict. A row exactly at g or exactly at h matches no branch and
            // leaves this arm at 0. A row below g uses t, a row above h uses v, and anything
            // strictly between uses s.
            if (b < g)
                w.EffM = t;
            else if (b > h)
                w.EffM = v;
            else if (b > g && b < h)
                w.EffM = s;
            // Again strict: b equal to c, or equal to e, sets none of the fields in this chain. A
            // row below c stores how far it is from c (c - b) and its own position b.
            if (b < c) {
                w.EffMx = c - b;
                w.EffEx = b;
            }
            else if (b > c && b < e) {
                // A row strictly between c and e is measured from d. For example, b = 150 and d =
                // 40 give 110. The distance to c is forced to 0 and the in-range flag is raised.
                w.M2 = b - d;
                w.EffMx = 0;
                w.IsActive = true;
            }
            else if (b > e)
                w.HBFBCMDCNHGBNPEDEMNNHNINCDCGDBFHMLPE = true;
            // The result is a value built from default(...), so each call returns an independent
            // copy with no shared state.
            return w;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private RowGeometry CalcEdgeBounds(double b, double c, double d, double e, bool g,
          bool h, double i, double l, double m, double n) {
            double p, s;
            RowGeometry r;
            // Base arm is half the gap between n and i, passed through Absolute. It is set before the
            // early return, so it is filled in even when the edge is unbounded.
            p = Absolute(n / 2 - i / 2);
            r = default(RowGeometry);
            r.EffP = l;
            r.EffE = m;
            r.EffM = p;
            // With neither side bounded, the kind is None and every distance below is left at its
            // default.
            if (!g && !h) {
                r.Position = RowPosition.None;
                return r;
            }
            // Both distances are cleared first, so a side that is not bounded reports 0 rather
            // than being left unset.
            r.LowerRibDistance = 0;
            r.UpperRibDistance = 0;
            r.Position = RowPosition.Limited;
            // 1E5 acts as a "no limit yet" sentinel. It survives only when no side adjusts it, and
            // any result at or above it is discarded further down.
            s = 1E5;
            if (g) {
                // The c-side distance is c - b. For example, c = 120 and b = 30 give 90.
                r.UpperRibDistance = c - b;
                s = Absolute(c - b);
            }
            if (h) {
                // The d-side distance is d - b. The value passed to Minimum here is built from -c - b,
                // not from d - b, and it is combined with whatever the c side left in s (or with
                // the sentinel if g was false).
                r.LowerRibDistance = d - b;
                s = Minimum(s, Absolute(-c - b));
            }
            // Only a value below the sentinel is stored, so this field stays 0 whenever s ends at
            // 1E5 or above.
            if (s < 1E5)
                r.M2 = s;
            return r;
        }
        #endregion

        /// <summary>
        /// The accessors below take object and cast to the concrete type. A wrong type throws
        /// InvalidCastException, and a null argument throws NullReferenceException when the member
        /// is read.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBCFRatio(object b, double value) {
            ((EC3.Data.IssueData)b).BCFRatio = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBCFData(object b) {
            return ((EC3.Data.ElementData)b).BCFData;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetAngle(object b) {
            return ((EC3.Data.BCFData)b).Angle;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCodeParameters(object b) {
            return ((EC3.Data.ElementData)b).CodeParameters;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetColumnSection(object b) {
            return ((EC3.Data.BCFData)b).ColumnSection;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetColumnMaterial(object b) {
            return ((EC3.Data.BCFData)b).ColumnMaterial;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBeamSection(object b) {
            return ((EC3.Data.BCFData)b).BeamSection;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBeamMaterial(object b) {
            return ((EC3.Data.BCFData)b).BeamMaterial;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetEndPlate(object b) {
            return ((EC3.Data.BCFData)b).EndPlate;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetPlateWidth(object b) {
            return ((EC3.Data.PlateData)b).Width;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetPlateThickness(object b) {
            return ((EC3.Data.PlateData)b).Thickness;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetPlateMaterial(object b) {
            return ((EC3.Data.BCFData)b).PlateMaterial;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetEndPlateUpper(object b) {
            return ((EC3.Data.BCFData)b).EndPlateUpper;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetEndPlateLower(object b) {
            return ((EC3.Data.BCFData)b).EndPlateLower;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBolt(object b) {
            return ((EC3.Data.BCFData)b).Bolt;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetWeldThickWeb(object b) {
            return ((EC3.Data.BCFData)b).WeldThickWeb;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetWeldThickFlange(object b) {
            return ((EC3.Data.BCFData)b).WeldThickFlange;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetProfileH(object b) {
            // Profile values are read in whatever units the Profile holds. ToMilli and ToKilo are
            // separate steps.
            return ((EC3.Calc.CalcHelper.Profile)b).H;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double Sine(double b) {
            // Argument is in radians. Convert degree values with DegreeToRadian first.
            return System.Math.Sin(b);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetProfileTf(object b) {
            return ((EC3.Calc.CalcHelper.Profile)b).Tf;
        }

        /// <summary>
        /// Writes back into the Profile passed in, so later reads of Tf on the same object see the
        /// new value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetProfileTf(object b, double value) {
            ((EC3.Calc.CalcHelper.Profile)b).Tf = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetStiffenerUpper(object b) {
            return ((EC3.Data.BCFData)b).StiffenerUpper;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetWeldThickStiffUpper(object b) {
            return ((EC3.Data.BCFData)b).WeldThickStiffUpper;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetAlpha(object b) {
            return ((EC3.Data.BCFData)b).alpha;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetStiffenerLower(object b) {
            return ((EC3.Data.BCFData)b).StiffenerLower;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetWeldThickStiffLower(object b) {
            return ((EC3.Data.BCFData)b).WeldThickStiffLower;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetPartialSafetyCoeffM0(object b) {
            return ((EC3.Data.CodeParametersData)b).PartialSafetyCoeffM0;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetPartialSafetyCoeffM1(object b) {
            return ((EC3.Data.CodeParametersData)b).PartialSafetyCoeffM1;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetPartialSafetyCoeffM2(object b) {
            return ((EC3.Data.CodeParametersData)b).PartialSafetyCoeffM2;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetPartialSafetyCoeffM3(object b) {
            return ((EC3.Data.CodeParametersData)b).PartialSafetyCoeffM3;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetPartialSafetyCoeffM3ser(object b) {
            return ((EC3.Data.CodeParametersData)b).PartialSafetyCoeffM3ser;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static EC3.Data.GlobalAnalysisType GetAnalysisType(object b) {
            return ((EC3.Data.CodeParametersData)b).AnalysisType;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static EC3.Data.FrameAnalysisType GetFrameType(object b) {
            return ((EC3.Data.CodeParametersData)b).FrameType;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double ToMilli(double b) {
            // Unit scaling is delegated to Units.ValueToMilli. This method adds no rounding of its
            // own.
            return BraveRex.Converters.Units.ValueToMilli(b);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSectionH(object b) {
            return ((BraveRex.Data.Section)b).H;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double ToDouble(object b) {
            // Relies on the explicit conversion that DataCell defines to double.
            return (double)(BraveRex.Data.DataCell)b;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSectionB(object b) {
            return ((BraveRex.Data.Section)b).B;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSectionRA(object b) {
            return ((BraveRex.Data.Section)b).RA;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSectionES(object b) {
            return ((BraveRex.Data.Section)b).ES;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSectionEA(object b) {
            return ((BraveRex.Data.Section)b).EA;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSectionSX(object b) {
            return ((BraveRex.Data.Section)b).SX;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSectionIY(object b) {
            return ((BraveRex.Data.Section)b).IY;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetBeamLength(object b) {
            return ((EC3.Data.CodeParametersData)b).BeamLength;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetResistance(object b, object c) {
            return ((BraveRex.Data.Material)b).GetResistance((BraveRex.Data.Section)c);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSectionAvy(object b) {
            return ((BraveRex.Data.Section)b).Avy;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetMaximum(object b, object c) {
            return ((BraveRex.Data.Material)b).GetMaximum((BraveRex.Data.Section)c);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetPlateHeight(object b) {
            return ((EC3.Data.PlateData)b).Height;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetResistanceByValue(object b, double c) {
            return ((BraveRex.Data.Material)b).GetResistance(c);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetMaximumByValue(object b, double c) {
            return ((BraveRex.Data.Material)b).GetMaximum(c);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetStiffenerHeight(object b) {
            return ((EC3.Data.StiffenerData)b).Height;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetStiffenerFlangeThickness(object b) {
            return ((EC3.Data.StiffenerData)b).FlangeThickness;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetStiffenerThickness(object b) {
            return ((EC3.Data.StiffenerData)b).Thickness;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetDiameter(object b) {
            return ((EC3.Data.BoltData)b).Diameter;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBoltDiameter(object b) {
            return ((EC3.Data.BoltData)b).BoltDiameter;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetHoleDiameter(object b) {
            return ((EC3.Data.Bolt)b).HoleDiameter;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetSectionEff(object b) {
            return ((EC3.Data.Bolt)b).SectionEff;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double Power(double b, double c) {
            // Math.Pow rules apply. For example, a negative base with a fractional exponent gives
            // NaN.
            return System.Math.Pow(b, c);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBoltClass(object b) {
            return ((EC3.Data.BoltData)b).BoltClass;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetPlastLim(object b) {
            return ((EC3.Data.BoltClass)b).PlastLim;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetTensRes(object b) {
            return ((EC3.Data.BoltClass)b).TensRes;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetDistanceUpper(object b) {
            return ((EC3.Data.BoltData)b).DistanceUpper;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetDistanceLower(object b) {
            return ((EC3.Data.BoltData)b).DistanceLower;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetDistanceSide(object b) {
            return ((EC3.Data.BoltData)b).DistanceSide;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetBoltWidth(object b) {
            return ((EC3.Data.BoltData)b).Width;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBoltClassName(object b) {
            return ((EC3.Data.BoltClass)b).Name;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ReplaceText(object b, object c, object d) {
            // string.Replace throws ArgumentNullException when c is null and ArgumentException
            // when c is empty. A null d removes every match.
            return ((string)b).Replace((string)c, (string)d);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetTorgue(object b, double diameter) {
            return ((EC3.Data.BoltClass)b).GetTorgue(diameter);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetCount(object b) {
            // Works only for a List<double>. Any other collection type fails the cast.
            return ((System.Collections.Generic.List<double>)b).Count;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double DegreeToRadian(double b) {
            return BraveRex.Converters.Units.DegreeToRadian(b);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double Cosine(double b) {
            // Argument is in radians, as for Sine.
            return System.Math.Cos(b);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBCFCases(object b) {
            return ((EC3.Data.IssueData)b).BCFCases;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetForcesCount(object b) {
            // Expects the Collection<BCFForces> returned by GetBCFCases or GetBCFForces. Other
            // collection types fail the cast.
            return ((System.Collections.ObjectModel.Collection<EC3.Data.BCFForces>)b).Count;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBCFForces(object b) {
            return ((EC3.Data.IssueData)b).BCFForces;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetForceName(object b) {
            return ((EC3.Data.ForceData)b).Name;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBeamForces(object b) {
            return ((EC3.Data.BCFForces)b).BeamForces;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetVBarForce(object b) {
            return ((EC3.Data.ForcesData)b).VBarForce;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetNBarForce(object b) {
            return ((EC3.Data.ForcesData)b).NBarForce;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetMoment(object b) {
            return ((EC3.Data.ForcesData)b).Moment;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double ToKilo(double b) {
            return BraveRex.Converters.Units.ValueToKilo(b);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetUpForces(object b) {
            return ((EC3.Data.BCFForces)b).UpForces;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetLowForces(object b) {
            return ((EC3.Data.BCFForces)b).LowForces;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetForceName(object b, object c) {
            ((EC3.Data.BCFResultData)b).ForceName = (string)c;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ToResultDouble(double d) {
            // Goes through the conversion that ResultDouble defines from double. The setters below
            // cast the boxed result back.
            return (EC3.Data.ResultDouble)d;
        }

        /// <summary>
        /// c must be a boxed ResultDouble, such as one produced by ToResultDouble. A raw boxed
        /// double does not unbox to it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetNB(object b, object c) {
            ((EC3.Data.BCFResultData)b).NB = (EC3.Data.ResultDouble)c;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetMB(object b, object c) {
            ((EC3.Data.BCFResultData)b).MB = (EC3.Data.ResultDouble)c;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetNCU(object b, object c) {
            ((EC3.Data.BCFResultData)b).NCU = (EC3.Data.ResultDouble)c;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetMCU(object b, object c) {
            ((EC3.Data.BCFResultData)b).MCU = (EC3.Data.ResultDouble)c;
        }
    }
}
