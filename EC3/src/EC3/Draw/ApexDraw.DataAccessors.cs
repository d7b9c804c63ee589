/*
 * Gives the apex drawing code one static, non-inlined entry point for each read or write it makes
 * on apex data, drawing controls, resources, brushes and System.Math. Every accessor takes its
 * subject as object and casts it inside, so a mismatched argument fails at run time with
 * InvalidCastException, and a null one fails when a member is read. Values flow from ApexData
 * through getters such as GetPlate1, GetBolt or GetBeam1Section, whose object results go back into
 * the PlateData, BoltData and ProfileData readers. The numbers pass through the math wrappers into
 * setters on Profile, Plate, Boltmap, Dimension, Marks and Forces, and each of these six types has
 * a wrapper that calls Draw with a Canvas. No state is kept here: each method touches only its
 * arguments or static library values.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using EC3.Data;
using EC3.Properties;
using BraveRex.OldControls;
namespace EC3.Draw
{
    /// <summary>
    /// Apex geometry表示クラス.
    /// </summary>
    public partial class ApexDraw
    {
        #region ADD_PMKLIB_BUG_No27_20150202   

        /// <summary>
        /// A target of any type other than StiffenerData throws InvalidCastException. A null target
        /// passes the cast and then throws NullReferenceException when Height is read; the same
        /// holds for every reader below.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetStiffenerHeight(object target)
        {
            return ((StiffenerData)target).Height;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetStiffenerFlangeThickness(object target)
        {
            // Flange thickness of the stiffener. Callers should read it only when the stiffener
            // has a flange; see GetStiffenerIsFalnge.
            return ((StiffenerData)target).FlangeThickness;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetStiffenerLower(object target)
        {
            // Returns the lower stiffener as object, so a caller must pass it back to a
            // StiffenerData reader such as GetStiffenerHeight or GetStiffenerLength.
            return ((ApexData)target).StiffenerLower;
        }

        /// <summary>
        /// Passes both arguments to Utils.ConvertAngle unchanged and returns its result. Cosine,
        /// Sine and TangentOf take radians, as Math does, so any angle held in another unit has to
        /// come through here first.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double ConvertAngle(double angle, bool toDegrees)
        {
            return Utils.ConvertAngle(angle, toDegrees);
        }

        /// <summary>
        /// Math.Cos works in radians: Cosine(Math.PI / 3) gives about 0.5, while Cosine(60) gives
        /// about -0.95. An angle in degrees has to be converted before it is passed here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double Cosine(double angle)
        {
            return Math.Cos(angle);
        }

        /// <summary>
        /// Reads the height of the PlateData record. The drawn control's height comes from
        /// GetDrawnPlateHeight, which casts to Plate instead, so passing one type to the other
        /// method throws InvalidCastException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetPlateHeight(object target)
        {
            return ((PlateData)target).Height;
        }

        /// <summary>
        /// FrameworkElement.Height accepts NaN, which means auto size, and any finite non-negative
        /// value. A negative value or positive infinity throws ArgumentException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetHeight(object target, double value)
        {
            ((FrameworkElement)target).Height = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetStiffenerLength(object target)
        {
            return ((StiffenerData)target).Length;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetPlate1(object target)
        {
            // Returns the first end plate, pairing with GetPlate2 for the second one.
            return ((ApexData)target).Plate1;
        }

        /// <summary>
        /// Reads Thickness from the PlateData record. GetPlateThick reads the property named Thick
        /// on the drawn Plate, which is a different type and a different property.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetPlateThickness(object target)
        {
            return ((PlateData)target).Thickness;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetStiffenerFlangeWidth(object target)
        {
            return ((StiffenerData)target).FlangeWidth;
        }

        /// <summary>
        /// The same validation as in SetHeight applies: NaN or a finite value of 0 or more is
        /// accepted, and a negative value throws ArgumentException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetWidth(object target, double value)
        {
            ((FrameworkElement)target).Width = value;
        }

        /// <summary>
        /// Together with GetPlateHeight and GetPlateThickness, this is one of the three plate
        /// measures read here from PlateData.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetPlateWidth(object target)
        {
            return ((PlateData)target).Width;
        }

        /// <summary>
        /// Reads Width from ProfileData, the section record. The drawn Profile control is read
        /// through GetDrawnProfileHeight, GetProfileLength and GetProfileTf instead.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetSectionWidth(object target)
        {
            return ((ProfileData)target).Width;
        }

        /// <summary>
        /// Math.Round with a digit count rounds half to even by default: RoundTo(0.125, 2) gives
        /// 0.12 and RoundTo(0.375, 2) gives 0.38. A digit count outside 0 to 15 throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double RoundTo(double value, int digits)
        {
            return Math.Round(value, digits);
        }

        /// <summary>
        /// Point is a struct, so the value is copied into TransformOrigin, and later changes to the
        /// caller's variable do not reach the profile.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetProfileTransformOrigin(object target, Point value)
        {
            ((Profile)target).TransformOrigin = value;
        }

        /// <summary>
        /// The geometry argument is cast to Geometry. A null argument passes the cast and is stored
        /// as null, while any non-Geometry object throws InvalidCastException before the
        /// assignment.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetProfileCutObject(object target, object geometry)
        {
            ((Profile)target).CutObject = (Geometry)geometry;
        }

        /// <summary>
        /// Returns the panel's own UIElementCollection rather than a copy, so calling ClearChildren
        /// on the result empties the panel itself.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetChildren(object target)
        {
            return ((Panel)target).Children;
        }

        /// <summary>
        /// Expects the collection from GetChildren and removes every element in it. Elements drawn
        /// onto the panel after this call remain, and anything drawn before it is gone.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ClearChildren(object target)
        {
            ((UIElementCollection)target).Clear();
        }

        /// <summary>
        /// Returns a generated resource property typed as object. A caller that needs a specific
        /// type must cast it, and the same applies to every GetAll...Text and GetApexGeom...Text
        /// method here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAllEpuText()
        {
            return EC3.Properties.Resources.All_epu;
        }

        /// <summary>
        /// Assigns Location1 only. Among these methods, DrawDimension is the only one that calls
        /// Draw on a Dimension.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDimensionLocation1(object target, Dimension.DimmLocation value)
        {
            ((Dimension)target).Location1 = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDimensionTextScale(object target, double value)
        {
            ((Dimension)target).TextScale = value;
        }

        /// <summary>
        /// The control argument is cast to Control, so any Control subtype is accepted and a null
        /// argument is stored as null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDimensionTextBoxControl(object target, object control)
        {
            ((Dimension)target).TextBoxControl = (Control)control;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDimensionScaleTransOrigin(object target, Point value)
        {
            ((Dimension)target).ScaleTransOrigin = value;
        }

        /// <summary>
        /// The target is cast to Dimension and then the canvas to Canvas, both before Draw runs. A
        /// wrong type in either argument throws InvalidCastException and nothing is drawn.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DrawDimension(object target, object canvas)
        {
            ((Dimension)target).Draw((Canvas)canvas);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetEndPlateLower(object target)
        {
            // Lower end plate value read from ApexData, paired with EndPlateUpper in GetEndPlateUpper.
            return ((ApexData)target).EndPlateLower;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAllEplText()
        {
            return EC3.Properties.Resources.All_epl;
        }

        /// <summary>
        /// Writes the property spelled StrockeThickness on Dimension. Marks, Boltmap, Plate and
        /// Profile each have their own setter for a property of the same name.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDimensionStrokeThickness(object target, double value)
        {
            ((Dimension)target).StrockeThickness = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAllTText()
        {
            return EC3.Properties.Resources.All_t;
        }

        /// <summary>
        /// Takes the Dimension.Location type, which is distinct from the Dimension.Position type
        /// taken by SetDimensionTextPosition.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDimensionTextLocation(object target, Dimension.Location value)
        {
            ((Dimension)target).TextLocation = value;
        }

        /// <summary>
        /// Returns a copy of InsertionPoint, because Point is a value type, so changing the result
        /// does not move the profile. Among these methods, only Plate has an insertion point
        /// setter.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Point GetProfileInsertionPoint(object target)
        {
            return ((Profile)target).InsertionPoint;
        }

        /// <summary>
        /// Math.Sin also takes radians: Sine(Math.PI / 6) gives about 0.5.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double Sine(double angle)
        {
            return Math.Sin(angle);
        }

        /// <summary>
        /// Math.Pow follows IEEE rules: Power(2, 3) is 8 and Power(9, 0.5) is 3. A negative base
        /// with a fractional power, such as Power(-8, 1.0 / 3), gives NaN rather than -2.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double Power(double value, double power)
        {
            return Math.Pow(value, power);
        }

        /// <summary>
        /// The Marks setters mirror the Dimension ones: text box control, text scale, scale origin
        /// and stroke thickness. DrawMark then calls Draw with a Canvas.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetMarkTextBoxControl(object target, object control)
        {
            ((BraveRex.OldControls.Marks)target).TextBoxControl = (Control)control;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetMarkTextScale(object target, double value)
        {
            ((BraveRex.OldControls.Marks)target).TextScale = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetMarkScaleTransOrigin(object target, Point value)
        {
            ((BraveRex.OldControls.Marks)target).ScaleTransOrigin = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetMarkStrokeThickness(object target, double value)
        {
            ((BraveRex.OldControls.Marks)target).StrockeThickness = value;
        }

        /// <summary>
        /// Casts in the same order as DrawDimension: first the target to Marks, then the canvas to
        /// Canvas.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DrawMark(object target, object canvas)
        {
            ((BraveRex.OldControls.Marks)target).Draw((Canvas)canvas);
        }

        /// <summary>
        /// Reads Height from the drawn Plate control, not from PlateData. A PlateData passed here
        /// throws InvalidCastException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetDrawnPlateHeight(object target)
        {
            return ((Plate)target).Height;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAllTwsuText()
        {
            return EC3.Properties.Resources.All_twsu;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDimensionTextPosition(object target, Dimension.Position value)
        {
            ((Dimension)target).TextPosition = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDimensionExtBeyondTicks(object target, double value)
        {
            ((Dimension)target).ExtBeyondTicks = value;
        }

        /// <summary>
        /// Math.Sqrt returns NaN for a negative argument instead of throwing: SquareRoot(16) is 4,
        /// while SquareRoot(-4) is NaN, and that NaN carries through any later arithmetic.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double SquareRoot(double value)
        {
            return Math.Sqrt(value);
        }

        /// <summary>
        /// Reads Height from the drawn Profile control. Compare GetSectionWidth, which reads the
        /// ProfileData record instead.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetDrawnProfileHeight(object target)
        {
            return ((Profile)target).Height;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAllLsuText()
        {
            return EC3.Properties.Resources.All_lsu;
        }

        /// <summary>
        /// Returns the stored value as it is. Neither end plate value has a setter among these
        /// methods.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetEndPlateUpper(object target)
        {
            return ((ApexData)target).EndPlateUpper;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAllHsuText()
        {
            return EC3.Properties.Resources.All_hsu;
        }

        /// <summary>
        /// Returns the flag spelled IsFalnge. GetStiffenerFlangeThickness and
        /// GetStiffenerFlangeWidth do not check this flag, so they return whatever values the
        /// record holds, whatever the flag says.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool GetStiffenerIsFalnge(object target)
        {
            return ((StiffenerData)target).IsFalnge;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAllBfsuText()
        {
            return EC3.Properties.Resources.All_bfsu;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAllTfsuText()
        {
            return EC3.Properties.Resources.All_tfsu;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAllHslText()
        {
            return EC3.Properties.Resources.All_hsl;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDimensionOffsetFromOrigin(object target, double value)
        {
            ((Dimension)target).OffsetFromOrigin = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAllLslText()
        {
            return EC3.Properties.Resources.All_lsl;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAllTwslText()
        {
            return EC3.Properties.Resources.All_twsl;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAllBfslText()
        {
            return EC3.Properties.Resources.All_bfsl;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAllTfslText()
        {
            return EC3.Properties.Resources.All_tfsl;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAllHpText()
        {
            return EC3.Properties.Resources.All_hp;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAllWpText()
        {
            return EC3.Properties.Resources.All_wp;
        }

        /// <summary>
        /// Returns Bolt as object. The BoltData readers below cast it back, so they succeed only if
        /// what is stored there is a BoltData.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBolt(object target)
        {
            return ((ApexData)target).Bolt;
        }

        /// <summary>
        /// DistanceUpper, DistanceLower and DistanceSide are read through three separate methods.
        /// Each returns its field with no check on sign or range.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetBoltDistanceUpper(object target)
        {
            return ((BoltData)target).DistanceUpper;
        }

        /// <summary>
        /// The cast is to List&lt;double&gt; exactly, so a List&lt;int&gt;, a double[] or any other
        /// collection throws InvalidCastException. A null list throws NullReferenceException, and
        /// an empty list gives 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetListCount(object target)
        {
            return ((List<double>)target).Count;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetBoltWidth(object target)
        {
            return ((BoltData)target).Width;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetBoltDiameter(object target)
        {
            return ((BoltData)target).Diameter;
        }

        /// <summary>
        /// Sets only the hole diameter. The bolt head values go through the separate calls
        /// SetBoltmapHeadDiam and SetBoltmapHeadHeight.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBoltmapHoleDiam(object target, double value)
        {
            ((Boltmap)target).HoleDiam = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetBoltHeadDiameter(object target)
        {
            return ((BoltData)target).HeadDiameter;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBoltmapHeadDiam(object target, double value)
        {
            ((Boltmap)target).HeadDiam = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetBoltHeadHeight(object target)
        {
            return ((BoltData)target).HeadHeight;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBoltmapHeadHeight(object target, double value)
        {
            ((Boltmap)target).HeadHeight = value;
        }

        /// <summary>
        /// Returns Plate2 as object with no null check. A null result that reaches a PlateData
        /// reader throws NullReferenceException there.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetPlate2(object target)
        {
            return ((ApexData)target).Plate2;
        }

        /// <summary>
        /// Takes Boltmap.ViewType, a nested type distinct from the Plate.ViewType and
        /// Profile.ViewType used by SetPlateView and SetProfileView.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBoltmapView(object target, Boltmap.ViewType value)
        {
            ((Boltmap)target).View = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBoltmapScaleTransOrigin(object target, Point value)
        {
            ((Boltmap)target).ScaleTransOrigin = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBoltmapStrokeThickness(object target, double value)
        {
            ((Boltmap)target).StrockeThickness = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DrawBoltmapOnCanvas(object target, object canvas)
        {
            ((Boltmap)target).Draw((Canvas)canvas);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetBoltDistanceSide(object target)
        {
            return ((BoltData)target).DistanceSide;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAllDsText()
        {
            return EC3.Properties.Resources.All_ds;
        }

        /// <summary>
        /// Returns EndPoint by value, so the caller can change the copy freely without moving the
        /// dimension. GetDimensionStartPoint behaves the same way for the other end.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Point GetDimensionEndPoint(object target)
        {
            return ((Dimension)target).EndPoint;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAllW1Text()
        {
            return EC3.Properties.Resources.All_w1;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetBoltDistanceLower(object target)
        {
            return ((BoltData)target).DistanceLower;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAllDlText()
        {
            return EC3.Properties.Resources.All_dl;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Point GetDimensionStartPoint(object target)
        {
            return ((Dimension)target).StartPoint;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAllAbcText()
        {
            return EC3.Properties.Resources.All_abc;
        }

        /// <summary>
        /// Reads the flange thickness of the ProfileData section record. GetProfileTf reads tf from
        /// the drawn Profile instead.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetSectionFlangeThickness(object target)
        {
            return ((ProfileData)target).FlangeThickness;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAllAfText()
        {
            return EC3.Properties.Resources.All_af;
        }

        /// <summary>
        /// Reads the property named Thick on the drawn Plate control. The data-side thickness comes
        /// from GetPlateThickness on PlateData.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetPlateThick(object target)
        {
            return ((Plate)target).Thick;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAllAsuText()
        {
            return EC3.Properties.Resources.All_asu;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetSectionWebThickness(object target)
        {
            return ((ProfileData)target).WebThickness;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAllAwText()
        {
            return EC3.Properties.Resources.All_aw;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAllNText()
        {
            return EC3.Properties.Resources.All_N;
        }

        /// <summary>
        /// Forces receives its text box control, transform origin and rotation angle through the
        /// setters here, and DrawForcesOnCanvas then calls Draw. A null control passes the cast and
        /// is stored as null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetForcesTextBoxControl(object target, object control)
        {
            ((Forces)target).TextBoxControl = (Control)control;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetForcesTransformOrigin(object target, Point value)
        {
            ((Forces)target).TransformOrigin = value;
        }

        /// <summary>
        /// Returns Angle with no unit change. If the stored angle is in degrees, it must go through
        /// ConvertAngle before Cosine, Sine or TangentOf, which take radians.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetAngle(object target)
        {
            return ((ApexData)target).Angle;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetForcesRotationAngle(object target, double value)
        {
            ((Forces)target).RotationAngle = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DrawForcesOnCanvas(object target, object canvas)
        {
            ((Forces)target).Draw((Canvas)canvas);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAllVText()
        {
            return EC3.Properties.Resources.All_V;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAllMText()
        {
            return EC3.Properties.Resources.All_M;
        }

        /// <summary>
        /// The Plate setters here cover view, sensitivity, stroke thickness, scale origin, type,
        /// insertion point and fill color. DrawPlate is the only Plate call that takes a Canvas.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPlateView(object target, Plate.ViewType value)
        {
            ((Plate)target).View = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPlateIsSensitive(object target, bool value)
        {
            ((Plate)target).IsSensitive = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPlateStrokeThickness(object target, double value)
        {
            ((Plate)target).StrockeThickness = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DrawPlate(object target, object canvas)
        {
            ((Plate)target).Draw((Canvas)canvas);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPlateScaleTransOrigin(object target, Point value)
        {
            ((Plate)target).ScaleTransOrigin = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetProfileSideDirection(object target, Profile.Direction value)
        {
            ((Profile)target).SideDirection = value;
        }

        /// <summary>
        /// Returns the shared Brushes.Black, a frozen SolidColorBrush, so it passes the cast in
        /// SetProfileStrokeColor. Trying to change its Color throws InvalidOperationException
        /// because it is frozen.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBlackBrush()
        {
            return System.Windows.Media.Brushes.Black;
        }

        /// <summary>
        /// The brush must be a SolidColorBrush. Any other Brush, such as a LinearGradientBrush,
        /// throws InvalidCastException, so gradients cannot be set through this method.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetProfileStrokeColor(object target, object brush)
        {
            ((Profile)target).StrokeColor = (SolidColorBrush)brush;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBlueBrush()
        {
            return System.Windows.Media.Brushes.Blue;
        }

        /// <summary>
        /// Uses the same SolidColorBrush cast as SetProfileStrokeColor, and the result of
        /// GetBlueBrush passes it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetProfileSelectedColor(object target, object brush)
        {
            ((Profile)target).SelectedColor = (SolidColorBrush)brush;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetProfileIsSensitive(object target, bool value)
        {
            ((Profile)target).IsSensitive = value;
        }

        /// <summary>
        /// GetProfileLength reads back the same Length property that this setter writes on a drawn
        /// Profile.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetProfileLength(object target, double value)
        {
            ((Profile)target).Length = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetProfileRotationAngle(object target, double value)
        {
            ((Profile)target).RotationAngle = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetProfileStrokeThickness(object target, double value)
        {
            ((Profile)target).StrockeThickness = value;
        }

        /// <summary>
        /// Writes the property spelled StratAxisLength, which is separate from the Length set by
        /// SetProfileLength.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetProfileStratAxisLength(object target, double value)
        {
            ((Profile)target).StratAxisLength = value;
        }

        /// <summary>
        /// The target is cast to Profile before the canvas is cast to Canvas, and a wrong type in
        /// either throws InvalidCastException before Draw runs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DrawProfile(object target, object canvas)
        {
            ((Profile)target).Draw((Canvas)canvas);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetProfileView(object target, Profile.ViewType value)
        {
            ((Profile)target).View = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetProfileScaleTransOrigin(object target, Point value)
        {
            ((Profile)target).ScaleTransOrigin = value;
        }

        /// <summary>
        /// Returns Beam2Section as object without a cast. Section readers such as GetSectionWidth
        /// cast it to ProfileData and throw if another type is stored.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBeam2Section(object target)
        {
            return ((ApexData)target).Beam2Section;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetProfileLength(object target)
        {
            return ((Profile)target).Length;
        }

        /// <summary>
        /// Math.Tan takes radians and grows without bound near a right angle: TangentOf(Math.PI /
        /// 4) is about 1. TangentOf(Math.PI / 2) gives a very large finite number rather than
        /// infinity, because PI / 2 is not exact in a double.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double TangentOf(double angle)
        {
            return Math.Tan(angle);
        }

        /// <summary>
        /// Reads the lower-case tf member of the drawn Profile, a different type from the
        /// ProfileData read by GetSectionFlangeThickness.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetProfileTf(object target)
        {
            return ((Profile)target).tf;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetApexGeomBeam2Text()
        {
            return EC3.Properties.Resources.ApexGeom_Beam2;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBeam1Section(object target)
        {
            return ((ApexData)target).Beam1Section;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetApexGeomBeam1Text()
        {
            return EC3.Properties.Resources.ApexGeom_Beam1;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPlateType(object target, Plate.PlateType value)
        {
            ((Plate)target).Type = value;
        }

        /// <summary>
        /// The Point is copied into InsertionPoint, so later changes to the caller's variable do
        /// not move the plate.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPlateInsertionPoint(object target, Point value)
        {
            ((Plate)target).InsertionPoint = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetBeam1HeightAngle(object target)
        {
            // Returns the stored Beam1HeightAngle, which SetBeam1HeightAngle can overwrite.
            return ((ApexData)target).Beam1HeightAngle;
        }

        /// <summary>
        /// Writes to the ApexData object passed in, so the new value is seen through every
        /// reference to that object, including later GetBeam1HeightAngle calls.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBeam1HeightAngle(object target, double value)
        {
            ((ApexData)target).Beam1HeightAngle = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetApexGeomEndplatesText()
        {
            return EC3.Properties.Resources.ApexGeom_Endplates;
        }

        /// <summary>
        /// Returns the shared, frozen Brushes.Gray, which is a SolidColorBrush and so passes the
        /// cast in SetPlateFillColor.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetGrayBrush()
        {
            return System.Windows.Media.Brushes.Gray;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetStiffenerThickness(object target)
        {
            // Plate thickness of the stiffener, which is distinct from its flange thickness read
            // by GetStiffenerFlangeThickness.
            return ((StiffenerData)target).Thickness;
        }

        /// <summary>
        /// Uses the same SolidColorBrush cast as the Profile color setters. A null brush passes the
        /// cast and is stored as null, while any other Brush type throws InvalidCastException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPlateFillColor(object target, object brush)
        {
            ((Plate)target).FillColor = (SolidColorBrush)brush;
        }

        #endregion
    }
}
