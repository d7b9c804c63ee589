/*
 * Turns apex connection data into a bitmap byte array, and places and clips the two beam profiles
 * on either side of the end plate. GetImageByData casts the input, sizes a fresh Canvas, draws the
 * connection onto it, wraps it in a Viewbox, lays that out and saves it.
 * SetProfilesPositionAndClipping handles the left profile and then the right one. Both passes
 * write to the same instance fields (referencePoint, clipWidth, slopedCanvasHeight). Most of the
 * internal static helpers take object arguments and cast them to a concrete type, so a wrongly
 * typed argument throws InvalidCastException instead of being ignored.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using EC3.Data;
using BraveRex.Data;
using EC3.Properties;
using BraveRex.OldControls;

namespace EC3.Draw
{
    /// <summary>
    /// Generator of 2D Image for an Apex connection 
    /// </summary>
    public partial class ApexImageGenerator : ImageGeneratorBase
    {
        #region Attributs
        #endregion
        #region Properties
        #endregion
        #region Builders

        #endregion
        #region Functions
        #region Private
        /// <summary>
        /// Places both beam profiles and sets their clipping geometries
        /// </summary>
        /// <param name="apexData">Apex connection data</param>
        private void SetProfilesPositionAndClipping(ApexData apexData)
        {
            // Each profile gets its own new RectangleGeometry, so assigning the right profile's
            // clip leaves the left profile's clip unchanged.
            RectangleGeometry clipGeometry;

            // The left origin is offset from RotatePoint by the plate thickness, scaled to drawing
            // units by zoom and unitFactor, and pushed down by scaleX * zoom. Note that scaleX is
            // not multiplied by unitFactor. Example: thickness 20, zoom 2, unitFactor 1 gives X =
            // RotatePoint.X - 40.
            this.referencePoint = new Point(this.RotatePoint.X - (apexData.Plate1.Thickness) * this.zoom * this.unitFactor, this.RotatePoint.Y + this.scaleX * this.zoom);
            // The sign of alpha picks the vertical shift of half the beam height. Since WPF Y
            // grows downward, a positive alpha moves the point up, and zero or a negative alpha
            // moves it down. Example: Beam1.Height 300, zoom 2, unitFactor 1 gives a 300-unit
            // shift.
            if (this.alpha > 0)
                this.referencePoint.Y = this.referencePoint.Y - (apexData.Beam1.Height * this.zoom * this.unitFactor / 2);
            else
                this.referencePoint.Y = this.referencePoint.Y + (apexData.Beam1.Height * this.zoom * this.unitFactor / 2);

            // This must follow the Y adjustment. Point is a struct, so the profile keeps a copy,
            // and reusing referencePoint for the right profile does not move this origin.
            SetProfileTransformOrigin(this.leftProfile, this.referencePoint);
            // The width is labelHeight plus 120 in canvas units, without zoom. The clip's X
            // position below, by contrast, does scale labelHeight by zoom.
            this.clipWidth = this.labelHeight + 120;
            // ConvertAngle with false yields the radians that Math.Cos expects, and dividing by
            // the cosine stretches the height along the slope. Example: canvasHeight 400 at a 60°
            // alpha gives 400 / 0.5 = 800. As alpha nears 90° the cosine nears zero and the result
            // grows without bound.
            this.slopedCanvasHeight = (this.canvasHeight) / Math.Cos(Data.Utils.ConvertAngle(this.alpha, false));
            // The rectangle covers Y from -1000 to 2000, so it clips only content outside that
            // band vertically. Horizontally it keeps a clipWidth strip whose left edge sits
            // labelHeight * zoom + 120 plus the scaled plate thickness left of labelWidth.
            clipGeometry = new RectangleGeometry(new Rect(this.labelWidth - this.labelHeight * this.zoom - 120d - (apexData.Plate1.Thickness) * this.unitFactor * this.zoom, -1000d, this.clipWidth, 3000d), 0, 0);
            SetProfileCutObject(this.leftProfile, clipGeometry);

            // This mirrors the left side: the origin moves right of RotatePoint by the same scaled
            // Plate1 thickness, and the half-height shift uses Beam2.
            this.referencePoint = new Point(this.RotatePoint.X + (apexData.Plate1.Thickness) * this.zoom * this.unitFactor, this.RotatePoint.Y + this.scaleX * this.zoom);
            if (this.alpha > 0)
                this.referencePoint.Y = this.referencePoint.Y - (apexData.Beam2.Height * this.zoom * this.unitFactor / 2);
            else
                this.referencePoint.Y = this.referencePoint.Y + (apexData.Beam2.Height * this.zoom * this.unitFactor / 2);

            SetProfileTransformOrigin(this.rightProfile, this.referencePoint);
            this.clipWidth = this.labelHeight + 120;
            this.slopedCanvasHeight = (this.canvasHeight) / Math.Cos(Data.Utils.ConvertAngle(this.alpha, false));
            // The right clip starts at the plate face right of RotatePoint, so only the strip of
            // clipWidth beyond the plate is visible.
            clipGeometry = new RectangleGeometry(new Rect(this.RotatePoint.X + (apexData.Plate1.Thickness) * this.unitFactor * this.zoom, -1000d, this.clipWidth, 3000d), 0, 0);
            SetProfileCutObject(this.rightProfile, clipGeometry);
        }
        #endregion
        #region Protected
        #endregion
        #region Internal
        /// <summary>
        /// Gets an image (bitmap) of the 2D view of Structural Item
        /// </summary>
        /// <param name="data">Structural Item</param>
        /// <returns>2D image (bitmap) of the Structural Item</returns>     
        public override byte[] GetImageByData(BaseData data)
        {
            // The as cast yields null both for a null argument and for any other BaseData type, so
            // such input returns null rather than throwing.
            ApexData apexData = data as ApexData;
            if (apexData == null) return null;

            Canvas canvas = new Canvas();

            // Sizing runs on the same canvas and data before any drawing is added.
            ComputeCanvasSize(canvas, apexData);

            DrawApexConnection(canvas, apexData);

            // The Viewbox is not hosted in a window, so it gets no automatic layout pass.
            // Measuring and arranging it at its own Width and Height gives it a laid-out size
            // before it is saved.
            Viewbox svbImage = GetViewboxFromCanvas(canvas);
            Size size = new Size(svbImage.Width, svbImage.Height);
            svbImage.Measure(size);
            svbImage.Arrange(new Rect(size));
            return SaveCanvasToByteArray(svbImage);
        }

        /// <summary>
        /// This and the other ApexData accessors cast directly. A null argument throws
        /// NullReferenceException and a non-ApexData argument throws InvalidCastException.
        /// </summary>
        internal static double GetAlpha(object apexData)
        {
            return ((ApexData)apexData).alpha;
        }

        internal static double GetBetaUp(object apexData)
        {
            return ((ApexData)apexData).betaUp;
        }

        internal static double GetGammaLow(object apexData)
        {
            return ((ApexData)apexData).gammaLow;
        }

        /// <summary>
        /// This and the Cos, Sin, Pow and Sqrt helpers forward unchanged to Math. Cos and Sin take
        /// radians, as ConvertAngle with toDegrees false provides.
        /// </summary>
        internal static double GetAbs(double value)
        {
            return Math.Abs(value);
        }

        internal static double GetBetaLow(object apexData)
        {
            return ((ApexData)apexData).betaLow;
        }

        internal static object GetBeam1(object apexData)
        {
            return ((ApexData)apexData).Beam1;
        }

        internal static double GetProfileHeight(object profileData)
        {
            return ((ProfileData)profileData).Height;
        }

        /// <summary>
        /// The toDegrees flag is passed straight through to Data.Utils.ConvertAngle.
        /// </summary>
        internal static double ConvertAngle(double angle, bool toDegrees)
        {
            return Data.Utils.ConvertAngle(angle, toDegrees);
        }

        internal static double GetCos(double value)
        {
            return Math.Cos(value);
        }

        internal static object GetStiffenerUpper(object apexData)
        {
            return ((ApexData)apexData).StiffenerUpper;
        }

        internal static double GetStiffenerLength(object stiffenerData)
        {
            return ((StiffenerData)stiffenerData).Length;
        }

        internal static double GetEndPlateUpper(object apexData)
        {
            return ((ApexData)apexData).EndPlateUpper;
        }

        /// <summary>
        /// Label getters return the resource entry typed as object, for callers that work only with
        /// object values.
        /// </summary>
        internal static object GetEpuLabel()
        {
            return Resources.All_epu;
        }

        /// <summary>
        /// Dimension setters cast to Dimension and assign one property each. An argument of another
        /// type throws InvalidCastException before anything is set.
        /// </summary>
        internal static void SetDimensionTextScale(object dimension, double value)
        {
            ((Dimension)dimension).TextScale = value;
        }

        internal static void SetDimensionScaleTransOrigin(object dimension, Point value)
        {
            ((Dimension)dimension).ScaleTransOrigin = value;
        }

        internal static void DrawDimension(object dimension, object canvas)
        {
            ((Dimension)dimension).Draw((Canvas)canvas);
        }

        internal static double GetEndPlateLower(object apexData)
        {
            return ((ApexData)apexData).EndPlateLower;
        }

        internal static object GetEplLabel()
        {
            return Resources.All_epl;
        }

        internal static void SetDimensionLocation1(object dimension, Dimension.DimmLocation value)
        {
            ((Dimension)dimension).Location1 = value;
        }

        /// <summary>
        /// The control must derive from Control. A null control passes the cast and is assigned as
        /// null.
        /// </summary>
        internal static void SetDimensionTextBoxControl(object dimension, object control)
        {
            ((Dimension)dimension).TextBoxControl = (System.Windows.Controls.Control)control;
        }

        internal static void SetDimensionStrokeThickness(object dimension, double value)
        {
            ((Dimension)dimension).StrockeThickness = value;
        }

        internal static object GetTLabel()
        {
            return Resources.All_t;
        }

        internal static void SetDimensionTextLocation(object dimension, Dimension.Location value)
        {
            ((Dimension)dimension).TextLocation = value;
        }

        internal static double GetPow(double value, double power)
        {
            return Math.Pow(value, power);
        }

        /// <summary>
        /// InsertionPoint is a Point value, so callers receive a copy.
        /// </summary>
        internal static Point GetProfileInsertionPoint(object profile)
        {
            return ((Profile)profile).InsertionPoint;
        }

        internal static double GetSin(double value)
        {
            return Math.Sin(value);
        }

        internal static object GetAlphaLabel()
        {
            return Resources.All_alpha;
        }

        /// <summary>
        /// Entity helpers work on Marks objects, mirroring the Dimension helpers for text box,
        /// scale, origin and drawing.
        /// </summary>
        internal static void SetEntityTextBoxControl(object entity, object control)
        {
            ((BraveRex.OldControls.Marks)entity).TextBoxControl = (System.Windows.Controls.Control)control;
        }

        internal static void SetEntityTextScale(object entity, double value)
        {
            ((BraveRex.OldControls.Marks)entity).TextScale = value;
        }

        internal static void SetEntityScaleTransOrigin(object entity, Point value)
        {
            ((BraveRex.OldControls.Marks)entity).ScaleTransOrigin = value;
        }

        internal static void DrawEntity(object entity, object canvas)
        {
            ((BraveRex.OldControls.Marks)entity).Draw((Canvas)canvas);
        }

        internal static bool IsStiffenerPresent(object stiffenerData)
        {
            return ((StiffenerData)stiffenerData).IsPresent;
        }

        /// <summary>
        /// This reads the drawn Plate object. GetPlateDataHeight reads the PlateData model instead.
        /// </summary>
        internal static double GetPlateHeight(object plate)
        {
            return ((Plate)plate).Height;
        }

        internal static double GetStiffenerHeight(object stiffenerData)
        {
            return ((StiffenerData)stiffenerData).Height;
        }

        internal static object GetTwsuLabel()
        {
            return Resources.All_twsu;
        }

        internal static void SetDimensionTextPosition(object dimension, Dimension.Position value)
        {
            ((Dimension)dimension).TextPosition = value;
        }

        internal static void SetDimensionExtBeyondTicks(object dimension, double value)
        {
            ((Dimension)dimension).ExtBeyondTicks = value;
        }

        internal static double GetSqrt(double value)
        {
            return Math.Sqrt(value);
        }

        /// <summary>
        /// This reads the drawn Profile's Height. GetProfileHeight reads the ProfileData model
        /// instead.
        /// </summary>
        internal static double GetProfileDrawingHeight(object profile)
        {
            return ((Profile)profile).Height;
        }

        internal static object GetLsuLabel()
        {
            return Resources.All_lsu;
        }

        internal static object GetStiffenerLower(object apexData)
        {
            return ((ApexData)apexData).StiffenerLower;
        }

        internal static double GetStiffenerFlangeThickness(object stiffenerData)
        {
            return ((StiffenerData)stiffenerData).FlangeThickness;
        }

        internal static object GetHsuLabel()
        {
            return Resources.All_hsu;
        }

        internal static bool IsStiffenerFlange(object stiffenerData)
        {
            return ((StiffenerData)stiffenerData).IsFalnge;
        }

        internal static double GetStiffenerFlangeWidth(object stiffenerData)
        {
            return ((StiffenerData)stiffenerData).FlangeWidth;
        }

        internal static object GetBfsuLabel()
        {
            return Resources.All_bfsu;
        }

        internal static object GetHslLabel()
        {
            return Resources.All_hsl;
        }

        internal static void SetDimensionOffsetFromOrigin(object dimension, double value)
        {
            ((Dimension)dimension).OffsetFromOrigin = value;
        }

        internal static object GetLslLabel()
        {
            return Resources.All_lsl;
        }

        internal static object GetTwslLabel()
        {
            return Resources.All_twsl;
        }

        internal static object GetBfslLabel()
        {
            return Resources.All_bfsl;
        }

        internal static object GetTfslLabel()
        {
            return Resources.All_tfsl;
        }

        internal static object GetHpLabel()
        {
            return Resources.All_hp;
        }

        internal static object GetWpLabel()
        {
            return Resources.All_wp;
        }

        /// <summary>
        /// SetProfilesPositionAndClipping uses only Plate1's thickness to offset both the left and
        /// right profiles.
        /// </summary>
        internal static object GetPlate1(object apexData)
        {
            return ((ApexData)apexData).Plate1;
        }

        internal static double GetPlateThickness(object plateData)
        {
            return ((PlateData)plateData).Thickness;
        }

        internal static double GetPlateDataHeight(object plateData)
        {
            return ((PlateData)plateData).Height;
        }

        internal static double GetPlateDataWidth(object plateData)
        {
            return ((PlateData)plateData).Width;
        }

        internal static void SetPlateIsSensitive(object plate, bool value)
        {
            ((Plate)plate).IsSensitive = value;
        }

        internal static void SetPlateStrokeThickness(object plate, double value)
        {
            ((Plate)plate).StrockeThickness = value;
        }

        internal static void DrawPlate(object plate, object canvas)
        {
            ((Plate)plate).Draw((Canvas)canvas);
        }

        internal static void SetPlateScaleTransOrigin(object plate, Point value)
        {
            ((Plate)plate).ScaleTransOrigin = value;
        }

        internal static object GetBeam2(object apexData)
        {
            return ((ApexData)apexData).Beam2;
        }

        internal static double GetProfileWidth(object profileData)
        {
            return ((ProfileData)profileData).Width;
        }

        internal static double GetProfileFlangeThickness(object profileData)
        {
            return ((ProfileData)profileData).FlangeThickness;
        }

        internal static void SetProfileView(object profile, Profile.ViewType value)
        {
            ((Profile)profile).View = value;
        }

        internal static void SetProfileSideDirection(object profile, Profile.Direction value)
        {
            ((Profile)profile).SideDirection = value;
        }

        /// <summary>
        /// Brushes.Black is a SolidColorBrush, so it passes the cast in SetProfileStrokeColor and
        /// SetProfileSelectedColor.
        /// </summary>
        internal static object GetBlackBrush()
        {
            return Brushes.Black;
        }

        internal static void SetProfileStrokeColor(object profile, object brush)
        {
            ((Profile)profile).StrokeColor = (System.Windows.Media.SolidColorBrush)brush;
        }

        internal static object GetBlueBrush()
        {
            return Brushes.Blue;
        }

        internal static void SetProfileSelectedColor(object profile, object brush)
        {
            ((Profile)profile).SelectedColor = (System.Windows.Media.SolidColorBrush)brush;
        }

        internal static void SetProfileIsSensitive(object profile, bool value)
        {
            ((Profile)profile).IsSensitive = value;
        }

        internal static void SetProfileRotationAngle(object profile, double value)
        {
            ((Profile)profile).RotationAngle = value;
        }

        /// <summary>
        /// SetProfilesPositionAndClipping sets this origin once per profile, after choosing the
        /// half-height shift.
        /// </summary>
        internal static void SetProfileTransformOrigin(object profile, Point value)
        {
            ((Profile)profile).TransformOrigin = value;
        }

        /// <summary>
        /// The geometry must derive from Geometry, as the RectangleGeometry built in
        /// SetProfilesPositionAndClipping does.
        /// </summary>
        internal static void SetProfileCutObject(object profile, object geometry)
        {
            ((Profile)profile).CutObject = (Geometry)geometry;
        }

        internal static void SetProfileScaleTransOrigin(object profile, Point value)
        {
            ((Profile)profile).ScaleTransOrigin = value;
        }

        internal static void SetProfileStrokeThickness(object profile, double value)
        {
            ((Profile)profile).StrockeThickness = value;
        }

        internal static void SetProfileStratAxisLength(object profile, double value)
        {
            ((Profile)profile).StratAxisLength = value;
        }

        /// <summary>
        /// The canvas argument must be a Canvas, otherwise the cast throws before anything is
        /// drawn.
        /// </summary>
        internal static void DrawProfile(object profile, object canvas)
        {
            ((Profile)profile).Draw((Canvas)canvas);
        }
        #endregion
        #region Public
        #endregion
        #region Obsolete
        #endregion
        #endregion
    }
}
