/*
 * Lets callers that pass only plain object values write and read fields of a CTubeBaseResultData
 * result, read weld figures from a CalcHelper.ResultWelding, and fetch resource texts for
 * warnings. Every setter casts its target to CTubeBaseResultData, and most also cast the value to
 * ResultDouble, so an argument of the wrong type throws InvalidCastException at the cast. Weld
 * data is fetched by GetResultWelding from a CalcHelper.CalcHelperCTubeBase, read through the
 * double-returning GetWeld methods, and stored through the W-prefixed setters. Warning texts are
 * built with FormatText, ConcatText and GetNewLine and appended with AddToList to the list that
 * GetColWarning returns. CheckState holds the inputs and intermediate values of one check; its
 * constructor calls EnsureRuntime and then InitializeInstance.
 */
using System;
using BraveRex.Data;
using EC3.Data;
namespace EC3.Calc
{
    public partial class CTubeBaseCalc : BaseCalc
    {
        /// <summary>
        /// Sets the upper-case field R. SetSmallR below writes the separate lower-case field r, so
        /// swapping the two setters stores the value in the wrong field without any error.
        /// </summary>
        internal static void SetCapitalR(object target, object value)
        {
            ((CTubeBaseResultData)target).R = (ResultDouble)value;
        }
        internal static void SetSmallR(object target, object value)
        {
            ((CTubeBaseResultData)target).r = (ResultDouble)value;
        }
        internal static void SetFrdub(object target, object value)
        {
            ((CTubeBaseResultData)target).Frdub = (ResultDouble)value;
        }
        internal static void SetAcnb(object target, object value)
        {
            ((CTubeBaseResultData)target).Acnb = (ResultDouble)value;
        }
        /// <summary>
        /// Flag telling whether the FtwcRd value set by SetFtwcRd applies to this case.
        /// </summary>
        internal static void SetIsFtwcRd(object target, bool value)
        {
            ((CTubeBaseResultData)target).isFtwcRd = value;
        }
        internal static void SetFtwcRd(object target, object value)
        {
            ((CTubeBaseResultData)target).FtwcRd = (ResultDouble)value;
        }
        internal static void SetBeff(object target, object value)
        {
            ((CTubeBaseResultData)target).beff = (ResultDouble)value;
        }
        internal static void SetOmega(object target, object value)
        {
            ((CTubeBaseResultData)target).omega = (ResultDouble)value;
        }
        /// <summary>
        /// Together with the getter that follows, this setter writes and reads back the same field,
        /// so a value stored at one step can be read as object later and cast back by the caller.
        /// </summary>
        internal static void SetTensionConditionColumnWebProportion(object target, object value)
        {
            ((CTubeBaseResultData)target).TensionConditionColumnWebProportion = (ResultDouble)value;
        }
        /// <summary>
        /// Returns the stored field boxed or referenced as object, and performs no check that a
        /// value was ever set.
        /// </summary>
        internal static object GetTensionConditionColumnWebProportion(object source)
        {
            return ((CTubeBaseResultData)source).TensionConditionColumnWebProportion;
        }
        /// <summary>
        /// Takes a byte and assigns it directly, so only the target is cast here. The setter before
        /// it, SetIsFtwcRd, does the same with a bool.
        /// </summary>
        internal static void SetBendingCase(object target, byte value)
        {
            ((CTubeBaseResultData)target).bendingCase = value;
        }
        internal static void SetBendingConditionProportion(object target, object value)
        {
            ((CTubeBaseResultData)target).BendingConditionProportion = (ResultDouble)value;
        }
        /// <summary>
        /// Reads the same field that SetBendingConditionProportion writes.
        /// </summary>
        internal static object GetBendingConditionProportion(object source)
        {
            return ((CTubeBaseResultData)source).BendingConditionProportion;
        }
        internal static void SetFvjRd1(object target, object value)
        {
            ((CTubeBaseResultData)target).FvjRd1 = (ResultDouble)value;
        }
        internal static void SetFvRd(object target, object value)
        {
            ((CTubeBaseResultData)target).FvRd = (ResultDouble)value;
        }
        internal static void SetFbRd(object target, object value)
        {
            ((CTubeBaseResultData)target).FbRd = (ResultDouble)value;
        }
        internal static void SetFfRd(object target, object value)
        {
            ((CTubeBaseResultData)target).FfRd = (ResultDouble)value;
        }
        internal static void SetFvRd1wgy(object target, object value)
        {
            ((CTubeBaseResultData)target).FvRd1wgy = (ResultDouble)value;
        }
        internal static void SetFvRdwgy(object target, object value)
        {
            ((CTubeBaseResultData)target).FvRdwgy = (ResultDouble)value;
        }
        internal static void SetVjRd(object target, object value)
        {
            ((CTubeBaseResultData)target).VjRd = (ResultDouble)value;
        }
        internal static void SetShearConditionProportion(object target, object value)
        {
            ((CTubeBaseResultData)target).ShearConditionProportion = (ResultDouble)value;
        }
        /// <summary>
        /// Reads the field that SetShearConditionProportion writes, so the two form a round trip on
        /// one value.
        /// </summary>
        internal static object GetShearConditionProportion(object source)
        {
            return ((CTubeBaseResultData)source).ShearConditionProportion;
        }
        /// <summary>
        /// The source here is a CalcHelper.CalcHelperCTubeBase, not a result record. The object it
        /// returns is the source that the GetWeld readers below expect.
        /// </summary>
        internal static object GetResultWelding(object source)
        {
            return ((CalcHelper.CalcHelperCTubeBase)source).getResultWelding();
        }
        /// <summary>
        /// The weld getters below read plain doubles from a CalcHelper.ResultWelding. The caller
        /// then wraps each one and passes it to the matching setter, for example GetWeldAw followed by
        /// SetWAw for the weld area.
        /// </summary>
        internal static double GetWeldAw(object source)
        {
            // Casts to CalcHelper.ResultWelding. Passing the CTubeBaseResultData target by mistake
            // throws InvalidCastException instead of returning a value.
            return ((CalcHelper.ResultWelding)source).Aw;
        }
        internal static void SetWAw(object target, object value)
        {
            ((CTubeBaseResultData)target).WAw = (ResultDouble)value;
        }
        /// <summary>
        /// Reads the z-suffixed area, which the caller stores through SetWAwy into WAwy.
        /// </summary>
        internal static double GetWeldAwz(object source)
        {
            return ((CalcHelper.ResultWelding)source).Awz;
        }
        internal static void SetWAwy(object target, object value)
        {
            ((CTubeBaseResultData)target).WAwy = (ResultDouble)value;
        }
        /// <summary>
        /// Reads Iy from the weld result. The setter that follows writes the field WIwy.
        /// </summary>
        internal static double GetWeldIy(object source)
        {
            return ((CalcHelper.ResultWelding)source).Iy;
        }
        internal static void SetWIwy(object target, object value)
        {
            ((CTubeBaseResultData)target).WIwy = (ResultDouble)value;
        }
        /// <summary>
        /// Stores a value into WTpar through the same cast pattern as the other weld setters.
        /// </summary>
        internal static void SetWTpar(object target, object value)
        {
            ((CTubeBaseResultData)target).WTpar = (ResultDouble)value;
        }
        /// <summary>
        /// The z-component of the perpendicular stress, paired with SetWTperp and WTperp.
        /// </summary>
        internal static double GetWeldTperpz(object source)
        {
            return ((CalcHelper.ResultWelding)source).Tperpz;
        }
        internal static void SetWTperp(object target, object value)
        {
            ((CTubeBaseResultData)target).WTperp = (ResultDouble)value;
        }
        /// <summary>
        /// GetWeldProp1z and GetWeldProp2z read the two z-direction utilisation ratios. The second one has a matching
        /// setter, SetWeldsConditionProportion2, for WeldsConditionProportion2.
        /// </summary>
        internal static double GetWeldProp1z(object source)
        {
            // Prop1z is read here, but the only weld proportion setter in this file is
            // SetWeldsConditionProportion2.
            return ((CalcHelper.ResultWelding)source).Prop1z;
        }
        internal static double GetWeldProp2z(object source)
        {
            return ((CalcHelper.ResultWelding)source).Prop2z;
        }
        internal static void SetWeldsConditionProportion2(object target, object value)
        {
            ((CTubeBaseResultData)target).WeldsConditionProportion2 = (ResultDouble)value;
        }
        /// <summary>
        /// Reads Sqz. The next setter stores into WVarSqrt.
        /// </summary>
        internal static double GetWeldSqz(object source)
        {
            return ((CalcHelper.ResultWelding)source).Sqz;
        }
        internal static void SetWVarSqrt(object target, object value)
        {
            ((CTubeBaseResultData)target).WVarSqrt = (ResultDouble)value;
        }
        /// <summary>
        /// The getter name and the field name match, FuBwYm, while the following setter writes
        /// WFuBwYm2.
        /// </summary>
        internal static double GetWeldFuBwYm(object source)
        {
            return ((CalcHelper.ResultWelding)source).FuBwYm;
        }
        internal static void SetWFuBwYm2(object target, object value)
        {
            ((CTubeBaseResultData)target).WFuBwYm2 = (ResultDouble)value;
        }
        /// <summary>
        /// Reads Fu09Ym. The following setter writes WFuYm2, a field name that differs from the
        /// getter's.
        /// </summary>
        internal static double GetWeldFu09Ym(object source)
        {
            return ((CalcHelper.ResultWelding)source).Fu09Ym;
        }
        internal static void SetWFuYm2(object target, object value)
        {
            ((CTubeBaseResultData)target).WFuYm2 = (ResultDouble)value;
        }
        internal static double GetWeldBw(object source)
        {
            // Returns Bw as a double. It is the only weld getter here that has no setter placed
            // directly after it.
            return ((CalcHelper.ResultWelding)source).Bw;
        }
        /// <summary>
        /// GetWeldsConditionProportion1 and GetWeldsConditionProportion2 return the two weld utilisations as object. Either one can govern the weld
        /// check, so both are read back.
        /// </summary>
        internal static object GetWeldsConditionProportion1(object source)
        {
            return ((CTubeBaseResultData)source).WeldsConditionProportion1;
        }
        internal static object GetWeldsConditionProportion2(object source)
        {
            return ((CTubeBaseResultData)source).WeldsConditionProportion2;
        }
        /// <summary>
        /// Each resistance and its proportion are stored by separate setters, for example NtRd and
        /// NNtRdProportion. Nothing here derives one from the other, so the caller must set both.
        /// </summary>
        internal static void SetNtRd(object target, object value)
        {
            ((CTubeBaseResultData)target).NtRd = (ResultDouble)value;
        }
        internal static void SetNNtRdProportion(object target, object value)
        {
            ((CTubeBaseResultData)target).NNtRdProportion = (ResultDouble)value;
        }
        internal static void SetNcRdAdd(object target, object value)
        {
            ((CTubeBaseResultData)target).NcRdAdd = (ResultDouble)value;
        }
        internal static void SetNNcRdProportion(object target, object value)
        {
            ((CTubeBaseResultData)target).NNcRdProportion = (ResultDouble)value;
        }
        internal static void SetMMcRdProportion(object target, object value)
        {
            ((CTubeBaseResultData)target).MMcRdProportion = (ResultDouble)value;
        }
        internal static void SetVcRd(object target, object value)
        {
            ((CTubeBaseResultData)target).VcRd = (ResultDouble)value;
        }
        /// <summary>
        /// Completes the shear pair with SetVcRd. The moment ratio has its own setter,
        /// SetMMcRdProportion, and no resistance setter appears beside it.
        /// </summary>
        internal static void SetVVcRdProportion(object target, object value)
        {
            ((CTubeBaseResultData)target).VVcRdProportion = (ResultDouble)value;
        }
        /// <summary>
        /// Stores the list reference as given. Later additions through either reference are seen by
        /// both, and a null list makes later AddToList calls throw.
        /// </summary>
        internal static void SetColWarning(object target, object value)
        {
            ((CTubeBaseResultData)target).colWarning = (System.Collections.ArrayList)value;
        }
        /// <summary>
        /// Resource lookups return object, so callers cast them to string before formatting with
        /// FormatText or the three-argument overload.
        /// </summary>
        internal static object GetTheConditionMaxMinText()
        {
            // Returns the localized resource string as object. The caller casts it to string
            // before passing it as the format to FormatText.
            return Properties.Resources.All_TheConditionMaxMin;
        }
        internal static object GetDistEMaxText()
        {
            return Properties.Resources.All_DistEMax;
        }
        internal static object GetE2Text()
        {
            return Properties.Resources.ColBase_e2;
        }

        /// <summary>
        /// Casts other to object[], which String.Format takes as its params array, so element i
        /// fills placeholder {i}. For example, "{0} &gt; {1}" with new object[] { 5, 3 } gives "5
        /// &gt; 3". An array shorter than the highest index throws FormatException.
        /// </summary>
        internal static object FormatText(object source, object other)
        {
            return String.Format((string)source, (object[])other);
        }
        internal static object ConcatText(object source, object other)
        {
            // Casting a null object to string succeeds, and string concatenation treats null as
            // empty. ConcatText(null, "x") therefore returns "x" and does not throw.
            return (string)source + (string)other;
        }
        internal static object GetNewLine()
        {
            // Returns the platform line separator, which callers can join between messages with
            // ConcatText.
            return Environment.NewLine;
        }
        internal static object GetDistEMinText()
        {
            return Properties.Resources.All_DistEMin;
        }
        /// <summary>
        /// Returns the result's warning list itself, not a copy, so anything added through AddToList
        /// appears directly in the report data.
        /// </summary>
        internal static object GetColWarning(object source)
        {
            // Returns the list reference stored by SetColWarning. If that setter was given null,
            // this returns null.
            return ((CTubeBaseResultData)source).colWarning;
        }
        internal static int AddToList(object source, object other)
        {
            // ArrayList.Add appends the item and returns its index, so the first item added to an
            // empty list returns 0. A null source throws NullReferenceException.
            return ((System.Collections.ArrayList)source).Add(other);
        }
        internal static object FormatText(object b, object c, object d, object e)
        {
            // Unlike the two-argument overload, c, d and e are passed as three separate arguments
            // filling {0}, {1} and {2}. An array passed as c therefore fills only {0} and is not
            // spread.
            return String.Format((string)b, c, d, e);
        }
        internal static object GetWeldThickMinText()
        {
            return Properties.Resources.All_WeldThickMin;
        }

        internal static object GetAshText()
        {
            return Properties.Resources.ColBase_ash;
        }
        internal static object GetAsvText()
        {
            return Properties.Resources.ColBase_asv;
        }
        /// <summary>
        /// Returns a plain bool read directly from the result, not an object, so the caller needs
        /// no cast.
        /// </summary>
        internal static bool GetIsWedge(object source)
        {
            return ((CTubeBaseResultData)source).isWedge;
        }
        internal static object GetAwdText()
        {
            return Properties.Resources.ColBase_awd;
        }
        internal static object GetPlateThickMinText()
        {
            return Properties.Resources.All_PlateThickMin;
        }
        internal static object GetTText()
        {
            return Properties.Resources.All_t;
        }
        internal static object GetThicknessStiffenerWebSmallerWebColumnText()
        {
            return Properties.Resources.ThicknessStiffenerWebSmallerWebColumn;
        }
        internal static object GetFactorsEqualZeroText()
        {
            return Properties.Resources.FactorsEqualZero;
        }
        internal static object GetBoltsInterfereBeamText()
        {
            return Properties.Resources.BoltsInterfereBeam;
        }
        /// <summary>
        /// GetV and GetVjRd return the acting shear V and the resistance VjRd as object. They are
        /// compared only after the caller casts them back.
        /// </summary>
        internal static object GetV(object source)
        {
            return ((CTubeBaseResultData)source).V;
        }
        internal static object GetVjRd(object source)
        {
            return ((CTubeBaseResultData)source).VjRd;
        }
        internal static void EnsureRuntime()
        {
            // Performs a single static call with no arguments. CheckState's constructor relies on
            // it running before InitializeInstance.
            PDPHLLHNKJMIDMCAEKLBNDDOBDBNNAPHNCKH.OOLGACIPNHKMMHEGJDGFLKCBAHHMBKHANPGO.SLV0fFIsptsZtjvFft17();
        }
        internal static double Log(double value)
        {
            // Math.Log is the natural logarithm, so Log(Math.E) is 1. Zero gives negative infinity
            // and a negative input gives NaN, with no exception in either case.
            return Math.Log(value);
        }
        internal static double Tan(double value)
        {
            // Math.Tan takes radians, so Tan(Math.PI / 4) is about 1. Near Math.PI / 2 the result
            // grows very large instead of throwing.
            return Math.Tan(value);
        }

        private partial class CheckState
        {
            /// <summary>
            /// Section and Material objects are held by reference, next to many plain doubles that
            /// describe the same parts of the connection.
            /// </summary>
            public Section Column;

            public Material ColumnMat;

            public Section Wedge;

            public Material WedgeMat;

            public Material PlateMat;

            public Material StiffMat;

            public EffectiveAreaOfBoltForShear ShearPlane;

            /// <summary>
            /// Four separate factor fields, Ym0 to Ym3. Which check divides by which factor is
            /// decided by the calculation code that fills and reads this state.
            /// </summary>
            public double Ym0;

            public double Ym1;

            public double Ym2;

            public double Ym3;

            public double ColumnH;

            public double ColumnLength;

            public double ColumnB;

            public double ColumnRA;

            public double ColumnES;

            public double ColumnEA;

            public double ColumnMSY;

            public double ColumnArea;

            public double ColumnAvy;

            public double ColumnFy;

            /// <summary>
            /// ColumnRotated is a flag stored next to the column dimensions. The doubles above it
            /// are not swapped by anything in this class.
            /// </summary>
            public bool ColumnRotated;

            public int SectionClass;

            /// <summary>
            /// This is separate storage from the isWedge field of CTubeBaseResultData that
            /// GetIsWedge reads, so setting one does not change the other.
            /// </summary>
            public bool IsWedge;

            public double WedgeH;

            public double WedgeB;

            public double WedgeRA;

            public double WedgeES;

            public double WedgeEA;

            public double WedgeLength;

            public double WedgeFu;

            public double FundHf;

            public double FundWf;

            public double FundLf;

            public double FundTg;

            public double FundResFoot;

            public double FundResGrout;

            public double FundYc;

            public double FundCoeffGrout;

            public double PlateDiameter;

            public double Ep1;

            public double Ep2;

            public double PlateThickness;

            public double PlateFy;

            public double PlateFu;

            public double StiffH;

            public double StiffFy;

            public double StiffH1;

            public double StiffL1;

            public double StiffES;

            public double JHEDKNBJBFFAHNGPBOABCFALBGHLOGFJAKEP;

            /// <summary>
            /// IsStiffWeb is paired with StiffWebThick, and a thickness value can exist here even
            /// when the flag is false.
            /// </summary>
            public bool IsStiffWeb;

            public double StiffWebThick;

            public SectionIncrease SectionIncrease;

            public double A;

            /// <summary>
            /// These field names match the values of the resource texts GetAsvText, GetAshText and
            /// GetAwdText. The fields themselves hold doubles.
            /// </summary>
            public double Asv;

            public double Ash;

            public double Awd;

            public AnchorBoltData Anchors;

            public double BoltDiameter;

            public double BoltAs;

            public double HoleDiameter;

            public double BoltDistLower;

            public double BoltDistUpper;

            public double BoltFub;

            public double BoltFyb;

            public double ReductCoeffBeta;

            public double JKIIFNPEOALJKELFMPLFPMKIEPHENAJDPEOG;

            /// <summary>
            /// AnchBoltNum is held apart from the Anchors object, so the count and that object are
            /// not linked by this class.
            /// </summary>
            public int AnchBoltNum;

            public double AnchorHef;

            public string ForceName;

            /// <summary>
            /// N, V and M are three plain doubles stored next to the text in ForceName. The acting
            /// shear in the result record is read separately through GetV.
            /// </summary>
            public double N;

            public double V;

            public double M;

            public bool ADMHBPHBPOBLMHGKAEKNAOJNOOAJOPAACIPJ;

            public TensionMode1 Mode1;

            public TensionMode2 Mode2;

            public TensionMode3 Mode3;

            public TStub TStub;

            /// <summary>
            /// Each check is kept as a result object followed by its resistance and proportion
            /// doubles. For example, Compression is followed by NcRd and
            /// CompressionConditionProportion, and Shear by VjRd and ShearConditionProportion.
            /// </summary>
            public double FTRd;

            public double TensionConditionProportion;

            public CompressionCheck Compression;

            public double NcRd;

            public double CompressionConditionProportion;

            public BendingCheck Bending;

            public double MRd;

            public double BendingConditionProportion;

            public WebTension WebTension;

            public double TensionConditionColumnWebProportion;

            public ShearCheck Shear;

            public double VjRd;

            public double ShearConditionProportion;

            /// <summary>
            /// Resistance and proportion doubles that pair up like the NcRdAdd, VcRd and
            /// MMcRdProportion setters on the result record, but held here as plain numbers.
            /// </summary>
            public double NRd;

            public double NNRdProportion;

            public double VcRd;

            public double VVcRdProportion;

            public double McRd;

            public double MMcRdProportion;

            public double MCMAPGBOFOCMLHNPMLDMJHFEELNGPKAHAOGJ;

            public CheckState()
            {
                // The constructor first makes the EnsureRuntime call and then passes the new
                // instance to InitializeInstance. Until a field is assigned, doubles read 0, bools
                // read false and references read null.
                EnsureRuntime();
                InitializeInstance(this);
            }
        }
    }
}
