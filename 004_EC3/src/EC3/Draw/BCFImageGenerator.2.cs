using System;
using System.Linq;
using System.Windows;
using System.Windows.Shapes;
using System.Windows.Media;
using System.Windows.Controls;

using EC3.Data;
using EC3.Draw;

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

            // The start, end and offset variables are reused by every dimension below, so each
            // block must assign all three before it builds its dimension.
            Point start, end;
            double offset;
            // This is the base gap from the shape to the end plate dimension lines on the left.
            double endPlateOffset = 50;
            // The half flange thicknesses stay zero unless a stiffener with a flange is drawn.
            // They push the hp dimension clear of the flanges further down.
            double upperFlangeHalf = 0;
            double lowerFlangeHalf = 0;

            if (bcf.HasEndPlate)
            {
                //epu
                end = this.EndPlateShape.PathPoints[1];
                start = this.BeamShape.PathPoints[0];
                // The epu line is pushed past the half of the end plate that extends beyond the
                // beam, so it lines up with the epl line, which uses the base gap.
                offset = (this.EndPlateShape.Height - this.BeamShape.Height) / 2 + endPlateOffset;
                this.epuDimension = new Dimension(start, end, offset, EC3.Properties.Resources.All_epu, Dimension.DimmLocation.VerticalLeft);
                this.epuDimension.Location1 = Dimension.DimmLocation.VerticalLeft;
                this.epuDimension.TextBoxControl = App.BCFGeometryPage.txtEPU;
                this.epuDimension.ScaleTransOrigin = this.CentralPoint;
                this.epuDimension.TextScale = this.textScale;
                this.epuDimension.StrockeThickness = this.dimensionningThickness;
                this.epuDimension.Draw(canvas);

                //epl
                start = this.EndPlateShape.PathPoints[4];
                end = this.BeamShape.PathPoints[11];
                offset = endPlateOffset;
                this.eplDimension = new Dimension(start, end, offset, this.EplLabel(), Dimension.DimmLocation.VerticalLeft);
                this.eplDimension.Location1 = Dimension.DimmLocation.VerticalLeft;
                this.eplDimension.TextBoxControl = App.BCFGeometryPage.txtEPL;
                this.eplDimension.ScaleTransOrigin = this.CentralPoint;
                this.eplDimension.TextScale = this.textScale;
                this.eplDimension.StrockeThickness = this.dimensionningThickness;
                this.eplDimension.Draw(canvas);

                //end plate thickness
                end = new Point(this.ColumnShape.PathPoints[3].X, this.ColumnShape.PathPoints[4].Y);
                start = this.ColumnShape.PathPoints[4];
                offset = 20;
                this.tEndPlatesDimension = new Dimension(start, end, offset, this.TEndPlatesLabel(), Dimension.DimmLocation.HorizontDown);
                this.tEndPlatesDimension.Location1 = Dimension.DimmLocation.HorizontDown;
                this.tEndPlatesDimension.TextLocation = Dimension.Location.Down;
                this.tEndPlatesDimension.Position = Dimension.Position.Right;
                this.tEndPlatesDimension.TextBoxControl = App.BCFGeometryPage.cmbTEndPlates;
                this.tEndPlatesDimension.ScaleTransOrigin = this.CentralPoint;
                this.tEndPlatesDimension.TextScale = this.textScale;
                this.tEndPlatesDimension.StrockeThickness = this.dimensionningThickness;
                this.tEndPlatesDimension.Draw(canvas);
            }

            //angle
            double angle;
            // Above the rounded right angle the drawing rotation is mirrored, so the beam axis is
            // turned the other way before it is intersected with the brace.
            if (bcf.Angle > EC3.Data.Utils.Round(Math.PI / 2, true))
                angle = -1 * this.rotation;
            else
                angle = this.rotation;

            Point axisCenter = this.InclinedBeamShape.PathPoints[1];
            var rotateTransform = new RotateTransform(angle, axisCenter.X, axisCenter.Y);
            Point axisStart = rotateTransform.Transform(this.InclinedBeamShape.Axis.StartPoint);
            Point axisEnd = rotateTransform.Transform(this.InclinedBeamShape.Axis.EndPoint);

            var axisLine = new System.Windows.Shapes.Line();
            axisLine.X1 = axisStart.X;
            axisLine.Y1 = axisStart.Y;
            axisLine.X2 = axisEnd.X;
            axisLine.Y2 = axisEnd.Y;

            Point top = new Point(this.CentralPoint.X - this.CentralBrace.Width / 2, this.CentralPoint.Y - this.CentralBrace.Height / 2);
            Point bottom = new Point(this.CentralPoint.X - this.CentralBrace.Width / 2, this.CentralPoint.Y + this.CentralBrace.Height / 2);

            var sideLine = new System.Windows.Shapes.Line();
            sideLine.X1 = top.X;
            sideLine.Y1 = top.Y;
            sideLine.X2 = bottom.X;
            sideLine.Y2 = bottom.Y;

            // The angle arc starts where the rotated beam axis meets the left edge of the central
            // brace, then drops by twice the brace thickness divided by the cosine of the angle,
            // so the vertical shift grows as the beam steepens. For example, a thickness of 5 at
            // 60 degrees gives 2 * 5 / 0.5 = 20.
            if (GeometryEC3Point.GetIntersection(axisLine, sideLine, out start))
                start.Y += 2 * this.CentralBrace.Thickness / Math.Cos(EC3.Data.Utils.ConvertAngle(angle, false));
            else
                start = new Point(this.CentralPoint.X - this.CentralBrace.Width / 2, this.CentralPoint.Y + 2 * this.CentralBrace.Thickness);

            // The second edge sits one third of the brace width left of the centre. It gives the
            // arc its end point on the same axis.
            top = new Point(this.CentralPoint.X - this.CentralBrace.Width / 3, this.CentralPoint.Y - this.CentralBrace.Height / 2);
            bottom = new Point(this.CentralPoint.X - this.CentralBrace.Width / 3, this.CentralPoint.Y + this.CentralBrace.Height / 2);

            sideLine = new System.Windows.Shapes.Line();
            sideLine.X1 = top.X;
            sideLine.Y1 = top.Y;
            sideLine.X2 = bottom.X;
            sideLine.Y2 = bottom.Y;

            // This fallback end point is derived from the inclined section height, the scale and
            // the drawing rotation, not from the axis intersection.
            if (!GeometryEC3Point.GetIntersection(axisLine, sideLine, out end))
            {
                double convertedAngle = EC3.Data.Utils.ConvertAngle(this.rotation, false);
                end = new Point(
                    this.CentralPoint.X + bcf.InclinedSection.Height * (1 - Math.Pow(Math.Sin(convertedAngle), 2)) * this.scale / 2,
                    this.CentralPoint.Y + bcf.InclinedSection.Height * this.scale / 2 / Math.Cos(convertedAngle)
                        * (1 + Math.Cos(convertedAngle) * Math.Sin(convertedAngle)));
            }

            // Below the rounded right angle both arc points share one height, so the start point
            // takes the end point's Y.
            if (bcf.Angle < EC3.Data.Utils.Round(Math.PI / 2, true))
                start.Y = end.Y;

            this.angleDimension = new AngleDimension(start, end, AngleDimension.ArcLocation.Down, this.AngleLabel());
            this.angleDimension.SetTextBoxControl(App.BCFGeometryPage.txtAng);
            this.angleDimension.ScaleTransOrigin = this.CentralPoint;
            this.angleDimension.TextScale = this.textScale;
            this.angleDimension.StrockeThickness = this.dimensionningThickness;
            this.angleDimension.Draw(canvas);

            // upper stiffener
            if (bcf.StiffenerUpper.IsPresent)
            {
                end = new Point(this.UpperStiffenerShape.PathPoints[2].X, this.UpperStiffenerShape.PathPoints[2].Y + this.UpperStiffenerShape.Height / 2);
                start = new Point(this.UpperStiffenerShape.PathPoints[1].X, this.UpperStiffenerShape.PathPoints[1].Y + this.UpperStiffenerShape.Height / 2);
                // The offset clears half the scaled stiffener height plus a margin of 20. The
                // lower stiffener dimension further down uses the upper stiffener height for the
                // same purpose.
                offset = bcf.StiffenerUpper.Height * this.scale / 2 + 20;
                this.upperStiffenerDimension = new Dimension(start, end, offset, this.UpperStiffenerLabel(), Dimension.DimmLocation.HorizontUp);
                this.upperStiffenerDimension.Location1 = Dimension.DimmLocation.HorizontUp;
                this.upperStiffenerDimension.Position = Dimension.Position.Right;
                this.upperStiffenerDimension.TextOffset = 30;
                this.upperStiffenerDimension.ScaleTransOrigin = this.CentralPoint;
                this.upperStiffenerDimension.TextScale = this.textScale;
                this.upperStiffenerDimension.StrockeThickness = this.dimensionningThickness;
                this.upperStiffenerDimension.Draw(canvas);

                // The diagonal, the lsu and hsu dimensions and the projected thickness are only
                // set when there is an end plate. Otherwise those fields keep whatever they held
                // before.
                if (bcf.HasEndPlate)
                {
                    // This is the scaled diagonal of the stiffener's height-by-length rectangle.
                    // For example, a height of 3 and a length of 4 give 5.
                    this.upperStiffenerDiagonal = Math.Sqrt(Math.Pow(bcf.StiffenerUpper.Height * this.scale, 2)
                        + Math.Pow(bcf.StiffenerUpper.Length * this.scale, 2));

                    //lsu
                    start = new Point(this.ColumnShape.PathPoints[2].X, this.ColumnShape.PathPoints[1].Y);
                    end = new Point(this.ColumnShape.PathPoints[2].X + bcf.StiffenerUpper.Length * this.scale,
                        this.ColumnShape.PathPoints[1].Y + this.ColumnShape.Height / 2 - this.CentralBrace.Height / 2);
                    offset = 20;
                    this.lsuDimension = new Dimension(start, end, offset, EC3.Properties.Resources.All_lsu, Dimension.DimmLocation.HorizontUp);
                    this.lsuDimension.Location1 = Dimension.DimmLocation.HorizontUp;
                    this.lsuDimension.TextBoxControl = App.BCFGeometryPage.txtLsu;
                    this.lsuDimension.ScaleTransOrigin = this.CentralPoint;
                    this.lsuDimension.TextScale = this.textScale;
                    this.lsuDimension.StrockeThickness = this.dimensionningThickness;
                    this.lsuDimension.Draw(canvas);

                    // The thickness is divided by the cosine of the stiffener angle to get its
                    // width across a sloped cut, so it grows without bound as the angle nears 90
                    // degrees.
                    this.upperStiffenerProjectedThickness = bcf.StiffenerUpper.Thickness
                        / Math.Cos(EC3.Data.Utils.ConvertAngle(this.stiffenerAngle, false));

                    //hsu
                    start = new Point(this.ColumnShape.PathPoints[2].X,
                        this.ColumnShape.PathPoints[2].Y + bcf.UpperStiffenerPosition * this.scale - bcf.StiffenerUpper.Height * this.scale);
                    end = new Point(this.ColumnShape.PathPoints[2].X,
                        this.ColumnShape.PathPoints[2].Y + bcf.UpperStiffenerPosition * this.scale);
                    // The vertical hsu and hsl lines sit beyond the longer of the two stiffeners
                    // plus 50, so they clear both. The lower stiffener length is read even when
                    // that stiffener is absent.
                    offset = Math.Max(bcf.StiffenerLower.Length, bcf.StiffenerUpper.Length) * this.scale + 50;
                    this.hsuDimension = new Dimension(start, end, offset, this.HsuLabel(), Dimension.DimmLocation.VerticalRight);
                    this.hsuDimension.Location1 = Dimension.DimmLocation.VerticalRight;
                    this.hsuDimension.TextBoxControl = App.BCFGeometryPage.txtHsu;
                    this.hsuDimension.ScaleTransOrigin = this.CentralPoint;
                    this.hsuDimension.TextScale = this.textScale;
                    this.hsuDimension.StrockeThickness = this.dimensionningThickness;
                    this.hsuDimension.Draw(canvas);
                }

                if (bcf.StiffenerUpper.HasFlange)
                {
                    // Half the scaled flange thickness is recorded so that hp can be offset past
                    // it.
                    upperFlangeHalf = bcf.StiffenerUpper.FlangeThickness * this.scale / 2;

                    //hfsu
                    end = this.UpperStiffenerFlangeShape.PathPoints[2];
                    start = this.UpperStiffenerFlangeShape.PathPoints[1];
                    offset = 15;
                    this.hfsuDimension = new Dimension(start, end, offset, this.HfsuLabel(), Dimension.DimmLocation.HorizontUp);
                    this.hfsuDimension.Location1 = Dimension.DimmLocation.HorizontUp;
                    this.hfsuDimension.TextBoxControl = App.BCFGeometryPage.txtHfsu;
                    this.hfsuDimension.ScaleTransOrigin = this.CentralPoint;
                    this.hfsuDimension.TextScale = this.textScale;
                    this.hfsuDimension.StrockeThickness = this.dimensionningThickness;
                    this.hfsuDimension.Draw(canvas);

                    end = this.UpperStiffenerFlangeShape.PathPoints[2];
                    start = this.UpperStiffenerFlangeShape.PathPoints[3];
                    offset = 50;
                    // The upper flange dimension has no text box linked, so it is display only.
                    this.upperFlangeDimension = new Dimension(start, end, offset, this.UpperFlangeLabel(), Dimension.DimmLocation.VerticalRight);
                    this.upperFlangeDimension.Location1 = Dimension.DimmLocation.VerticalRight;
                    this.upperFlangeDimension.Position = Dimension.Position.Right;
                    this.upperFlangeDimension.ScaleTransOrigin = this.CentralPoint;
                    this.upperFlangeDimension.TextScale = this.textScale;
                    this.upperFlangeDimension.StrockeThickness = this.dimensionningThickness;
                    this.upperFlangeDimension.Draw(canvas);
                }
            }

            // lower stiffener
            if (bcf.StiffenerLower.IsPresent)
            {
                if (bcf.HasEndPlate)
                {
                    //hsl
                    end = new Point(this.ColumnShape.PathPoints[2].X,
                        this.ColumnShape.PathPoints[3].Y - bcf.LowerStiffenerPosition * this.scale + bcf.StiffenerLower.Height * this.scale);
                    start = new Point(this.ColumnShape.PathPoints[2].X,
                        this.ColumnShape.PathPoints[3].Y - bcf.LowerStiffenerPosition * this.scale);
                    offset = Math.Max(bcf.StiffenerLower.Length, bcf.StiffenerUpper.Length) * this.scale + 50;
                    this.hslDimension = new Dimension(start, end, offset, EC3.Properties.Resources.All_hsl, Dimension.DimmLocation.VerticalRight);
                    this.hslDimension.Location1 = Dimension.DimmLocation.VerticalRight;
                    this.hslDimension.TextBoxControl = App.BCFGeometryPage.txtHsl;
                    this.hslDimension.ScaleTransOrigin = this.CentralPoint;
                    this.hslDimension.TextScale = this.textScale;
                    this.hslDimension.StrockeThickness = this.dimensionningThickness;
                    this.hslDimension.Draw(canvas);

                    //lsl
                    start = new Point(this.ColumnShape.PathPoints[3].X, this.ColumnShape.PathPoints[4].Y);
                    // The end Y is shifted by half the brace width, not half its height as in lsu.
                    end = new Point(this.ColumnShape.PathPoints[3].X + bcf.StiffenerLower.Length * this.scale,
                        this.ColumnShape.PathPoints[4].Y - this.ColumnShape.Height / 2 + this.CentralBrace.Width / 2);
                    offset = 20;
                    this.lslDimension = new Dimension(start, end, offset, this.LslLabel(), Dimension.DimmLocation.HorizontDown);
                    this.lslDimension.Location1 = Dimension.DimmLocation.HorizontDown;
                    this.lslDimension.TextLocation = Dimension.Location.Down;
                    this.lslDimension.TextBoxControl = App.BCFGeometryPage.txtLsl;
                    this.lslDimension.ScaleTransOrigin = this.CentralPoint;
                    this.lslDimension.TextScale = this.textScale;
                    this.lslDimension.StrockeThickness = this.dimensionningThickness;
                    this.lslDimension.Draw(canvas);
                }

                end = new Point(this.LowerStiffenerShape.PathPoints[2].X, this.LowerStiffenerShape.PathPoints[2].Y + this.LowerStiffenerShape.Height / 2);
                start = new Point(this.LowerStiffenerShape.PathPoints[1].X, this.LowerStiffenerShape.PathPoints[1].Y + this.LowerStiffenerShape.Height / 2);
                offset = bcf.StiffenerUpper.Height * this.scale / 2 + 20;
                this.lowerStiffenerDimension = new Dimension(start, end, offset, this.LowerStiffenerLabel(), Dimension.DimmLocation.HorizontDown);
                this.lowerStiffenerDimension.Location1 = Dimension.DimmLocation.HorizontDown;
                this.lowerStiffenerDimension.Position = Dimension.Position.Right;
                this.lowerStiffenerDimension.TextOffset = 30;
                this.lowerStiffenerDimension.ScaleTransOrigin = this.CentralPoint;
                this.lowerStiffenerDimension.TextScale = this.textScale;
                this.lowerStiffenerDimension.StrockeThickness = this.dimensionningThickness;
                this.lowerStiffenerDimension.Draw(canvas);

                if (bcf.StiffenerLower.HasFlange)
                {
                    lowerFlangeHalf = bcf.StiffenerLower.FlangeThickness * this.scale / 2;

                    //bfsl
                    end = this.LowerStiffenerFlangeShape.PathPoints[3];
                    start = this.LowerStiffenerFlangeShape.PathPoints[4];
                    offset = 50;
                    // bfsl has no text box linked.
                    this.bfslDimension = new Dimension(start, end, offset, EC3.Properties.Resources.All_bfsl, Dimension.DimmLocation.HorizontDown);
                    this.bfslDimension.Location1 = Dimension.DimmLocation.HorizontDown;
                    this.bfslDimension.TextLocation = Dimension.Location.Down;
                    this.bfslDimension.ScaleTransOrigin = this.CentralPoint;
                    this.bfslDimension.TextScale = this.textScale;
                    this.bfslDimension.StrockeThickness = this.dimensionningThickness;
                    this.bfslDimension.Draw(canvas);

                    //tfsl
                    end = this.LowerStiffenerFlangeShape.PathPoints[2];
                    start = this.LowerStiffenerFlangeShape.PathPoints[3];
                    offset = 50;
                    this.tfslDimension = new Dimension(start, end, offset, this.TfslLabel(), Dimension.DimmLocation.VerticalRight);
                    this.tfslDimension.Location1 = Dimension.DimmLocation.VerticalRight;
                    this.tfslDimension.Position = Dimension.Position.Left;
                    this.tfslDimension.TextBoxControl = App.BCFGeometryPage.cmbTfsl;
                    this.tfslDimension.ScaleTransOrigin = this.CentralPoint;
                    this.tfslDimension.TextScale = this.textScale;
                    this.tfslDimension.StrockeThickness = this.dimensionningThickness;
                    this.tfslDimension.Draw(canvas);
                }
            }

            if (bcf.HasEndPlate)
            {
                //hp
                end = this.EndPlateShape.PathPoints[3];
                start = this.EndPlateShape.PathPoints[2];
                // hp clears the wider of the two stiffener flanges. When neither flange is
                // present, the offset stays at 100.
                offset = 100 + Math.Max(lowerFlangeHalf, upperFlangeHalf);
                this.hpDimension = new Dimension(start, end, offset, EC3.Properties.Resources.All_hp, Dimension.DimmLocation.VerticalRight);
                this.hpDimension.Location1 = Dimension.DimmLocation.VerticalRight;
                this.hpDimension.TextBoxControl = App.BCFGeometryPage.txtHPEndPlates;
                this.hpDimension.ScaleTransOrigin = this.CentralPoint;
                this.hpDimension.TextScale = this.textScale;
                this.hpDimension.StrockeThickness = this.dimensionningThickness;
                this.hpDimension.Draw(canvas);

                //wp
                start = this.EndPlateShape.PathPoints[4];
                end = this.EndPlateShape.PathPoints[3];
                // When there is a lower stiffener, wp is pushed down by the part of the stiffener
                // height that lies beyond its position, plus 80.
                if (bcf.StiffenerLower.IsPresent)
                    offset = 80 + (bcf.StiffenerLower.Height - bcf.LowerStiffenerPosition) * this.scale;
                else
                    offset = 50;
                this.wpDimension = new Dimension(start, end, offset, EC3.Properties.Resources.All_wp, Dimension.DimmLocation.HorizontDown);
                this.wpDimension.Location1 = Dimension.DimmLocation.HorizontDown;
                this.wpDimension.TextLocation = Dimension.Location.Down;
                this.wpDimension.ScaleTransOrigin = this.CentralPoint;
                this.wpDimension.TextScale = this.textScale;
                this.wpDimension.StrockeThickness = this.dimensionningThickness;
                this.wpDimension.Draw(canvas);
            }

            // upper rib
            if (bcf.IsRibUpper)
            {
                // The rib dimension spans the rib thickness, centred on the rib's first path
                // point.
                end = new Point(this.UpperRibShape.PathPoints[0].X, this.UpperRibShape.PathPoints[0].Y - bcf.Rib.Thickness * this.scale / 2);
                start = new Point(this.UpperRibShape.PathPoints[0].X, this.UpperRibShape.PathPoints[0].Y + bcf.Rib.Thickness * this.scale / 2);
                offset = this.UpperRibShape.Height / 4;
                this.upperRibDimension = new Dimension(start, end, offset, this.RibLabel(), Dimension.DimmLocation.VerticalLeft);
                this.upperRibDimension.Position = Dimension.Position.Right;
                this.upperRibDimension.TextLocation = Dimension.Location.Down;
                // Both rib dimensions feed the same rib thickness control.
                this.upperRibDimension.TextBoxControl = App.BCFGeometryPage.cbotr;
                this.upperRibDimension.ScaleTransOrigin = this.CentralPoint;
                this.upperRibDimension.TextScale = this.textScale;
                this.upperRibDimension.StrockeThickness = this.dimensionningThickness;
                this.upperRibDimension.Draw(canvas);
            }

            // lower rib
            if (bcf.IsRibLower)
            {
                end = new Point(this.LowerRibShape.PathPoints[0].X, this.LowerRibShape.PathPoints[0].Y - bcf.Rib.Thickness * this.scale / 2);
                start = new Point(this.LowerRibShape.PathPoints[0].X, this.LowerRibShape.PathPoints[0].Y + bcf.Rib.Thickness * this.scale / 2);
                offset = this.LowerRibShape.Height / 4;
                this.lowerRibDimension = new Dimension(start, end, offset, this.RibLabel(), Dimension.DimmLocation.VerticalLeft);
                this.lowerRibDimension.Position = Dimension.Position.Left;
                this.lowerRibDimension.TextLocation = Dimension.Location.Down;
                this.lowerRibDimension.TextBoxControl = App.BCFGeometryPage.cbotr;
                this.lowerRibDimension.ScaleTransOrigin = this.CentralPoint;
                this.lowerRibDimension.TextScale = this.textScale;
                this.lowerRibDimension.StrockeThickness = this.dimensionningThickness;
                this.lowerRibDimension.Draw(canvas);
            }

            //Error line
            this.GenerateError(bcf);
        }
        #endregion

    }
}
