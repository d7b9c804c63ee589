/*
 * Draws the endplate joint between two column segments onto a WPF Canvas, in two views.
 * CreateColumnSupDraw builds an elevation in which two endplates meet at X0, the upper profile
 * runs up from the top plate and the lower profile runs down from the bottom plate.
 * CreateBackColumnSupDraw builds a front view of one plate with column sections centred on it.
 * Both methods store their shapes in the shared plate and profile fields, scale every model size
 * by UnitScale, pivot every shape on leftCenter and finish with dimension marks placed from X0.
 */
using System.Windows;
using System.Windows.Controls;
using System.Runtime.CompilerServices;
using EC3.Draw;
using Profile = BraveRex.OldControls.Profile;
namespace EC3.Draw
{
    internal partial class RTubeEndplateDraw
    {
        /// <summary>
        /// With creawingback set, each width and height pair is swapped so the back side can be
        /// drawn. For example, a ColumnUp of Width 200 and Height 300 at UnitScale 0.5 gives
        /// columnHeight 150 and columnWidth 100, or 100 and 150 when swapped.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void CreateColumnSupDraw(Point X0, Canvas can, bool creawingback)
        {
            double columnHeight = creawingback ? endplateData.ColumnUp.Width * UnitScale : endplateData.ColumnUp.Height * UnitScale;
            double columnWidth = creawingback ? endplateData.ColumnUp.Height * UnitScale : endplateData.ColumnUp.Width * UnitScale;
            double beamHeight = creawingback ? endplateData.ColumnLow.Width * UnitScale : endplateData.ColumnLow.Height * UnitScale;
            double beamWidth = creawingback ? endplateData.ColumnLow.Height * UnitScale : endplateData.ColumnLow.Width * UnitScale;
            double plateLength = creawingback ? endplateData.EndPlate.Height * UnitScale : endplateData.EndPlate.Width * UnitScale;
            double plateHeight = creawingback ? endplateData.EndPlate.Width * UnitScale : endplateData.EndPlate.Height * UnitScale;

            // The first plate is centred half a plate thickness above X0, because canvas Y grows
            // downward. With thickness 20 and UnitScale 1, its centre is at X0.Y - 10.
            Point centerCanvas = new Point(X0.X, X0.Y - endplateData.EndPlate.Thickness / 2 * UnitScale);
            plate5 = new Plate(centerCanvas, plateLength, plateHeight, endplateData.EndPlate.Thickness * UnitScale, Plate.PlateType.Rectangle);
            plate5.View = Plate.ViewType.Top;
            plate5.ScaleTransOrigin = leftCenter;
            plate5.RotationAngle = 90;
            plate5.Draw(can);

            // A second half-thickness shift puts the upper profile's origin on the top face of
            // plate5. In the example above that is X0.Y - 20.
            centerCanvas.Y -= endplateData.EndPlate.Thickness / 2 * UnitScale;
            profile2 = new Profile(centerCanvas, Profile.ProfileType.D_Shape, columnHeight, columnWidth, endplateData.ColumnUp.WebThickness * UnitScale, endplateData.ColumnUp.FlangeThickness * UnitScale);
            // Both profiles switch to a section view when the column is rotated, and to a side
            // view otherwise. Both take their length from ColumnLarge.
            profile2.View = endplateData.ColumnRotated ? Profile.ViewType.Section : Profile.ViewType.Side;
            profile2.SideDirection = Profile.Direction.Right;
            profile2.Length = endplateData.ColumnLarge.Length * UnitScale;
            profile2.RotationAngle = -90;
            profile2.ScaleTransOrigin = leftCenter;
            profile2.Draw(can);

            // A fresh point is needed here because centerCanvas has already been moved upward.
            // plate6 mirrors plate5 below X0, and the next shift sets the lower profile's origin
            // at X0.Y + thickness.
            centerCanvas = new Point(X0.X, X0.Y + endplateData.EndPlate.Thickness / 2 * UnitScale);
            plate6 = new Plate(centerCanvas, plateLength, plateHeight, endplateData.EndPlate.Thickness * UnitScale, Plate.PlateType.Rectangle);
            plate6.View = Plate.ViewType.Top;
            plate6.ScaleTransOrigin = leftCenter;
            plate6.RotationAngle = 90;
            plate6.Draw(can);

            centerCanvas.Y += endplateData.EndPlate.Thickness / 2 * UnitScale;
            profile3 = new Profile(centerCanvas, Profile.ProfileType.D_Shape, beamHeight, beamWidth, endplateData.ColumnLow.WebThickness * UnitScale, endplateData.ColumnLow.FlangeThickness * UnitScale);
            profile3.View = endplateData.ColumnRotated ? Profile.ViewType.Section : Profile.ViewType.Side;
            profile3.SideDirection = Profile.Direction.Right;
            profile3.Length = endplateData.ColumnLarge.Length * UnitScale;
            profile3.RotationAngle = 90;
            profile3.ScaleTransOrigin = leftCenter;
            profile3.Draw(can);

            // Each mark runs from half the scaled width times this ratio to the full width times
            // it, left of X0. Its end lies 1.1 times the profile length away vertically. With
            // columnWidth 120 and length 400, the upper mark goes from (X0.X - 50, X0.Y - 400) to
            // (X0.X - 100, X0.Y - 440).
            double dimensionRatio = 0.8333333333333333;
            BraveRex.OldControls.Marks upperDimension = new BraveRex.OldControls.Marks(new Point(X0.X - columnWidth / 2 * dimensionRatio, X0.Y - endplateData.ColumnLarge.Length * UnitScale), new Point(X0.X - columnWidth * dimensionRatio, X0.Y - endplateData.ColumnLarge.Length * UnitScale * 1.1), "");
            // Each mark is tied to the section combo box on the geometry page for its column.
            upperDimension.TextBoxControl = EC3.App.RTubeEndplateGeometryPage.cmbSectionBeamUp;
            upperDimension.Draw(can);

            BraveRex.OldControls.Marks lowerDimension = new BraveRex.OldControls.Marks(new Point(X0.X - beamWidth / 2 * dimensionRatio, X0.Y + endplateData.ColumnLarge.Length * UnitScale), new Point(X0.X - beamWidth * dimensionRatio, X0.Y + endplateData.ColumnLarge.Length * UnitScale * 1.1), "");
            lowerDimension.TextBoxControl = EC3.App.RTubeEndplateGeometryPage.cmbSectionBeamLow;
            lowerDimension.Draw(can);
        }
        /// <summary>
        /// The plate is drawn first, then the optional ColumnSmall section, then the ColumnLarge
        /// section, all centred on X0. This method never reads the plate sizes in swapped form,
        /// unlike CreateColumnSupDraw.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void CreateBackColumnSupDraw(Point X0, Canvas can, bool creawingback = true)
        {
            Point centerCanvas = new Point(X0.X, X0.Y);
            plate7 = new Plate(centerCanvas, endplateData.EndPlate.Width * UnitScale, endplateData.EndPlate.Height * UnitScale, endplateData.EndPlate.Thickness * UnitScale, Plate.PlateType.Rectangle);
            plate7.View = Plate.ViewType.Front;
            plate7.ScaleTransOrigin = leftCenter;
            plate7.Draw(can);

            if (creawingback)
            {
                profile4 = new Profile(centerCanvas, Profile.ProfileType.D_Shape, endplateData.ColumnSmall.Height * UnitScale, endplateData.ColumnSmall.Width * UnitScale, endplateData.ColumnSmall.WebThickness * UnitScale, endplateData.ColumnSmall.FlangeThickness * UnitScale);
                profile4.View = Profile.ViewType.Section;
                profile4.SideDirection = Profile.Direction.Right;
                // A section view only needs a token length; 20 is a fixed canvas value, not scaled
                // by UnitScale.
                profile4.Length = 20;
                // A rotated column turns the section a quarter turn.
                profile4.RotationAngle = endplateData.ColumnRotated ? 90 : 0;
                profile4.ScaleTransOrigin = leftCenter;
                // The ColumnSmall section is tagged as a hidden shape.
                profile4.Tag = BraveRex.OldControls.ShapeNames.HiddenShape;
                profile4.Draw(can);
            }

            profile1 = new Profile(centerCanvas, Profile.ProfileType.D_Shape, endplateData.ColumnLarge.Height * UnitScale, endplateData.ColumnLarge.Width * UnitScale, endplateData.ColumnLarge.WebThickness * UnitScale, endplateData.ColumnLarge.FlangeThickness * UnitScale);
            profile1.View = Profile.ViewType.Section;
            profile1.SideDirection = Profile.Direction.Right;
            // ColumnLarge gets the same fixed token length as the small section.
            profile1.Length = 20;
            profile1.RotationAngle = endplateData.ColumnRotated ? 90 : 0;
            profile1.ScaleTransOrigin = leftCenter;
            profile1.Name = "";
            profile1.Draw(can);

            double dimensionRatio = 0.8333333333333333;
            // This mark is horizontal at X0.Y minus half the scaled plate width times the ratio.
            // Along X it runs over the scaled plate height. With Height 300, Width 200 and
            // UnitScale 1, it spans (X0.X + 125, X0.Y - 83.3) to (X0.X + 250, X0.Y - 83.3).
            BraveRex.OldControls.Marks plateDimension = new BraveRex.OldControls.Marks(new Point(X0.X + endplateData.EndPlate.Height * UnitScale / 2 * dimensionRatio, X0.Y - endplateData.EndPlate.Width * UnitScale / 2 * dimensionRatio), new Point(X0.X + endplateData.EndPlate.Height * UnitScale * dimensionRatio, X0.Y - endplateData.EndPlate.Width * UnitScale / 2 * dimensionRatio), "");
            // This mark is made non-sensitive and is given no TextBoxControl, unlike the two marks
            // in the elevation.
            plateDimension.IsSensitive = false;
            plateDimension.Draw(can);
        }
    }
}
