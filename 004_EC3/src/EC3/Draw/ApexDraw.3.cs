using EC3.Data;
using EC3.Properties;
using System;
using System.Windows;
using EC3.Licensing;

namespace EC3.Draw
{
    public partial class ApexDraw 
    {

        private void DrawDimensions()
        {
            // The check runs before the canvas is cleared, so when it answers false the previous
            // drawing stays on screen untouched.
            if ( !OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL ( 2080 ) )
                return;

            // The canvas is emptied and the members and plates are redrawn first, so repeated
            // calls never stack duplicate dimensions and every dimension sits on top of the
            // geometry.
            ClearCollection ( GetCanvasChildren ( drawingCanvas ) );
            DrawMembers ( drawingCanvas );
            DrawPlates ( drawingCanvas );

            // Math.Cos and Math.Sin expect radians, so this converted value feeds every
            // trigonometric call below.
            double slope = Utils.ConvertAngle ( slopeAngle, false );
            // A profile of height h cut along a slope has a vertical depth of h / cos(slope). Half
            // of the extra depth, scaled, gives the vertical shift of the angle mark. For example,
            // h = 300, slope = 10° and drawingScale = 0.5 give (304.6 - 300) * 0.5 / 2 ≈ 1.15.
            double shift = ( ProfileHeight ( MainProfile ( apexData ) ) / Math.Cos ( slope ) - ProfileHeight ( MainProfile ( apexData ) ) ) * drawingScale / 2;
            // A negative slope mirrors the joint, so the shift changes sign to stay on the same
            // side of the beam.
            if ( slopeAngle < 0 )
                shift = -shift;

            // These offsets are set only inside the flanged branches below and are read by the end
            // plates height dimension. That dimension must therefore come after both stiffener
            // blocks.
            double upperFlangeOffset = 0;
            double lowerFlangeOffset = 0;
            double dist;
            System.Windows.Point spoint;
            System.Windows.Point epoint;

            //End plate upper
            spoint = new System.Windows.Point ( firstEndPlate.PathPoints[1].X - StiffenerLength ( UpperStiffener ( apexData ) ) * drawingScale, firstEndPlate.PathPoints[1].Y );
            epoint = new System.Windows.Point ( firstEndPlate.PathPoints[1].X - ( (StiffenerData)UpperStiffener ( apexData ) ).Length * 1.7 * drawingScale, firstEndPlate.PathPoints[1].Y + apexData.EndPlateUpper * drawingScale );
            // Each fixed distance is in canvas units and is not scaled, so labels keep their
            // spacing at any zoom.
            dist = 50;
            endPlateUpperDimension = new Dimension ( epoint, spoint, dist, (string)EndPlateUpperLabel (), Dimension.DimmLocation.VerticalLeft );
            SetDimmLocation ( endPlateUpperDimension, Dimension.DimmLocation.VerticalLeft );
            endPlateUpperDimension.TextScale = textScale;
            endPlateUpperDimension.TextBoxControl = App.ApexGeometryPage.txtEPU;
            endPlateUpperDimension.ScaleTransOrigin = ScaleOrigin ( );
            endPlateUpperDimension.StrockeThickness = strokeThickness;
            endPlateUpperDimension.Draw ( drawingCanvas );

            //End plate lower
            epoint = new System.Windows.Point ( secondEndPlate.PathPoints[1].X - StiffenerLength ( UpperStiffener ( apexData ) ) * drawingScale, secondEndPlate.PathPoints[4].Y );
            spoint = new System.Windows.Point ( secondEndPlate.PathPoints[1].X - StiffenerLength ( UpperStiffener ( apexData ) ) * 1.7 * drawingScale, secondEndPlate.PathPoints[4].Y - LowerProjection ( apexData ) * drawingScale );
            // This distance is larger than the upper end plate's 50, so the two vertical
            // dimensions on the left do not overlap.
            dist = 100;
            endPlateLowerDimension = new Dimension ( epoint, spoint, dist, (string)EndPlateLowerLabel (), Dimension.DimmLocation.VerticalLeft );
            SetDimmLocation ( endPlateLowerDimension, Dimension.DimmLocation.VerticalLeft );
            endPlateLowerDimension.TextScale = textScale;
            endPlateLowerDimension.TextBoxControl = App.ApexGeometryPage.txtEPL;
            endPlateLowerDimension.ScaleTransOrigin = ScaleOrigin ( );
            endPlateLowerDimension.StrockeThickness = strokeThickness;
            endPlateLowerDimension.Draw ( drawingCanvas );

            //End plate thickness
            spoint = new System.Windows.Point ( secondEndPlate.PathPoints[3].X, secondEndPlate.PathPoints[4].Y );
            epoint = new System.Windows.Point ( secondEndPlate.PathPoints[4].X, secondEndPlate.PathPoints[4].Y );
            dist = 20;
            endPlateThicknessDimension = new Dimension ( epoint, spoint, dist, (string)EndPlateThicknessLabel (), Dimension.DimmLocation.HorizontDown );
            SetDimmLocation ( endPlateThicknessDimension, Dimension.DimmLocation.HorizontDown );
            SetLocation ( endPlateThicknessDimension, Dimension.Location.Down );
            endPlateThicknessDimension.TextBoxControl = App.ApexGeometryPage.cmbTEndPlates;
            endPlateThicknessDimension.TextScale = textScale;
            endPlateThicknessDimension.ScaleTransOrigin = ScaleOrigin ( );
            endPlateThicknessDimension.StrockeThickness = strokeThickness;
            endPlateThicknessDimension.Draw ( drawingCanvas );

            // Both end plates share one thickness field, so the two thickness dimensions are tied
            // to the same control.
            spoint = new System.Windows.Point ( firstEndPlate.PathPoints[3].X, firstEndPlate.PathPoints[4].Y );
            epoint = new System.Windows.Point ( firstEndPlate.PathPoints[4].X, firstEndPlate.PathPoints[4].Y );
            dist = 20;
            secondEndPlateThicknessDimension = new Dimension ( epoint, spoint, dist, (string)EndPlateThicknessLabel (), Dimension.DimmLocation.HorizontDown );
            SetDimmLocation ( secondEndPlateThicknessDimension, Dimension.DimmLocation.HorizontDown );
            SetLocation ( secondEndPlateThicknessDimension, Dimension.Location.Down );
            secondEndPlateThicknessDimension.TextBoxControl = App.ApexGeometryPage.cmbTEndPlates;
            secondEndPlateThicknessDimension.TextScale = textScale;
            secondEndPlateThicknessDimension.ScaleTransOrigin = ScaleOrigin ( );
            secondEndPlateThicknessDimension.StrockeThickness = strokeThickness;
            secondEndPlateThicknessDimension.Draw ( drawingCanvas );

            //Slope angle
            spoint = new System.Windows.Point ( AnchorPoint ( rightBeam ).X + 50 * ( 1 - Math.Pow ( Math.Sin ( slope ), 2 ) ), AnchorPoint ( rightBeam ).Y + shift + 50 * Math.Cos ( slope ) * Math.Sin ( slope ) );
            // This mirrors the right-hand point. X is subtracted from the left beam anchor and the
            // same vertical offset is kept, so the angle mark stays symmetric about the apex.
            epoint = new System.Windows.Point ( AnchorPoint ( leftBeam ).X - 50 * ( 1 - Math.Pow ( Math.Sin ( slope ), 2 ) ), AnchorPoint ( leftBeam ).Y + shift + 50 * Math.Cos ( slope ) * Math.Sin ( slope ) );
            // The angle mark is labelled with the alpha resource text and bound to the angle input
            // field below.
            apexAngle = new AngleMark ( epoint, spoint, AngleMark.AngleMarkType.Beam, EC3.Properties.Resources.All_alpha );
            SetAngleTextBox ( apexAngle, App.ApexGeometryPage.txtAng );
            SetAngleTextScale ( apexAngle, textScale );
            SetAngleScaleOrigin ( apexAngle, ScaleOrigin ( ) );
            SetAngleStrokeThickness ( apexAngle, strokeThickness );
            DrawAngle ( apexAngle, drawingCanvas );

            //Upper stiffener
            if ( IsStiffenerActive ( UpperStiffener ( apexData ) ) )
            {
                // The web thickness is measured across the top edge of the web, lowered by half
                // the plate height so the dimension sits at mid-depth.
                spoint = new System.Windows.Point ( upperStiffenerWeb.PathPoints[2].X, upperStiffenerWeb.PathPoints[2].Y + PlateHeight ( upperStiffenerWeb ) / 2 );
                epoint = new System.Windows.Point ( upperStiffenerWeb.PathPoints[1].X, upperStiffenerWeb.PathPoints[1].Y + PlateHeight ( upperStiffenerWeb ) / 2 );
                // The extension line is offset by half the scaled stiffener height plus a 20 unit
                // margin, so the dimension clears the stiffener drawing however tall it is.
                dist = StiffenerHeight ( UpperStiffener ( apexData ) ) * drawingScale / 2 + 20;
                upperStiffenerWebDimension = new Dimension ( epoint, spoint, dist, (string)UpperWebThicknessLabel (), Dimension.DimmLocation.HorizontUp );
                SetDimmLocation ( upperStiffenerWebDimension, Dimension.DimmLocation.HorizontUp );
                SetPosition ( upperStiffenerWebDimension, Dimension.Position.Right );
                // The text is placed 30 units out to the right so it stays clear of the narrow
                // web.
                SetTextDistance ( upperStiffenerWebDimension, 30 );
                upperStiffenerWebDimension.TextScale = textScale;
                upperStiffenerWebDimension.TextBoxControl = App.ApexGeometryPage.cmbTwsu;
                upperStiffenerWebDimension.ScaleTransOrigin = ScaleOrigin ( );
                upperStiffenerWebDimension.StrockeThickness = strokeThickness;
                upperStiffenerWebDimension.Draw ( drawingCanvas );
                upperStiffenerDiagonal = Math.Sqrt ( Math.Pow ( StiffenerHeight ( UpperStiffener ( apexData ) ) * drawingScale, 2 ) + Math.Pow ( StiffenerLength ( UpperStiffener ( apexData ) ) * drawingScale, 2 ) );

                spoint = new System.Windows.Point ( secondEndPlate.PathPoints[1].X, secondEndPlate.PathPoints[1].Y );
                // The end point is pulled back a further 5 units and lowered by half the
                // difference between plate height and beam height, which places it on the beam
                // flange line.
                epoint = new System.Windows.Point ( secondEndPlate.PathPoints[1].X - apexData.StiffenerUpper.Length * drawingScale - 5, secondEndPlate.PathPoints[1].Y + PlateHeight ( secondEndPlate ) / 2 - BeamHeight ( leftBeam ) / 2 );
                dist = 65;
                upperStiffenerLengthDimension = new Dimension ( epoint, spoint, dist, (string)UpperLengthLabel (), Dimension.DimmLocation.HorizontUp );
                SetDimmLocation ( upperStiffenerLengthDimension, Dimension.DimmLocation.HorizontUp );
                upperStiffenerLengthDimension.TextScale = textScale;
                upperStiffenerLengthDimension.TextBoxControl = App.ApexGeometryPage.txtLsu;
                upperStiffenerLengthDimension.ScaleTransOrigin = ScaleOrigin ( );
                upperStiffenerLengthDimension.StrockeThickness = strokeThickness;
                upperStiffenerLengthDimension.Draw ( drawingCanvas );

                epoint = new System.Windows.Point ( firstEndPlate.PathPoints[2].X + StiffenerLength ( LowerStiffener ( apexData ) ) * drawingScale, firstEndPlate.PathPoints[2].Y + UpperProjection ( apexData ) * drawingScale - StiffenerHeight ( UpperStiffener ( apexData ) ) * drawingScale );
                upperStiffenerProjection = StiffenerSize ( UpperStiffener ( apexData ) ) / Math.Cos ( Utils.ConvertAngle ( rafterAngle, false ) );
                spoint = new System.Windows.Point ( firstEndPlate.PathPoints[2].X + ( (StiffenerData)LowerStiffener ( apexData ) ).Length * drawingScale + 5, firstEndPlate.PathPoints[2].Y + UpperProjection ( apexData ) * drawingScale );
                dist = 100;
                upperStiffenerHeightDimension = new Dimension ( epoint, spoint, dist, (string)UpperHeightLabel (), Dimension.DimmLocation.VerticalRight );
                // An offset of 0 starts the extension lines at the measured points themselves.
                upperStiffenerHeightDimension.OffsetFromOrigin = 0;
                SetDimmLocation ( upperStiffenerHeightDimension, Dimension.DimmLocation.VerticalRight );
                upperStiffenerHeightDimension.TextScale = textScale;
                upperStiffenerHeightDimension.TextBoxControl = App.ApexGeometryPage.txtHsu;
                upperStiffenerHeightDimension.ScaleTransOrigin = ScaleOrigin ( );
                upperStiffenerHeightDimension.StrockeThickness = strokeThickness;
                upperStiffenerHeightDimension.Draw ( drawingCanvas );

                // Flange dimensions are added only for a flanged stiffener, and only then does the
                // flange offset become non-zero.
                if ( IsFlanged ( UpperStiffener ( apexData ) ) )
                {
                    // Half the scaled flange thickness is kept to widen the clearance of the end
                    // plates height dimension.
                    upperFlangeOffset = FlangeThickness ( UpperStiffener ( apexData ) ) * drawingScale / 2;

                    spoint = new System.Windows.Point ( upperStiffenerFlange.PathPoints[2].X, upperStiffenerFlange.PathPoints[2].Y );
                    epoint = new System.Windows.Point ( upperStiffenerFlange.PathPoints[1].X, upperStiffenerFlange.PathPoints[1].Y );
                    dist = 55;
                    upperStiffenerFlangeWidthDimension = new Dimension ( epoint, spoint, dist, (string)UpperFlangeWidthLabel (), Dimension.DimmLocation.HorizontUp );
                    SetDimmLocation ( upperStiffenerFlangeWidthDimension, Dimension.DimmLocation.HorizontUp );
                    upperStiffenerFlangeWidthDimension.TextScale = textScale;
                    upperStiffenerFlangeWidthDimension.TextBoxControl = App.ApexGeometryPage.txtBfsu;
                    upperStiffenerFlangeWidthDimension.ScaleTransOrigin = ScaleOrigin ( );
                    upperStiffenerFlangeWidthDimension.StrockeThickness = strokeThickness;
                    upperStiffenerFlangeWidthDimension.Draw ( drawingCanvas );

                    spoint = new System.Windows.Point ( upperStiffenerFlange.PathPoints[2].X, upperStiffenerFlange.PathPoints[2].Y );
                    epoint = new System.Windows.Point ( upperStiffenerFlange.PathPoints[3].X, upperStiffenerFlange.PathPoints[3].Y );
                    dist = 50;
                    upperStiffenerFlangeThicknessDimension = new Dimension ( epoint, spoint, dist, (string)UpperFlangeThicknessLabel (), Dimension.DimmLocation.VerticalRight );
                    SetDimmLocation ( upperStiffenerFlangeThicknessDimension, Dimension.DimmLocation.VerticalRight );
                    upperStiffenerFlangeThicknessDimension.TextScale = textScale;
                    upperStiffenerFlangeThicknessDimension.TextBoxControl = App.ApexGeometryPage.cmbTfsu;
                    upperStiffenerFlangeThicknessDimension.ScaleTransOrigin = ScaleOrigin ( );
                    upperStiffenerFlangeThicknessDimension.StrockeThickness = strokeThickness;
                    upperStiffenerFlangeThicknessDimension.Draw ( drawingCanvas );
                }
            }

            //Lower stiffener
            if ( IsStiffenerActive ( LowerStiffener ( apexData ) ) )
            {
                spoint = new System.Windows.Point ( firstEndPlate.PathPoints[2].X + ( (StiffenerData)LowerStiffener ( apexData ) ).Length * drawingScale, firstEndPlate.PathPoints[3].Y - LowerProjection ( apexData ) * drawingScale + StiffenerHeight ( LowerStiffener ( apexData ) ) * drawingScale );
                epoint = new System.Windows.Point ( firstEndPlate.PathPoints[2].X + StiffenerLength ( LowerStiffener ( apexData ) ) * drawingScale + 5, firstEndPlate.PathPoints[3].Y - LowerProjection ( apexData ) * drawingScale );
                dist = 100;
                lowerStiffenerHeightDimension = new Dimension ( epoint, spoint, dist, (string)LowerHeightLabel (), Dimension.DimmLocation.VerticalRight );
                // An offset of 0 starts the extension lines at the measured points themselves.
                SetOffsetFromOrigin ( lowerStiffenerHeightDimension, 0 );
                SetDimmLocation ( lowerStiffenerHeightDimension, Dimension.DimmLocation.VerticalRight );
                lowerStiffenerHeightDimension.TextScale = textScale;
                lowerStiffenerHeightDimension.TextBoxControl = App.ApexGeometryPage.txtHsl;
                lowerStiffenerHeightDimension.ScaleTransOrigin = ScaleOrigin ( );
                lowerStiffenerHeightDimension.StrockeThickness = strokeThickness;
                lowerStiffenerHeightDimension.Draw ( drawingCanvas );

                spoint = new System.Windows.Point ( secondEndPlate.PathPoints[4].X, secondEndPlate.PathPoints[4].Y );
                // This mirrors the upper length dimension. It is 5 units beyond the stiffener end
                // and raised by half the difference between plate height and beam height.
                epoint = new System.Windows.Point ( secondEndPlate.PathPoints[4].X - StiffenerLength ( LowerStiffener ( apexData ) ) * drawingScale - 5, secondEndPlate.PathPoints[4].Y - PlateHeight ( secondEndPlate ) / 2 + BeamHeight ( leftBeam ) / 2 );
                dist = 70;
                lowerStiffenerLengthDimension = new Dimension ( epoint, spoint, dist, (string)LowerLengthLabel (), Dimension.DimmLocation.HorizontDown );
                SetDimmLocation ( lowerStiffenerLengthDimension, Dimension.DimmLocation.HorizontDown );
                lowerStiffenerLengthDimension.TextScale = textScale;
                lowerStiffenerLengthDimension.TextBoxControl = App.ApexGeometryPage.txtLsl;
                lowerStiffenerLengthDimension.ScaleTransOrigin = ScaleOrigin ( );
                lowerStiffenerLengthDimension.StrockeThickness = strokeThickness;
                lowerStiffenerLengthDimension.Draw ( drawingCanvas );

                spoint = new System.Windows.Point ( lowerStiffenerWeb.PathPoints[2].X, lowerStiffenerWeb.PathPoints[2].Y + PlateHeight ( lowerStiffenerWeb ) / 2 );
                epoint = new System.Windows.Point ( lowerStiffenerWeb.PathPoints[1].X, lowerStiffenerWeb.PathPoints[1].Y + PlateHeight ( lowerStiffenerWeb ) / 2 );
                dist = StiffenerHeight ( UpperStiffener ( apexData ) ) * drawingScale / 2 + 20;
                lowerStiffenerWebDimension = new Dimension ( epoint, spoint, dist, (string)LowerWebThicknessLabel (), Dimension.DimmLocation.HorizontDown );
                SetDimmLocation ( lowerStiffenerWebDimension, Dimension.DimmLocation.HorizontDown );
                SetPosition ( lowerStiffenerWebDimension, Dimension.Position.Right );
                // The text is placed 30 units out to the right so it stays clear of the narrow
                // web.
                SetTextDistance ( lowerStiffenerWebDimension, 30 );
                lowerStiffenerWebDimension.TextScale = textScale;
                lowerStiffenerWebDimension.TextBoxControl = App.ApexGeometryPage.cmbTwsl;
                lowerStiffenerWebDimension.ScaleTransOrigin = ScaleOrigin ( );
                lowerStiffenerWebDimension.StrockeThickness = strokeThickness;
                lowerStiffenerWebDimension.Draw ( drawingCanvas );

                if ( ( (StiffenerData)LowerStiffener ( apexData ) ).IsFalnge )
                {
                    // Half the scaled flange thickness is kept to widen the clearance of the end
                    // plates height dimension.
                    lowerFlangeOffset = FlangeThickness ( LowerStiffener ( apexData ) ) * drawingScale / 2;

                    spoint = new System.Windows.Point ( lowerStiffenerFlange.PathPoints[3].X, lowerStiffenerFlange.PathPoints[3].Y );
                    epoint = new System.Windows.Point ( lowerStiffenerFlange.PathPoints[4].X, lowerStiffenerFlange.PathPoints[4].Y );
                    dist = 50;
                    lowerStiffenerFlangeWidthDimension = new Dimension ( epoint, spoint, dist, (string)LowerFlangeWidthLabel (), Dimension.DimmLocation.HorizontDown );
                    SetDimmLocation ( lowerStiffenerFlangeWidthDimension, Dimension.DimmLocation.HorizontDown );
                    SetLocation ( lowerStiffenerFlangeWidthDimension, Dimension.Location.Down );
                    lowerStiffenerFlangeWidthDimension.TextScale = textScale;
                    lowerStiffenerFlangeWidthDimension.TextBoxControl = App.ApexGeometryPage.txtBfsl;
                    lowerStiffenerFlangeWidthDimension.ScaleTransOrigin = ScaleOrigin ( );
                    lowerStiffenerFlangeWidthDimension.StrockeThickness = strokeThickness;
                    lowerStiffenerFlangeWidthDimension.Draw ( drawingCanvas );

                    spoint = new System.Windows.Point ( lowerStiffenerFlange.PathPoints[2].X, lowerStiffenerFlange.PathPoints[2].Y );
                    epoint = new System.Windows.Point ( lowerStiffenerFlange.PathPoints[3].X, lowerStiffenerFlange.PathPoints[3].Y );
                    dist = 50;
                    lowerStiffenerFlangeThicknessDimension = new Dimension ( epoint, spoint, dist, (string)LowerFlangeThicknessLabel (), Dimension.DimmLocation.VerticalRight );
                    SetDimmLocation ( lowerStiffenerFlangeThicknessDimension, Dimension.DimmLocation.VerticalRight );
                    lowerStiffenerFlangeThicknessDimension.TextScale = textScale;
                    lowerStiffenerFlangeThicknessDimension.TextBoxControl = App.ApexGeometryPage.cmbTfsl;
                    lowerStiffenerFlangeThicknessDimension.ScaleTransOrigin = ScaleOrigin ( );
                    lowerStiffenerFlangeThicknessDimension.StrockeThickness = strokeThickness;
                    lowerStiffenerFlangeThicknessDimension.Draw ( drawingCanvas );
                }
            }

            //End plates
            spoint = new System.Windows.Point ( endPlatesOutline.PathPoints[3].X, endPlatesOutline.PathPoints[3].Y );
            epoint = new System.Windows.Point ( endPlatesOutline.PathPoints[2].X, endPlatesOutline.PathPoints[2].Y );
            // The height dimension moves out by the larger half flange thickness so it clears
            // whichever stiffener flange protrudes further. Both offsets stay 0 when neither
            // stiffener is flanged or active, which leaves the base distance of 50.
            dist = 50 + GreaterOf ( lowerFlangeOffset, upperFlangeOffset );
            endPlatesHeightDimension = new Dimension ( epoint, spoint, dist, (string)EndPlatesHeightLabel (), Dimension.DimmLocation.VerticalRight );
            SetDimmLocation ( endPlatesHeightDimension, Dimension.DimmLocation.VerticalRight );
            endPlatesHeightDimension.TextScale = textScale;
            endPlatesHeightDimension.TextBoxControl = App.ApexGeometryPage.txtHPEndPlates;
            endPlatesHeightDimension.ScaleTransOrigin = ScaleOrigin ( );
            endPlatesHeightDimension.StrockeThickness = strokeThickness;
            endPlatesHeightDimension.Draw ( drawingCanvas );

            epoint = new System.Windows.Point ( endPlatesOutline.PathPoints[3].X, endPlatesOutline.PathPoints[3].Y );
            spoint = new System.Windows.Point ( endPlatesOutline.PathPoints[4].X, endPlatesOutline.PathPoints[4].Y );
            // With a lower stiffener, the width dimension is pushed below the part of the
            // stiffener that hangs under the plate. For example, height 200, lower projection 50
            // and scale 0.5 give 80 + 150 * 0.5 = 155. Without a lower stiffener it stays at 50.
            dist = IsStiffenerActive ( LowerStiffener ( apexData ) ) ? 80 + ( StiffenerHeight ( LowerStiffener ( apexData ) ) - LowerProjection ( apexData ) ) * drawingScale : 50;
            endPlatesWidthDimension = new Dimension ( spoint, epoint, dist, (string)EndPlatesWidthLabel (), Dimension.DimmLocation.HorizontDown );
            SetDimmLocation ( endPlatesWidthDimension, Dimension.DimmLocation.HorizontDown );
            SetLocation ( endPlatesWidthDimension, Dimension.Location.Down );
            endPlatesWidthDimension.TextScale = textScale;
            endPlatesWidthDimension.TextBoxControl = App.ApexGeometryPage.txtWPEndPlates;
            endPlatesWidthDimension.ScaleTransOrigin = ScaleOrigin ( );
            endPlatesWidthDimension.StrockeThickness = strokeThickness;
            endPlatesWidthDimension.Draw ( drawingCanvas );

            // Called last, after every dimension has been added to the canvas.
            FinishDrawing ( );
        }
    }
}
