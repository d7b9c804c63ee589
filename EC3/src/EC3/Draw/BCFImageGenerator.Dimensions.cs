/*
 * Draws the dimension annotations of the BCF drawing onto a WPF canvas: measured lines between
 * points of shapes built earlier, plus one angle mark. Each annotation is a Dimension or Marks
 * object built from path points of the plate and profile fields. It gets the shared text scale and
 * stroke thickness and uses the plate origin as its scale origin. It is drawn and kept in its own
 * field, and most are tied to an input control of the geometry page. The end plate, stiffener,
 * flange and rib flags of the BCFData decide which annotations appear. The method reads the shape
 * fields, _alpha, _gammaLow and _unitFactor, so these must hold the current geometry before it
 * runs, and it ends by calling PositionBeamProfile.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Shapes;
using System.Windows.Media;
using System.Windows.Controls;

using EC3.Data;
using EC3.Draw;
using BraveRex.OldControls;

namespace EC3.Draw
{
    /// <summary>
    /// draw BCF
    /// </summary>
    public partial class BCFImageGenerator : ImageGeneratorBase
    {
        #region Private Methods
        /// <summary>
        /// the dimensionning
        /// </summary>
        /// <param name="canvas"></param>
        /// <param name="bcf"></param>
        private void CreateDimmensions(Canvas canvas, BCFData bcf)
        {
            // Dimensions are drawn only when check 1424 answers true; otherwise the method
            // returns before any dimension field or the error line is set, so those fields keep
            // their previous values.
            if (!OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(1424))
                return;

            // start, end and offset are reused by every annotation below, so each block must
            // assign all three before it builds its Dimension.
            Point start, end;
            double offset;
            // Base gap of the two end plate height dimensions (epu and epl) from the measured
            // points.
            double endPlateOffset = 50;
            // The flange half thicknesses stay zero unless a flanged stiffener is present; the hp
            // offset further down takes the larger of the two.
            double upperFlangeHalf = 0;
            double lowerFlangeHalf = 0;

            if (bcf.IsEndPlate)
            {
                //epu
                end = this._eighthPlate.PathPoints[1];
                // epu runs from the first path point of the third profile to the second path point
                // of the eighth plate.
                start = this._thirdProfile.PathPoints[0];
                // The upper dimension is pushed out by half the height difference between plate
                // and profile on top of the base gap. For example, heights 300 and 200 give 50 +
                // 50 = 100.
                offset = (this._eighthPlate.Height - this._thirdProfile.Height) / 2 + endPlateOffset;
                this._firstDimension = new Dimension(start, end, offset, EC3.Properties.Resources.All_epu, Dimension.DimmLocation.VerticalLeft);
                this._firstDimension.Location1 = Dimension.DimmLocation.VerticalLeft;
                this._firstDimension.TextBoxControl = App.BCFGeometryPage.txtEPU;
                this._firstDimension.ScaleTransOrigin = GetPlateOrigin();
                this._firstDimension.TextScale = this._textScale;
                this._firstDimension.StrockeThickness = this._strokeThickness;
                this._firstDimension.Draw(canvas);

                //epl
                start = this._eighthPlate.PathPoints[4];
                end = this._thirdProfile.PathPoints[11];
                // epl uses only the base gap of 50.
                offset = endPlateOffset;
                this._secondDimension = new Dimension(start, end, offset, (string)GetEndPlateLabel(), Dimension.DimmLocation.VerticalLeft);
                this._secondDimension.Location1 = Dimension.DimmLocation.VerticalLeft;
                this._secondDimension.TextBoxControl = App.BCFGeometryPage.txtEPL;
                this._secondDimension.ScaleTransOrigin = GetPlateOrigin();
                this._secondDimension.TextScale = this._textScale;
                this._secondDimension.StrockeThickness = this._strokeThickness;
                this._secondDimension.Draw(canvas);

                //end plate thickness
                end = new Point(this._firstPlate.PathPoints[3].X, this._firstPlate.PathPoints[4].Y);
                // end takes its X from point 3 and its Y from point 4 of the first plate, so the
                // thickness is measured along a horizontal line whatever the Y of point 3.
                start = this._firstPlate.PathPoints[4];
                offset = 20;
                this._thirdDimension = new Dimension(start, end, offset, (string)GetThicknessLabel(), Dimension.DimmLocation.HorizontDown);
                this._thirdDimension.Location1 = Dimension.DimmLocation.HorizontDown;
                this._thirdDimension.TextLocation = Dimension.Location.Down;
                this._thirdDimension.TextPosition = Dimension.Position.Right;
                this._thirdDimension.TextBoxControl = App.BCFGeometryPage.cmbTEndPlates;
                this._thirdDimension.ScaleTransOrigin = GetPlateOrigin();
                this._thirdDimension.TextScale = this._textScale;
                this._thirdDimension.StrockeThickness = this._strokeThickness;
                this._thirdDimension.Draw(canvas);
            }

            //angle
            double angle;
            // The rotation sign follows the connection angle: above the value ConvertAngle gives
            // for π/2 the axis turns by -_alpha, otherwise by +_alpha. RotateTransform takes this
            // value in degrees.
            if (bcf.Angle > EC3.Data.Utils.ConvertAngle(Math.PI / 2, true))
                angle = -1 * this._alpha;
            else
                angle = this._alpha;

            // The X axis of the first profile is rotated about its path point 1 to give the
            // inclined beam axis used to place the angle mark.
            Point axisCenter = this._firstProfile.PathPoints[1];
            var rotateTransform = new RotateTransform(angle, axisCenter.X, axisCenter.Y);
            Point axisStart = rotateTransform.Transform(this._firstProfile.AxisX.StartPoint);
            Point axisEnd = rotateTransform.Transform(this._firstProfile.AxisX.EndPoint);

            var axisLine = new System.Windows.Shapes.Line();
            axisLine.X1 = axisStart.X;
            axisLine.Y1 = axisStart.Y;
            axisLine.X2 = axisEnd.X;
            axisLine.Y2 = axisEnd.Y;

            // A vertical line at half the second profile's height left of the plate origin,
            // spanning its full length centred on the origin. The angle mark starts where the
            // rotated axis crosses it.
            Point top = new Point(GetPlateOrigin().X - this._secondProfile.Height / 2, GetPlateOrigin().Y - this._secondProfile.Length / 2);
            Point bottom = new Point(GetPlateOrigin().X - this._secondProfile.Height / 2, GetPlateOrigin().Y + this._secondProfile.Length / 2);

            var sideLine = new System.Windows.Shapes.Line();
            sideLine.X1 = top.X;
            sideLine.Y1 = top.Y;
            sideLine.X2 = bottom.X;
            sideLine.Y2 = bottom.Y;

            // On a hit, start moves down by 2·tf divided by the cosine of the angle, so the
            // vertical shift follows the incline; at angle 0 with tf 10 this is 20. Without a
            // crossing, start falls back to the same X at 2·tf below the origin.
            if (BCFDraw.GetIntersection(axisLine, sideLine, out start))
                start.Y += 2 * this._secondProfile.tf / Math.Cos(EC3.Data.Utils.ConvertAngle(angle, false));
            else
                start = new Point(GetPlateOrigin().X - this._secondProfile.Height / 2, GetPlateOrigin().Y + 2 * this._secondProfile.tf);

            // A second vertical line, a third of the profile height left of the origin, gives the
            // end point of the angle mark in the same way.
            top = new Point(GetPlateOrigin().X - this._secondProfile.Height / 3, GetPlateOrigin().Y - this._secondProfile.Length / 2);
            bottom = new Point(GetPlateOrigin().X - this._secondProfile.Height / 3, GetPlateOrigin().Y + this._secondProfile.Length / 2);

            sideLine = new System.Windows.Shapes.Line();
            sideLine.X1 = top.X;
            sideLine.Y1 = top.Y;
            sideLine.X2 = bottom.X;
            sideLine.Y2 = bottom.Y;

            if (!BCFDraw.GetIntersection(axisLine, sideLine, out end))
            {
                // Fallback end point when the axis misses the second line. It is derived from the
                // beam height, _alpha and the unit factor. For example, with height 400, unit
                // factor 1 and a converted angle of 0, sin is 0 and cos is 1, so end is 200 right
                // of and 200 below the origin.
                double convertedAngle = EC3.Data.Utils.ConvertAngle(this._alpha, false);
                end = new Point(
                    GetPlateOrigin().X + bcf.Beam.Height * (1 - Math.Pow(Math.Sin(convertedAngle), 2)) * this._unitFactor / 2,
                    GetPlateOrigin().Y + bcf.Beam.Height * this._unitFactor / 2 / Math.Cos(convertedAngle)
                        * (1 + Math.Cos(convertedAngle) * Math.Sin(convertedAngle)));
            }

            // Below the right angle the start is lifted to the end's height so both points of the
            // mark are level. At exactly the right angle neither this nor the sign flip above
            // applies.
            if (bcf.Angle < EC3.Data.Utils.ConvertAngle(Math.PI / 2, true))
                start.Y = end.Y;

            // The angle is drawn as a Marks of type Angle, not a Dimension, and is tied to the
            // angle input box.
            this._dimensionSettings = new Marks(start, end, (string)GetAlphaLabel()) { MarkType = Marks.MType.Angle };
            this._dimensionSettings.TextBoxControl = App.BCFGeometryPage.txtAng;
            this._dimensionSettings.ScaleTransOrigin = GetPlateOrigin();
            this._dimensionSettings.TextScale = this._textScale;
            this._dimensionSettings.StrockeThickness = this._strokeThickness;
            this._dimensionSettings.Draw(canvas);

            // upper stiffener
            if (bcf.StiffenerUpper.IsPresent)
            {
                // twsu is measured across the ninth plate between path points 1 and 2, both moved
                // down by half the plate height so the line runs through the plate's middle.
                end = new Point(this._ninthPlate.PathPoints[2].X, this._ninthPlate.PathPoints[2].Y + this._ninthPlate.Height / 2);
                start = new Point(this._ninthPlate.PathPoints[1].X, this._ninthPlate.PathPoints[1].Y + this._ninthPlate.Height / 2);
                // The offset clears half the scaled stiffener height plus 20. For example, height
                // 100 and unit factor 0.5 give 25 + 20 = 45. No input control is attached to this
                // dimension.
                offset = bcf.StiffenerUpper.Height * this._unitFactor / 2 + 20;
                this._fourthDimension = new Dimension(start, end, offset, EC3.Properties.Resources.All_twsu, Dimension.DimmLocation.HorizontUp);
                this._fourthDimension.Location1 = Dimension.DimmLocation.HorizontUp;
                this._fourthDimension.TextPosition = Dimension.Position.Right;
                this._fourthDimension.ExtBeyondTicks = 30;
                this._fourthDimension.ScaleTransOrigin = GetPlateOrigin();
                this._fourthDimension.TextScale = this._textScale;
                this._fourthDimension.StrockeThickness = this._strokeThickness;
                this._fourthDimension.Draw(canvas);

                if (bcf.IsEndPlate)
                {
                    // Stores the scaled diagonal of the upper stiffener as the hypotenuse of
                    // height and length. For example, 30 and 40 give 50.
                    this._stiffenerDiagonal = Math.Sqrt(Math.Pow(bcf.StiffenerUpper.Height * this._unitFactor, 2)
                        + Math.Pow(bcf.StiffenerUpper.Length * this._unitFactor, 2));

                    //lsu
                    start = new Point(this._firstPlate.PathPoints[2].X, this._firstPlate.PathPoints[1].Y);
                    // lsu ends one scaled stiffener length to the right of the first plate's point
                    // 2. Its Y is shifted by half the plate height less half the second profile
                    // length.
                    end = new Point(this._firstPlate.PathPoints[2].X + bcf.StiffenerUpper.Length * this._unitFactor,
                        this._firstPlate.PathPoints[1].Y + this._firstPlate.Height / 2 - this._secondProfile.Length / 2);
                    offset = 20;
                    this._fifthDimension = new Dimension(start, end, offset, EC3.Properties.Resources.All_lsu, Dimension.DimmLocation.HorizontUp);
                    this._fifthDimension.Location1 = Dimension.DimmLocation.HorizontUp;
                    this._fifthDimension.TextBoxControl = App.BCFGeometryPage.txtLsu;
                    this._fifthDimension.ScaleTransOrigin = GetPlateOrigin();
                    this._fifthDimension.TextScale = this._textScale;
                    this._fifthDimension.StrockeThickness = this._strokeThickness;
                    this._fifthDimension.Draw(canvas);

                    // Stores the stiffener thickness divided by the cosine of _gammaLow after
                    // conversion. For example, thickness 10 at 60 degrees gives 20.
                    this._stiffenerProjection = bcf.StiffenerUpper.Thickness
                        / Math.Cos(EC3.Data.Utils.ConvertAngle(this._gammaLow, false));

                    //hsu
                    start = new Point(this._firstPlate.PathPoints[2].X,
                        this._firstPlate.PathPoints[2].Y + bcf.EndPlateUpper * this._unitFactor - bcf.StiffenerUpper.Height * this._unitFactor);
                    // hsu spans the scaled upper stiffener height, ending at the first plate's
                    // point 2 moved down by the scaled upper end plate extension.
                    end = new Point(this._firstPlate.PathPoints[2].X,
                        this._firstPlate.PathPoints[2].Y + bcf.EndPlateUpper * this._unitFactor);
                    // hsu and hsl both take the longer of the two stiffener lengths plus 50, so
                    // the two vertical dimensions line up and clear either stiffener. For example,
                    // lengths 120 and 80 at factor 1 give 170.
                    offset = Math.Max(bcf.StiffenerLower.Length, bcf.StiffenerUpper.Length) * this._unitFactor + 50;
                    this._sixthDimension = new Dimension(start, end, offset, EC3.Properties.Resources.All_hsu, Dimension.DimmLocation.VerticalRight);
                    this._sixthDimension.Location1 = Dimension.DimmLocation.VerticalRight;
                    this._sixthDimension.TextBoxControl = App.BCFGeometryPage.txtHsu;
                    this._sixthDimension.ScaleTransOrigin = GetPlateOrigin();
                    this._sixthDimension.TextScale = this._textScale;
                    this._sixthDimension.StrockeThickness = this._strokeThickness;
                    this._sixthDimension.Draw(canvas);
                }

                // A flanged upper stiffener records its scaled half flange thickness for the hp
                // offset and gets two more dimensions on the tenth plate.
                if (bcf.StiffenerUpper.IsFalnge)
                {
                    upperFlangeHalf = bcf.StiffenerUpper.FlangeThickness * this._unitFactor / 2;

                    //hfsu
                    end = this._tenthPlate.PathPoints[2];
                    // Width across the tenth plate from point 1 to point 2, labelled with All_bfsu
                    // and tied to txtHfsu.
                    start = this._tenthPlate.PathPoints[1];
                    offset = 15;
                    this._seventhDimension = new Dimension(start, end, offset, EC3.Properties.Resources.All_bfsu, Dimension.DimmLocation.HorizontUp);
                    this._seventhDimension.Location1 = Dimension.DimmLocation.HorizontUp;
                    this._seventhDimension.TextBoxControl = App.BCFGeometryPage.txtHfsu;
                    this._seventhDimension.ScaleTransOrigin = GetPlateOrigin();
                    this._seventhDimension.TextScale = this._textScale;
                    this._seventhDimension.StrockeThickness = this._strokeThickness;
                    this._seventhDimension.Draw(canvas);

                    end = this._tenthPlate.PathPoints[2];
                    // Flange thickness along the tenth plate from point 3 to point 2, drawn on the
                    // right with no input control.
                    start = this._tenthPlate.PathPoints[3];
                    offset = 50;
                    this._eighthDimension = new Dimension(start, end, offset, EC3.Properties.Resources.All_tfsu, Dimension.DimmLocation.VerticalRight);
                    this._eighthDimension.Location1 = Dimension.DimmLocation.VerticalRight;
                    this._eighthDimension.TextPosition = Dimension.Position.Right;
                    this._eighthDimension.ScaleTransOrigin = GetPlateOrigin();
                    this._eighthDimension.TextScale = this._textScale;
                    this._eighthDimension.StrockeThickness = this._strokeThickness;
                    this._eighthDimension.Draw(canvas);
                }
            }

            // lower stiffener
            if (bcf.StiffenerLower.IsPresent)
            {
                // The lower stiffener's end plate dimensions mirror the upper ones, measured
                // upward from the first plate's point 3 reduced by the scaled lower end plate
                // extension.
                if (bcf.IsEndPlate)
                {
                    //hsl
                    end = new Point(this._firstPlate.PathPoints[2].X,
                        this._firstPlate.PathPoints[3].Y - bcf.EndPlateLower * this._unitFactor + bcf.StiffenerLower.Height * this._unitFactor);
                    start = new Point(this._firstPlate.PathPoints[2].X,
                        this._firstPlate.PathPoints[3].Y - bcf.EndPlateLower * this._unitFactor);
                    // Same offset as hsu, so both vertical stiffener heights sit on one line.
                    offset = Math.Max(bcf.StiffenerLower.Length, bcf.StiffenerUpper.Length) * this._unitFactor + 50;
                    this._ninthDimension = new Dimension(start, end, offset, EC3.Properties.Resources.All_hsl, Dimension.DimmLocation.VerticalRight);
                    this._ninthDimension.Location1 = Dimension.DimmLocation.VerticalRight;
                    this._ninthDimension.TextBoxControl = App.BCFGeometryPage.txtHsl;
                    this._ninthDimension.ScaleTransOrigin = GetPlateOrigin();
                    this._ninthDimension.TextScale = this._textScale;
                    this._ninthDimension.StrockeThickness = this._strokeThickness;
                    this._ninthDimension.Draw(canvas);

                    //lsl
                    start = new Point(this._firstPlate.PathPoints[3].X, this._firstPlate.PathPoints[4].Y);
                    // lsl ends one scaled lower stiffener length right of the first plate's point
                    // 3. Its Y is moved by half the second profile height less half the first
                    // plate height.
                    end = new Point(this._firstPlate.PathPoints[3].X + bcf.StiffenerLower.Length * this._unitFactor,
                        this._firstPlate.PathPoints[4].Y - this._firstPlate.Height / 2 + this._secondProfile.Height / 2);
                    offset = 20;
                    this._tenthDimension = new Dimension(start, end, offset, EC3.Properties.Resources.All_lsl, Dimension.DimmLocation.HorizontDown);
                    this._tenthDimension.Location1 = Dimension.DimmLocation.HorizontDown;
                    this._tenthDimension.TextLocation = Dimension.Location.Down;
                    this._tenthDimension.TextBoxControl = App.BCFGeometryPage.txtLsl;
                    this._tenthDimension.ScaleTransOrigin = GetPlateOrigin();
                    this._tenthDimension.TextScale = this._textScale;
                    this._tenthDimension.StrockeThickness = this._strokeThickness;
                    this._tenthDimension.Draw(canvas);
                }

                // twsl is measured across the eleventh plate at mid-height, like twsu on the ninth
                // plate, but drawn below.
                end = new Point(this._eleventhPlate.PathPoints[2].X, this._eleventhPlate.PathPoints[2].Y + this._eleventhPlate.Height / 2);
                start = new Point(this._eleventhPlate.PathPoints[1].X, this._eleventhPlate.PathPoints[1].Y + this._eleventhPlate.Height / 2);
                offset = bcf.StiffenerUpper.Height * this._unitFactor / 2 + 20;
                this._eleventhDimension = new Dimension(start, end, offset, EC3.Properties.Resources.All_twsl, Dimension.DimmLocation.HorizontDown);
                this._eleventhDimension.Location1 = Dimension.DimmLocation.HorizontDown;
                this._eleventhDimension.TextPosition = Dimension.Position.Right;
                this._eleventhDimension.ExtBeyondTicks = 30;
                this._eleventhDimension.ScaleTransOrigin = GetPlateOrigin();
                this._eleventhDimension.TextScale = this._textScale;
                this._eleventhDimension.StrockeThickness = this._strokeThickness;
                this._eleventhDimension.Draw(canvas);

                if (bcf.StiffenerLower.IsFalnge)
                {
                    // Recorded for the hp offset only when the lower stiffener is flanged.
                    lowerFlangeHalf = bcf.StiffenerLower.FlangeThickness * this._unitFactor / 2;

                    //bfsl
                    end = this._twelfthPlate.PathPoints[3];
                    // Width of the twelfth plate from point 4 to point 3, with its text below.
                    start = this._twelfthPlate.PathPoints[4];
                    offset = 50;
                    this._twelfthDimension = new Dimension(start, end, offset, EC3.Properties.Resources.All_bfsl, Dimension.DimmLocation.HorizontDown);
                    this._twelfthDimension.Location1 = Dimension.DimmLocation.HorizontDown;
                    this._twelfthDimension.TextLocation = Dimension.Location.Down;
                    this._twelfthDimension.ScaleTransOrigin = GetPlateOrigin();
                    this._twelfthDimension.TextScale = this._textScale;
                    this._twelfthDimension.StrockeThickness = this._strokeThickness;
                    this._twelfthDimension.Draw(canvas);

                    //tfsl
                    end = this._twelfthPlate.PathPoints[2];
                    // Thickness along the twelfth plate from point 3 to point 2, with its text to
                    // the left, tied to cmbTfsl.
                    start = this._twelfthPlate.PathPoints[3];
                    offset = 50;
                    this._thirteenthDimension = new Dimension(start, end, offset, EC3.Properties.Resources.All_tfsl, Dimension.DimmLocation.VerticalRight);
                    this._thirteenthDimension.Location1 = Dimension.DimmLocation.VerticalRight;
                    this._thirteenthDimension.TextPosition = Dimension.Position.Left;
                    this._thirteenthDimension.TextBoxControl = App.BCFGeometryPage.cmbTfsl;
                    this._thirteenthDimension.ScaleTransOrigin = GetPlateOrigin();
                    this._thirteenthDimension.TextScale = this._textScale;
                    this._thirteenthDimension.StrockeThickness = this._strokeThickness;
                    this._thirteenthDimension.Draw(canvas);
                }
            }

            if (bcf.IsEndPlate)
            {
                //hp
                end = this._eighthPlate.PathPoints[3];
                start = this._eighthPlate.PathPoints[2];
                // hp sits 100 out plus the larger flange half, so it clears any flange. For
                // example, flange thicknesses 20 and 12 at factor 1 give halves 10 and 6 and an
                // offset of 110.
                offset = 100 + Math.Max(lowerFlangeHalf, upperFlangeHalf);
                this._fourteenthDimension = new Dimension(start, end, offset, EC3.Properties.Resources.All_hp, Dimension.DimmLocation.VerticalRight);
                this._fourteenthDimension.Location1 = Dimension.DimmLocation.VerticalRight;
                this._fourteenthDimension.TextBoxControl = App.BCFGeometryPage.txtHPEndPlates;
                this._fourteenthDimension.ScaleTransOrigin = GetPlateOrigin();
                this._fourteenthDimension.TextScale = this._textScale;
                this._fourteenthDimension.StrockeThickness = this._strokeThickness;
                this._fourteenthDimension.Draw(canvas);

                //wp
                start = this._eighthPlate.PathPoints[4];
                end = this._eighthPlate.PathPoints[3];
                // wp drops below the lower stiffener when there is one: 80 plus the scaled amount
                // by which its height exceeds the lower end plate extension. For example, 150 and
                // 100 at factor 1 give 130; without the stiffener the offset is 50.
                if (bcf.StiffenerLower.IsPresent)
                    offset = 80 + (bcf.StiffenerLower.Height - bcf.EndPlateLower) * this._unitFactor;
                else
                    offset = 50;
                this._fifteenthDimension = new Dimension(start, end, offset, EC3.Properties.Resources.All_wp, Dimension.DimmLocation.HorizontDown);
                this._fifteenthDimension.Location1 = Dimension.DimmLocation.HorizontDown;
                this._fifteenthDimension.TextLocation = Dimension.Location.Down;
                this._fifteenthDimension.ScaleTransOrigin = GetPlateOrigin();
                this._fifteenthDimension.TextScale = this._textScale;
                this._fifteenthDimension.StrockeThickness = this._strokeThickness;
                this._fifteenthDimension.Draw(canvas);
            }

            // upper rib
            if (bcf.IsRibUpper)
            {
                // The rib thickness is measured vertically at the second plate's point 0, spanning
                // half the scaled rib thickness above and below it, at a quarter of the plate
                // height to the left.
                end = new Point(this._secondPlate.PathPoints[0].X, this._secondPlate.PathPoints[0].Y - bcf.Rib.Thickness * this._unitFactor / 2);
                start = new Point(this._secondPlate.PathPoints[0].X, this._secondPlate.PathPoints[0].Y + bcf.Rib.Thickness * this._unitFactor / 2);
                offset = this._secondPlate.Height / 4;
                this._sixteenthDimension = new Dimension(start, end, offset, EC3.Properties.Resources.All_tr, Dimension.DimmLocation.VerticalLeft);
                this._sixteenthDimension.TextPosition = Dimension.Position.Right;
                this._sixteenthDimension.TextLocation = Dimension.Location.Down;
                this._sixteenthDimension.TextBoxControl = App.BCFGeometryPage.cbotr;
                this._sixteenthDimension.ScaleTransOrigin = GetPlateOrigin();
                this._sixteenthDimension.TextScale = this._textScale;
                this._sixteenthDimension.StrockeThickness = this._strokeThickness;
                this._sixteenthDimension.Draw(canvas);
            }

            // lower rib
            if (bcf.IsRibLower)
            {
                // The lower rib repeats this at the third plate's point 0 with the text on the
                // left. Both rib dimensions are tied to the same cbotr control.
                end = new Point(this._thirdPlate.PathPoints[0].X, this._thirdPlate.PathPoints[0].Y - bcf.Rib.Thickness * this._unitFactor / 2);
                start = new Point(this._thirdPlate.PathPoints[0].X, this._thirdPlate.PathPoints[0].Y + bcf.Rib.Thickness * this._unitFactor / 2);
                offset = this._thirdPlate.Height / 4;
                this._seventeenthDimension = new Dimension(start, end, offset, EC3.Properties.Resources.All_tr, Dimension.DimmLocation.VerticalLeft);
                this._seventeenthDimension.TextPosition = Dimension.Position.Left;
                this._seventeenthDimension.TextLocation = Dimension.Location.Down;
                this._seventeenthDimension.TextBoxControl = App.BCFGeometryPage.cbotr;
                this._seventeenthDimension.ScaleTransOrigin = GetPlateOrigin();
                this._seventeenthDimension.TextScale = this._textScale;
                this._seventeenthDimension.StrockeThickness = this._strokeThickness;
                this._seventeenthDimension.Draw(canvas);
            }

            //Error line
            this.PositionBeamProfile(bcf);
        }
        #endregion

    }
}
