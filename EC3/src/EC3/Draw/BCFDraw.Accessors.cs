using System;
using System.Runtime.CompilerServices;
using System.Windows;
using EC3.Data;
using BraveRex.Data;
using System.Windows.Controls;
using System.Windows.Media;
using BraveRex.OldControls;

namespace EC3.Draw
{
    public partial class BCFDraw
    {
        /// <summary>
        /// Each helper takes its target as object and casts it, so passing the wrong type throws
        /// InvalidCastException at the cast rather than failing at compile time.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
internal static
        object GetBeamSection(object b)
        {
            return ((BCFData)b).BeamSection;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
internal static
        object GetSectionES(object b)
        {
            return ((BraveRex.Data.Section)b).ES;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
internal static
        double ToDouble(object b)
        {
            // An explicit conversion from DataCell to double; a null or non-DataCell argument
            // fails here, not in the caller.
            return (double)(BraveRex.Data.DataCell)b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
internal static
        double GetBeamHeightAngle(object b)
        {
            return ((BCFData)b).BeamHeightAngle;
        }

        /// <summary>
        /// Writes straight back into the BCFData, so any later reader of BeamHeightAngle sees the
        /// new value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
internal static
        void SetBeamHeightAngle(object b, double value)
        {
            ((BCFData)b).BeamHeightAngle = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
internal static
        void SetProfileView(object b, Profile.ViewType value)
        {
            ((Profile)b).View = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
internal static
        void SetProfileSideDirection(object b, Profile.Direction value)
        {
            ((Profile)b).SideDirection = value;
        }

        /// <summary>
        /// The brush argument must be a SolidColorBrush; any other Brush type throws on the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
internal static
        void SetProfileStrokeColor(object b, object c)
        {
            ((Profile)b).StrokeColor = (SolidColorBrush)c;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
internal static
        object GetBlueBrush()
        {
            // Brushes.Blue is a shared frozen brush, so callers may assign it freely but cannot
            // modify it.
            return Brushes.Blue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
internal static
        void SetProfileSelectedColor(object b, object c)
        {
            ((Profile)b).SelectedColor = (SolidColorBrush)c;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
internal static
        void SetProfileIsSensitive(object b, bool value)
        {
            ((Profile)b).IsSensitive = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
internal static
        void SetProfileLength(object b, double value)
        {
            ((Profile)b).Length = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
internal static
        void SetProfileRotationAngle(object b, double value)
        {
            ((Profile)b).RotationAngle = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
internal static
        void SetProfileScaleTransOrigin(object b, Point value)
        {
            ((Profile)b).ScaleTransOrigin = value;
        }

        /// <summary>
        /// The property really is spelled StrockeThickness on Profile; keep that spelling or the
        /// assignment will not compile.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
internal static
        void SetProfileStrokeThickness(object b, double value)
        {
            ((Profile)b).StrockeThickness = value;
        }

        /// <summary>
        /// StratAxisLength is the property's actual name on Profile.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
internal static
        void SetProfileStartAxisLength(object b, double value)
        {
            ((Profile)b).StratAxisLength = value;
        }

        /// <summary>
        /// Drawing adds to the given canvas, so all settings on the profile must be applied before
        /// this call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
internal static
        void DrawProfile(object b, object c)
        {
            ((Profile)b).Draw((Canvas)c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
internal static
        void SetPlateView(object b, Plate.ViewType value)
        {
            ((Plate)b).View = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
internal static
        void SetPlateIsSensitive(object b, bool value)
        {
            ((Plate)b).IsSensitive = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
internal static
        void SetPlateScaleTransOrigin(object b, Point value)
        {
            ((Plate)b).ScaleTransOrigin = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
internal static
        void SetPlateStrokeThickness(object b, double value)
        {
            ((Plate)b).StrockeThickness = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
internal static
        void DrawPlate(object b, object c)
        {
            ((Plate)b).Draw((Canvas)c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
internal static
        object GetBlackBrush()
        {
            return Brushes.Black;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
internal static
        void SetProfileIsStartGaped(object b, bool value)
        {
            ((Profile)b).IsStartGaped = value;
        }

        /// <summary>
        /// The argument is in radians, as with Math.Tan; near odd multiples of pi/2 the result
        /// grows without bound.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
internal static
        double Tan(double b)
        {
            return Math.Tan(b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
internal static
        object GetAllBeamImage()
        {
            // Returns the resource object as stored; callers cast it to whatever type the resource
            // holds.
            return EC3.Properties.Resources.All_Beam;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
internal static
        object GetColumnSection(object b)
        {
            return ((BCFData)b).ColumnSection;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
internal static
        object GetAllColumnImage()
        {
            return EC3.Properties.Resources.All_Column;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
internal static
        void SetPlateType(object b, Plate.PlateType value)
        {
            ((Plate)b).Type = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
internal static
        void SetPlateInsertionPoint(object b, Point value)
        {
            ((Plate)b).InsertionPoint = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
internal static
        void SetPlateRotationAngle(object b, double value)
        {
            ((Plate)b).RotationAngle = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
internal static
        double Atan(double b)
        {
            // Result lies in the open range -pi/2 to pi/2 radians, so quadrant information is
            // lost.
            return Math.Atan(b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
internal static
        object GetApexEndplatesImage()
        {
            return EC3.Properties.Resources.ApexGeom_Endplates;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
internal static
        object GetGrayBrush()
        {
            return Brushes.Gray;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
internal static
        void SetProfileFillColor(object b, object c)
        {
            ((Profile)b).FillColor = (SolidColorBrush)c;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
internal static
        double GetStiffenerThickness(object b)
        {
            return ((StiffenerData)b).Thickness;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
internal static
        void SetPlateFillColor(object b, object c)
        {
            ((Plate)b).FillColor = (SolidColorBrush)c;
        }
    }
}
