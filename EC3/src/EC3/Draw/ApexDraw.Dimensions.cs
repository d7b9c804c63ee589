/*
 * Redraws the geometry view of an apex joint: it clears the canvas, draws the members and plates,
 * then overlays dimension lines and an angle mark whose end points come from the plates' path
 * points, the profiles' insertion points and the stiffener and end plate sizes, scaled by
 * unitFactor. Every annotation gets the same text scale, transform origin (JointPosition) and
 * stroke thickness, plus one control on the geometry page. The upper and lower stiffener blocks
 * run only when that stiffener is present. Half the flange thickness of a flanged stiffener is
 * kept and later widens the gap of the end plate height dimension. The method ends by calling
 * PlaceAndClipBeams.
 */
using EC3.Data;
using EC3.Properties;
using System;
using System.Windows;
using EC3.Licensing;
using BraveRex.OldControls;

namespace EC3.Draw
{
    public partial class ApexDraw 
    {

        /// <summary>
        /// Rebuilds the whole annotated drawing on each call. It returns early, before anything is
        /// cleared, when the opening check fails.
        /// </summary>
        private void DrawDimensions()
        {
            // The check runs before the canvas is cleared, so when it answers false the previous
            // drawing stays on screen untouched.
            if ( !OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL ( 2080 ) )
                return;

            // Clearing the children first means each call replaces the previous drawing instead of
            // adding a second copy on top of it.
            ClearChildren ( GetChildren ( geometryCanvas ) );
            // Members and plates are drawn before any dimension, because the dimensions below read
            // the plates' PathPoints and the profiles' insertion points.
            DrawMembers ( geometryCanvas );
            DrawPlates ( geometryCanvas );

            // slope is passed straight to Math.Cos and Math.Sin, which work in radians.
            double slope = Utils.ConvertAngle ( alpha, false );
            // A profile of height h cut along a slope has a vertical depth of h / cos(slope). Half
            // of the extra depth, scaled, gives the vertical shift of the angle mark. For example,
            // h = 300, slope = 10° and unitFactor = 0.5 give (304.6 - 300) * 0.5 / 2 ≈ 1.15.
            double shift = ( GetProfileHeight ( GetBeam1 ( apexData ) ) / Math.Cos ( slope ) - GetProfileHeight ( GetBeam1 ( apexData ) ) ) * unitFactor / 2;
            // h / cos(slope) - h gives the same value for +slope and -slope, because cosine is
            // even, so the sign of alpha is copied onto shift here.
            if ( alpha < 0 )
                shift = -shift;

            // Both offsets stay 0 unless the matching stiffener is present and flanged. They are
            // read only for the end plate height distance further down.
            double upperFlangeOffset = 0;
            double lowerFlangeOffset = 0;
            double dist;
            System.Windows.Point spoint;
            System.Windows.Point epoint;

            //End plate upper
            spoint = new System.Windows.Point ( plate2.PathPoints[1].X - GetStiffenerLength ( GetStiffenerUpper ( apexData ) ) * unitFactor, plate2.PathPoints[1].Y );
            // The measured span is vertical: it runs from plate2's point 1 to a point
            // EndPlateUpper * unitFactor away in y. The two ends also sit at different x
            // positions, one and 1.7 stiffener lengths left of that point.
            epoint = new System.Windows.Point ( plate2.PathPoints[1].X - ( (StiffenerData)GetStiffenerUpper ( apexData ) ).Length * 1.7 * unitFactor, plate2.PathPoints[1].Y + apexData.EndPlateUpper * unitFactor );
            dist = 50;
            // Like the others, this Dimension takes the end point first. Its text comes from
            // GetAllEpuText, and dist sets how far the line stands off its points.
            dimension1 = new Dimension ( epoint, spoint, dist, (string)GetAllEpuText (), Dimension.DimmLocation.VerticalLeft );
            SetDimensionLocation1 ( dimension1, Dimension.DimmLocation.VerticalLeft );
            // Text scale, origin and stroke are set the same way on every dimension and on the
            // mark. A change to how annotations look has to be repeated in each block.
            dimension1.TextScale = geometryScale;
            dimension1.TextBoxControl = App.ApexGeometryPage.txtEPU;
            dimension1.ScaleTransOrigin = JointPosition;
            dimension1.StrockeThickness = forceScale;
            dimension1.Draw ( geometryCanvas );

            //End plate lower
            epoint = new System.Windows.Point ( plate1.PathPoints[1].X - GetStiffenerLength ( GetStiffenerUpper ( apexData ) ) * unitFactor, plate1.PathPoints[4].Y );
            // Lower end plate counterpart of the block above, anchored on plate1's point 4 and
            // offset in y by the lower end plate size. Its dist of 100, against 50 above, moves
            // its line further out from its points.
            spoint = new System.Windows.Point ( plate1.PathPoints[1].X - GetStiffenerLength ( GetStiffenerUpper ( apexData ) ) * 1.7 * unitFactor, plate1.PathPoints[4].Y - GetEndPlateLower ( apexData ) * unitFactor );
            dist = 100;
            dimension2 = new Dimension ( epoint, spoint, dist, (string)GetAllEplText (), Dimension.DimmLocation.VerticalLeft );
            SetDimensionLocation1 ( dimension2, Dimension.DimmLocation.VerticalLeft );
            dimension2.TextScale = geometryScale;
            dimension2.TextBoxControl = App.ApexGeometryPage.txtEPL;
            dimension2.ScaleTransOrigin = JointPosition;
            dimension2.StrockeThickness = forceScale;
            dimension2.Draw ( geometryCanvas );

            //End plate thickness
            spoint = new System.Windows.Point ( plate1.PathPoints[3].X, plate1.PathPoints[4].Y );
            epoint = new System.Windows.Point ( plate1.PathPoints[4].X, plate1.PathPoints[4].Y );
            dist = 20;
            dimension3 = new Dimension ( epoint, spoint, dist, (string)GetAllTText (), Dimension.DimmLocation.HorizontDown );
            SetDimensionLocation1 ( dimension3, Dimension.DimmLocation.HorizontDown );
            SetDimensionTextLocation ( dimension3, Dimension.Location.Down );
            // Both end plate thickness dimensions use GetAllTText and the same cmbTEndPlates
            // control, so the two plates show one shared thickness value.
            dimension3.TextBoxControl = App.ApexGeometryPage.cmbTEndPlates;
            dimension3.TextScale = geometryScale;
            dimension3.ScaleTransOrigin = JointPosition;
            dimension3.StrockeThickness = forceScale;
            dimension3.Draw ( geometryCanvas );

            // Same thickness dimension for plate2, built from its corners 3 and 4.
            spoint = new System.Windows.Point ( plate2.PathPoints[3].X, plate2.PathPoints[4].Y );
            epoint = new System.Windows.Point ( plate2.PathPoints[4].X, plate2.PathPoints[4].Y );
            dist = 20;
            dimension4 = new Dimension ( epoint, spoint, dist, (string)GetAllTText (), Dimension.DimmLocation.HorizontDown );
            SetDimensionLocation1 ( dimension4, Dimension.DimmLocation.HorizontDown );
            SetDimensionTextLocation ( dimension4, Dimension.Location.Down );
            dimension4.TextBoxControl = App.ApexGeometryPage.cmbTEndPlates;
            dimension4.TextScale = geometryScale;
            dimension4.ScaleTransOrigin = JointPosition;
            dimension4.StrockeThickness = forceScale;
            dimension4.Draw ( geometryCanvas );

            //Slope angle
            spoint = new System.Windows.Point ( GetProfileInsertionPoint ( profile2 ).X + 50 * ( 1 - Math.Pow ( Math.Sin ( slope ), 2 ) ), GetProfileInsertionPoint ( profile2 ).Y + shift + 50 * Math.Cos ( slope ) * Math.Sin ( slope ) );
            epoint = new System.Windows.Point ( GetProfileInsertionPoint ( profile1 ).X - 50 * ( 1 - Math.Pow ( Math.Sin ( slope ), 2 ) ), GetProfileInsertionPoint ( profile1 ).Y + shift + 50 * Math.Cos ( slope ) * Math.Sin ( slope ) );
            marker1 = new Marks ( epoint, spoint, EC3.Properties.Resources.All_alpha ) { MarkType = Marks.MType.Angle };
            // The mark is set up through helper setters, with the same text scale, origin and
            // stroke values the dimensions get.
            SetMarkTextBoxControl ( marker1, App.ApexGeometryPage.txtAng );
            SetMarkTextScale ( marker1, geometryScale );
            SetMarkScaleTransOrigin ( marker1, JointPosition );
            SetMarkStrokeThickness ( marker1, forceScale );
            DrawMark ( marker1, geometryCanvas );

            //Upper stiffener
            if ( IsStiffenerPresent ( GetStiffenerUpper ( apexData ) ) )
            {
                // Web thickness of the upper stiffener, measured between plate3's points 2 and 1,
                // with both moved by half the drawn plate height so the line attaches at
                // mid-height.
                spoint = new System.Windows.Point ( plate3.PathPoints[2].X, plate3.PathPoints[2].Y + GetDrawnPlateHeight ( plate3 ) / 2 );
                epoint = new System.Windows.Point ( plate3.PathPoints[1].X, plate3.PathPoints[1].Y + GetDrawnPlateHeight ( plate3 ) / 2 );
                // The distance grows with the stiffener so the line clears it. For example, a
                // height of 200 and unitFactor 0.5 give 200 * 0.5 / 2 + 20 = 70.
                dist = GetStiffenerHeight ( GetStiffenerUpper ( apexData ) ) * unitFactor / 2 + 20;
                dimension5 = new Dimension ( epoint, spoint, dist, (string)GetAllTwsuText (), Dimension.DimmLocation.HorizontUp );
                SetDimensionLocation1 ( dimension5, Dimension.DimmLocation.HorizontUp );
                // The text sits to the right of the line, and the extension lines run 30 past the
                // ticks.
                SetDimensionTextPosition ( dimension5, Dimension.Position.Right );
                SetDimensionExtBeyondTicks ( dimension5, 30 );
                dimension5.TextScale = geometryScale;
                dimension5.TextBoxControl = App.ApexGeometryPage.cmbTwsu;
                dimension5.ScaleTransOrigin = JointPosition;
                dimension5.StrockeThickness = forceScale;
                dimension5.Draw ( geometryCanvas );
                // Hypotenuse of the scaled stiffener height and length. For example, height 200,
                // length 150 and unitFactor 0.5 give √(100² + 75²) = 125.
                stiffenerDiagonal = Math.Sqrt ( Math.Pow ( GetStiffenerHeight ( GetStiffenerUpper ( apexData ) ) * unitFactor, 2 ) + Math.Pow ( GetStiffenerLength ( GetStiffenerUpper ( apexData ) ) * unitFactor, 2 ) );

                spoint = new System.Windows.Point ( plate1.PathPoints[1].X, plate1.PathPoints[1].Y );
                // The far end lies one scaled stiffener length plus 5 left of plate1's point 1.
                // Its y moves by half the gap between the drawn plate height and the drawn profile
                // height.
                epoint = new System.Windows.Point ( plate1.PathPoints[1].X - apexData.StiffenerUpper.Length * unitFactor - 5, plate1.PathPoints[1].Y + GetDrawnPlateHeight ( plate1 ) / 2 - GetDrawnProfileHeight ( profile1 ) / 2 );
                dist = 65;
                dimension6 = new Dimension ( epoint, spoint, dist, (string)GetAllLsuText (), Dimension.DimmLocation.HorizontUp );
                SetDimensionLocation1 ( dimension6, Dimension.DimmLocation.HorizontUp );
                dimension6.TextScale = geometryScale;
                dimension6.TextBoxControl = App.ApexGeometryPage.txtLsu;
                dimension6.ScaleTransOrigin = JointPosition;
                dimension6.StrockeThickness = forceScale;
                dimension6.Draw ( geometryCanvas );

                // The two ends differ in y by exactly the scaled upper stiffener height, which is
                // the span this vertical dimension measures.
                epoint = new System.Windows.Point ( plate2.PathPoints[2].X + GetStiffenerLength ( GetStiffenerLower ( apexData ) ) * unitFactor, plate2.PathPoints[2].Y + GetEndPlateUpper ( apexData ) * unitFactor - GetStiffenerHeight ( GetStiffenerUpper ( apexData ) ) * unitFactor );
                // Horizontal width of a plate of thickness t cut at angle gammaLow. It is left
                // unscaled, unlike the points around it. For example, t = 10 and gammaLow = 20°
                // give 10 / 0.940 ≈ 10.64.
                stiffenerProjection = GetStiffenerThickness ( GetStiffenerUpper ( apexData ) ) / Math.Cos ( Utils.ConvertAngle ( gammaLow, false ) );
                spoint = new System.Windows.Point ( plate2.PathPoints[2].X + ( (StiffenerData)GetStiffenerLower ( apexData ) ).Length * unitFactor + 5, plate2.PathPoints[2].Y + GetEndPlateUpper ( apexData ) * unitFactor );
                dist = 100;
                dimension7 = new Dimension ( epoint, spoint, dist, (string)GetAllHsuText (), Dimension.DimmLocation.VerticalRight );
                // OffsetFromOrigin is set to 0 before the location and the rest are applied.
                dimension7.OffsetFromOrigin = 0;
                SetDimensionLocation1 ( dimension7, Dimension.DimmLocation.VerticalRight );
                dimension7.TextScale = geometryScale;
                dimension7.TextBoxControl = App.ApexGeometryPage.txtHsu;
                dimension7.ScaleTransOrigin = JointPosition;
                dimension7.StrockeThickness = forceScale;
                dimension7.Draw ( geometryCanvas );

                if ( GetStiffenerIsFalnge ( GetStiffenerUpper ( apexData ) ) )
                {
                    // Half the scaled flange thickness; for example, 12 * 0.5 / 2 = 3. It widens
                    // the end plate height gap at the end of the method.
                    upperFlangeOffset = GetStiffenerFlangeThickness ( GetStiffenerUpper ( apexData ) ) * unitFactor / 2;

                    // Flange width of the upper stiffener, between plate4's points 2 and 1.
                    spoint = new System.Windows.Point ( plate4.PathPoints[2].X, plate4.PathPoints[2].Y );
                    epoint = new System.Windows.Point ( plate4.PathPoints[1].X, plate4.PathPoints[1].Y );
                    dist = 55;
                    dimension8 = new Dimension ( epoint, spoint, dist, (string)GetAllBfsuText (), Dimension.DimmLocation.HorizontUp );
                    SetDimensionLocation1 ( dimension8, Dimension.DimmLocation.HorizontUp );
                    dimension8.TextScale = geometryScale;
                    dimension8.TextBoxControl = App.ApexGeometryPage.txtBfsu;
                    dimension8.ScaleTransOrigin = JointPosition;
                    dimension8.StrockeThickness = forceScale;
                    dimension8.Draw ( geometryCanvas );

                    // Flange thickness, between plate4's points 2 and 3, drawn as a vertical
                    // dimension on the right.
                    spoint = new System.Windows.Point ( plate4.PathPoints[2].X, plate4.PathPoints[2].Y );
                    epoint = new System.Windows.Point ( plate4.PathPoints[3].X, plate4.PathPoints[3].Y );
                    dist = 50;
                    dimension9 = new Dimension ( epoint, spoint, dist, (string)GetAllTfsuText (), Dimension.DimmLocation.VerticalRight );
                    SetDimensionLocation1 ( dimension9, Dimension.DimmLocation.VerticalRight );
                    dimension9.TextScale = geometryScale;
                    dimension9.TextBoxControl = App.ApexGeometryPage.cmbTfsu;
                    dimension9.ScaleTransOrigin = JointPosition;
                    dimension9.StrockeThickness = forceScale;
                    dimension9.Draw ( geometryCanvas );
                }
            }

            //Lower stiffener
            if ( IsStiffenerPresent ( GetStiffenerLower ( apexData ) ) )
            {
                // The two ends differ in y by the scaled lower stiffener height, measured from
                // plate2's point 3 minus the scaled lower end plate size. The far end has the
                // extra 5 in x.
                spoint = new System.Windows.Point ( plate2.PathPoints[2].X + ( (StiffenerData)GetStiffenerLower ( apexData ) ).Length * unitFactor, plate2.PathPoints[3].Y - GetEndPlateLower ( apexData ) * unitFactor + GetStiffenerHeight ( GetStiffenerLower ( apexData ) ) * unitFactor );
                epoint = new System.Windows.Point ( plate2.PathPoints[2].X + GetStiffenerLength ( GetStiffenerLower ( apexData ) ) * unitFactor + 5, plate2.PathPoints[3].Y - GetEndPlateLower ( apexData ) * unitFactor );
                dist = 100;
                dimension10 = new Dimension ( epoint, spoint, dist, (string)GetAllHslText (), Dimension.DimmLocation.VerticalRight );
                // Here the offset goes through the helper setter, not the property, before the
                // location is applied.
                SetDimensionOffsetFromOrigin ( dimension10, 0 );
                SetDimensionLocation1 ( dimension10, Dimension.DimmLocation.VerticalRight );
                dimension10.TextScale = geometryScale;
                dimension10.TextBoxControl = App.ApexGeometryPage.txtHsl;
                dimension10.ScaleTransOrigin = JointPosition;
                dimension10.StrockeThickness = forceScale;
                dimension10.Draw ( geometryCanvas );

                spoint = new System.Windows.Point ( plate1.PathPoints[4].X, plate1.PathPoints[4].Y );
                // Mirrors the upper stiffener length dimension. It starts at plate1's point 4, and
                // the half-height difference is applied with the opposite sign, so the line sits
                // at the bottom of the plate.
                epoint = new System.Windows.Point ( plate1.PathPoints[4].X - GetStiffenerLength ( GetStiffenerLower ( apexData ) ) * unitFactor - 5, plate1.PathPoints[4].Y - GetDrawnPlateHeight ( plate1 ) / 2 + GetDrawnProfileHeight ( profile1 ) / 2 );
                dist = 70;
                dimension11 = new Dimension ( epoint, spoint, dist, (string)GetAllLslText (), Dimension.DimmLocation.HorizontDown );
                SetDimensionLocation1 ( dimension11, Dimension.DimmLocation.HorizontDown );
                dimension11.TextScale = geometryScale;
                dimension11.TextBoxControl = App.ApexGeometryPage.txtLsl;
                dimension11.ScaleTransOrigin = JointPosition;
                dimension11.StrockeThickness = forceScale;
                dimension11.Draw ( geometryCanvas );

                // Web thickness of the lower stiffener, between plate5's points 2 and 1, moved to
                // the plate's mid-height.
                spoint = new System.Windows.Point ( plate5.PathPoints[2].X, plate5.PathPoints[2].Y + GetDrawnPlateHeight ( plate5 ) / 2 );
                epoint = new System.Windows.Point ( plate5.PathPoints[1].X, plate5.PathPoints[1].Y + GetDrawnPlateHeight ( plate5 ) / 2 );
                dist = GetStiffenerHeight ( GetStiffenerUpper ( apexData ) ) * unitFactor / 2 + 20;
                dimension12 = new Dimension ( epoint, spoint, dist, (string)GetAllTwslText (), Dimension.DimmLocation.HorizontDown );
                SetDimensionLocation1 ( dimension12, Dimension.DimmLocation.HorizontDown );
                SetDimensionTextPosition ( dimension12, Dimension.Position.Right );
                SetDimensionExtBeyondTicks ( dimension12, 30 );
                dimension12.TextScale = geometryScale;
                dimension12.TextBoxControl = App.ApexGeometryPage.cmbTwsl;
                dimension12.ScaleTransOrigin = JointPosition;
                dimension12.StrockeThickness = forceScale;
                dimension12.Draw ( geometryCanvas );

                // Reads IsFalnge straight from the cast StiffenerData, where the upper block uses
                // the GetStiffenerIsFalnge helper.
                if ( ( (StiffenerData)GetStiffenerLower ( apexData ) ).IsFalnge )
                {
                    lowerFlangeOffset = GetStiffenerFlangeThickness ( GetStiffenerLower ( apexData ) ) * unitFactor / 2;

                    // Flange width of the lower stiffener, between plate6's points 3 and 4, with
                    // its text below the line.
                    spoint = new System.Windows.Point ( plate6.PathPoints[3].X, plate6.PathPoints[3].Y );
                    epoint = new System.Windows.Point ( plate6.PathPoints[4].X, plate6.PathPoints[4].Y );
                    dist = 50;
                    dimension13 = new Dimension ( epoint, spoint, dist, (string)GetAllBfslText (), Dimension.DimmLocation.HorizontDown );
                    SetDimensionLocation1 ( dimension13, Dimension.DimmLocation.HorizontDown );
                    SetDimensionTextLocation ( dimension13, Dimension.Location.Down );
                    dimension13.TextScale = geometryScale;
                    dimension13.TextBoxControl = App.ApexGeometryPage.txtBfsl;
                    dimension13.ScaleTransOrigin = JointPosition;
                    dimension13.StrockeThickness = forceScale;
                    dimension13.Draw ( geometryCanvas );

                    // Flange thickness, between plate6's points 2 and 3, drawn as a vertical
                    // dimension on the right.
                    spoint = new System.Windows.Point ( plate6.PathPoints[2].X, plate6.PathPoints[2].Y );
                    epoint = new System.Windows.Point ( plate6.PathPoints[3].X, plate6.PathPoints[3].Y );
                    dist = 50;
                    dimension14 = new Dimension ( epoint, spoint, dist, (string)GetAllTfslText (), Dimension.DimmLocation.VerticalRight );
                    SetDimensionLocation1 ( dimension14, Dimension.DimmLocation.VerticalRight );
                    dimension14.TextScale = geometryScale;
                    dimension14.TextBoxControl = App.ApexGeometryPage.cmbTfsl;
                    dimension14.ScaleTransOrigin = JointPosition;
                    dimension14.StrockeThickness = forceScale;
                    dimension14.Draw ( geometryCanvas );
                }
            }

            //End plates
            spoint = new System.Windows.Point ( plate11.PathPoints[3].X, plate11.PathPoints[3].Y );
            // End plate height, between plate11's points 3 and 2.
            epoint = new System.Windows.Point ( plate11.PathPoints[2].X, plate11.PathPoints[2].Y );
            // The gap grows by the larger flange half-thickness so the line clears any flange. For
            // example, upper 3 and lower 0 give 53, and with no flanged stiffener it stays 50.
            dist = 50 + Max ( lowerFlangeOffset, upperFlangeOffset );
            dimension15 = new Dimension ( epoint, spoint, dist, (string)GetAllHpText (), Dimension.DimmLocation.VerticalRight );
            SetDimensionLocation1 ( dimension15, Dimension.DimmLocation.VerticalRight );
            dimension15.TextScale = geometryScale;
            dimension15.TextBoxControl = App.ApexGeometryPage.txtHPEndPlates;
            dimension15.ScaleTransOrigin = JointPosition;
            dimension15.StrockeThickness = forceScale;
            dimension15.Draw ( geometryCanvas );

            epoint = new System.Windows.Point ( plate11.PathPoints[3].X, plate11.PathPoints[3].Y );
            spoint = new System.Windows.Point ( plate11.PathPoints[4].X, plate11.PathPoints[4].Y );
            // With a lower stiffener, the gap is 80 plus the scaled amount by which the stiffener
            // height exceeds the lower end plate size. For example, height 200, size 120 and
            // unitFactor 0.5 give 80 + 40 = 120. A height of 100 makes the term negative and gives
            // 70. Without a lower stiffener the gap is 50.
            dist = IsStiffenerPresent ( GetStiffenerLower ( apexData ) ) ? 80 + ( GetStiffenerHeight ( GetStiffenerLower ( apexData ) ) - GetEndPlateLower ( apexData ) ) * unitFactor : 50;
            // Unlike the other blocks, spoint is passed first here, so the Dimension receives
            // plate11's point 4 and then point 3.
            dimension16 = new Dimension ( spoint, epoint, dist, (string)GetAllWpText (), Dimension.DimmLocation.HorizontDown );
            SetDimensionLocation1 ( dimension16, Dimension.DimmLocation.HorizontDown );
            SetDimensionTextLocation ( dimension16, Dimension.Location.Down );
            dimension16.TextScale = geometryScale;
            dimension16.TextBoxControl = App.ApexGeometryPage.txtWPEndPlates;
            dimension16.ScaleTransOrigin = JointPosition;
            dimension16.StrockeThickness = forceScale;
            dimension16.Draw ( geometryCanvas );

            // Reached on every call that passes the opening check, whether or not either stiffener
            // exists, and only after every dimension and the mark are on the canvas.
            PlaceAndClipBeams ( );
        }
    }
}
