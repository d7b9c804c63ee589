/*
 * Holds the working data types for an end-plate connection check on rectangular tubes, along with
 * the small formulas that turn that data into resistances. InputData carries sections, materials,
 * partial factors, plate and bolt figures. CapacityContext reads InputData and the owning
 * calculation's bolt data to give preload, net area, axial, bending and shear resistances and edge
 * distances. SlipContext reuses a CapacityContext and takes its preload, net-area and tension
 * formulas as delegates, which must be set before its methods run. Results are gathered in
 * ResultData, whose GroupCapacities lists start empty.
 */
using System;
using System.Collections.Generic;
using EC3.Data;
using BraveRex.Converters;
using BraveRex.Data;
namespace EC3.Calc {
  partial class RTubeEndplateCalc:EC3.Calc.BaseCalc {
    private partial class InputData {
      public Section Section1;
      public Material Material1;
      public Section Section2;
      public Material Material2;
      public Section Section3;
      public Material Material3;
      public double Value01;
      public double Value02;
      public double Value03;
      public double Value04;
      /// <summary>
      /// Divisor in the axial, bending, shear and net-section resistances; a zero value gives an
      /// infinite or NaN double rather than an exception.
      /// </summary>
      public double GammaM0;
      public double Value05;
      public double Value06;
      /// <summary>
      /// Divisor only in SlipResistance.
      /// </summary>
      public double GammaM3;
      public bool Flag1;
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
      public double Value28;
      public double Value29;
      /// <summary>
      /// PlateWidth, PlateThickness and HoleDiameter feed NetArea, and PlateWidth also feeds
      /// PlateEdgeDistance.
      /// </summary>
      public double PlateWidth;
      public double PlateThickness;
      public double Value30;
      public double NetSectionYieldStrength;
      public double Value31;
      public double Value32;
      public double Value33;
      public double Value34;
      public string Label;
      public double Value35;
      public double Value36;
      public double Value37;
      public double Value38;
      public double Value39;
      public double Value40;
      /// <summary>
      /// BoltTensileArea and BoltUltimateStrength are read only by PreloadForce.
      /// </summary>
      public double BoltTensileArea;
      public double BoltUltimateStrength;
      public double Value41;
      public double HoleDiameter;
      public double Value42;
      public double Value43;
      public double Value44;
      public double Value45;
      public List<double> Values;
      /// <summary>
      /// An int, widened to double when SlipResistance multiplies it with the friction figures
      /// below.
      /// </summary>
      public int BoltCount;
      public double HoleTypeFactor;
      public double FrictionCoefficient;
      public double FrictionSurfaceCount;
      public int Count;
      public bool Flag2;
      public double Value46;
      public double Value47;
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public InputData() {
        PDPHLLHNKJMIDMCAEKLBNDDOBDBNNAPHNCKH.OOLGACIPNHKMMHEGJDGFLKCBAHHMBKHANPGO.SLV0fFIsptsZtjvFft17();
        InitializeInstance(this);
      }
    }

    private partial class ResultData {
      public RTubeEndplateCalc.RowGeometry FirstResults;
      public RTubeEndplateCalc.RowGeometry SecondResults;
      public RTubeEndplateCalc.EffectiveLengthSet FirstChecks;
      public RTubeEndplateCalc.EffectiveLengthSet SecondChecks;
      public RTubeEndplateCalc.GroupCapacities Groups;
      public RTubeEndplateCalc.AdditionalData Additional;
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public ResultData() {
        InitializeRuntime();
        InitializeInstance(this);
        // The row geometry and effective-length results get their type defaults, while Groups and
        // Additional get fresh instances so their members can be used at once.
        this.FirstResults = default(RowGeometry);
        this.FirstChecks = default(EffectiveLengthSet);
        this.Groups = new GroupCapacities();
        SecondResults = default(RowGeometry);
        SecondChecks = default(EffectiveLengthSet);
        this.Additional = new AdditionalData();
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal static void InitializeRuntime() {
        PDPHLLHNKJMIDMCAEKLBNDDOBDBNNAPHNCKH.OOLGACIPNHKMMHEGJDGFLKCBAHHMBKHANPGO.SLV0fFIsptsZtjvFft17();
      }
    }

    private partial class GroupCapacities {
      /// <summary>
      /// All three lists are created empty in the constructor, so callers can Add rows without null
      /// checks.
      /// </summary>
      public List<GroupCapacityRow> FirstRows;
      public List<GroupCapacityRow> SecondRows;
      public List<GroupCapacityRow> ThirdRows;
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public GroupCapacities() {
        PDPHLLHNKJMIDMCAEKLBNDDOBDBNNAPHNCKH.OOLGACIPNHKMMHEGJDGFLKCBAHHMBKHANPGO.SLV0fFIsptsZtjvFft17();
        InitializeInstance(this);
        FirstRows = new List<GroupCapacityRow>();
        SecondRows = new List<GroupCapacityRow>();
        ThirdRows = new List<GroupCapacityRow>();
      }
    }

    private partial class AdditionalData {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public AdditionalData() {
        InitializeRuntime();
        InitializeInstance(this);
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal static void InitializeRuntime() {
        PDPHLLHNKJMIDMCAEKLBNDDOBDBNNAPHNCKH.OOLGACIPNHKMMHEGJDGFLKCBAHHMBKHANPGO.SLV0fFIsptsZtjvFft17();
      }
    }

    private sealed partial class CapacityContext {
      public InputData Input;
      /// <summary>
      /// The two profile widths are compared in ProfileEdgeDistance, where only the larger one
      /// counts.
      /// </summary>
      public double prf1Width;
      public double prf2Width;
      /// <summary>
      /// Owning calculation; its tubeEndplateData supplies the bolt width for both edge distances,
      /// so it must be set before those are called.
      /// </summary>
      public RTubeEndplateCalc Calc;
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public CapacityContext() {
        PDPHLLHNKJMIDMCAEKLBNDDOBDBNNAPHNCKH.OOLGACIPNHKMMHEGJDGFLKCBAHHMBKHANPGO.SLV0fFIsptsZtjvFft17();
        InitializeInstance(this);
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public double PreloadForce() {
        // With BoltUltimateStrength 800 and BoltTensileArea 245, this gives 0.7 × 800 × 245 =
        // 137200.
        return 0.7 * Input.BoltUltimateStrength * Input.BoltTensileArea;
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public double NetArea() {
        // Gross plate area minus two bolt holes through the thickness: width 200, thickness 20 and
        // hole 22 give 4000 − 880 = 3120.
        return Input.PlateWidth * Input.PlateThickness - 2 * Input.HoleDiameter * Input.PlateThickness;
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public double AxialResistance(double prfA, double prfResist) {
        // The quotient is rounded to two decimals before unit conversion: area 3120, strength 355
        // and GammaM0 1.0 give 1107600, which is then passed to ToKilo.
        return ToKilo(RoundTo(prfA * prfResist / Input.GammaM0, 2));
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public double BendingResistance(double prfWy, double prfMatRes) {
        // Only the material strength is converted, and the product is not rounded, unlike
        // AxialResistance.
        return prfWy * ToKilo(prfMatRes) / Input.GammaM0;
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public double ShearResistance(double prfAvy, double prfResist) {
        // The strength is divided by √3 before the factor: area 1000, strength 355 and GammaM0 1.0
        // give about 204959, which is then passed to ToKilo.
        return ToKilo((prfAvy * (prfResist / SquareRoot(3)) / Input.GammaM0));
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public double ProfileEdgeDistance() {
        // The bolt width, converted by ToMilli, less the wider profile, halved: a converted width
        // of 260 with widths 200 and 180 gives (260 − 200) / 2 = 30.
        return ((ToMilli(GetBoltWidth(GetBolts(Calc.tubeEndplateData)))) - Larger(prf1Width, prf2Width)) / 2;
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public double PlateEdgeDistance() {
        // Plate width less the converted bolt width, halved: 300 and 260 give 20.
        return (Input.PlateWidth - ToMilli(GetBoltWidth(GetBolts(Calc.tubeEndplateData)))) / 2;
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public double GoverningValue() {
        // Whichever of Value10 and Value21 is larger is taken as governing.
        return Larger(Input.Value10, Input.Value21);
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal static double RoundTo(double value, int digits) {
        // Math.Round uses round-half-to-even by default, so 0.125 at two digits becomes 0.12.
        return Math.Round(value, digits);
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal static double ToKilo(double value) {
        return Units.ValueToKilo(value);
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal static double SquareRoot(double value) {
        return Math.Sqrt(value);
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal static object GetBolts(object source) {
        // The cast throws InvalidCastException if the source is not an RTubeEndplateData.
        return ((RTubeEndplateData)source).Bolts;
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal static double GetBoltWidth(object source) {
        // A null Bolts object makes this throw when Width is read.
        return ((BoltData)source).Width;
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal static double ToMilli(double value) {
        return Units.ValueToMilli(value);
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal static double Larger(double first, double second) {
        return Math.Max(first, second);
      }
    }

    private sealed class SlipContext {
      public CapacityContext Context;
      /// <summary>
      /// The three delegates are called without null checks, so each must be assigned before the
      /// matching method runs.
      /// </summary>
      public Func<double> Fpc;
      public Func<double> AnetRd;
      public Func<double, double, double> NtRd;
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public SlipContext() {
        PDPHLLHNKJMIDMCAEKLBNDDOBDBNNAPHNCKH.OOLGACIPNHKMMHEGJDGFLKCBAHHMBKHANPGO.SLV0fFIsptsZtjvFft17();
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public double SlipResistance() {
        // Bolt count × hole factor × friction surfaces × friction coefficient × preload, divided
        // by GammaM3: 4 × 1 × 1 × 0.5 × 137200 / 1.25 = 219520.
        return (Context.Input.BoltCount * Context.Input.HoleTypeFactor * Context.Input.FrictionSurfaceCount * Context.Input.FrictionCoefficient * Fpc()) / Context.Input.GammaM3;
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public double NetSectionResistance() {
        // The net area from AnetRd times the net-section strength over GammaM0: 3120 × 355 / 1.0 =
        // 1107600, then converted by ToKilo.
        return ToKilo((AnetRd() * Context.Input.NetSectionYieldStrength) / Context.Input.GammaM0);
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public double TensionResistance(double prfA, double PrfResist) {
        // Hands both arguments straight to the NtRd delegate, so the result depends entirely on
        // what was assigned to it.
        return NtRd(prfA, PrfResist);
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal static double ToKilo(double value) {
        return Units.ValueToKilo(value);
      }
    }

    /// <summary>
    /// As a struct, assigning or passing it copies all 28 fields, so changes made to a copy do not
    /// reach the original.
    /// </summary>
    private struct CheckSummary {
      public double Value01;
      public double Value02;
      public double Value03;
      public double Value04;
      public double Value05;
      public double Value06;
      public double Value07;
      public double Value08;
      public double Value09;
      public double Value10;
      public double Value11;
      public double Value12;
      public double Value13;
      public double Value14;
      public bool Passed01;
      public bool Passed02;
      public bool Passed03;
      public bool Passed04;
      public bool Passed05;
      public bool Passed06;
      public bool Passed07;
      public bool Passed08;
      public bool Passed09;
      public bool Passed10;
      public bool Passed11;
      public bool Passed12;
      public bool Passed13;
      public bool Passed14;
    }
  }
}
