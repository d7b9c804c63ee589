/*
 * Static accessors read and write fields on result-data objects that arrive typed as object, and
 * others return resource texts, string and list helpers or math delegates. Together they let
 * callers work on these values without knowing the concrete types. InputData holds the input
 * values: sections, materials, safety factors, plate and bolt geometry and the applied loads.
 * Formulas computes resistances, edge forces and stresses from the InputData referenced by its
 * IDat field. That field is the state all formula methods share, so it must be assigned before any
 * of them is called.
 */
namespace EC3.Calc
{
    internal partial class CTubeEndplateCalc : BaseCalc
        {
            /// <summary>
            /// Each setter casts data to CTubeEndplateResultData and value to ResultDouble. A data
            /// or value of another type makes the cast throw, and a null data makes the field
            /// assignment throw.
            /// </summary>
            internal static void SetSigmaProportion(object data, object value)
            {
                ((EC3.Data.CTubeEndplateResultData)data).SigmaProportion = (EC3.Data.ResultDouble)value;
            }

            /// <summary>
            /// Each getter casts data to CTubeEndplateResultData and returns the field as object,
            /// so the caller must cast it back. A null data throws on the field read.
            /// </summary>
            internal static object GetNNtRdProportion(object data)
            {
                return ((EC3.Data.CTubeEndplateResultData)data).NNtRdProportion;
            }

            internal static object GetMMcRdProportion(object data)
            {
                return ((EC3.Data.CTubeEndplateResultData)data).MMcRdProportion;
            }

            internal static object GetVVcRdProportion(object data)
            {
                return ((EC3.Data.CTubeEndplateResultData)data).VVcRdProportion;
            }

            internal static void SetSigma(object data, object value)
            {
                ((EC3.Data.CTubeEndplateResultData)data).Sigma = (EC3.Data.ResultDouble)value;
            }

            internal static void SetMWProportion(object data, object value)
            {
                ((EC3.Data.CTubeEndplateResultData)data).MWProportion = (EC3.Data.ResultDouble)value;
            }

            internal static object GetMWProportion(object data)
            {
                return ((EC3.Data.CTubeEndplateResultData)data).MWProportion;
            }

            internal static void SetFyYm2Proportion(object data, object value)
            {
                ((EC3.Data.CTubeEndplateResultData)data).fyYm2Proportion = (EC3.Data.ResultDouble)value;
            }

            internal static object GetMMcNNxRdProportion(object data)
            {
                return ((EC3.Data.CTubeEndplateResultData)data).MMcNNxRdProportion;
            }

            /// <summary>
            /// The Low setters and getters below write and read the same kinds of proportions as
            /// the ones above, but on separate fields with the Low suffix. Writing one set leaves
            /// the other unchanged.
            /// </summary>
            internal static void SetNtRdLow(object data, object value)
            {
                ((EC3.Data.CTubeEndplateResultData)data).NtRdLow = (EC3.Data.ResultDouble)value;
            }

            internal static void SetVcRdLow(object data, object value)
            {
                ((EC3.Data.CTubeEndplateResultData)data).VcRdLow = (EC3.Data.ResultDouble)value;
            }

            internal static void SetNNtRdProportionLow(object data, object value)
            {
                ((EC3.Data.CTubeEndplateResultData)data).NNtRdProportionLow = (EC3.Data.ResultDouble)value;
            }

            internal static void SetNNcRdProportionLow(object data, object value)
            {
                ((EC3.Data.CTubeEndplateResultData)data).NNcRdProportionLow = (EC3.Data.ResultDouble)value;
            }

            internal static void SetMMcRdProportionLow(object data, object value)
            {
                ((EC3.Data.CTubeEndplateResultData)data).MMcRdProportionLow = (EC3.Data.ResultDouble)value;
            }

            internal static void SetVVcRdProportionLow(object data, object value)
            {
                ((EC3.Data.CTubeEndplateResultData)data).VVcRdProportionLow = (EC3.Data.ResultDouble)value;
            }

            internal static void SetSigmaProportionLow(object data, object value)
            {
                ((EC3.Data.CTubeEndplateResultData)data).SigmaProportionLow = (EC3.Data.ResultDouble)value;
            }

            internal static object GetNNtRdProportionLow(object data)
            {
                return ((EC3.Data.CTubeEndplateResultData)data).NNtRdProportionLow;
            }

            internal static object GetNNcRdProportionLow(object data)
            {
                return ((EC3.Data.CTubeEndplateResultData)data).NNcRdProportionLow;
            }

            internal static object GetMMcRdProportionLow(object data)
            {
                return ((EC3.Data.CTubeEndplateResultData)data).MMcRdProportionLow;
            }

            internal static object GetVVcRdProportionLow(object data)
            {
                return ((EC3.Data.CTubeEndplateResultData)data).VVcRdProportionLow;
            }

            internal static object GetSigmaProportionLow(object data)
            {
                return ((EC3.Data.CTubeEndplateResultData)data).SigmaProportionLow;
            }

            internal static void SetSigmaLow(object data, object value)
            {
                ((EC3.Data.CTubeEndplateResultData)data).SigmaLow = (EC3.Data.ResultDouble)value;
            }

            internal static void SetNAProportionLow(object data, object value)
            {
                ((EC3.Data.CTubeEndplateResultData)data).NAProportionLow = (EC3.Data.ResultDouble)value;
            }

            internal static void SetMWProportionLow(object data, object value)
            {
                ((EC3.Data.CTubeEndplateResultData)data).MWProportionLow = (EC3.Data.ResultDouble)value;
            }

            internal static object GetNAProportionLow(object data)
            {
                return ((EC3.Data.CTubeEndplateResultData)data).NAProportionLow;
            }

            internal static object GetMWProportionLow(object data)
            {
                return ((EC3.Data.CTubeEndplateResultData)data).MWProportionLow;
            }

            internal static void SetFyYm2ProportionLow(object data, object value)
            {
                ((EC3.Data.CTubeEndplateResultData)data).fyYm2ProportionLow = (EC3.Data.ResultDouble)value;
            }

            internal static void SetMMcNNxRdProportionLow(object data, object value)
            {
                ((EC3.Data.CTubeEndplateResultData)data).MMcNNxRdProportionLow = (EC3.Data.ResultDouble)value;
            }

            internal static object GetMMcNNxRdProportionLow(object data)
            {
                return ((EC3.Data.CTubeEndplateResultData)data).MMcNNxRdProportionLow;
            }

            /// <summary>
            /// Unlike the other getters, this one casts its argument to IssueData rather than to
            /// the result data, and returns a typed double instead of object.
            /// </summary>
            internal static double GetCTubeEndplateRatio(object issues)
            {
                return ((EC3.Data.IssueData)issues).CTubeEndplateRatio;
            }

            /// <summary>
            /// The value must be an ArrayList, or null, for the cast to succeed. The list reference
            /// is stored as given, so later AddToList calls on that same list show up through
            /// GetColWarning.
            /// </summary>
            internal static void SetColWarning(object data, object value)
            {
                ((EC3.Data.CTubeEndplateResultData)data).colWarning = (System.Collections.ArrayList)value;
            }

            internal static object GetColWarning(object data)
            {
                return ((EC3.Data.CTubeEndplateResultData)data).colWarning;
            }

            /// <summary>
            /// The text getters return resource strings and take no data argument. They serve as
            /// the format strings or pieces that FormatText and ConcatStrings combine.
            /// </summary>
            internal static object GetBoltsInterfereColumnText()
            {
                return EC3.Properties.Resources.BoltsInterfereColumn;
            }

            /// <summary>
            /// Returns the index that ArrayList.Add assigns to the new item, which is the list's
            /// count before the add. Example: adding to a list of 2 items returns 2.
            /// </summary>
            internal static int AddToList(object list, object item)
            {
                return ((System.Collections.ArrayList)list).Add(item);
            }

            /// <summary>
            /// The value comes from Environment.NewLine, so it depends on the platform, for example
            /// "\r\n" on Windows.
            /// </summary>
            internal static object GetNewLine()
            {
                return System.Environment.NewLine;
            }

            /// <summary>
            /// Both arguments must be strings or null. string.Concat treats null as empty, so
            /// concatenating null with "x" gives "x".
            /// </summary>
            internal static object ConcatStrings(object first, object second)
            {
                return string.Concat((string)first, (string)second);
            }

            internal static object GetDistEMaxText()
            {
                return EC3.Properties.Resources.All_DistEMax;
            }

            internal static object GetEp2Text()
            {
                return EC3.Properties.Resources.All_ep2;
            }

            /// <summary>
            /// args must be an object array whose length covers every placeholder in format. A
            /// placeholder such as {3} with only three arguments makes string.Format throw a
            /// FormatException.
            /// </summary>
            internal static object FormatText(object format, object args)
            {
                return string.Format((string)format, (object[])args);
            }

            internal static object GetDistEMinText()
            {
                return EC3.Properties.Resources.All_DistEMin;
            }

            internal static object GetWeldThickMinText()
            {
                return EC3.Properties.Resources.All_WeldThickMin;
            }

            internal static object GetTubeSpliceAText()
            {
                return EC3.Properties.Resources.TubeSplice_a;
            }

            /// <summary>
            /// This overload passes exactly three arguments, so the format may use only {0} to {2}.
            /// </summary>
            internal static object FormatText(object format, object arg0, object arg1, object arg2)
            {
                return string.Format((string)format, arg0, arg1, arg2);
            }

            internal static object GetColBaseAsvText()
            {
                return EC3.Properties.Resources.ColBase_asv;
            }

            internal static object GetPlateThickMinText()
            {
                return EC3.Properties.Resources.All_PlateThickMin;
            }

            internal static object GetThicknessText()
            {
                return EC3.Properties.Resources.All_t;
            }

            internal static object GetPlateThickMinLeveringText()
            {
                return EC3.Properties.Resources.All_PlateThickMinLevering;
            }

            internal static object GetV(object data)
            {
                return ((EC3.Data.CTubeEndplateResultData)data).V;
            }

            internal static object GetVjRd(object data)
            {
                return ((EC3.Data.CTubeEndplateResultData)data).VjRd;
            }

            /// <summary>
            /// Returns the end-plate result object. Its thickness and yield value are then read
            /// through GetPlateTp and GetPlateFyp, which cast to PlateResultData.
            /// </summary>
            internal static object GetResultEndPlate(object data)
            {
                return ((EC3.Data.CTubeEndplateResultData)data).EndPlate;
            }

            internal static object GetPlateTp(object plate)
            {
                return ((EC3.Data.PlateResultData)plate).Tp;
            }

            internal static object GetPlateFyp(object plate)
            {
                return ((EC3.Data.PlateResultData)plate).Fyp;
            }

            internal static object GetFtRd(object data)
            {
                return ((EC3.Data.CTubeEndplateResultData)data).FtRd;
            }

            /// <summary>
            /// The profile returned here is passed on to GetProfileHb1, which casts it to
            /// ProfileResultData.
            /// </summary>
            internal static object GetProfile1(object data)
            {
                return ((EC3.Data.CTubeEndplateResultData)data).Profile1;
            }

            internal static object GetProfileHb1(object profile)
            {
                return ((EC3.Data.ProfileResultData)profile).Hb1;
            }

            internal static object GetResultE1(object data)
            {
                return ((EC3.Data.CTubeEndplateResultData)data).E1;
            }

            /// <summary>
            /// Returns a typed int rather than object, so callers need no unboxing for the anchor
            /// bolt count.
            /// </summary>
            internal static int GetAnchBoltNum(object data)
            {
                return ((EC3.Data.CTubeEndplateResultData)data).AnchBoltNum;
            }

            /// <summary>
            /// The bolt result returned here is read by GetBoltD, which casts it to BoltResultData.
            /// </summary>
            internal static object GetResultBolts(object data)
            {
                return ((EC3.Data.CTubeEndplateResultData)data).Bolts;
            }

            internal static object GetBoltD(object bolts)
            {
                return ((EC3.Data.BoltResultData)bolts).D;
            }

            internal static object GetYm0(object data)
            {
                return ((EC3.Data.CTubeEndplateResultData)data).ym0;
            }

            /// <summary>
            /// This is the natural logarithm from Math.Log. It gives negative infinity for 0 and
            /// NaN for negative input.
            /// </summary>
            internal static double Log(double value)
            {
                return System.Math.Log(value);
            }

            internal static double MegaToValue(double value)
            {
                return BraveRex.Converters.Units.MegaToValue(value);
            }

            /// <summary>
            /// Forwards m, e and m2 to CalcUtils.GetCoefficient_a in the same order, so swapping
            /// arguments at the call site changes the result.
            /// </summary>
            internal static double GetCoefficientA(double m, double e, double m2)
            {
                return EC3.Calc.CalcUtils.GetCoefficient_a(m, e, m2);
            }

            /// <summary>
            /// The outer class's runtime call. The InputData constructor makes the same call
            /// itself, and Formulas has its own method with this name.
            /// </summary>
            internal static void InitializeRuntime()
            {
                PDPHLLHNKJMIDMCAEKLBNDDOBDBNNAPHNCKH.OOLGACIPNHKMMHEGJDGFLKCBAHHMBKHANPGO.SLV0fFIsptsZtjvFft17();
            }

            private partial class InputData
            {
                public BraveRex.Data.Section Section1;

                public BraveRex.Data.Material Material1;

                public BraveRex.Data.Section Section2;

                public BraveRex.Data.Material Material2;

                public BraveRex.Data.Section Section3;

                public BraveRex.Data.Material Material3;

                public double Value01;

                public double Height;

                public double Value03;

                /// <summary>
                /// Divisor in the axial, bending and shear resistances. A zero value gives infinity
                /// or NaN there.
                /// </summary>
                public double GammaM0;

                public double Value05;

                /// <summary>
                /// Divisor in the bolt tension, punching shear and bolt shear resistances, and a
                /// multiplier in GetFactoredResistance.
                /// </summary>
                public double GammaM2;

                public double Value07;

                public double Value08;

                public double Value09;

                public double Value10;

                public double Value11;

                public double Value12;

                public double Value13;

                public double Value14;

                public double Value15;

                public double Value16;

                public double Value17;

                public double Value18;

                public double Value19;

                public double Value20;

                public double Value21;

                public double Value22;

                public double Value23;

                public double Value24;

                public double Value25;

                public double Value26;

                public double Value27;

                /// <summary>
                /// Together with MeanDiameter and PlateUltimateStrength, this feeds
                /// GetPunchingShearResistance.
                /// </summary>
                public double PlateThickness;

                public double Value29;

                public double PlateUltimateStrength;

                public double Offset;

                public double EdgeDistance;

                public double Value33;

                public double Value34;

                public double BoltTensileArea;

                public double BoltUltimateStrength;


                public int Number;


                public double MeanDiameter;

                /// <summary>
                /// Denominator in GetAlphaD and GetK1, so a zero hole diameter gives infinity in
                /// both.
                /// </summary>
                public double HoleDiameter;

                public double Value40;

                public double Value41;

                public double Value42;

                public double Value43;

                public double Value44;

                public double Value45;

                public double Value46;

                public double Value47;

                public string Label;

                /// <summary>
                /// GetStress uses AxialForce and BendingMoment with their signs, while the
                /// edge-force methods take absolute values of both.
                /// </summary>
                public double AxialForce;

                public double BendingMoment;

                public double Value51;

                public double Value52;

                public double Value53;

                public double Value54;

                public double Value55;

                public double Value56;


                public double Value57;

                public double Value58;

                public double Value59;

                public CTubeEndplateCalc.CalcOptions Options;


                /// <summary>
                /// The runtime call comes before Register(this), so it has run by the time the
                /// instance is registered.
                /// </summary>
                public InputData()
                    {
                        PDPHLLHNKJMIDMCAEKLBNDDOBDBNNAPHNCKH.OOLGACIPNHKMMHEGJDGFLKCBAHHMBKHANPGO.SLV0fFIsptsZtjvFft17();

                        Register(this);
                    }
            }

            private sealed partial class Formulas
            {
                /// <summary>
                /// IDat is not set by the constructor. It must be assigned before calling any
                /// formula method, or the IDat reads throw a NullReferenceException.
                /// </summary>
                public CTubeEndplateCalc.InputData IDat;

                public Formulas()
                {
                    // Inside Formulas this name resolves to Formulas.InitializeRuntime, not the
                    // outer static method.
                    InitializeRuntime();
                    Register(this);
                }

                /// <summary>
                /// Returns half of Height plus Offset. Example: Height 200 and Offset 40 give 140.
                /// </summary>
                public double GetDistance(double prfH, double e1)
                {
                    return IDat.Height / 2d + IDat.Offset;
                }

                /// <summary>
                /// Computes 0.9 times the ultimate strength times the tensile area, divided by
                /// GammaM2 times 1000. Example: fub 800, As 245, GammaM2 1.25 give 176400 / 1250 =
                /// 141.12.
                /// </summary>
                public double GetBoltTensionResistance()
                {
                    return 0.9 * IDat.BoltUltimateStrength * IDat.BoltTensileArea / (IDat.GammaM2 * 1000d);
                }

                /// <summary>
                /// Computes the constant factor times the mean diameter, plate thickness and plate
                /// ultimate strength, divided by GammaM2 times 1000. Example: dm 30, tp 15, fu 360,
                /// GammaM2 1.25 give about 305363 / 1250 ≈ 244.29.
                /// </summary>
                public double GetPunchingShearResistance()
                {
                    return 1.8849555921538759 * IDat.MeanDiameter * IDat.PlateThickness * IDat.PlateUltimateStrength / (IDat.GammaM2 * 1000d);
                }

                /// <summary>
                /// The expression equals |N| + |M| * A / W. Example: N 100, M 20, A 5, W 2 give (20
                /// + 10) * 5 = 150.
                /// </summary>
                public double GetMaxEdgeForce(double prfSX, double prfWyp)
                {
                    return (Abs(IDat.AxialForce) / prfSX + Abs(IDat.BendingMoment) / prfWyp) * prfSX;
                }

                /// <summary>
                /// The same terms as the maximum, but subtracted, so the result goes negative when
                /// the moment term dominates. Example: N 100, M 60, A 5, W 2 give (20 - 30) * 5 =
                /// -50.
                /// </summary>
                public double GetMinEdgeForce(double prfSX, double prfWyp)
                {
                    return (Abs(IDat.AxialForce) / prfSX - Abs(IDat.BendingMoment) / prfWyp) * prfSX;
                }

                /// <summary>
                /// Edge distance over three hole diameters. Example: e 30 and d0 18 give 30 / 54 ≈
                /// 0.556.
                /// </summary>
                public double GetAlphaD()
                {
                    return IDat.EdgeDistance / (3d * IDat.HoleDiameter);
                }

                public double GetK1()
                {
                    // Computes 2.8 * e / d0 - 1.7, capped at 2.5 through Min. Example: e 30, d0 18
                    // gives 2.8*1.667 - 1.7 ≈ 2.97, so the result is 2.5.
                    return Min(2.8 * (IDat.EdgeDistance / IDat.HoleDiameter) - 1.7, 2.5);
                }

                /// <summary>
                /// Like the tension resistance, but the caller-supplied av replaces the fixed 0.9.
                /// Example: av 0.6, fub 800, As 245, GammaM2 1.25 give 117600 / 1250 = 94.08.
                /// </summary>
                public double GetBoltShearResistance(double av)
                {
                    return av * IDat.BoltUltimateStrength * IDat.BoltTensileArea / (IDat.GammaM2 * 1000d);
                }

                public double GetAxialResistance(double prfA, double prfResist)
                {
                    // The gammaM0 division runs before Round and ValueToKilo, so any rounding
                    // inside Round applies to the unscaled value. Swapping the order would change
                    // the result.
                    return ValueToKilo(Round(prfA * prfResist / IDat.GammaM0, 2));
                }

                public double GetBendingResistance(double prfWy, double prfMatRes)
                {
                    // Only the material value passes through ValueToKilo here, while the axial
                    // resistance scales the full product. Keep this difference in mind when
                    // changing units.
                    return prfWy * ValueToKilo(prfMatRes) / IDat.GammaM0;
                }

                public double GetShearResistance(double prfAvy, double prfResist)
                {
                    // The resistance is divided by the square root of 3 before GammaM0, and the
                    // whole quotient is then converted by ValueToKilo. Example: Avy 1000, resist
                    // 355, GammaM0 1.0 pass about 204960 to the conversion.
                    return BraveRex.Converters.Units.ValueToKilo(prfAvy * (prfResist / System.Math.Sqrt(3d)) / IDat.GammaM0);
                }

                /// <summary>
                /// Keeps the signs of N and M, so the two terms can cancel. Example: N 100, A 5, M
                /// -20, W 2 give 20 - 10 = 10. The edge-force methods, by contrast, would add the
                /// two terms.
                /// </summary>
                public double GetStress(double prfA, double prfW)
                {
                    return IDat.AxialForce / prfA + IDat.BendingMoment / prfW;
                }

                /// <summary>
                /// Multiplies by GammaM2 rather than dividing by it. Example: 100 with GammaM2 1.25
                /// gives 125.
                /// </summary>
                public double GetFactoredResistance(double prfResist)
                {
                    return prfResist * IDat.GammaM2;
                }

                /// <summary>
                /// Combines Value11 and Value20 through Min (the smaller of the two).
                /// </summary>
                public double GetCombinedValue()
                {
                    return Min(IDat.Value11, IDat.Value20);
                }

                /// <summary>
                /// Makes the same runtime call as the outer class's InitializeRuntime and runs
                /// first in the Formulas constructor, before Register(this).
                /// </summary>
                internal static void InitializeRuntime()
                {
                    PDPHLLHNKJMIDMCAEKLBNDDOBDBNNAPHNCKH.OOLGACIPNHKMMHEGJDGFLKCBAHHMBKHANPGO.SLV0fFIsptsZtjvFft17();
                }
            }
        }
}
