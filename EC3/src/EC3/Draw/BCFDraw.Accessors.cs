/*
 * Static helpers that stand between drawing code and the data and shape classes, each taking its
 * target as a plain object, casting it to the concrete type and reading or writing one member.
 * Brush getters pair with the colour setters, which cast the brush back to SolidColorBrush, and
 * each Draw helper is called once a shape's properties are set. Math and image-resource wrappers
 * round out the set, and none of the helpers keeps state of its own.
 */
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
        /// NoInlining keeps this and every helper below a separate call the JIT will not fold into
        /// its caller. The cast throws InvalidCastException for any target that is not a BCFData,
        /// and a null target fails on the member access.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
internal static
        object GetBeamSection(object target)
        {
            return ((BCFData)target).BeamSection;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
internal static
        object GetSectionES(object target)
        {
            // Section is written fully qualified, binding to the BraveRex.Data type even though
            // EC3.Data is also imported.
            return ((BraveRex.Data.Section)target).ES;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
internal static
        double ToDouble(object value)
        {
            // The value is first cast to DataCell, then turned into a double by the conversion
            // DataCell itself declares, so any boxed value of another type fails at the first
            // cast.
            return (double)(BraveRex.Data.DataCell)value;
        }

        /// <summary>
        /// The angle is read here and written back through the setter below, so one BCFData is the
        /// only place it is kept.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
internal static
        double GetBeamHeightAngle(object target)
        {
            return ((BCFData)target).BeamHeightAngle;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
internal static
        void SetBeamHeightAngle(object target, double value)
        {
            ((BCFData)target).BeamHeightAngle = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
internal static
        void SetProfileView(object target, Profile.ViewType value)
        {
            ((Profile)target).View = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
internal static
        void SetProfileSideDirection(object target, Profile.Direction value)
        {
            ((Profile)target).SideDirection = value;
        }

        /// <summary>
        /// The brush is cast back to SolidColorBrush, so the brush getters in this file fit, since
        /// WPF's named Brushes are SolidColorBrush instances, while a gradient or other brush type
        /// throws InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
internal static
        void SetProfileStrokeColor(object target, object brush)
        {
            ((Profile)target).StrokeColor = (SolidColorBrush)brush;
        }

        /// <summary>
        /// Brushes.Blue is a frozen, shared WPF brush, so every caller gets the same instance and
        /// none can change its colour.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
internal static
        object GetBlueBrush()
        {
            return Brushes.Blue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
internal static
        void SetProfileSelectedColor(object target, object brush)
        {
            ((Profile)target).SelectedColor = (SolidColorBrush)brush;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
internal static
        void SetProfileIsSensitive(object target, bool value)
        {
            ((Profile)target).IsSensitive = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
internal static
        void SetProfileLength(object target, double value)
        {
            ((Profile)target).Length = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
internal static
        void SetProfileRotationAngle(object target, double value)
        {
            ((Profile)target).RotationAngle = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
internal static
        void SetProfileScaleTransOrigin(object target, Point value)
        {
            ((Profile)target).ScaleTransOrigin = value;
        }

        /// <summary>
        /// StrockeThickness is the member name Profile exposes and is used as spelled.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
internal static
        void SetProfileStrokeThickness(object target, double value)
        {
            ((Profile)target).StrockeThickness = value;
        }

        /// <summary>
        /// StratAxisLength is the member name Profile exposes and is used as spelled.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
internal static
        void SetProfileStartAxisLength(object target, double value)
        {
            ((Profile)target).StratAxisLength = value;
        }

        /// <summary>
        /// Draw runs after the setters above, so it sees whatever view, colours, length and angle
        /// were set on this Profile beforehand.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
internal static
        void DrawProfile(object target, object canvas)
        {
            ((Profile)target).Draw((Canvas)canvas);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
internal static
        void SetPlateView(object target, Plate.ViewType value)
        {
            ((Plate)target).View = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
internal static
        void SetPlateIsSensitive(object target, bool value)
        {
            ((Plate)target).IsSensitive = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
internal static
        void SetPlateScaleTransOrigin(object target, Point value)
        {
            ((Plate)target).ScaleTransOrigin = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
internal static
        void SetPlateStrokeThickness(object target, double value)
        {
            ((Plate)target).StrockeThickness = value;
        }

        /// <summary>
        /// The canvas must be a WPF Canvas, otherwise the cast throws before Plate.Draw is reached.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
internal static
        void DrawPlate(object target, object canvas)
        {
            ((Plate)target).Draw((Canvas)canvas);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
internal static
        object GetBlackBrush()
        {
            return Brushes.Black;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
internal static
        void SetProfileIsStartGaped(object target, bool value)
        {
            ((Profile)target).IsStartGaped = value;
        }

        /// <summary>
        /// Math.Tan takes radians, for example Tan(π/4) returns 1, and angles close to π/2 give
        /// very large results.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
internal static
        double Tan(double angle)
        {
            return Math.Tan(angle);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
internal static
        object GetAllBeamImage()
        {
            // Image helpers hand back the object stored in the project's generated Resources
            // class, without converting it.
            return EC3.Properties.Resources.All_Beam;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
internal static
        object GetColumnSection(object target)
        {
            return ((BCFData)target).ColumnSection;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
internal static
        object GetAllColumnImage()
        {
            return EC3.Properties.Resources.All_Column;
        }

        /// <summary>
        /// Type, InsertionPoint and RotationAngle together place a Plate, so callers set them
        /// before DrawPlate.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
internal static
        void SetPlateType(object target, Plate.PlateType value)
        {
            ((Plate)target).Type = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
internal static
        void SetPlateInsertionPoint(object target, Point value)
        {
            ((Plate)target).InsertionPoint = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
internal static
        void SetPlateRotationAngle(object target, double value)
        {
            ((Plate)target).RotationAngle = value;
        }

        /// <summary>
        /// Math.Atan returns radians between -π/2 and π/2, for example Atan(1) gives π/4, about
        /// 0.785, the inverse of Tan above.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
internal static
        double Atan(double value)
        {
            return Math.Atan(value);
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
        void SetProfileFillColor(object target, object brush)
        {
            ((Profile)target).FillColor = (SolidColorBrush)brush;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
internal static
        double GetStiffenerThickness(object target)
        {
            // The target must be StiffenerData, not BCFData, unlike the other data getters here.
            return ((StiffenerData)target).Thickness;
        }

        /// <summary>
        /// Like the Profile fill setter, this accepts any object but throws unless it is a
        /// SolidColorBrush.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
internal static
        void SetPlateFillColor(object target, object brush)
        {
            ((Plate)target).FillColor = (SolidColorBrush)brush;
        }
    }
}
