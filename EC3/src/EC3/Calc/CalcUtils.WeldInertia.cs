/*
 * Builds a list of rectangular weld and stiffener pieces for a joint and passes it to
 * DetermineTotalI to get an approximate second moment of area. The joint object is tested against
 * several joint types, and each type that matches appends its own pieces, each given a length, a
 * thickness and a distance from the axis. Apex and BCF joints take their pieces from GetWelds
 * after NormalizeWelds. Column bases and tube bases derive their pieces from the profile, base
 * plate and stiffener dimensions. The summed value is multiplied by 1e8 before it is returned.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using BraveRex.Data;
using EC3.Data;

namespace EC3.Calc
{
    /// <summary>
    /// Contains various calculation utilities
    /// </summary>
    public partial class CalcUtils
    {
        /// <summary>
        /// Calculates the approximate value of the second moment of area for the
        /// welds and stiffeners of the joint
        /// </summary>
        /// <param name="b">Data of the joint</param>
        /// <returns>The second moment of area, scaled by 1e8</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static double CalculateI(BaseData b)
        {
            // yUpper, yLower, overhang and tubeOverhang are scratch values reused across the
            // regions below and reset inside them. cosAlpha starts at 1.0, so dividing by it
            // leaves values unchanged for joints that never set an angle.
            double Iy = 0.0;
            double cosAlpha = 1.0;
            double yUpper = 0.0;
            double yLower = 0.0;
            double overhang = 0.0;
            double tubeOverhang = 0.0;

            // If none of the three profile branches below matches, mainProfile stays this freshly
            // built instance with whatever defaults ProfileData has.
            ProfileData mainProfile = new ProfileData();
            List<RectPart> RectPlates = new List<RectPart>();
            RectPart platePart = new RectPart();

            // Each "as" gives null when b is not of that type. Every region below has its own null
            // check, so an object that matches several types runs several regions, and all of them
            // add to the same RectPlates list.
            ApexData apex = b as ApexData;
            BCFData bcf = b as BCFData;
            ColBaseParentData colbase = b as ColBaseParentData; RTubeBaseData rtube = b as RTubeBaseData;
            ColBaseData colbasedata = b as ColBaseData; CTubeBaseData ctubebase = b as CTubeBaseData;

            if (apex != null)
            {
                // The taller of the two rafter profiles becomes the main profile. When the heights
                // are equal, the left profile is taken.
                if (apex.LeftProfile.Height < apex.RightProfile.Height)
                    mainProfile = (ProfileData)apex.RightProfile;
                else
                    mainProfile = (ProfileData)apex.LeftProfile;
                // At alpha 0 the cosine is 1. At 60 degrees it is 0.5, which doubles the offsets
                // divided by it further down.
                cosAlpha = Math.Cos(DegToRad(apex.alpha, false));
            }

            if (bcf != null)
            {
                mainProfile = (ProfileData)bcf.Profile;
                cosAlpha = Math.Cos(DegToRad(bcf.alpha, false));
            }

            // Column-base types only supply the column profile and no angle, so cosAlpha keeps its
            // default of 1.0 for them.
            if (colbase != null)
            {
                mainProfile = (ProfileData)colbase.ColumnProfile;
            }

            #region ////// APEX \\\\\\\
            if (apex != null)
            {
                cosAlpha = Math.Cos(DegToRad(apex.alpha, false));
                yUpper = 0;
                yLower = 0;
                // When both stiffeners are present, the offset is half their height difference,
                // split symmetrically. For example, upper 300 and lower 200 give yUpper 50 and
                // yLower -50.
                if (apex.StiffenerUpper.IsPresent & apex.StiffenerLower.IsPresent)
                {
                    if (apex.StiffenerUpper.Height > apex.StiffenerLower.Height)
                    {
                        yUpper = (apex.StiffenerUpper.Height - apex.StiffenerLower.Height) / 2;
                        yLower = -yUpper;
                    }
                    else
                    {
                        yLower = (apex.StiffenerLower.Height - apex.StiffenerUpper.Height) / 2;
                        yUpper = -yLower;
                    }
                }
                else if (apex.StiffenerUpper.IsPresent)
                {
                    // With only the upper stiffener present, the offset is half its height. With
                    // only the lower one present, the roles are mirrored.
                    yUpper = apex.StiffenerUpper.Height / 2;
                    yLower = -yUpper;
                }
                else if (apex.StiffenerLower.IsPresent)
                {
                    yLower = apex.StiffenerLower.Height / 2;
                    yUpper = -yLower;
                }
                // Dividing by the cosine stretches the offsets along the inclined plate. At 60
                // degrees an offset of 50 becomes 100.
                yUpper /= cosAlpha;
                yLower /= cosAlpha;

                // NormalizeWelds is called on the list from GetWelds before the loop, so the loop
                // reads the segments as they are after that call.
                List<WeldSegment> apexWelds = GetWelds(b);
                NormalizeWelds(apexWelds);
                foreach (WeldSegment weld in apexWelds)
                {
                    platePart = new RectPart();
                    platePart.Thickness = weld.Thickness;
                    platePart.Length = weld.Length;
                    // The absolute value makes a weld below the axis count the same as one at the
                    // same distance above it.
                    platePart.Distance = Math.Abs(weld.Center.Y);
                    RectPlates.Add(platePart);
                }
            }
            #endregion

            #region ////// BCF \\\\\\\
            if (bcf != null)
            {
                // The BCF region repeats the apex procedure, using the BCF stiffeners and the
                // welds from GetWelds.
                cosAlpha = Math.Cos(DegToRad(bcf.alpha, false));
                yUpper = 0;
                yLower = 0;
                if (bcf.StiffenerUpper.IsPresent & bcf.StiffenerLower.IsPresent)
                {
                    if (bcf.StiffenerUpper.Height > bcf.StiffenerLower.Height)
                    {
                        yUpper = (bcf.StiffenerUpper.Height - bcf.StiffenerLower.Height) / 2;
                        yLower = -yUpper;
                    }
                    else
                    {
                        yLower = (bcf.StiffenerLower.Height - bcf.StiffenerUpper.Height) / 2;
                        yUpper = -yLower;
                    }
                }
                else if (bcf.StiffenerUpper.IsPresent)
                {
                    yUpper = bcf.StiffenerUpper.Height / 2;
                    yLower = -yUpper;
                }
                else if (bcf.StiffenerLower.IsPresent)
                {
                    yLower = bcf.StiffenerLower.Height / 2;
                    yUpper = -yLower;
                }
                yUpper /= cosAlpha;
                yLower /= cosAlpha;

                List<WeldSegment> bcfWelds = GetWelds(b);
                NormalizeWelds(bcfWelds);
                foreach (WeldSegment weld in bcfWelds)
                {
                    platePart = new RectPart();
                    platePart.Thickness = weld.Thickness;
                    platePart.Length = weld.Length;
                    platePart.Distance = Math.Abs(weld.Center.Y);
                    RectPlates.Add(platePart);
                }
            }
            #endregion

            #region ////// COLUMN BASE \\\\\\\
            if (colbasedata != null)
            {
                yUpper = 0;
                yLower = 0;

                //outer flange welds
                platePart = new RectPart();
                // Each outer flange weld spans the full flange width and sits half the profile
                // height plus half the weld thickness from the centre. It is added twice, once for
                // each flange.
                platePart.Length = mainProfile.Width;
                platePart.Thickness = colbasedata.WeldThickFlange;
                platePart.Distance = (mainProfile.Height + colbasedata.WeldThickFlange) / 2;
                RectPlates.Add(platePart);
                RectPlates.Add(platePart);

                //inner flange welds
                platePart = new RectPart();
                // Each inner flange weld covers the flange on one side of the web and root radius.
                // For example, width 200, web 10 and radius 15 give (200 - 10 - 30) / 2 = 80.
                platePart.Length = (mainProfile.Width - mainProfile.WebThickness - 2 * mainProfile.WebRadius) / 2;
                platePart.Thickness = colbasedata.WeldThickFlange;
                // The distance is the hypotenuse of a horizontal and a vertical offset. The piece
                // is added four times, once per inner flange portion.
                platePart.Distance = Math.Sqrt(Math.Pow((mainProfile.Width - 2 * platePart.Thickness) / 2, 2) +
                    Math.Pow((mainProfile.Height - 2 * mainProfile.FlangeThickness - colbasedata.WeldThickFlange) / 2, 2));
                RectPlates.Add(platePart);
                RectPlates.Add(platePart);
                RectPlates.Add(platePart);
                RectPlates.Add(platePart);

                //web welds
                platePart = new RectPart();
                platePart.Length = colbasedata.WeldThickWeb;
                // For web welds, Length holds the weld thickness and Thickness holds the clear web
                // depth between root radii, divided by cosAlpha.
                platePart.Thickness = (mainProfile.Height - 2 * mainProfile.WebRadius - 2 * mainProfile.FlangeThickness) / cosAlpha;
                // The vertical term is zero, so the distance reduces to the horizontal offset (tw
                // + weld) / 2.
                platePart.Distance = Math.Sqrt(Math.Pow((mainProfile.WebThickness + colbasedata.WeldThickWeb) / 2, 2) + Math.Pow(0, 2));
                RectPlates.Add(platePart);
                RectPlates.Add(platePart);

                //web stiffeners
                overhang = 0;
                if (colbasedata.WebStiffeners.IsPresent)
                {
                    // For example, a base plate length of 500 and a profile height of 300 give an
                    // overhang of 200.
                    overhang = colbasedata.BasePlate.Length - mainProfile.Height;
                    // The chamfer is removed only when it is positive and less than half the
                    // overhang. A chamfer of 20 turns 200 into 160, and halving then gives 80 per
                    // side.
                    if (colbasedata.WebStiffeners.Chamfer > 0 && colbasedata.WebStiffeners.Chamfer < overhang / 2)
                        overhang -= 2 * colbasedata.WebStiffeners.Chamfer;
                    overhang /= 2;

                    platePart = new RectPart();
                    platePart.Length = colbasedata.WeldThickWeb;
                    platePart.Thickness = overhang;
                    // This formula reads platePart.Length, which was just set to the web weld
                    // thickness.
                    platePart.Distance = Math.Sqrt(Math.Pow((colbasedata.WebStiffeners.Height + colbasedata.WeldThickStiffHor) / 2, 2) +
                        Math.Pow((mainProfile.Height + platePart.Length) / 2, 2));
                    RectPlates.Add(platePart);
                    RectPlates.Add(platePart);
                    RectPlates.Add(platePart);
                    RectPlates.Add(platePart);
                }
                overhang = 0;

                //flange stiffeners
                if (colbasedata.FlangeStiffeners.IsPresent)
                {
                    // The flange stiffener overhang is the base plate width beyond the profile
                    // width, trimmed by the chamfer under the same rule and then halved.
                    overhang = colbasedata.BasePlate.Width - mainProfile.Width;
                    if (colbasedata.WebStiffeners.Chamfer > 0 && colbasedata.WebStiffeners.Chamfer < overhang / 2)
                        overhang -= 2 * colbasedata.WebStiffeners.Chamfer;
                    overhang /= 2;

                    platePart = new RectPart();
                    platePart.Length = overhang;
                    platePart.Thickness = colbasedata.WeldThickStiffHor;
                    // yLower is reused here as a height. For example, height 300, flange 15 and
                    // stiffener height 100 give 385.
                    yLower = mainProfile.Height - mainProfile.FlangeThickness + colbasedata.FlangeStiffeners.Height;
                    platePart.Distance = Math.Sqrt(Math.Pow((mainProfile.Width + overhang) / 2, 2) +
                        Math.Pow((yLower + colbasedata.WeldThickStiffHor) / 2, 2));
                    RectPlates.Add(platePart);
                    RectPlates.Add(platePart);
                    RectPlates.Add(platePart);
                    RectPlates.Add(platePart);

                    // The second set of four uses the stiffener height subtracted (185 in the same
                    // example) and the weld thickness subtracted instead of added.
                    yLower = mainProfile.Height - mainProfile.FlangeThickness - colbasedata.FlangeStiffeners.Height;
                    platePart.Distance = Math.Sqrt(Math.Pow((mainProfile.Width + overhang) / 2, 2) +
                        Math.Pow((yLower - colbasedata.WeldThickStiffHor) / 2, 2));
                    RectPlates.Add(platePart);
                    RectPlates.Add(platePart);
                    RectPlates.Add(platePart);
                    RectPlates.Add(platePart);
                }
                overhang = 0;
                yLower = 0;

                //side stiffeners
                if (colbasedata.SideStiffeners.IsPresent)
                {
                    // The side stiffener length is the whole base plate length less any chamfer,
                    // with no halving.
                    overhang = colbasedata.BasePlate.Length;
                    if (colbasedata.WebStiffeners.Chamfer > 0 && colbasedata.WebStiffeners.Chamfer < overhang / 2)
                        overhang -= 2 * colbasedata.WebStiffeners.Chamfer;

                    platePart = new RectPart();
                    platePart.Length = colbasedata.WeldThickStiffVer;
                    platePart.Thickness = overhang;
                    platePart.Distance = Math.Sqrt(Math.Pow((mainProfile.Width + colbasedata.WeldThickStiffHor) / 2, 2) + Math.Pow(0, 2));
                    RectPlates.Add(platePart);
                    RectPlates.Add(platePart);

                    // For example, width 200, stiffener height 100 and weld 8 give yLower 208, and
                    // the distance becomes 208 + 4 = 212.
                    yLower = mainProfile.Width / 2 + colbasedata.FlangeStiffeners.Height + colbasedata.WeldThickStiffHor;
                    platePart.Distance = Math.Sqrt(Math.Pow(yLower + colbasedata.WeldThickStiffHor / 2, 2) + Math.Pow(0, 2));
                    RectPlates.Add(platePart);
                    RectPlates.Add(platePart);
                }
            }
            #endregion

            #region ////// CIRCULAR TUBE BASE \\\\\\\
            if (ctubebase != null)
            {
                platePart = new RectPart();
                // The tube wall enters as a single piece, with the wall thickness read from
                // WebThickness and a length of height plus two walls. Its distance of -1 is passed
                // on unchanged to DetermineTotalI.
                platePart.Thickness = mainProfile.WebThickness;
                platePart.Length = mainProfile.Height + 2 * mainProfile.WebThickness;
                platePart.Distance = -1;
                RectPlates.Add(platePart);

                double stiffDistance = 0;
                if (ctubebase.HasWebStiffeners)
                {
                    // stiffDistance is computed once, so every stiffener gets the same distance.
                    // Each stiffener adds two entries, and a count of zero or less adds none.
                    stiffDistance += (mainProfile.Height + ctubebase.WebStiffeners.Thickness) / 2;
                    for (int k = 0; k < ctubebase.NumberOfStiffeners; k++)
                    {
                        platePart = new RectPart();
                        platePart.Length = ctubebase.WeldThickWeb;
                        platePart.Thickness = ctubebase.WebStiffeners.Thickness;
                        platePart.Distance = stiffDistance;
                        RectPlates.Add(platePart);
                        RectPlates.Add(platePart);
                    }
                }
            }
            #endregion

            #region ////// RECTANGULAR TUBE BASE \\\\\\\
            if (rtube != null)
            {
                yUpper = 0;
                yLower = 0;

                platePart = new RectPart();
                // The rectangular tube welds are two pieces spanning the width and two spanning
                // the height, all at distance 0.
                platePart.Length = mainProfile.Width;
                platePart.Thickness = rtube.WeldThickWeb;
                platePart.Distance = 0;
                RectPlates.Add(platePart);
                platePart.Distance = 0;
                RectPlates.Add(platePart);

                platePart = new RectPart();
                platePart.Length = rtube.WeldThickWeb;
                platePart.Thickness = mainProfile.Height;
                platePart.Distance = 0;
                RectPlates.Add(platePart);
                RectPlates.Add(platePart);

                tubeOverhang = 0;
                if (rtube.HasWebStiffeners)
                {
                    // Half the stiffener thickness is used as the piece thickness.
                    tubeOverhang = rtube.WebStiffeners.Thickness;
                    tubeOverhang /= 2;

                    platePart = new RectPart();
                    platePart.Length = rtube.WeldThickWeb;
                    platePart.Thickness = tubeOverhang;
                    // The distance runs from the centre to the offset stiffener corner, less the
                    // chamfer. For example, width 200, height 300 and offsets 20 and 30 give
                    // sqrt(120² + 180²) ≈ 216.3, which a chamfer of 10 reduces to 206.3.
                    platePart.Distance = Math.Sqrt(Math.Pow(mainProfile.Width / 2 + rtube.StiffenerOffsetX, 2) +
                        Math.Pow(mainProfile.Height / 2 + rtube.StiffenerOffsetY, 2)) - rtube.WebStiffeners.Chamfer;
                    RectPlates.Add(platePart);
                    RectPlates.Add(platePart);
                    RectPlates.Add(platePart);
                    RectPlates.Add(platePart);
                }
                tubeOverhang = 0;
                yLower = 0;

                if (rtube.HasBaseStiffeners)
                {
                    // Base stiffeners add pieces laid out like the column-base side and flange
                    // stiffeners, using the rectangular tube's plate and weld sizes. Each overhang
                    // is trimmed by WebStiffeners.Chamfer under the same positive-and-below-half
                    // rule.
                    tubeOverhang = rtube.BasePlate.Length;
                    if (rtube.WebStiffeners.Chamfer > 0 && rtube.WebStiffeners.Chamfer < tubeOverhang / 2)
                        tubeOverhang -= 2 * rtube.WebStiffeners.Chamfer;

                    platePart = new RectPart();
                    platePart.Length = rtube.WeldThickStiffHor;
                    platePart.Thickness = tubeOverhang;
                    platePart.Distance = Math.Sqrt(Math.Pow((mainProfile.Width + rtube.WeldThickStiffHor) / 2, 2) + Math.Pow(0, 2));
                    RectPlates.Add(platePart);
                    RectPlates.Add(platePart);

                    yLower = mainProfile.Width / 2 + rtube.FlangeStiffeners.Height + rtube.WeldThickStiffHor;
                    platePart.Distance = Math.Sqrt(Math.Pow(yLower + rtube.WeldThickStiffHor / 2, 2) + Math.Pow(0, 2));
                    RectPlates.Add(platePart);
                    RectPlates.Add(platePart);

                    // The width overhang is halved after trimming, so it counts the projection on
                    // one side of the tube.
                    tubeOverhang = rtube.BasePlate.Width - mainProfile.Width;
                    if (rtube.WebStiffeners.Chamfer > 0 && rtube.WebStiffeners.Chamfer < tubeOverhang / 2)
                        tubeOverhang -= 2 * rtube.WebStiffeners.Chamfer;
                    tubeOverhang /= 2;

                    platePart = new RectPart();
                    platePart.Length = tubeOverhang;
                    platePart.Thickness = rtube.WeldThickStiffHor;
                    yLower = mainProfile.Height - mainProfile.FlangeThickness + rtube.FlangeStiffeners.Height;
                    platePart.Distance = Math.Sqrt(Math.Pow((mainProfile.Width + tubeOverhang) / 2, 2) +
                        Math.Pow((yLower + rtube.WeldThickStiffHor) / 2, 2));
                    RectPlates.Add(platePart);
                    RectPlates.Add(platePart);
                    RectPlates.Add(platePart);
                    RectPlates.Add(platePart);

                    yLower = mainProfile.Height - mainProfile.FlangeThickness - rtube.FlangeStiffeners.Height;
                    platePart.Distance = Math.Sqrt(Math.Pow((mainProfile.Width + tubeOverhang) / 2, 2) +
                        Math.Pow((yLower - rtube.WeldThickStiffHor) / 2, 2));
                    RectPlates.Add(platePart);
                    RectPlates.Add(platePart);
                    RectPlates.Add(platePart);
                    RectPlates.Add(platePart);
                }
            }
            #endregion

            // DetermineTotalI receives every collected piece. If no region matched, the list it
            // receives is empty.
            Iy = DetermineTotalI(RectPlates);

            // The result is scaled by 1e8, so a total of 2.5e-5 is returned as 2500.
            return Iy * 1e+08;
        }
    }
}
