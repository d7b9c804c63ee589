/*
 * Provides static helpers for the partial CalcUtils class: a factor chosen by material name, a
 * closed-form eccentricity, paired getters and setters that pick one of two slots by a rotate
 * flag, and a builder of weld rectangles. The rotate helpers all follow one rule: false selects
 * the first slot and true selects the second. A getter and a setter called with the same flag
 * therefore read and write the same slot. GetWeldRectangles copies the connection inputs from
 * ApexData or BCFData into a WeldGeometryData. It then lays out rectangles around a profile
 * centred on the origin and passes them to SetGeoPoints. None of these members keeps state between
 * calls.
 */
using System;
using System.Collections.Generic;
using EC3.Data;
using BraveRex.Data;

namespace EC3.Calc
{
    public partial class CalcUtils
    {
        #region Calc

        /// <summary>
        /// Maps a material name to a factor by ordinal, case-sensitive string comparison against
        /// five strings from the lookup call. Two of those strings give 1.0. A name that matches
        /// none of them gives 0.9.
        /// </summary>
        public static double GetMatirealB(Material material)
        {
            double value;
            // The try covers the name read and every lookup call. If material is null, reading
            // Name throws, and the catch below turns that into the 0.9 fallback.
            try
            {
                string key = material.Name;
                // The branches are tested in order and the first match wins, so a name equal to
                // more than one lookup result takes the earliest factor.
                if (key == OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(257))
                {
                    value = 0.8;
                }
                else if (key == OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(171))
                {
                    value = 0.85;
                }
                else if (key == OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(207))
                {
                    value = 0.9;
                }
                else if (key == OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(191))
                {
                    value = 1.0;
                }
                else if (key == OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(275))
                {
                    value = 1.0;
                }
                else
                {
                    // This is the default for any unmatched name, including a null Name.
                    value = 0.9;
                }
            }
            catch
            {
                // Any exception from the name read or a lookup gives the same 0.9 as an unmatched
                // name, so callers never see a failure here.
                value = 0.9;
            }
            return value;
        }
        /// <summary>
        /// Computes (width / 2) / (1 + length / (2 * width)). For example, width 100 and length 200
        /// give 50 / (1 + 1) = 25, and as length grows relative to width the result shrinks toward
        /// zero. Width 0 with positive length gives 0 (0 divided by infinity), and width 0 with
        /// length 0 gives NaN.
        /// </summary>
        public static double GetEccentricityX(double length, double width)
        {
            return width / 2.0 / (1.0 + length / (2.0 * width));
        }

        /// <summary>
        /// Returns val2 when rotate is true and val1 otherwise, so one call site can serve both
        /// orientations.
        /// </summary>
        public static double GetValue(bool rotate, double val1, double val2)
        {
            if ((rotate))
            {
                return val2;
            }
            return val1;
        }

        /// <summary>
        /// Mirrors GetValue: with rotate false, val1 is overwritten; with rotate true, val2 is. The
        /// other ref argument is left unchanged.
        /// </summary>
        public static void SetValue(bool rotate, double val, ref double val1, ref double val2)
        {
            if ((!rotate)) val1 = val; else val2 = val;
        }

        public static int GetValue(bool rotate, int val1, int val2)
        {
            return (rotate) ? val2 : val1;
        }

        public static void SetValue(bool rotate, int val, ref int val1, ref int val2)
        {
            if ((!rotate)) val1 = val; else val2 = val;
        }

        /// <summary>
        /// Returns the list reference itself, so changes the caller makes to the returned list are
        /// visible through val1 or val2.
        /// </summary>
        public static List<double> GetValue(bool rotate, List<double> val1, List<double> val2)
        {
            if ((rotate))
            {
                return val2;
            }
            return val1;
        }

        /// <summary>
        /// Stores the reference of val in the chosen slot. val1 or val2 then shares the same list
        /// object as val rather than a separate list.
        /// </summary>
        public static void SetValue(bool rotate, List<double> val, ref List<double> val1, ref List<double> val2)
        {
            if ((!rotate)) val1 = val; else val2 = val;
        }

        /// <summary>
        /// Lays out every weld strip as an axis-aligned rectangle in profile coordinates: x runs
        /// across the flange width and y runs along the profile height, with the origin at the
        /// centre. Eight rectangles are always produced. Each present stiffener adds two more, and
        /// each flanged stiffener adds three more, so the list holds 8 to 18 entries.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static List<WeldRectangle> GetWeldRectangles(BaseData data)
        {
            // Default profile and weld data remain in use when data is neither ApexData nor
            // BCFData.
            ProfileData profile = new ProfileData();
            // Both casts are tried independently. If both succeed, the BCF block runs second and
            // its values overwrite the apex ones.
            ApexData apex = data as ApexData;
            BCFData bcf = data as BCFData;
            WeldGeometryData weldData = new WeldGeometryData();
            // A cos_alpha of 1 leaves heights unscaled when no angle is read.
            double cos_alpha = 1.0;
            if ((apex != null))
            {
                // Takes the deeper of the two beams, and Beam1 when the heights are equal, so the
                // weld layout covers the larger section.
                profile = ((apex.Beam1.Height < apex.Beam2.Height) ? apex.Beam2 : apex.Beam1);
                // The converted angle is passed to Math.Cos, which takes radians. The heights of
                // the vertical strips below are later divided by this cosine.
                cos_alpha = Math.Cos(Utils.ConvertAngle(apex.alpha, false));
                weldData.EndPlateLower = apex.EndPlateLower;
                weldData.EndPlateUpper = apex.EndPlateUpper;
                weldData.PlateWidth = apex.Plate1.Width;
                weldData.WeldThickFlange = apex.WeldThickFlange;
                weldData.WeldThickWeb = apex.WeldThickWeb;
                weldData.StiffUpperIsFlange = apex.StiffenerUpper.IsFalnge;
                weldData.StiffUpperIsPresent = apex.StiffenerUpper.IsPresent;
                weldData.StiffLowerIsFlange = apex.StiffenerLower.IsFalnge;
                weldData.StiffLowerIsPresent = apex.StiffenerLower.IsPresent;
                weldData.StiffUpperHeight = apex.StiffenerUpper.Height;
                weldData.StiffUpperFlangeThickness = apex.StiffenerUpper.FlangeThickness;
                weldData.StiffUpperFlangeWidth = apex.StiffenerUpper.FlangeWidth;
                weldData.StiffUpperThickness = apex.StiffenerUpper.Thickness;
                weldData.WeldThickStiffUpper = apex.WeldThickStiffUpper;
                weldData.StiffLowerHeight = apex.StiffenerLower.Height;
                weldData.StiffLowerFlangeThickness = apex.StiffenerLower.FlangeThickness;
                weldData.StiffLowerFlangeWidth = apex.StiffenerLower.FlangeWidth;
                weldData.StiffLowerThickness = apex.StiffenerLower.Thickness;
                weldData.WeldThickStiffLower = apex.WeldThickStiffLower;
            }
            // Same copy as the apex branch, but with a single beam and the end plate width as the
            // plate width.
            if ((bcf != null))
            {
                profile = bcf.Beam;
                cos_alpha = Math.Cos(Utils.ConvertAngle(bcf.alpha, false));
                weldData.EndPlateLower = bcf.EndPlateLower;
                weldData.EndPlateUpper = bcf.EndPlateUpper;
                weldData.PlateWidth = bcf.EndPlate.Width;
                weldData.WeldThickFlange = bcf.WeldThickFlange;
                weldData.WeldThickWeb = bcf.WeldThickWeb;
                weldData.StiffUpperIsFlange = bcf.StiffenerUpper.IsFalnge;
                weldData.StiffUpperIsPresent = bcf.StiffenerUpper.IsPresent;
                weldData.StiffLowerIsFlange = bcf.StiffenerLower.IsFalnge;
                weldData.StiffLowerIsPresent = bcf.StiffenerLower.IsPresent;
                weldData.StiffUpperHeight = bcf.StiffenerUpper.Height;
                weldData.StiffUpperFlangeThickness = bcf.StiffenerUpper.FlangeThickness;
                weldData.StiffUpperFlangeWidth = bcf.StiffenerUpper.FlangeWidth;
                weldData.StiffUpperThickness = bcf.StiffenerUpper.Thickness;
                weldData.WeldThickStiffUpper = bcf.WeldThickStiffUpper;
                weldData.StiffLowerHeight = bcf.StiffenerLower.Height;
                weldData.StiffLowerFlangeThickness = bcf.StiffenerLower.FlangeThickness;
                weldData.StiffLowerFlangeWidth = bcf.StiffenerLower.FlangeWidth;
                weldData.StiffLowerThickness = bcf.StiffenerLower.Thickness;
                weldData.WeldThickStiffLower = bcf.WeldThickStiffLower;
            }
            List<WeldRectangle> rects = new List<WeldRectangle>();
            // The end plate is full plate width and extends EndPlateLower below and EndPlateUpper
            // above the profile. It is not added to rects and is only handed to SetGeoPoints.
            WeldRectangle plateRect = new WeldRectangle(new GeometryEC3Point(-weldData.PlateWidth / 2.0, 
            -(profile.Height / 2.0 + weldData.EndPlateLower)), 
            new GeometryEC3Point(weldData.PlateWidth / 2.0, profile.Height / 2.0 + 
            weldData.EndPlateUpper));
            // The weld on top of the upper flange spans the full flange width with a thickness of
            // WeldThickFlange. Horizontal strips pass false as the third argument, and vertical
            // strips beside web and stiffener plates pass true.
            WeldRectangle rect = new WeldRectangle(new GeometryEC3Point(-profile.Width / 2.0, profile.Height / 2.0), 
            new GeometryEC3Point(profile.Width / 2.0, profile.Height / 2.0 + 
            weldData.WeldThickFlange), false);
            rects.Add(rect);
            // A right-hand strip under the top flange runs from the end of the root radius
            // (WebThickness / 2 + Radius) out to the flange tip.
            rect = new WeldRectangle(new GeometryEC3Point(profile.WebThickness / 2.0 + profile.Radius, 
            profile.Height / 2.0 - (profile.FlangeThickness + weldData.WeldThickFlange)), new GeometryEC3Point(profile.Width / 2.0, profile.Height / 2.0 - 
            profile.FlangeThickness), false);
            rects.Add(rect);
            // The right web weld is WeldThickWeb wide and spans the straight web between the root
            // radii, stretched by 1 / cos_alpha. For example, height 300, flange 10, radius 15 and
            // cos_alpha 0.8 give a half-span of (150 - 10 - 15) / 0.8 = 156.25 instead of 125.
            rect = new WeldRectangle(new GeometryEC3Point(profile.WebThickness / 2.0, -(profile.Height / 2.0 - 
            profile.FlangeThickness - profile.Radius) / cos_alpha), 
            new GeometryEC3Point(profile.WebThickness / 2.0 + 
            weldData.WeldThickWeb, (profile.Height / 2.0 - profile.FlangeThickness - 
            profile.Radius) / cos_alpha), true);
            rects.Add(rect);
            // A right-hand strip sits just above the bottom flange's inner face, mirroring the one
            // under the top flange.
            rect = new WeldRectangle(new GeometryEC3Point(profile.WebThickness / 2.0 + 
            profile.Radius, 
            -(profile.Height / 2.0 - profile.FlangeThickness)), new GeometryEC3Point(profile.Width / 2.0, 
            -(profile.Height / 2.0 - profile.FlangeThickness - weldData.WeldThickFlange)), false);
            rects.Add(rect);
            // The weld below the lower flange spans the full width, mirroring the top flange weld.
            rect = new WeldRectangle(new GeometryEC3Point(-profile.Width / 2.0, 
            -(profile.Height / 2.0 + weldData.WeldThickFlange)), new GeometryEC3Point(profile.Width / 2.0, 
            -profile.Height / 2.0), false);
            rects.Add(rect);
            // The left-hand strip above the bottom flange mirrors the right one in x.
            rect = new WeldRectangle(new GeometryEC3Point(-profile.Width / 2.0, -(profile.Height / 2.0 - 
            profile.FlangeThickness)), new GeometryEC3Point(-(profile.WebThickness / 2.0 + profile.Radius), 
            -(profile.Height / 2.0 - profile.FlangeThickness - weldData.WeldThickFlange)), false);
            rects.Add(rect);
            // The left web weld mirrors the right one, from -(WebThickness / 2 + WeldThickWeb) to
            // -WebThickness / 2.
            rect = new WeldRectangle(new GeometryEC3Point(-(profile.WebThickness / 2.0 + 
            weldData.WeldThickWeb), 
            -(profile.Height / 2.0 - profile.FlangeThickness - 
            profile.Radius) / cos_alpha), 
            new GeometryEC3Point(-profile.WebThickness / 2.0, 
            (profile.Height / 2.0 - profile.FlangeThickness - profile.Radius) / cos_alpha), 
            true);
            rects.Add(rect);
            // The left-hand strip under the top flange completes the four inner flange welds.
            rect = new WeldRectangle(new GeometryEC3Point(-profile.Width / 2.0, profile.Height / 2.0 - 
            (profile.FlangeThickness + weldData.WeldThickFlange)), new GeometryEC3Point(-(profile.WebThickness / 2.0 + 
            profile.Radius), 
            profile.Height / 2.0 - profile.FlangeThickness), false);
            rects.Add(rect);
            // The upper stiffener adds welds only when present. Its flag is read from IsFalnge and
            // IsPresent on StiffenerUpper.
            if ((weldData.StiffUpperIsPresent))
            {
                // Vertical welds lie on both faces of the stiffener plate, starting at the profile
                // top and reaching StiffUpperHeight above it, with both ends divided by cos_alpha.
                rect = new WeldRectangle(new GeometryEC3Point(-(weldData.StiffUpperThickness / 2.0 + 
                weldData.WeldThickStiffUpper), 
                profile.Height / 2.0 / cos_alpha), new GeometryEC3Point(
                -weldData.StiffUpperThickness / 2.0, (profile.Height / 2.0 + 
                weldData.StiffUpperHeight) / cos_alpha), true);
                rects.Add(rect);
                rect = new WeldRectangle(new GeometryEC3Point(weldData.StiffUpperThickness / 2.0, 
                profile.Height / 2.0 / cos_alpha), new GeometryEC3Point(weldData.StiffUpperThickness / 2.0 + 
                weldData.WeldThickStiffUpper, (profile.Height / 2.0 + 
                weldData.StiffUpperHeight) / cos_alpha), true);
                rects.Add(rect);
                // Flange welds are nested inside the presence check, so a flange flag without a
                // present stiffener adds nothing.
                if ((weldData.StiffUpperIsFlange))
                {
                    // Two strips under the stiffener flange (this one on the right and the left
                    // one below) sit between the plate face and the flange tip,
                    // WeldThickStiffUpper high, just beneath the flange thickness.
                    rect = new WeldRectangle(new GeometryEC3Point(weldData.StiffUpperThickness / 2.0, 
                    profile.Height / 2.0 + weldData.StiffUpperHeight - 
                    (weldData.WeldThickStiffUpper + 
                    weldData.StiffUpperFlangeThickness)), new GeometryEC3Point(weldData.StiffUpperFlangeWidth / 2.0, 
                    profile.Height / 2.0 + 
                    weldData.StiffUpperHeight - 
                    weldData.StiffUpperFlangeThickness), false);
                    rects.Add(rect);
                    // This strip covers the outer face of the stiffener flange across its full
                    // width.
                    rect = new WeldRectangle(new GeometryEC3Point(-weldData.StiffUpperFlangeWidth / 2.0, 
                    profile.Height / 2.0 + 
                    weldData.StiffUpperHeight), new GeometryEC3Point(weldData.StiffUpperFlangeWidth / 2.0, 
                    profile.Height / 2.0 + weldData.StiffUpperHeight + 
                    weldData.WeldThickStiffUpper), false);
                    rects.Add(rect);
                    rect = new WeldRectangle(new GeometryEC3Point(-weldData.StiffUpperFlangeWidth / 2.0, 
                    profile.Height / 2.0 + weldData.StiffUpperHeight - 
                    (weldData.WeldThickStiffUpper + 
                    weldData.StiffUpperFlangeThickness)), new GeometryEC3Point(-weldData.StiffUpperThickness / 2.0, 
                    profile.Height / 2.0 + 
                    weldData.StiffUpperHeight - 
                    weldData.StiffUpperFlangeThickness), false);
                    rects.Add(rect);
                }
            }
            // The lower stiffener mirrors the upper block in y, using the lower dimensions and
            // weld thickness.
            if ((weldData.StiffLowerIsPresent))
            {
                rect = new WeldRectangle(new GeometryEC3Point(-(weldData.StiffLowerThickness / 2.0 + 
                weldData.WeldThickStiffLower), 
                -(profile.Height / 2.0 + 
                weldData.StiffLowerHeight) / cos_alpha), new GeometryEC3Point(
                -weldData.StiffLowerThickness / 2.0, -profile.Height / 2.0 / cos_alpha), true);
                rects.Add(rect);
                rect = new WeldRectangle(new GeometryEC3Point(weldData.StiffLowerThickness / 2.0, 
                -(profile.Height / 2.0 + 
                weldData.StiffLowerHeight) / cos_alpha), new GeometryEC3Point(weldData.StiffLowerThickness / 2.0 + 
                weldData.WeldThickStiffLower, -profile.Height / 2.0 / cos_alpha), true);
                rects.Add(rect);
                // As above, the three flange strips are added only for a present stiffener with a
                // flange.
                if ((weldData.StiffLowerIsFlange))
                {
                    rect = new WeldRectangle(new GeometryEC3Point(weldData.StiffLowerThickness / 2.0, 
                    -(profile.Height / 2.0 + weldData.StiffLowerHeight - 
                    weldData.StiffLowerFlangeThickness)), new GeometryEC3Point(weldData.StiffLowerFlangeWidth / 2.0, 
                    -(profile.Height / 2.0 + weldData.StiffLowerHeight - 
                    weldData.StiffLowerFlangeThickness - weldData.WeldThickStiffLower)), false);
                    rects.Add(rect);
                    // This strip lies below the outer face of the lower stiffener flange and spans
                    // its full width.
                    rect = new WeldRectangle(new GeometryEC3Point(-weldData.StiffLowerFlangeWidth / 2.0, 
                    -(profile.Height / 2.0 + weldData.StiffLowerHeight + 
                    weldData.WeldThickStiffLower)), new GeometryEC3Point(weldData.StiffLowerFlangeWidth / 2.0, 
                    -(profile.Height / 2.0 + weldData.StiffLowerHeight)), false);
                    rects.Add(rect);
                    rect = new WeldRectangle(new GeometryEC3Point(-weldData.StiffLowerFlangeWidth / 2.0, 
                    -(profile.Height / 2.0 + weldData.StiffLowerHeight - 
                    weldData.StiffLowerFlangeThickness)), new GeometryEC3Point(-weldData.StiffLowerThickness / 2.0, 
                    -(profile.Height / 2.0 + weldData.StiffLowerHeight - 
                    weldData.StiffLowerFlangeThickness - weldData.WeldThickStiffLower)), false);
                    rects.Add(rect);
                }
            }
            // The plate rectangle is passed together with the weld list, and the list is returned
            // after this call.
            SetGeoPoints(rects, plateRect);
            return rects;
        }
        #endregion
    }
}
