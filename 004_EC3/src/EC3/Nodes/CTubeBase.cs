using System.Windows;
using System.Windows.Media;
using EC3.Data;
using EC3.Draw;

namespace EC3.Nodes
{
    partial class CTubeBase : CBaseNode
    {
        #region Methods

        protected override void MakeOutLine()
        {
            double B;
            Point startdimmP;
            Point enddimmP;

            glp(glo(GADPAHPFEOPEGBMNPHGKBJCFNGOKDGJONODE));
            AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(this, GADPAHPFEOPEGBMNPHGKBJCFNGOKDGJONODE, false, gjw());
            AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(this, GADPAHPFEOPEGBMNPHGKBJCFNGOKDGJONODE, gjw());
            AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(this, GADPAHPFEOPEGBMNPHGKBJCFNGOKDGJONODE);

            // The width is stored in meters and converted here, so every offset below is in
            // millimetres.
            B = gld(glb(_data)) * _meter2mm;

            // The ep dimension runs from the plate edge (centre minus B/2) to the tube face
            // (centre minus half the section size), so it measures the edge distance, not the
            // whole plate.
            startdimmP = new Point(_TopPlate.PathPoints[0].X - B / 2, _TopPlate.PathPoints[0].Y);
            enddimmP = new Point(_TopPlate.PathPoints[0].X - glq(_section2) / 2, _TopPlate.PathPoints[0].Y);
            // The text offset of B/2 + 20 puts the label beyond the plate outline. dp below uses
            // B/2 + 40 so the two horizontal labels stay 20 apart.
            _DimmBlength = new Dimension(startdimmP, enddimmP, B / 2 + 20, EC3.Properties.Resources.All_ep, Dimension.DimmLocation.HorizontUp);
            _DimmBlength.OffsetFromOrigin = 10;
            // The Name must match the input field on the geometry page, which is how a dimension
            // is tied to its field.
            _DimmBlength.Name = App.CTubeBaseGeometryPage.txtep;
            gnd(_DimmBlength, _TopPlateLength);

            startdimmP = new Point(_TopPlate.PathPoints[0].X - B / 2, _TopPlate.PathPoints[0].Y);
            // dp spans the full width, from centre minus B/2 to centre plus B/2.
            enddimmP = new Point(_TopPlate.PathPoints[0].X + B / 2, _TopPlate.PathPoints[0].Y);
            _DimmTopPlateLength = new Dimension(startdimmP, enddimmP, B / 2 + 40, EC3.Properties.Resources.All_dp, Dimension.DimmLocation.HorizontDown);
            _DimmTopPlateLength.OffsetFromOrigin = 10;
            _DimmTopPlateLength.Name = App.CTubeBaseGeometryPage.txtdp;
            gnd(_DimmTopPlateLength, _TopPlateLength);

            // The vertical bp dimension is centred on the bottom plate's first path point,
            // reaching half of glr(_BottomPlate) above and below it.
            startdimmP = new Point(_BottomPlate.PathPoints[0].X + B / 2, _BottomPlate.PathPoints[0].Y - glr(_BottomPlate) / 2);
            enddimmP = new Point(_BottomPlate.PathPoints[0].X + B / 2, _BottomPlate.PathPoints[0].Y + glr(_BottomPlate) / 2);
            _DimmTopPlateWidth = new Dimension(startdimmP, enddimmP, 30, EC3.Properties.Resources.All_bp, Dimension.DimmLocation.VerticalRight);
            _DimmTopPlateWidth.OffsetFromOrigin = 10;
            _DimmTopPlateWidth.Name = App.CTubeBaseGeometryPage.cmbt;
            gnd(_DimmTopPlateWidth, _TopPlateLength);

            AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(_DimmBlength, gls(this));
            gne(_DimmBlength, _BottomPlateWith);
            gnz(_DimmBlength, GADPAHPFEOPEGBMNPHGKBJCFNGOKDGJONODE);

            AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(_DimmTopPlateLength, gls(this));
            gne(_DimmTopPlateLength, _BottomPlateWith);
            gnz(_DimmTopPlateLength, GADPAHPFEOPEGBMNPHGKBJCFNGOKDGJONODE);

            AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(_DimmTopPlateWidth, gls(this));
            gne(_DimmTopPlateWidth, _BottomPlateWith);
            gnz(_DimmTopPlateWidth, GADPAHPFEOPEGBMNPHGKBJCFNGOKDGJONODE);

            // The bottom plate and top plate are handled with different fractions, 2/3 and 6/11.
            OGLPAHGKFDPEOKMPLCBEIHFHHGLLDOCNCBDO(_BottomPlate, GADPAHPFEOPEGBMNPHGKBJCFNGOKDGJONODE, 2.0 / 3.0);
            JNAGDNBABMCEBOOHNOJAEKAIBIMELMEMPHPK(_TopPlate, GADPAHPFEOPEGBMNPHGKBJCFNGOKDGJONODE, 6.0 / 11.0);
        }

        protected override void MakeInLine()
        {
            Point P0;
            Point startdimmP;
            Point enddimmP;

            glp(glo(drawingContext));
            AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(this, drawingContext, gjz(), 0, glm(drawingContext) / 2 - _P0.Y, 1);

            #region Profile
            // P0 is set from the bottom of the drawing area. The plate thickness is scaled by 3
            // here, matching the factor of 3 used for the profile below.
            P0 = new Point(100, glm(drawingContext) - _BottomPlate.Thick * 3 - 50);
            DrawStif(P0, 3, 1, ref _StiffUp, drawingContext, (SolidColorBrush)gjw());
            // The profile is glr(_BottomPlate) * 3 deep and starts half that depth below P0, so it
            // sits centred on P0.Y.
            _section = new Profile(new Point(P0.X, P0.Y + glr(_BottomPlate) * 3 / 2), Profile.ProfileType.H_Shape, 40, glr(_BottomPlate) * 3, 5, 5);
            _section.View = Profile.ViewType.Top;
            gnf(_section, glt(_data) * _meter2mm * 3 + 30);
            _section.StrokeColor = (SolidColorBrush)gjz();
            gop(_section, gls(this));
            gng(_section, _BottomPlateLength);
            _section.Draw(drawingContext);
            AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(this, drawingContext);
            #endregion

            #region Stiffeners
            startdimmP = _StiffUp.PathPoints[2];
            enddimmP = _StiffUp.PathPoints[3];
            // The stiffener length dimension is drawn only when its value is nonzero, so a zero
            // hides it.
            if (glu(_data.C1) != 0)
            {
                _DimmL1 = new Dimension(startdimmP, enddimmP, 20, EC3.Properties.Resources.All_l, Dimension.DimmLocation.HorizontUp);
                _DimmL1.OffsetFromOrigin = 10;
                _DimmL1.Name = App.CTubeBaseStiffenersPage.txtl1;
                AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(_DimmL1, gls(this));
                gnd(_DimmL1, _TopPlateWith);
                gne(_DimmL1, _BottomPlateLength);
                _DimmL1.Draw(drawingContext);
            }

            if (glv(_data.C1) != 0)
            {
                startdimmP = new Point(P0.X, _StiffUp.PathPoints[0].Y);
                enddimmP = new Point(_StiffUp.PathPoints[1].X, _StiffUp.PathPoints[1].Y);
                _DimmInterdistanceStiff = new Dimension(startdimmP, enddimmP, glw(_StiffUp) + 20, EC3.Properties.Resources.All_es, Dimension.DimmLocation.HorizontUp);
                // For negative spacing the endpoints are swapped so the dimension still runs start
                // to end. The dimension built just above is then replaced, not drawn.
                if (glv(_data.C1) < 0)
                    _DimmInterdistanceStiff = new Dimension(enddimmP, startdimmP, glw(_StiffUp) + 20, EC3.Properties.Resources.All_es, Dimension.DimmLocation.HorizontUp);
                _DimmInterdistanceStiff.OffsetFromOrigin = 20;
                _DimmInterdistanceStiff.Name = App.CTubeBaseStiffenersPage.txtes;
                AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(_DimmInterdistanceStiff, gls(this));
                gnd(_DimmInterdistanceStiff, _TopPlateWith);
                gne(_DimmInterdistanceStiff, _BottomPlateLength);
                gnz(_DimmInterdistanceStiff, drawingContext);
            }

            // This cast requires C1 to be a StiffenerCutData, and throws InvalidCastException for
            // any other type.
            if (((StiffenerCutData)(_data.C1)).H1 != 0)
            {
                startdimmP = new Point(P0.X, _StiffUp.PathPoints[0].Y);
                enddimmP = new Point(startdimmP.X, _StiffUp.PathPoints[1].Y);
                _DimmH1 = new Dimension(startdimmP, enddimmP, 30, EC3.Properties.Resources.DimmM1, Dimension.DimmLocation.VerticalLeft);
                _DimmH1.OffsetFromOrigin = 10;
                _DimmH1.Name = App.CTubeBaseStiffenersPage.txth1;
                AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(_DimmH1, gls(this));
                gnd(_DimmH1, _TopPlateWith);
                _DimmH1.StrockeThickness = _BottomPlateLength;
                _DimmH1.Draw(drawingContext);
            }

            // Unlike l, es and the cut, the stiffener height h is drawn unconditionally.
            startdimmP = new Point(P0.X, _StiffUp.PathPoints[0].Y);
            enddimmP = new Point(_StiffUp.PathPoints[2].X, _StiffUp.PathPoints[2].Y);
            // The offset of 60 against 30 for the cut dimension keeps the two left-hand vertical
            // dimensions from overlapping.
            _DimmH = new Dimension(startdimmP, enddimmP, 60, EC3.Properties.Resources.ColBase_h, Dimension.DimmLocation.VerticalLeft);
            _DimmH.OffsetFromOrigin = 10;
            _DimmH.Name = App.CTubeBaseStiffenersPage.txth;
            AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(_DimmH, gls(this));
            gnd(_DimmH, _TopPlateWith);
            gne(_DimmH, _BottomPlateLength);
            gnz(_DimmH, drawingContext);
            #endregion
        }
        #endregion
    }
}
