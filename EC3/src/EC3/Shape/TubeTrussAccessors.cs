/*
 * Gives the truss drawing code one static call per step. Each method takes its arguments as object
 * and casts them to the type it expects: the truss data, a WPF element or brush, or a drawing
 * control. It then reads one value, sets one property, or calls one Draw. No method keeps state;
 * all state lives in the objects passed in. Every method is marked NoInlining, so the runtime
 * keeps each as its own call and does not fold it into callers. A wrong argument type fails at the
 * cast with InvalidCastException, and a null argument fails at the member access with
 * NullReferenceException.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using EC3.Data;
using EC3.Draw;
using Profile = BraveRex.OldControls.Profile;

namespace EC3.Shape
{
  /// <summary>
  /// Accessors used while drawing the tubular truss and its elements.
  /// </summary>
  internal partial class TubeTrussAccessors
  {
    #region Truss data

    /// <summary>
    /// The cast requires a TubeTrussData instance, so any other object throws InvalidCastException
    /// before the node type is read.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static TubeTrussData.NodeType GetNode(object data)
    {
      return ((TubeTrussData)data).Node;
    }

    /// <summary>
    /// The diagonal flags are read one per call, and the three getters differ only in which
    /// existence flag they return.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static bool GetIsDiag1Exist(object data)
    {
      return ((TubeTrussData)data).IsDiag1Exist;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static bool GetIsDiag2Exist(object data)
    {
      return ((TubeTrussData)data).IsDiag2Exist;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static bool GetIsDiag3Exist(object data)
    {
      return ((TubeTrussData)data).IsDiag3Exist;
    }

    /// <summary>
    /// Returns the overlap setting as stored; no check here ties it to the diagonal existence flags
    /// above.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static TubeTrussData.DiagOverlapType GetDiagOverlap(object data)
    {
      return ((TubeTrussData)data).DiagOverlap;
    }

    #endregion

    #region Math

    /// <summary>
    /// Math.Max returns NaN when either input is NaN, so a NaN size passes through instead of being
    /// replaced by the other value; for example, Max(NaN, 5) is NaN.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static double Max(double first, double second)
    {
      return Math.Max(first, second);
    }

    /// <summary>
    /// Math.Round with only a digit count rounds midpoints to even, so Round(0.125, 2) gives 0.12,
    /// not 0.13; a digit count outside 0 to 15 throws ArgumentOutOfRangeException.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static double Round(double value, int digits)
    {
      return Math.Round(value, digits);
    }

    #endregion

    #region Elements and panels

    /// <summary>
    /// WPF Height is in device-independent units; FrameworkElement rejects negative or infinite
    /// values with ArgumentException, while NaN restores automatic sizing.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetHeight(object element, double value)
    {
      ((FrameworkElement)element).Height = value;
    }

    /// <summary>
    /// Width follows the same rules as Height: NaN means automatic, and negative or infinite values
    /// are rejected.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetWidth(object element, double value)
    {
      ((FrameworkElement)element).Width = value;
    }

    /// <summary>
    /// Returns the panel's live UIElementCollection, not a copy, so passing it to ClearChildren
    /// empties the panel itself; the cast accepts any Panel, Canvas included.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetChildren(object panel)
    {
      return ((Panel)panel).Children;
    }

    /// <summary>
    /// The argument must be the collection from GetChildren; clearing removes every child from the
    /// panel at once, so anything drawn earlier disappears from the view.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void ClearChildren(object children)
    {
      ((UIElementCollection)children).Clear();
    }

    #endregion

    #region Brushes

    /// <summary>
    /// The WPF Brushes members are shared, frozen SolidColorBrush instances, so they pass the
    /// SolidColorBrush casts in the setters below but cannot be modified by whoever receives them.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetLightGrayBrush()
    {
      return Brushes.LightGray;
    }

    /// <summary>
    /// Returns the same frozen instance on every call, like the light gray getter.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetBlackBrush()
    {
      return Brushes.Black;
    }

    #endregion

    #region Profile

    /// <summary>
    /// Profile is the BraveRex.OldControls.Profile type aliased in the using block; passing a
    /// Plate, Dimension or Marks object here throws at the cast.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetProfileView(object profile, Profile.ViewType value)
    {
      ((Profile)profile).View = value;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetProfileRotationAngle(object profile, double value)
    {
      ((Profile)profile).RotationAngle = value;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetProfileIsSensitive(object profile, bool value)
    {
      ((Profile)profile).IsSensitive = value;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetProfileLength(object profile, double value)
    {
      ((Profile)profile).Length = value;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetProfileStrokeThickness(object profile, double value)
    {
      ((Profile)profile).StrockeThickness = value;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetProfileEndAxisLength(object profile, double value)
    {
      ((Profile)profile).EndAxisLength = value;
    }

    /// <summary>
    /// Only a SolidColorBrush is accepted, so a gradient or image brush fails the cast, while the
    /// brushes from GetLightGrayBrush and GetBlackBrush pass it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetProfileFillColor(object profile, object brush)
    {
      ((Profile)profile).FillColor = (SolidColorBrush)brush;
    }

    /// <summary>
    /// The target must be a Canvas; another Panel type such as Grid throws InvalidCastException,
    /// even though GetChildren accepts it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void DrawProfile(object profile, object canvas)
    {
      ((Profile)profile).Draw((Canvas)canvas);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetProfileSideDirection(object profile, Profile.Direction value)
    {
      ((Profile)profile).SideDirection = value;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetProfileIsStartGaped(object profile, bool value)
    {
      ((Profile)profile).IsStartGaped = value;
    }

    #endregion

    #region Plate

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetPlateIsSensitive(object plate, bool value)
    {
      ((Plate)plate).IsSensitive = value;
    }

    /// <summary>
    /// Stroke and fill go through the same SolidColorBrush cast as the profile fill, so the same
    /// brushes work for both.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetPlateStrokeColor(object plate, object brush)
    {
      ((Plate)plate).StrokeColor = (SolidColorBrush)brush;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetPlateFillColor(object plate, object brush)
    {
      ((Plate)plate).FillColor = (SolidColorBrush)brush;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void DrawPlate(object plate, object canvas)
    {
      ((Plate)plate).Draw((Canvas)canvas);
    }

    /// <summary>
    /// Plate.ViewType is a separate type from Profile.ViewType, so a value meant for one setter
    /// cannot be passed to the other.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetPlateView(object plate, Plate.ViewType value)
    {
      ((Plate)plate).View = value;
    }

    #endregion

    #region Dimensions

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void DrawDimension(object dimension, object canvas)
    {
      ((Dimension)dimension).Draw((Canvas)canvas);
    }

    /// <summary>
    /// A null control passes the cast and is stored as null, while an object that is not a Control
    /// throws.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetDimensionTextBoxControl(object dimension, object control)
    {
      ((Dimension)dimension).TextBoxControl = (Control)control;
    }

    /// <summary>
    /// Lace dimensions are the truss drawing's labels along the laces (drawing marks).
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetLaceDimensionIsSensitive(object dimension, bool value)
    {
      ((BraveRex.OldControls.Marks)dimension).IsSensitive = value;
    }

    /// <summary>
    /// Lace dimensions are Marks objects, not Dimension objects; a Dimension handed here, or a
    /// Marks handed to SetDimensionTextBoxControl, fails the cast.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetLaceDimensionTextBoxControl(object dimension, object control)
    {
      ((BraveRex.OldControls.Marks)dimension).TextBoxControl = (Control)control;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void DrawLaceDimension(object dimension, object canvas)
    {
      ((BraveRex.OldControls.Marks)dimension).Draw((Canvas)canvas);
    }

    #endregion

    #region Forces

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetForcesTextBoxControl(object forces, object control)
    {
      ((BraveRex.OldControls.Forces)forces).TextBoxControl = (Control)control;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void DrawForces(object forces, object canvas)
    {
      ((BraveRex.OldControls.Forces)forces).Draw((Canvas)canvas);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetForcesScale(object forces, double value)
    {
      ((BraveRex.OldControls.Forces)forces).ScaleFactor = value;
    }

    /// <summary>
    /// Point is a struct, so the origin is copied into TransformOrigin, and later changes to the
    /// caller's variable do not move it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetForcesOrigin(object forces, Point origin)
    {
      ((BraveRex.OldControls.Forces)forces).TransformOrigin = origin;
    }

    /// <summary>
    /// The sweep direction is stored as the moment direction; WPF SweepDirection has only Clockwise
    /// and Counterclockwise.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetForcesSweepDirection(object forces, SweepDirection direction)
    {
      ((BraveRex.OldControls.Forces)forces).MomentDirection = direction;
    }

    #endregion

    #region Texts

    /// <summary>
    /// Each text getter returns one string from the generated Resources class. That class looks the
    /// string up through its ResourceManager, using Resources.Culture or, when that is null, the
    /// current UI culture.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetTubeE0Text()
    {
      return EC3.Properties.Resources.Tube_e0;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetTubeTphText()
    {
      return EC3.Properties.Resources.Tube_tph;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetTubeLphText()
    {
      return EC3.Properties.Resources.Tube_lph;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetTubeBphText()
    {
      return EC3.Properties.Resources.Tube_bph;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetTubeTpvText()
    {
      return EC3.Properties.Resources.Tube_tpv;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetTubeLpvText()
    {
      return EC3.Properties.Resources.Tube_lpv;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetTubeBpvText()
    {
      return EC3.Properties.Resources.Tube_bpv;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetChordText()
    {
      return EC3.Properties.Resources.Chord;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetTubeG1Text()
    {
      return EC3.Properties.Resources.Tube_g1;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetTubeGText()
    {
      return EC3.Properties.Resources.Tube_g;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetTubeG2Text()
    {
      return EC3.Properties.Resources.Tube_g2;
    }

    /// <summary>
    /// The diagonal labels and their Tube_Q texts are separate entries, and nothing here links a
    /// label to whether its diagonal's existence flag is set.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetDiagonal1Text()
    {
      return EC3.Properties.Resources.Diagonal1;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetTubeQ1Text()
    {
      return EC3.Properties.Resources.Tube_Q1;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetDiagonal2Text()
    {
      return EC3.Properties.Resources.Diagonal2;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetTubeQ2Text()
    {
      return EC3.Properties.Resources.Tube_Q2;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetDiagonal3Text()
    {
      return EC3.Properties.Resources.Diagonal3;
    }

    /// <summary>
    /// The N and M texts pair up by index: 01, 02, 1, 2 and 3. Each getter reads one entry, so
    /// drawing a pair takes two calls.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetTubeN01Text()
    {
      return EC3.Properties.Resources.Tube_N01;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetTubeM01Text()
    {
      return EC3.Properties.Resources.Tube_M01;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetTubeN02Text()
    {
      return EC3.Properties.Resources.Tube_N02;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetTubeM02Text()
    {
      return EC3.Properties.Resources.Tube_M02;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetTubeN1Text()
    {
      return EC3.Properties.Resources.Tube_N1;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetTubeM1Text()
    {
      return EC3.Properties.Resources.Tube_M1;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetTubeN2Text()
    {
      return EC3.Properties.Resources.Tube_N2;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetTubeM2Text()
    {
      return EC3.Properties.Resources.Tube_M2;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetTubeN3Text()
    {
      return EC3.Properties.Resources.Tube_N3;
    }

    /// <summary>
    /// When an entry is absent for every culture, the generated property returns null from
    /// ResourceManager.GetString instead of throwing, and that null is passed on as the object
    /// result.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetTubeM3Text()
    {
      return EC3.Properties.Resources.Tube_M3;
    }

    #endregion
  }
}
