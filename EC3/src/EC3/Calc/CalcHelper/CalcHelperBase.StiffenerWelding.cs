/*
 * Builds lists of weld segments for stiffener welds and turns them into weld section properties.
 * RoundStifCalc picks web, trapezoid and flange stiffener segments from the profile type and the
 * stiffener flags. It starts from the STFLWR result for the profile's clear web height and adds
 * the segment totals to it. WeldingCalc gathers segments for an upper and a lower beam stiffener,
 * tagged Positive and Negative, and hands the whole list to GetResultWelding.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace EC3.Calc.CalcHelper
{
    public abstract partial class CalcHelperBase<T> 
        where T : BaseCalHelperInput
    {
        /// <summary>
        /// Provides calculation results for the rounded stiffener welding.
        /// </summary>
        protected ResultWelding RoundStifCalc(
            Profile profile,
            Plate plate,
            Welding welding,
            Forces forces,
            CodeParameters cp,
            ColBaseStiffeners cbs)
        {
            // Every branch below only appends to ws, so a stiffener kind whose flag is off adds no
            // segments.
            var ws = new List<WeldSegment>();

            //Data fill
            var args = new
            {
                H = profile.H, W = profile.W, Tf = profile.Tf, Tw = profile.Tw, Ra = profile.Ra,
                wldTH = cbs.ThicknessWeldHor, wldTV = cbs.ThicknessWeldVer,
                pL = plate.L, pW = plate.W, sW = cbs.ThicknessWeb, sF = cbs.ThicknessFlange, sT = cbs.ThicknessTrapez, Es = cbs.Es,
                pW_W = (plate.W - profile.H) / 2.0 - cbs.Es
            };

            //Weld segments calculation
            if (cbs.IsWeb)
            {
                // Profile types matched by none of the three filters add no web segments, even
                // when IsWeb is true.
                if (SectionHFilter.Contains(profile.Type))
                {
                    //Vertical profile segments
                    ws.Add(new WeldSegment()
                    {
                        SizeY = args.wldTV,
                        SizeZ = StiffenerLength(args.H, args.pL, args.Es),
                        DistToY = (args.H + StiffenerLength(args.H, args.pL, args.Es)) / 2.0,
                        DistToZ = (args.wldTV + args.sW) / 2.0,
                        Count = 4
                    });
                }
                else if (SectionRectTubeFilter.Contains(profile.Type))
                {
                    // dW and dL are the half overhangs of the plate beyond the tube. For example,
                    // plate 400 by 500 with tube W 200 and H 300 gives dW 100, dL 100 and angle
                    // π/4, so wldTH is chosen.
                    var dW = (args.pW - args.W) / 2.0;
                    var dL = (args.pL - args.H) / 2.0;
                    // With dL zero and dW positive, dW/dL is infinite and Atan returns π/2, which
                    // selects wldTH.
                    var angle = Math.Atan(dW / dL);
                    // Angles below 45° take the vertical weld thickness; 45° and above take the
                    // horizontal one.
                    var wld = angle < Math.PI / 4.0 ? args.wldTV : args.wldTH;

                    // The two diagonal segments share size and angle. They differ only in
                    // placement: this one offsets sW/2 + wld through MetaK, MetaM and MetaU with
                    // the complementary angle, the next uses the angle itself. Each is counted
                    // four times.
                    ws.Add(new WeldSegment()
                    {
                        SizeY = wld,
                        SizeZ = MetaL(dW, dL, args.Es),
                        DistToY = MetaM(MetaK(args.sW / 2.0 + wld, Math.PI / 2.0 - angle) + MetaL(dW, dL, args.Es) / 2.0, angle) -
                            MetaU(args.sW / 2.0 + wld, angle) + args.H / 2.0,
                        DistToZ = MetaKU(MetaK(args.sW / 2.0 + wld, angle) + MetaL(dW, dL, args.Es) / 2.0, angle) + args.W / 2.0,
                        Angle = angle,
                        Count = 4
                    });

                    ws.Add(new WeldSegment()
                    {
                        SizeY = wld,
                        SizeZ = MetaL(dW, dL, args.Es),
                        DistToY = MetaM(args.sW / 2.0 + wld, angle) + MetaU(args.sW / 2.0 + wld, Math.PI / 2.0 - angle) + args.H / 2.0,
                        DistToZ = MetaKU(MetaL(dW, dL, args.Es) / 2.0, angle) + args.W / 2.0 - MetaM(args.sW / 2.0 + wld, angle),
                        Angle = angle,
                        Count = 4
                    });
                }
                else if(SectionCircleTubeFilter.Contains(profile.Type))
                {
                    // Stiffeners are spread evenly around the circle. Count 4 gives step π/2 and
                    // angles 0, π/2, π and 3π/2. With Count zero the loop never runs and no
                    // segments are added.
                    var angle = 0.0;
                    var step = 2.0 * Math.PI / cbs.Count;
                    var gamma = 0.0;
                    var radius = args.H / 2.0;
                    for (var i = 0; i < cbs.Count; i++)
                    {
                        // gamma, from AngleTruncate, drives the size and position, while the
                        // untruncated angle decides the status.
                        gamma = AngleTruncate(angle);

                        WeldSegment.SegmentStatus status;
                        // Angles strictly inside (π/2, 3π/2) are Negative, angles below π/2 or
                        // above 3π/2 are Positive, and only values exactly equal to π/2 or 3π/2
                        // stay Inert.
                        if (angle > Math.PI / 2.0 && angle < 3.0 * Math.PI / 2.0)
                            status = WeldSegment.SegmentStatus.Negative;
                        else if (angle < Math.PI / 2.0 || angle > 3.0 * Math.PI / 2.0)
                            status = WeldSegment.SegmentStatus.Positive;
                        else
                            status = WeldSegment.SegmentStatus.Inert;

                        // Below π/4, SizeY is the stiffener thickness and SizeZ is the overhang
                        // pW_W; above π/4 they swap. At exactly π/4 both take pW_W. The position
                        // is the point on the tube radius plus half the stiffener length, both
                        // along gamma.
                        ws.Add(new WeldSegment()
                        {
                            SizeY = gamma < Math.PI / 4.0 ? args.sW : args.pW_W,
                            SizeZ = gamma > Math.PI / 4.0 ? args.sW : args.pW_W,
                            DistToY = CircleDistY(radius, gamma) + CircleDistY(args.pW_W / 2.0, gamma),
                            DistToZ = CircleDistZ(radius, gamma) + CircleDistZ(args.pW_W / 2.0, gamma),
                            Angle = gamma,
                            Count = 1,
                            Status = status
                        });

                        // angle accumulates without reduction and stays below 2π for every pass of
                        // the loop.
                        angle += step;
                    }
                }
            }

            // trapez stays 0 unless trapezoid stiffeners are present. The flange stiffeners below
            // are shifted outward and shortened by its value.
            var trapez = 0.0;
            if (cbs.IsTrapez)
            {
                trapez = args.sT;

                ws.Add(new WeldSegment()
                {
                    SizeY = args.wldTV,
                    SizeZ = TrapezLength(args.pL, args.Es),
                    DistToY = 0,
                    DistToZ = (args.W + args.wldTV) / 2.0 + args.sT,
                    Count = 2
                });
            }

            // Specific non rounded sections
            if (cbs.IsFlange)
            {
                // The two flange rows sit at (H - Tf)/2 ± (sF + wldTH)/2, one on each face of the
                // stiffener. With H 300, Tf 15, sF 10 and wldTH 6, that gives 150.5 here and 134.5
                // below.
                ws.Add(new WeldSegment()
                {
                    SizeY = StiffenerLength(args.W + 2.0 * trapez, args.pW, args.Es),
                    SizeZ = args.wldTH,
                    DistToY = (args.H - args.Tf + args.sF + args.wldTH) / 2.0,
                    DistToZ = args.W / 2.0 + trapez + StiffenerLength(args.W + 2.0 * trapez, args.pW, args.Es) / 2.0,
                    Count = 4
                });

                // Same length and lateral distance as the previous row; only the sign of the
                // thickness offset differs.
                ws.Add(new WeldSegment()
                {
                    SizeY = StiffenerLength(args.W + 2.0 * trapez, args.pW, args.Es),
                    SizeZ = args.wldTH,
                    DistToY = (args.H - args.Tf - args.sF - args.wldTH) / 2.0,
                    DistToZ = args.W / 2.0 + trapez + StiffenerLength(args.W + 2.0 * trapez, args.pW, args.Es) / 2.0,
                    Count = 4
                });
            }

            // The base result comes from the clear web height H - 2·Tf and the flange thickness;
            // for example, H 300 and Tf 15 give 270.
            var result = STFLWR(profile.H - 2.0 * profile.Tf, profile.Tf);
            var segments = Get_Resultwelding_for_Ws_list(ws);

            // Only area, the two shear areas and the two inertias are summed; any other result
            // fields keep what STFLWR set.
            result.Aw += segments.Aw;
            result.Awy += segments.Awy;
            result.Awz += segments.Awz;
            result.Iy += segments.Iy;
            result.Iz += segments.Iz;

            return result;
        }

        /// <summary>
        /// Provides calculation results for the beam welding.
        /// </summary>
        protected ResultWelding WeldingCalc(
            Profile profile,
            Plate plate,
            Welding welding,
            Forces forces,
            CodeParameters cp,
            BeamStiffeners ubs,
            BeamStiffeners bbs)
        {
            // Unlike RoundStifCalc, no base result is added; the whole weld group comes from these
            // segments.
            var ws = new List<WeldSegment>();

            // Stiffener angles are converted with ConvertAngle before being fed to Math.Cos below.
            var args = new
            {
                H = profile.H, W = profile.W, Tf = profile.Tf, Tw = profile.Tw, Ra = profile.Ra,
                pL = plate.L, pW = plate.W, sW = ubs.Thickness, sL=ubs.Length, sH = ubs.Height, isW = ubs.IsPresent, isSW = ubs.IsFalnge, 
                sSWF = ubs.FlangeWidth, sSTF = ubs.FlangeThickness, sWTF = ubs.WeldThickness, angU = EC3.Data.Utils.ConvertAngle(ubs.Angle, false),

                bsW = bbs.Thickness, bsL=bbs.Length, bsH = bbs.Height, bisW = bbs.IsPresent, bisSW = bbs.IsFalnge, 
                bsSWF = bbs.FlangeWidth, bsSTF = bbs.FlangeThickness, bsWTF = bbs.WeldThickness, angB = EC3.Data.Utils.ConvertAngle(bbs.Angle, false)
            };

            // Both offsets stay 0 in this method, so they leave every distance unchanged.
            double ddTopW = 0, ddBottomW = 0;
            if (args.isW)
            {
                // Dividing by the cosine stretches a size or distance to the inclined stiffener.
                // At 0 it is unchanged; at 60° it doubles. A flanged stiffener's web weld is
                // shortened by the flange thickness.
                ws.Add(new WeldSegment()
                {
                    SizeY = args.sWTF / Math.Cos(args.angU),
                    SizeZ = args.isSW ? args.sH - args.sSTF : args.sH,
                    DistToY = WeldDis(args.H, args.sH) / Math.Cos(args.angU) + ddTopW,
                    DistToZ = WeldDis(args.sW, args.sWTF),
                    Status = WeldSegment.SegmentStatus.Positive,
                    Count = 2
                });

                // Flange welds are added only when the stiffener has a flange. The single segment
                // lies on the axis with DistToZ 0, and the pair sits on both sides.
                if (args.isSW)
                {
                    ws.Add(new WeldSegment()
                    {
                        SizeY = args.sSWF / Math.Cos(args.angU),
                        SizeZ = args.sWTF,
                        DistToY = WeldDis(args.sWTF, args.H) / Math.Cos(args.angU) + args.sH / Math.Cos(args.angU) + ddTopW,
                        DistToZ = 0,
                        Status = WeldSegment.SegmentStatus.Positive,
                        Count = 1
                    });

                    ws.Add(new WeldSegment()
                    {
                        SizeY = WeldLen(args.sSWF, args.sW) / Math.Cos(args.angU),
                        SizeZ = args.sWTF,
                        DistToY = WeldLen(args.H, args.sWTF) / Math.Cos(args.angU) + args.sH / Math.Cos(args.angU) + ddTopW,
                        DistToZ = WeldDis(args.sSWF, args.sW) / 2.0,
                        Status = WeldSegment.SegmentStatus.Positive,
                        Count = 2
                    });
                }
            }

            // The lower stiffener mirrors the upper one using the bbs values and the Negative
            // status.
            if (args.bisW)
            {
                ws.Add(new WeldSegment()
                {
                    SizeY = args.bsWTF / Math.Cos(args.angB),
                    SizeZ = args.bisSW ? args.bsH - args.bsSTF : args.bsH,
                    DistToY = WeldDis(args.H, args.bsH) / Math.Cos(args.angB) + ddBottomW,
                    DistToZ = WeldDis(args.bsW, args.bsWTF),
                    Status = WeldSegment.SegmentStatus.Negative,
                    Count = 2
                });

                if (args.bisSW)
                {
                    ws.Add(new WeldSegment()
                    {
                        SizeY = args.bsSWF / Math.Cos(args.angB),
                        SizeZ = args.bsWTF,
                        DistToY = WeldDis(args.bsWTF, args.H) / Math.Cos(args.angB) + args.bsH / Math.Cos(args.angB) + ddBottomW,
                        DistToZ = 0,
                        Status = WeldSegment.SegmentStatus.Negative,
                        Count = 1
                    });

                    ws.Add(new WeldSegment()
                    {
                        SizeY = WeldLen(args.bsSWF, args.bsW) / Math.Cos(args.angB),
                        SizeZ = args.bsWTF,
                        DistToY = WeldLen(args.H, args.bsWTF) / Math.Cos(args.angB) + args.bsH / Math.Cos(args.angB) + ddBottomW,
                        DistToZ = WeldDis(args.bsSWF, args.bsW) / 2.0,
                        Status = WeldSegment.SegmentStatus.Negative,
                        Count = 2
                    });
                }
            }

            // Material description, forces and code parameters reach the result only through this
            // call; the segment list itself is built only from geometry.
            return this.GetResultWelding(profile, welding, forces, cp, plate.MaterialDescription, ws);
        }
    }
}
