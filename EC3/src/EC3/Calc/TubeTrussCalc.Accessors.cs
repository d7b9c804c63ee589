/*
 * Static helpers for TubeTrussCalc take every argument as object, cast it to the expected truss,
 * profile, section, material, force, issue or result type, and then read or write one member or
 * forward to a System.Math or Units call. Values move between them as plain objects. For example,
 * GetTubeTrussForces returns a value that GetForcesCount counts, GetChord1Forces returns a value
 * that GetNBarForce reads, and ToResultDouble builds the values that the SetResult and SetN/V/M
 * setters store. A wrong runtime type throws InvalidCastException, and a null argument fails at
 * the member access. The class keeps no fields, so the helpers share no state and need no call
 * order.
 */
using EC3.Data;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using BraveRex.Converters;
using BraveRex.Data;


namespace EC3.Calc
{
	public partial class TubeTrussCalc : BaseCalc
	{
		/// <summary>
		/// Every helper carries NoInlining, so the JIT keeps each one as a separate call and does
		/// not fold its body into the caller. This one returns the vertical plate of a
		/// TubeTrussData without converting it.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetVerticalPlate(object data)
		{
			// The cast throws InvalidCastException when data is not a TubeTrussData.
			return ((TubeTrussData)data).VerticalPlate;
		}

		/// <summary>
		/// Returns the chord's SectionPosition enum value, typed directly rather than boxed as
		/// object.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static TubeTrussData.SectionPosition GetChordPosition(object data)
		{
			// A null data argument fails here with a NullReferenceException when the member is
			// read.
			return ((TubeTrussData)data).ChordPosition;
		}

		/// <summary>
		/// Works on any ProfileData object passed in, whether it came from the chord or from a
		/// diagonal.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static double GetProfileHeight(object profile)
		{
			// Returns the Height member unchanged as a double, with no unit conversion.
			return ((ProfileData)profile).Height;
		}

		/// <summary>
		/// Returns the chord profile as object, which can then be passed to the GetProfile helpers
		/// that cast to ProfileData.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetChord(object data)
		{
			return ((TubeTrussData)data).Chord;
		}

		/// <summary>
		/// Width counterpart of GetProfileHeight, with the same cast and the same failure cases.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static double GetProfileWidth(object profile)
		{
			return ((ProfileData)profile).Width;
		}

		/// <summary>
		/// Reads WebThickness from the same kind of ProfileData argument as the height and width
		/// helpers.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static double GetProfileWebThickness(object profile)
		{
			return ((ProfileData)profile).WebThickness;
		}

		/// <summary>
		/// Returns the chord's section as object; the Section helpers and the material helpers then
		/// cast it back to Section.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetChordSection(object data)
		{
			return ((TubeTrussData)data).ChordSection;
		}

		/// <summary>
		/// Returns SX as object, leaving any conversion to the caller, such as CellToDouble when
		/// the value is a DataCell.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetSectionSX(object section)
		{
			return ((Section)section).SX;
		}

		/// <summary>
		/// Unboxes a DataCell and converts it with a (double) cast on the DataCell value; the
		/// argument must be a DataCell at run time.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static double CellToDouble(object cell)
		{
			return (double)((DataCell)cell);
		}

		/// <summary>
		/// Returns Wym from a Section as object; GetSectionWyp below does the same for Wyp.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetSectionWym(object section)
		{
			return ((Section)section).Wym;
		}

		/// <summary>
		/// Returns the chord material as object, to be passed as the first argument of the
		/// GetMaterial helpers.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetChordMaterial(object data)
		{
			return ((TubeTrussData)data).ChordMaterial;
		}

		/// <summary>
		/// Casts material to Material and section to Section, then lets Material.GetResistance
		/// compute the double for that section. Both casts must succeed before the call.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static double GetMaterialResistance(object material, object section)
		{
			return ((Material)material).GetResistance((Section)section);
		}

		/// <summary>
		/// Same shape as GetMaterialResistance but forwards to Material.GetMaximum with the cast
		/// section.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static double GetMaterialMaximum(object material, object section)
		{
			return ((Material)material).GetMaximum((Section)section);
		}

		/// <summary>
		/// Returns the Young member of a Material as object, with no conversion.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetMaterialYoung(object material)
		{
			return ((Material)material).Young;
		}

		/// <summary>
		/// The Diag1, Diag2 and Diag3 helpers mirror the chord helpers for each diagonal: position,
		/// profile, section and material.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static TubeTrussData.SectionPosition GetDiag2Position(object data)
		{
			return ((TubeTrussData)data).Diag2Position;
		}

		/// <summary>
		/// Returns the second diagonal's profile as object, for use with the ProfileData helpers.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetDiag2(object data)
		{
			return ((TubeTrussData)data).Diag2;
		}

		/// <summary>
		/// Returns the second diagonal's section; any Section helper or material helper accepts it.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetDiag2Section(object data)
		{
			return ((TubeTrussData)data).Diag2Section;
		}

		/// <summary>
		/// Returns Wyp as object, unconverted, from a Section.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetSectionWyp(object section)
		{
			return ((Section)section).Wyp;
		}

		/// <summary>
		/// Pair this material with GetDiag2Section when calling GetMaterialResistance or
		/// GetMaterialMaximum, so each call sees one member's material and section.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetDiag2Material(object data)
		{
			return ((TubeTrussData)data).Diag2Material;
		}

		/// <summary>
		/// Returns Q2 directly as a double, so no further cast is needed.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static double GetQ2(object data)
		{
			return ((TubeTrussData)data).Q2;
		}

		/// <summary>
		/// Returns the weld thickness stored for the second diagonal as a double.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static double GetWeldThickDiag2(object data)
		{
			return ((TubeTrussData)data).WeldThickDiag2;
		}

		/// <summary>
		/// Returns Diag1Position typed as TubeTrussData.SectionPosition, matching the other
		/// position getters.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static TubeTrussData.SectionPosition GetDiag1Position(object data)
		{
			return ((TubeTrussData)data).Diag1Position;
		}

		/// <summary>
		/// Returns the first diagonal's profile as object.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetDiag1(object data)
		{
			return ((TubeTrussData)data).Diag1;
		}

		/// <summary>
		/// Returns the first diagonal's material as object, for the GetMaterial helpers.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetDiag1Material(object data)
		{
			return ((TubeTrussData)data).Diag1Material;
		}

		/// <summary>
		/// Returns the first diagonal's section as object, for the Section helpers.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetDiag1Section(object data)
		{
			return ((TubeTrussData)data).Diag1Section;
		}

		/// <summary>
		/// Returns Q1 as a double, like GetQ2.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static double GetQ1(object data)
		{
			return ((TubeTrussData)data).Q1;
		}

		/// <summary>
		/// Returns the weld thickness stored for the first diagonal as a double.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static double GetWeldThickDiag1(object data)
		{
			return ((TubeTrussData)data).WeldThickDiag1;
		}

		/// <summary>
		/// The third diagonal has no Q getter here, only its profile, position, material, section
		/// and weld thickness.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetDiag3(object data)
		{
			return ((TubeTrussData)data).Diag3;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static TubeTrussData.SectionPosition GetDiag3Position(object data)
		{
			return ((TubeTrussData)data).Diag3Position;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetDiag3Material(object data)
		{
			return ((TubeTrussData)data).Diag3Material;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetDiag3Section(object data)
		{
			return ((TubeTrussData)data).Diag3Section;
		}

		/// <summary>
		/// Returns the third diagonal's weld thickness as a double.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static double GetWeldThickDiag3(object data)
		{
			return ((TubeTrussData)data).WeldThickDiag3;
		}

		/// <summary>
		/// Reads the lowercase member e0 of TubeTrussData as a double.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static double GetE0(object data)
		{
			return ((TubeTrussData)data).e0;
		}

		/// <summary>
		/// The gap getters g, g1 and g2 read lowercase double members of TubeTrussData. SetResultG
		/// and its siblings write result members with the same names.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static double GetG(object data)
		{
			return ((TubeTrussData)data).g;
		}

		/// <summary>
		/// Returns g1 as a double, by the same pattern as GetG.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static double GetG1(object data)
		{
			return ((TubeTrussData)data).g1;
		}

		/// <summary>
		/// Returns g2 as a double, by the same pattern as GetG.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static double GetG2(object data)
		{
			return ((TubeTrussData)data).g2;
		}

		/// <summary>
		/// Casts to ElementData, not TubeTrussData, and returns its CodeParameters as object. The
		/// GetGamma helpers cast that object to CodeParametersData.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetCodeParameters(object element)
		{
			return ((ElementData)element).CodeParameters;
		}

		/// <summary>
		/// Returns PartialSafetyCoeffM0 from a CodeParametersData as a double.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static double GetGammaM0(object parameters)
		{
			return ((CodeParametersData)parameters).PartialSafetyCoeffM0;
		}

		/// <summary>
		/// Returns PartialSafetyCoeffM1 as a double, by the same cast as GetGammaM0.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static double GetGammaM1(object parameters)
		{
			return ((CodeParametersData)parameters).PartialSafetyCoeffM1;
		}

		/// <summary>
		/// Returns PartialSafetyCoeffM2 as a double, by the same cast as GetGammaM0.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static double GetGammaM2(object parameters)
		{
			return ((CodeParametersData)parameters).PartialSafetyCoeffM2;
		}

		/// <summary>
		/// Returns PartialSafetyCoeffM5 as a double. No M3 or M4 getter appears among these
		/// helpers.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static double GetGammaM5(object parameters)
		{
			return ((CodeParametersData)parameters).PartialSafetyCoeffM5;
		}

		/// <summary>
		/// The SetIs helpers write one boolean flag on a TubeTrussResultData and return nothing.
		/// The caller decides the value.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetIsE0(object result, bool value)
		{
			((TubeTrussResultData)result).Is_e0 = value;
		}

		/// <summary>
		/// Writes the Is_g flag, the boolean counterpart to the g value stored by SetResultG.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetIsG(object result, bool value)
		{
			((TubeTrussResultData)result).Is_g = value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetIsG1(object result, bool value)
		{
			((TubeTrussResultData)result).Is_g1 = value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetIsG2(object result, bool value)
		{
			((TubeTrussResultData)result).Is_g2 = value;
		}

		/// <summary>
		/// The SetIsDiag helpers write the IsDiag1, IsDiag2 and IsDiag3 flags, one per diagonal.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetIsDiag1(object result, bool value)
		{
			((TubeTrussResultData)result).IsDiag1 = value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetIsDiag2(object result, bool value)
		{
			((TubeTrussResultData)result).IsDiag2 = value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetIsDiag3(object result, bool value)
		{
			((TubeTrussResultData)result).IsDiag3 = value;
		}

		/// <summary>
		/// The plate flags use the names Is_HorPlate and Is_VerPlate.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetIsHorPlate(object result, bool value)
		{
			((TubeTrussResultData)result).Is_HorPlate = value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetIsVerPlate(object result, bool value)
		{
			((TubeTrussResultData)result).Is_VerPlate = value;
		}

		/// <summary>
		/// Converts a double to ResultDouble with the cast that ResultDouble supports and returns
		/// it as object, ready for the SetResult setters below.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object ToResultDouble(double d)
		{
			return (ResultDouble)d;
		}

		/// <summary>
		/// The value must already be a ResultDouble, for example from ToResultDouble. Passing a raw
		/// boxed double fails the cast.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetResultG(object result, object value)
		{
			((TubeTrussResultData)result).g = (ResultDouble)value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetResultG1(object result, object value)
		{
			((TubeTrussResultData)result).g1 = (ResultDouble)value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetResultG2(object result, object value)
		{
			((TubeTrussResultData)result).g2 = (ResultDouble)value;
		}

		/// <summary>
		/// The gammaM setters store partial safety factors on the result, each taken as a
		/// ResultDouble object. No gammaM0 setter appears among these helpers.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetResultGammaM1(object result, object value)
		{
			((TubeTrussResultData)result).gammaM1 = (ResultDouble)value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetResultGammaM2(object result, object value)
		{
			((TubeTrussResultData)result).gammaM2 = (ResultDouble)value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetResultGammaM5(object result, object value)
		{
			((TubeTrussResultData)result).gammaM5 = (ResultDouble)value;
		}

		/// <summary>
		/// Stores aw2 on the result; SetResultAw3 does the same for aw3. Both expect ResultDouble
		/// values.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetResultAw2(object result, object value)
		{
			((TubeTrussResultData)result).aw2 = (ResultDouble)value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetResultAw3(object result, object value)
		{
			((TubeTrussResultData)result).aw3 = (ResultDouble)value;
		}

		/// <summary>
		/// Reads TubeTrussCases from an IssueData and returns it as object, with no cast to any
		/// collection type.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetTubeTrussCases(object issue)
		{
			return ((IssueData)issue).TubeTrussCases;
		}

		/// <summary>
		/// Requires a Collection&lt;TubeTrussForces&gt; exactly, or a type derived from it, such as
		/// the value GetTubeTrussForces returns if that member has this type.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int GetForcesCount(object forces)
		{
			return ((Collection<TubeTrussForces>)forces).Count;
		}

		/// <summary>
		/// Returns the issue's TubeTrussForces as object, without copying or filtering it.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetTubeTrussForces(object issue)
		{
			return ((IssueData)issue).TubeTrussForces;
		}

		/// <summary>
		/// Casts to ForceData, so the argument must be that type and not TubeTrussForces. Returns
		/// Name as object.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetForceName(object force)
		{
			return ((ForceData)force).Name;
		}

		/// <summary>
		/// Casts value to string, so a null value is stored as null, while a non-string value
		/// throws InvalidCastException.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetResultForceName(object result, object value)
		{
			((TubeTrussResultData)result).ForceName = (string)value;
		}

		/// <summary>
		/// Returns Chord1Forces as object; GetNBarForce, GetVBarForce and GetMoment cast it to
		/// ForcesData.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetChord1Forces(object forces)
		{
			return ((TubeTrussForces)forces).Chord1Forces;
		}

		/// <summary>
		/// Returns the NBarForce double unchanged; any scaling is left to ValueToKilo.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static double GetNBarForce(object forces)
		{
			return ((ForcesData)forces).NBarForce;
		}

		/// <summary>
		/// Forwards the value to Units.ValueToKilo and returns its result, so units logic stays in
		/// one place.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static double ValueToKilo(double value)
		{
			return Units.ValueToKilo(value);
		}

		/// <summary>
		/// The N, V and M setters share one shape: the result is cast to TubeTrussResultData and
		/// the value to ResultDouble before the member is written.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetN01Ed(object result, object value)
		{
			((TubeTrussResultData)result).N01Ed = (ResultDouble)value;
		}

		/// <summary>
		/// Returns VBarForce from a ForcesData as a double.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static double GetVBarForce(object forces)
		{
			return ((ForcesData)forces).VBarForce;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetV01Ed(object result, object value)
		{
			((TubeTrussResultData)result).V01Ed = (ResultDouble)value;
		}

		/// <summary>
		/// Returns Moment from a ForcesData as a double.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static double GetMoment(object forces)
		{
			return ((ForcesData)forces).Moment;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetM01Ed(object result, object value)
		{
			((TubeTrussResultData)result).M01Ed = (ResultDouble)value;
		}

		/// <summary>
		/// Second-chord counterpart of GetChord1Forces, whose result is read by the same ForcesData
		/// helpers.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetChord2Forces(object forces)
		{
			return ((TubeTrussForces)forces).Chord2Forces;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetN02Ed(object result, object value)
		{
			((TubeTrussResultData)result).N02Ed = (ResultDouble)value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetV02Ed(object result, object value)
		{
			((TubeTrussResultData)result).V02Ed = (ResultDouble)value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetM02Ed(object result, object value)
		{
			((TubeTrussResultData)result).M02Ed = (ResultDouble)value;
		}

		/// <summary>
		/// Returns Diag1Forces as object, for the ForcesData helpers.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetDiag1Forces(object forces)
		{
			return ((TubeTrussForces)forces).Diag1Forces;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetDiag2Forces(object forces)
		{
			return ((TubeTrussForces)forces).Diag2Forces;
		}

		/// <summary>
		/// Stores N2Ed; GetN2Ed below reads the same member back as object.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetN2Ed(object result, object value)
		{
			((TubeTrussResultData)result).N2Ed = (ResultDouble)value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetM2Ed(object result, object value)
		{
			((TubeTrussResultData)result).M2Ed = (ResultDouble)value;
		}

		/// <summary>
		/// Returns Diag3Forces as object, for the ForcesData helpers.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetDiag3Forces(object forces)
		{
			return ((TubeTrussForces)forces).Diag3Forces;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetN3Ed(object result, object value)
		{
			((TubeTrussResultData)result).N3Ed = (ResultDouble)value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetM3Ed(object result, object value)
		{
			((TubeTrussResultData)result).M3Ed = (ResultDouble)value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetN1Ed(object result, object value)
		{
			((TubeTrussResultData)result).N1Ed = (ResultDouble)value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetM1Ed(object result, object value)
		{
			((TubeTrussResultData)result).M1Ed = (ResultDouble)value;
		}

		/// <summary>
		/// Returns the stored N2Ed as object; pass it to GetResultValue or ResultToDouble to get a
		/// double.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetN2Ed(object result)
		{
			return ((TubeTrussResultData)result).N2Ed;
		}

		/// <summary>
		/// Reads the Value member of a ResultDouble. ResultToDouble gets its double through the
		/// (double) cast instead.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static double GetResultValue(object result)
		{
			return ((ResultDouble)result).Value;
		}

		/// <summary>
		/// Returns the stored N1Ed as object.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetN1Ed(object result)
		{
			return ((TubeTrussResultData)result).N1Ed;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetN3Ed(object result)
		{
			return ((TubeTrussResultData)result).N3Ed;
		}

		/// <summary>
		/// Math.Abs of a negative input flips its sign, for example -12.5 becomes 12.5, and NaN
		/// stays NaN.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static double MathAbs(double value)
		{
			return Math.Abs(value);
		}

		/// <summary>
		/// Writes Value on the ResultDouble passed in. Together with the N getters and MathAbs, a
		/// caller can reset a stored force to its magnitude.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetResultValue(object result, double value)
		{
			((ResultDouble)result).Value = value;
		}

		/// <summary>
		/// Math.Max returns the larger of the two, for example 3 for (3, -5), and returns NaN if
		/// either input is NaN.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static double MathMax(double first, double second)
		{
			return Math.Max(first, second);
		}

		/// <summary>
		/// Returns the stored N02Ed as object.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetN02Ed(object result)
		{
			return ((TubeTrussResultData)result).N02Ed;
		}

		/// <summary>
		/// Unboxes a ResultDouble and converts it with the (double) cast that ResultDouble
		/// supports.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static double ResultToDouble(object result)
		{
			return (double)((ResultDouble)result);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetN01Ed(object result)
		{
			return ((TubeTrussResultData)result).N01Ed;
		}

		/// <summary>
		/// Reads TubeTrussRatio as a double from an IssueData.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static double GetTubeTrussRatio(object issue)
		{
			return ((IssueData)issue).TubeTrussRatio;
		}

		/// <summary>
		/// Writes SpliceRatio on an IssueData, a different member from the TubeTrussRatio that
		/// GetTubeTrussRatio reads.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetSpliceRatio(object issue, double value)
		{
			((IssueData)issue).SpliceRatio = value;
		}

		/// <summary>
		/// Returns the Warnings member of a result as object; AddToList casts an object like this
		/// to ArrayList.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetWarnings(object result)
		{
			return ((TubeTrussResultData)result).Warnings;
		}

		/// <summary>
		/// Casts to GeometryMessage and returns the text from its GetConditionText method as
		/// object.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetConditionText(object message)
		{
			return ((GeometryMessage)message).GetConditionText();
		}

		/// <summary>
		/// ArrayList.Add returns the zero-based index of the new item, so adding to a list of two
		/// items returns 2.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int AddToList(object list, object item)
		{
			return ((ArrayList)list).Add(item);
		}

		/// <summary>
		/// The profile result setters take ProfileResultData; the plate setters below take
		/// PlateResultData.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetResultChord(object result, object value)
		{
			((TubeTrussResultData)result).Chord = (ProfileResultData)value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetResultDiag1(object result, object value)
		{
			((TubeTrussResultData)result).Diag1 = (ProfileResultData)value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetResultDiag2(object result, object value)
		{
			((TubeTrussResultData)result).Diag2 = (ProfileResultData)value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetResultDiag3(object result, object value)
		{
			((TubeTrussResultData)result).Diag3 = (ProfileResultData)value;
		}

		/// <summary>
		/// Returns the horizontal plate's material as object, for the GetMaterial helpers.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetHorizontalPlateMaterial(object data)
		{
			return ((TubeTrussData)data).HorizontalPlateMaterial;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetResultHorPlate(object result, object value)
		{
			((TubeTrussResultData)result).HorPlate = (PlateResultData)value;
		}

		/// <summary>
		/// Returns the vertical plate's material as object.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetVerticalPlateMaterial(object data)
		{
			return ((TubeTrussData)data).VerticalPlateMaterial;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetResultVerPlate(object result, object value)
		{
			((TubeTrussResultData)result).VerPlate = (PlateResultData)value;
		}

		/// <summary>
		/// Math.Sin expects radians, so an angle in degrees must be converted first; for example,
		/// 30 degrees is about 0.5236 radians and gives 0.5.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static double MathSin(double value)
		{
			return Math.Sin(value);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetM01Ed(object result)
		{
			return ((TubeTrussResultData)result).M01Ed;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetM02Ed(object result)
		{
			return ((TubeTrussResultData)result).M02Ed;
		}

		/// <summary>
		/// Math.Min returns the smaller of the two, for example -5 for (3, -5), with NaN whenever
		/// either input is NaN.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static double MathMin(double first, double second)
		{
			return Math.Min(first, second);
		}

		/// <summary>
		/// Math.Sqrt returns NaN for a negative input rather than throwing.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static double MathSqrt(double value)
		{
			return Math.Sqrt(value);
		}

		/// <summary>
		/// Math.Pow raises value to power, for example (2, 3) gives 8; a negative base with a
		/// fractional power gives NaN.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static double MathPow(double value, double power)
		{
			return Math.Pow(value, power);
		}

		/// <summary>
		/// Math.Cos also expects radians; for example, 60 degrees is about 1.0472 radians and gives
		/// 0.5.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static double MathCos(double value)
		{
			return Math.Cos(value);
		}

		/// <summary>
		/// Requires a List&lt;GeometryMessage&gt;, which is a different type from the ArrayList
		/// that AddToList expects.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int GetMessageCount(object messages)
		{
			return ((List<GeometryMessage>)messages).Count;
		}
	}
}
