/*
 * Turns BCFData into an image as a byte array. GetImageByData sizes a canvas with SetupCanvas,
 * calls DrawConnection, wraps the canvas in a viewbox, lays the viewbox out and saves it.
 * SetupCanvas fills the instance fields that later steps read: canvas size, _fourthOffset,
 * _thirdOffset, the two anchor points, text scale and stroke thickness. It may also change
 * _unitFactor. CreateBeamClip reads _fourthOffset, so it depends on SetupCanvas having run first.
 * The many small static helpers cast an object argument to a data, plate, profile, dimension, line
 * or symbol type and read or set one member, or forward to a Math or angle-conversion call.
 */
using BraveRex.Data;
using EC3.Data;
using System;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using BraveRex.OldControls;

namespace EC3.Draw
{
    public partial class BCFImageGenerator:ImageGeneratorBase
    {
        /// <summary>
        /// Returns null when data is null or is not a BCFData, because the as cast then yields
        /// null. Sizing comes before DrawConnection, so drawing sees the fields that SetupCanvas
        /// sets.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override byte[] GetImageByData(BaseData data)
        {
            BCFData _BCFData = data as BCFData;
            if (_BCFData == null)
            {
                return null;
            }
            Canvas canvas = new Canvas();
            SetupCanvas(canvas, _BCFData);
            DrawConnection(canvas, _BCFData);
            Viewbox viewbox = GetViewboxFromCanvas(canvas);
            Size size = new Size(viewbox.Width, viewbox.Height);
            // The viewbox is not hosted in a window, so it has no layout until it is measured and
            // arranged at its own width and height here, before it is saved.
            viewbox.Measure(size);
            viewbox.Arrange(new Rect(size));
            return SaveCanvasToByteArray(viewbox);
        }

        /// <summary>
        /// Sizes the canvas from the connection dimensions, then stores the offsets, anchor points
        /// and scale factors that the drawing methods read.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetupCanvas(Canvas canvas, BCFData data)
        {
            // When this call with 1440 returns false, the method returns and leaves the canvas and
            // every field unchanged.
            if (!OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(1440))
            {
                return;
            }

            double height = 0.0;
            // Starts from the larger of the end plate height and twice the beam height. Each
            // stiffener that is present adds its height plus its flange thickness. Example: plate
            // 400, beam 300, upper stiffener 200 plus 20 gives max(400, 600) + 220 = 820.
            height += Math.Max(data.EndPlate.Height, (2.0 * data.Beam.Height));
            if (data.StiffenerUpper.IsPresent)
            {
                height += data.StiffenerUpper.Height + data.StiffenerUpper.FlangeThickness;
            }
            if (data.StiffenerLower.IsPresent)
            {
                height += data.StiffenerLower.Height + data.StiffenerLower.FlangeThickness;
            }
            // Dividing by the cosine of the converted alpha makes the height grow as the
            // connection tilts. A cosine of 0.5 doubles it.
            height /= Math.Cos(EC3.Data.Utils.ConvertAngle(data.alpha, false));

            // Scales the height by 4/3 and by _unitFactor, then adds a fixed margin of 150. With
            // the 820 above, a factor of 1 and a cosine of 1, the canvas height is 820 / 3 * 4 +
            // 150 ≈ 1243.3.
            this._canvasHeight = height / 3.0 * 4.0 * this._unitFactor + 150.0;
            canvas.Height = this._canvasHeight;

            double width = 0.0;
            double beamX = 0.0;
            // _fourthOffset is the longest of the two stiffener lengths and one beam height, each
            // scaled by _unitFactor. CreateBeamClip later reuses it for the clip width.
            this._fourthOffset = Math.Max(Math.Max(data.StiffenerUpper.Length * this._unitFactor, data.StiffenerLower.Length * this._unitFactor), (1.0 * data.Beam.Height * this._unitFactor));
            width = this._fourthOffset + 100.0;
            width += 100.0;
            width += data.EndPlate.Thickness * this._unitFactor;
            width += data.Column.Height * this._unitFactor;
            // beamX records the width reached so far: the offset, two margins of 100, the plate
            // thickness and the column height. It is taken before the plate or beam width is
            // added.
            beamX = width;
            width += Math.Max(data.EndPlate.Width, data.Beam.Width) * this._unitFactor;
            width += 200.0;
            // The non-short-circuit | evaluates both flags. If either stiffener is present, the
            // wider of the two flange widths is added. Otherwise a fixed 100 is added.
            width += data.StiffenerUpper.IsPresent | data.StiffenerLower.IsPresent
                ? Math.Max(data.StiffenerUpper.FlangeWidth, (data.StiffenerLower.FlangeWidth)) * this._unitFactor
                : 100.0;
            this._canvasWidth = width;
            canvas.Width = this._canvasWidth;

            // The end plate thickness is added to the canvas width whether or not IsEndPlate is
            // set, but it counts toward _thirdOffset only when IsEndPlate is true.
            double plateLength = data.IsEndPlate ? data.EndPlate.Thickness : 0.0;
            this._thirdOffset = 100.0 + plateLength * this._unitFactor + data.Column.Height * this._unitFactor;
            // Moves beamX to the middle of the wider of the plate and the beam, plus 100. Both
            // anchor points lie on the vertical centre line of the canvas.
            beamX += Math.Max(data.EndPlate.Width, data.Beam.Width) * this._unitFactor / 2.0 + 100.0;
            this._firstPoint = new Point(this._thirdOffset, this._canvasHeight / 2.0);
            this._secondPoint = new Point(beamX, this._canvasHeight / 2.0);
            // Both values use the square of the larger ratio of canvas size to default size. A
            // canvas twice DefaultLength wide and no more than DefaultWidth high gives 4.
            this._textScale = Math.Max(Math.Pow(this._canvasWidth / DefaultLength, 2), Math.Pow(this._canvasHeight / DefaultWidth, 2));
            this._strokeThickness = Math.Max(Math.Pow(this._canvasWidth / DefaultLength, 2), Math.Pow(this._canvasHeight / DefaultWidth, 2));

            // If the larger side exceeds 30000, _unitFactor becomes 10 and sizing runs again. The
            // second pass cannot recurse, because the factor is already 10. The new factor stays
            // in the field for the drawing steps that follow.
            double canvasSize = Math.Max(canvas.Width, canvas.Height);
            if (canvasSize > 30000.0 && this._unitFactor != 10.0)
            {
                this._unitFactor = 10.0;
                this.SetupCanvas(canvas, data);
            }
        }
        
        /// <summary>
        /// Places the beam profile's transform origin and clip at the plate origin, moved right by
        /// the plate thickness when IsEndPlate is true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void PositionBeamProfile(BCFData data)
        {
            // When this call with 1444 returns false, the profile's origin and clip are left as
            // they were.
            if (!OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(1444))
            {
                return;
            }
            double offset = data.IsEndPlate ? data.EndPlate.Thickness : 0.0;
            double x = GetPlateOrigin().X + offset * this._zoom * this._unitFactor;
            Point point = new Point(x, GetPlateOrigin().Y);
            // An angle at or below the converted right angle moves the point up by half the beam
            // height, and a larger angle moves it down. The last branch runs only when a
            // comparison involves NaN, and there zoom is not applied.
            if (data.Angle <= EC3.Data.Utils.ConvertAngle(1.5707963267948966, true))
            {
                point.Y -= data.Beam.Height * this._unitFactor / 2.0 * this._zoom;
            }
            else if (data.Angle > EC3.Data.Utils.ConvertAngle(1.5707963267948966, true))
            {
                point.Y += data.Beam.Height * this._unitFactor / 2.0 * this._zoom;
            }
            else
            {
                point.Y -= data.Beam.Height * this._unitFactor / 2.0;
            }
            // The same point serves as the transform origin and as the left edge of the clip
            // rectangle.
            this._firstProfile.TransformOrigin = point;
            this._firstProfile.CutObject = this.CreateBeamClip(point, data);
        }

        /// <summary>
        /// Builds a clip that starts at start.X and is _fourthOffset + 120 wide. Its fixed vertical
        /// span runs from -1000 to 2000. It also stores the width in _clipWidth.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private RectangleGeometry CreateBeamClip(Point start, BCFData data)
        {
            this._clipWidth = this._fourthOffset + 120.0;
            return new RectangleGeometry(new Rect(start.X, -1000.0, this._clipWidth, 3000.0), 0.0, 0.0);
        }
        
        /// <summary>
        /// Returns two thirds of the larger input times the cosine of the converted _alpha field.
        /// Example: 300 and 200 with a cosine of 1 give 200.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private double CalculateOffset(double first, double second)
        {
            return 2.0 * Math.Cos(EC3.Data.Utils.ConvertAngle(this._alpha, false)) * Math.Max(first, second) / 3.0;
        }

        /// <summary>
        /// Half the profile height minus two flange thicknesses, times the cosine of the converted
        /// _alpha. Example: height 300 and tf 10 give 130 times the cosine.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private double CalculateFlangeDistance(double first, double second)
        {
            return (this._firstProfile.Height / 2.0 - 2.0 * this._firstProfile.tf) * Math.Cos(EC3.Data.Utils.ConvertAngle(this._alpha, false));
        }

        /// <summary>
        /// These accessors cast an object to BCFData. A null argument or one of another type makes
        /// the cast or the member access throw.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetAlpha(object data)
        {
            return ((BCFData)data).alpha;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetGammaUp(object data)
        {
            return ((BCFData)data).gammaUp;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetBetaUp(object data)
        {
            return ((BCFData)data).betaUp;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetGammaLow(object data)
        {
            return ((BCFData)data).gammaLow;
        }

        /// <summary>
        /// Forwards to Math.Abs, so NaN stays NaN and a negative zero becomes zero.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double Abs(double value)
        {
            return Math.Abs(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetBetaLow(object data)
        {
            return ((BCFData)data).betaLow;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetIsEndPlate(object data)
        {
            return ((BCFData)data).IsEndPlate;
        }

        /// <summary>
        /// Casts to Plate and reads Width. The argument must be a Plate instance.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetPlateWidth(object plate)
        {
            return ((Plate)plate).Width;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetProfileWidth(object profile)
        {
            return ((Profile)profile).Width;
        }

        /// <summary>
        /// The Dimension setters below each assign one property on a cast Dimension, and
        /// DrawDimension then draws it onto a cast Canvas.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDimensionLocation(object dimension, Dimension.DimmLocation value)
        {
            ((Dimension)dimension).Location1 = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDimensionTextBox(object dimension, object control)
        {
            ((Dimension)dimension).TextBoxControl = (Control)control;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDimensionScaleOrigin(object dimension, Point value)
        {
            ((Dimension)dimension).ScaleTransOrigin = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDimensionTextScale(object dimension, double value)
        {
            ((Dimension)dimension).TextScale = value;
        }

        /// <summary>
        /// Writes the property as it is spelled on Dimension, StrockeThickness.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDimensionStrokeThickness(object dimension, double value)
        {
            ((Dimension)dimension).StrockeThickness = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DrawDimension(object dimension, object canvas)
        {
            ((Dimension)dimension).Draw((Canvas)canvas);
        }

        /// <summary>
        /// Returns the resource value as object, so callers cast it back to the type they need.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEndPlateLabel()
        {
            return EC3.Properties.Resources.All_epl;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetThicknessLabel()
        {
            return EC3.Properties.Resources.All_t;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDimensionTextLocation(object dimension, Dimension.Location value)
        {
            ((Dimension)dimension).TextLocation = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDimensionTextPosition(object dimension, Dimension.Position value)
        {
            ((Dimension)dimension).TextPosition = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetAngle(object data)
        {
            return ((BCFData)data).Angle;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetProfileAxisX(object profile)
        {
            return ((Profile)profile).AxisX;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Point GetDashedLineStart(object line)
        {
            return ((DashedLine)line).StartPoint;
        }

        /// <summary>
        /// Casts to GeneralTransform and maps the point through it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Point TransformPoint(object transform, Point point)
        {
            return ((GeneralTransform)transform).Transform(point);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Point GetDashedLineEnd(object line)
        {
            return ((DashedLine)line).EndPoint;
        }

        /// <summary>
        /// The four setters each assign one end coordinate of a WPF Line shape.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLineX1(object line, double value)
        {
            ((Line)line).X1 = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLineY1(object line, double value)
        {
            ((Line)line).Y1 = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLineX2(object line, double value)
        {
            ((Line)line).X2 = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLineY2(object line, double value)
        {
            ((Line)line).Y2 = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetProfileHeight(object profile)
        {
            return ((Profile)profile).Height;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetProfileLength(object profile)
        {
            return ((Profile)profile).Length;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetProfileFlangeThickness(object profile)
        {
            return ((Profile)profile).tf;
        }

        /// <summary>
        /// Passes the flag through unchanged to EC3.Data.Utils.ConvertAngle.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double ConvertAngle(double angle, bool toDegrees)
        {
            return EC3.Data.Utils.ConvertAngle(angle, toDegrees);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double Cos(double value)
        {
            return Math.Cos(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBeam(object data)
        {
            return ((BCFData)data).Beam;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetProfileDataHeight(object profile)
        {
            return ((ProfileData)profile).Height;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double Sin(double value)
        {
            return Math.Sin(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double Pow(double value, double power)
        {
            return Math.Pow(value, power);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAlphaLabel()
        {
            return EC3.Properties.Resources.All_alpha;
        }

        /// <summary>
        /// On a Marks symbol, the point sets ScaleTransOrigin, the first value sets TextScale and
        /// the second value sets StrockeThickness.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSymbolPoint(object symbol, Point point)
        {
            ((BraveRex.OldControls.Marks)symbol).ScaleTransOrigin = point;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSymbolFirstValue(object symbol, double value)
        {
            ((BraveRex.OldControls.Marks)symbol).TextScale = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSymbolSecondValue(object symbol, double value)
        {
            ((BraveRex.OldControls.Marks)symbol).StrockeThickness = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DrawSymbol(object symbol, object canvas)
        {
            ((BraveRex.OldControls.Marks)symbol).Draw((Canvas)canvas);
        }

        /// <summary>
        /// Returns the StiffenerUpper object, which IsStiffenerPresent expects to be a
        /// StiffenerData.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStiffenerUpper(object data)
        {
            return ((BCFData)data).StiffenerUpper;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsStiffenerPresent(object stiffener)
        {
            return ((StiffenerData)stiffener).IsPresent;
        }

        /// <summary>
        /// Casts to Plate and reads Height, the value SetupCanvas compares with twice the beam
        /// height.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetPlateHeight(object plate)
        {
            return ((Plate)plate).Height;
        }
    }
}
