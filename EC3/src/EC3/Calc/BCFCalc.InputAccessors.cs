/*
 * Computes row and edge geometry records from plain doubles, and provides static one-line adapters
 * around them. Each adapter either takes an untyped object, casts it to a concrete data type and
 * reads or writes one member, or forwards to Math or the Units converter. Callers walk the input
 * by chaining adapters, for example GetBCFData on an element, then GetColumnSection on that
 * result. Results go the other way: a double is wrapped by ToResultDouble and then handed to
 * SetNB, SetMB, SetNCU or SetMCU. The adapters are static and touch only their arguments. A source
 * of the wrong type throws InvalidCastException at the cast.
 */
using System;
using System.Collections.Generic;
using EC3.Calc;
using EC3.Data;
using BraveRex.Data;
using BraveRex.Converters;

namespace EC3.Calc {
    public partial class BCFCalc : BaseCalc {
        /// <summary>
        /// Fills a RowGeometry from twelve doubles. Half of i, l or m is subtracted from r/2 to get
        /// three arm lengths. b is placed against the g..h band to choose one arm for EffM, and
        /// separately against c and e to set the remaining fields. Example: r = 100, i = 20, l = 0,
        /// m = 30 gives s = 40, t = 40, v = 35. With g = 10, h = 50 and b = 5, b &lt; g, so EffM =
        /// 40.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        #region Methods
        private RowGeometry CalcRowBounds(double b, double c, double d, double e, double g, double h, double i, double l, double m, double n, double p, double r) {
            // s, t and v are the three candidate arms; at most one of them ends up in EffM.
            double s, t, v;
            RowGeometry w;
            // Example: r = 100 and i = 20 give s = 50 - 10 = 40. No absolute value is taken here,
            // so a wider i yields a negative arm that is kept as is.
            s = r / 2 - i / 2;
            // The lower arm t is measured to l and the upper arm v to m; each falls back to the
            // base arm s when its own width is zero.
            t = l == 0 ? s : r / 2 - l / 2;
            // With r = 100 and m = 30, v = 50 - 15 = 35. Only an exact zero triggers the fallback,
            // so a tiny nonzero m still uses its own formula.
            v = m == 0 ? s : r / 2 - m / 2;
            // Starting from default means every field not assigned below keeps its default: zero
            // for numbers, false for flags.
            w = default(RowGeometry);
            // EffP and EffE are copied straight from n and p, whichever branches run after.
            w.EffP = n;
            w.EffE = p;
            // Below g uses t, above h uses v, and strictly between uses s. When b equals g or h
            // exactly, no test holds and EffM stays 0. If g > h, a b that is above h and below g
            // takes t, because that test comes first.
            if (b < g)
                w.EffM = t;
            else if (b > h)
                w.EffM = v;
            else if (b > g && b < h)
                w.EffM = s;
            // This test is independent of the EffM one above. Below c, EffMx = c - b and EffEx =
            // b; for example, c = 20 and b = 5 give 15 and 5.
            if (b < c) {
                w.EffMx = c - b;
                w.EffEx = b;
            }
            else if (b > c && b < e) {
                // Strictly between c and e, M2 = b - d and IsActive is set. With b = 25 and d =
                // 10, M2 = 15.
                w.M2 = b - d;
                w.EffMx = 0;
                w.IsActive = true;
            }
            else if (b > e)
                w.HBFBCMDCNHGBNPEDEMNNHNINCDCGDBFHMLPE = true;
            // When b equals c or e exactly, no branch of the second test matches, so EffMx, EffEx,
            // M2, IsActive and the long-named flag all keep their defaults.
            return w;
        }

        /// <summary>
        /// Builds a RowGeometry for an edge that is bounded on the c side when g is true and on the
        /// d side when h is true, each measured from b. EffM, EffP and EffE are filled on every
        /// path. The rib distances, Position Limited and M2 are set only when at least one side is
        /// bounded.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private RowGeometry CalcEdgeBounds(double b, double c, double d, double e, bool g,
          bool h, double i, double l, double m, double n) {
            // p holds the arm; s tracks the smallest measured side distance once any side applies.
            double p, s;
            RowGeometry r;
            // Base arm is half the gap between n and i, passed through Absolute. It is set before the
            // early return, so it is filled in even when the edge is unbounded.
            p = Absolute(n / 2 - i / 2);
            r = default(RowGeometry);
            r.EffP = l;
            r.EffE = m;
            r.EffM = p;
            // With neither side bounded, Position is None, and the rib distances and M2 keep their
            // defaults.
            if (!g && !h) {
                r.Position = RowPosition.None;
                return r;
            }
            // Both rib distances are zeroed here, so a side that is not bounded reads 0 after the
            // call.
            r.LowerRibDistance = 0;
            r.UpperRibDistance = 0;
            r.Position = RowPosition.Limited;
            // 1E5 acts as a sentinel. It lets the h branch take a minimum even when g contributed
            // nothing, and the final test uses it to tell whether any side was measured.
            s = 1E5;
            if (g) {
                // UpperRibDistance keeps the sign of c - b (c = 30, b = 10 gives 20), while s
                // holds the value after Absolute.
                r.UpperRibDistance = c - b;
                s = Absolute(c - b);
            }
            if (h) {
                // The d-side distance is d - b. It is combined with whatever the c side left in s
                // (or with the sentinel if g was false).
                r.LowerRibDistance = d - b;
                s = Minimum(s, Absolute(d - b));
            }
            // M2 is written only when s fell below the sentinel. A measured value of 1E5 or more
            // leaves M2 at 0, while Position still reads Limited.
            if (s < 1E5)
                r.M2 = s;
            return r;
        }
        #endregion

        /// <summary>
        /// Stores value as BCFRatio on an IssueData passed as object. A target of another type
        /// throws InvalidCastException, and a null target throws NullReferenceException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBCFRatio(object target, double value) {
            ((EC3.Data.IssueData)target).BCFRatio = value;
        }

        /// <summary>
        /// Steps from an ElementData to its BCFData. The result can feed GetAngle, GetColumnSection
        /// and the other getters that cast their source to BCFData.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBCFData(object source) {
            return ((EC3.Data.ElementData)source).BCFData;
        }

        /// <summary>
        /// Angle is returned with no unit conversion, while Sine and Cosine expect radians.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetAngle(object source) {
            return ((EC3.Data.BCFData)source).Angle;
        }

        /// <summary>
        /// Reads the CodeParameters object of an ElementData. The partial safety, analysis type,
        /// frame type and beam length getters below all cast their source to CodeParametersData.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCodeParameters(object source) {
            return ((EC3.Data.ElementData)source).CodeParameters;
        }

        /// <summary>
        /// Column and beam sections and materials come back as object. GetResistance and GetMaximum
        /// pair a Material with a Section, and the Section getters further down read a section's
        /// members.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetColumnSection(object source) {
            return ((EC3.Data.BCFData)source).ColumnSection;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetColumnMaterial(object source) {
            return ((EC3.Data.BCFData)source).ColumnMaterial;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBeamSection(object source) {
            return ((EC3.Data.BCFData)source).BeamSection;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBeamMaterial(object source) {
            return ((EC3.Data.BCFData)source).BeamMaterial;
        }

        /// <summary>
        /// EndPlate comes back as object; GetPlateWidth, GetPlateThickness and GetPlateHeight cast
        /// their source to PlateData.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetEndPlate(object source) {
            return ((EC3.Data.BCFData)source).EndPlate;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetPlateWidth(object source) {
            return ((EC3.Data.PlateData)source).Width;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetPlateThickness(object source) {
            return ((EC3.Data.PlateData)source).Thickness;
        }

        /// <summary>
        /// PlateMaterial is read from BCFData, so this getter takes the BCFData itself, not the
        /// result of GetEndPlate.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetPlateMaterial(object source) {
            return ((EC3.Data.BCFData)source).PlateMaterial;
        }

        /// <summary>
        /// EndPlateUpper and EndPlateLower are read as plain doubles; any unit conversion is left
        /// to ToMilli or ToKilo in the caller.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetEndPlateUpper(object source) {
            return ((EC3.Data.BCFData)source).EndPlateUpper;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetEndPlateLower(object source) {
            return ((EC3.Data.BCFData)source).EndPlateLower;
        }

        /// <summary>
        /// Bolt comes back as object. GetDiameter, GetBoltDiameter, GetBoltClass and the distance
        /// getters cast it to BoltData, while GetHoleDiameter and GetSectionEff cast to
        /// EC3.Data.Bolt instead.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBolt(object source) {
            return ((EC3.Data.BCFData)source).Bolt;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetWeldThickWeb(object source) {
            return ((EC3.Data.BCFData)source).WeldThickWeb;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetWeldThickFlange(object source) {
            return ((EC3.Data.BCFData)source).WeldThickFlange;
        }

        /// <summary>
        /// Reads H from a CalcHelper.Profile, which is a different type from the Section read by
        /// GetSectionH. This getter returns a double, whereas GetSectionH returns an object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetProfileH(object source) {
            return ((EC3.Calc.CalcHelper.Profile)source).H;
        }

        /// <summary>
        /// Math.Sin works in radians: Sine(Math.PI / 2) is 1, while Sine(90) is about 0.894.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double Sine(double value) {
            return System.Math.Sin(value);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetProfileTf(object source) {
            return ((EC3.Calc.CalcHelper.Profile)source).Tf;
        }

        /// <summary>
        /// For this assignment through a cast to be legal C#, Profile must be a reference type, so
        /// the change lands on the caller's own object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetProfileTf(object target, double value) {
            ((EC3.Calc.CalcHelper.Profile)target).Tf = value;
        }

        /// <summary>
        /// StiffenerUpper and StiffenerLower come back as object, and the stiffener height and
        /// thickness getters cast them to StiffenerData. Each side has its own weld thickness
        /// getter.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetStiffenerUpper(object source) {
            return ((EC3.Data.BCFData)source).StiffenerUpper;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetWeldThickStiffUpper(object source) {
            return ((EC3.Data.BCFData)source).WeldThickStiffUpper;
        }

        /// <summary>
        /// Reads the lower-case alpha member, which is a separate member from Angle.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetAlpha(object source) {
            return ((EC3.Data.BCFData)source).alpha;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetStiffenerLower(object source) {
            return ((EC3.Data.BCFData)source).StiffenerLower;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetWeldThickStiffLower(object source) {
            return ((EC3.Data.BCFData)source).WeldThickStiffLower;
        }

        /// <summary>
        /// The five partial safety getters differ only in which CodeParametersData member they
        /// read.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetPartialSafetyCoeffM0(object source) {
            return ((EC3.Data.CodeParametersData)source).PartialSafetyCoeffM0;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetPartialSafetyCoeffM1(object source) {
            return ((EC3.Data.CodeParametersData)source).PartialSafetyCoeffM1;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetPartialSafetyCoeffM2(object source) {
            return ((EC3.Data.CodeParametersData)source).PartialSafetyCoeffM2;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetPartialSafetyCoeffM3(object source) {
            return ((EC3.Data.CodeParametersData)source).PartialSafetyCoeffM3;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetPartialSafetyCoeffM3ser(object source) {
            return ((EC3.Data.CodeParametersData)source).PartialSafetyCoeffM3ser;
        }

        /// <summary>
        /// AnalysisType and FrameType come back typed as their enums rather than as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static EC3.Data.GlobalAnalysisType GetAnalysisType(object source) {
            return ((EC3.Data.CodeParametersData)source).AnalysisType;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static EC3.Data.FrameAnalysisType GetFrameType(object source) {
            return ((EC3.Data.CodeParametersData)source).FrameType;
        }

        /// <summary>
        /// Forwards to Units.ValueToMilli; ToKilo is the matching forwarder to Units.ValueToKilo.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double ToMilli(double value) {
            return BraveRex.Converters.Units.ValueToMilli(value);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSectionH(object source) {
            return ((BraveRex.Data.Section)source).H;
        }

        /// <summary>
        /// Works in two steps: the object is first cast to DataCell, and then DataCell's conversion
        /// to double yields the number. Any non-DataCell source throws InvalidCastException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double ToDouble(object source) {
            return (double)(BraveRex.Data.DataCell)source;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSectionB(object source) {
            return ((BraveRex.Data.Section)source).B;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSectionRA(object source) {
            return ((BraveRex.Data.Section)source).RA;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSectionES(object source) {
            return ((BraveRex.Data.Section)source).ES;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSectionEA(object source) {
            return ((BraveRex.Data.Section)source).EA;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSectionSX(object source) {
            return ((BraveRex.Data.Section)source).SX;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSectionIY(object source) {
            return ((BraveRex.Data.Section)source).IY;
        }

        /// <summary>
        /// BeamLength is read from CodeParametersData, not from a beam section, so the source is
        /// the object returned by GetCodeParameters.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetBeamLength(object source) {
            return ((EC3.Data.CodeParametersData)source).BeamLength;
        }

        /// <summary>
        /// Asks the Material for its resistance against a Section, so other must be a Section.
        /// GetResistanceByValue is the overload that passes a plain double instead.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetResistance(object source, object other) {
            return ((BraveRex.Data.Material)source).GetResistance((BraveRex.Data.Section)other);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSectionAvy(object source) {
            return ((BraveRex.Data.Section)source).Avy;
        }

        /// <summary>
        /// Same pattern as GetResistance but calls Material.GetMaximum; GetMaximumByValue takes a
        /// double in place of the Section.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetMaximum(object source, object other) {
            return ((BraveRex.Data.Material)source).GetMaximum((BraveRex.Data.Section)other);
        }

        /// <summary>
        /// Height is the third PlateData dimension read here, alongside Width and Thickness.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetPlateHeight(object source) {
            return ((EC3.Data.PlateData)source).Height;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetResistanceByValue(object source, double other) {
            return ((BraveRex.Data.Material)source).GetResistance(other);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetMaximumByValue(object source, double other) {
            return ((BraveRex.Data.Material)source).GetMaximum(other);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetStiffenerHeight(object source) {
            return ((EC3.Data.StiffenerData)source).Height;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetStiffenerFlangeThickness(object source) {
            return ((EC3.Data.StiffenerData)source).FlangeThickness;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetStiffenerThickness(object source) {
            return ((EC3.Data.StiffenerData)source).Thickness;
        }

        /// <summary>
        /// Diameter comes back as a double and BoltDiameter as object; both are read from BoltData.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetDiameter(object source) {
            return ((EC3.Data.BoltData)source).Diameter;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBoltDiameter(object source) {
            return ((EC3.Data.BoltData)source).BoltDiameter;
        }

        /// <summary>
        /// Casts to EC3.Data.Bolt, so an object from GetBolt is accepted only if it is also a Bolt.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetHoleDiameter(object source) {
            return ((EC3.Data.Bolt)source).HoleDiameter;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetSectionEff(object source) {
            return ((EC3.Data.Bolt)source).SectionEff;
        }

        /// <summary>
        /// Math.Pow rules apply: Power(2, 0.5) is about 1.414, and a negative base with a
        /// fractional exponent gives NaN.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double Power(double first, double second) {
            return System.Math.Pow(first, second);
        }

        /// <summary>
        /// BoltClass is read as object; GetPlastLim, GetTensRes, GetBoltClassName and GetTorgue
        /// cast it to EC3.Data.BoltClass.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBoltClass(object source) {
            return ((EC3.Data.BoltData)source).BoltClass;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetPlastLim(object source) {
            return ((EC3.Data.BoltClass)source).PlastLim;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetTensRes(object source) {
            return ((EC3.Data.BoltClass)source).TensRes;
        }

        /// <summary>
        /// DistanceUpper, DistanceLower and DistanceSide are read as plain doubles with no unit
        /// conversion.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetDistanceUpper(object source) {
            return ((EC3.Data.BoltData)source).DistanceUpper;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetDistanceLower(object source) {
            return ((EC3.Data.BoltData)source).DistanceLower;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetDistanceSide(object source) {
            return ((EC3.Data.BoltData)source).DistanceSide;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetBoltWidth(object source) {
            return ((EC3.Data.BoltData)source).Width;
        }

        /// <summary>
        /// Name comes back as object and can be passed as the first argument of ReplaceText when it
        /// holds a string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBoltClassName(object source) {
            return ((EC3.Data.BoltClass)source).Name;
        }

        /// <summary>
        /// All three arguments are cast to string. A null b throws NullReferenceException; c throws
        /// ArgumentNullException when null and ArgumentException when empty; a null d removes each
        /// match. Example: ReplaceText("a-b-c", "-", "+") gives "a+b+c".
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ReplaceText(object b, object c, object d) {
            return ((string)b).Replace((string)c, (string)d);
        }

        /// <summary>
        /// Passes the diameter through to BoltClass.GetTorgue and returns its result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetTorgue(object source, double diameter) {
            return ((EC3.Data.BoltClass)source).GetTorgue(diameter);
        }

        /// <summary>
        /// Only a List&lt;double&gt; is accepted; any other collection type, even one holding
        /// doubles, throws InvalidCastException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetCount(object source) {
            return ((System.Collections.Generic.List<double>)source).Count;
        }

        /// <summary>
        /// Degree values go through here before Sine or Cosine, with Units.DegreeToRadian doing the
        /// conversion.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double DegreeToRadian(double value) {
            return BraveRex.Converters.Units.DegreeToRadian(value);
        }

        /// <summary>
        /// Math.Cos works in radians: Cosine(Math.PI / 3) is 0.5 within rounding.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double Cosine(double value) {
            return System.Math.Cos(value);
        }

        /// <summary>
        /// BCFCases and BCFForces are read from IssueData, the same type that SetBCFRatio writes
        /// to.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBCFCases(object source) {
            return ((EC3.Data.IssueData)source).BCFCases;
        }

        /// <summary>
        /// Accepts a Collection&lt;BCFForces&gt; or any type derived from it, and an empty
        /// collection returns 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetForcesCount(object source) {
            return ((System.Collections.ObjectModel.Collection<EC3.Data.BCFForces>)source).Count;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBCFForces(object source) {
            return ((EC3.Data.IssueData)source).BCFForces;
        }

        /// <summary>
        /// Name comes back as object; SetForceName casts its value back to string when storing it
        /// on a result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetForceName(object source) {
            return ((EC3.Data.ForceData)source).Name;
        }

        /// <summary>
        /// BeamForces, UpForces and LowForces are each read from BCFForces. The getters that cast
        /// to ForcesData then read VBarForce, NBarForce and Moment from them.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBeamForces(object source) {
            return ((EC3.Data.BCFForces)source).BeamForces;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetVBarForce(object source) {
            return ((EC3.Data.ForcesData)source).VBarForce;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetNBarForce(object source) {
            return ((EC3.Data.ForcesData)source).NBarForce;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetMoment(object source) {
            return ((EC3.Data.ForcesData)source).Moment;
        }

        /// <summary>
        /// Counterpart of ToMilli, forwarding to Units.ValueToKilo.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double ToKilo(double value) {
            return BraveRex.Converters.Units.ValueToKilo(value);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetUpForces(object source) {
            return ((EC3.Data.BCFForces)source).UpForces;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetLowForces(object source) {
            return ((EC3.Data.BCFForces)source).LowForces;
        }

        /// <summary>
        /// The value must be a string or null; any other object throws InvalidCastException at the
        /// cast.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetForceName(object target, object value) {
            ((EC3.Data.BCFResultData)target).ForceName = (string)value;
        }

        /// <summary>
        /// Wraps a double as a ResultDouble and returns it as object; the four result setters below
        /// need this wrapped form.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ToResultDouble(double value) {
            return (EC3.Data.ResultDouble)value;
        }

        /// <summary>
        /// A cast from object applies no user-defined conversion, so value must already be a
        /// ResultDouble, such as one returned by ToResultDouble. A boxed double throws
        /// InvalidCastException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetNB(object target, object value) {
            ((EC3.Data.BCFResultData)target).NB = (EC3.Data.ResultDouble)value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetMB(object target, object value) {
            ((EC3.Data.BCFResultData)target).MB = (EC3.Data.ResultDouble)value;
        }

        /// <summary>
        /// SetNCU and SetMCU follow the same rule as SetNB and SetMB: the value must already be a
        /// ResultDouble.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetNCU(object target, object value) {
            ((EC3.Data.BCFResultData)target).NCU = (EC3.Data.ResultDouble)value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetMCU(object target, object value) {
            ((EC3.Data.BCFResultData)target).MCU = (EC3.Data.ResultDouble)value;
        }
    }
}
