/*
 * Exposes the drawable profile's settings as properties over private fields. Most setters only
 * store a value, but a few also push it into two shared transform objects: one takes the angle and
 * a center, the other takes the X/Y scale and a center. Setting RotationAngle or CutObject re-runs
 * CutByObject, and ScaleFactor calls MoveOriginScaleFactor, so these setters cost more than a
 * field write. IDType derives Type from a numeric code, and only does so if an outside check
 * passes.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using BraveRex.OldControls;
using Point = System.Windows.Point;

namespace EC3.Draw
{
    public partial class Profile : IDraw
    {
        #region ROTATION ANGLE
        public double RotationAngle
        {
            // The angle is stored here and mirrored into the rotation object's Angle by the
            // setter; assigning the field directly elsewhere would leave the two out of step.
            get { return AEBDBGACBEKJGLDGCBFCPNNIAIFJKAGKJCKM; }
            set
            {
                AEBDBGACBEKJGLDGCBFCPNNIAIFJKAGKJCKM = value;
                GKAMJKMNIIMNHBHIEHJCOEJNAACFFPFDNHJN.Angle = AEBDBGACBEKJGLDGCBFCPNNIAIFJKAGKJCKM;
                // Once the angle changes, CutByObject runs again with the stored cut geometry. The
                // null check skips this until CutObject has been assigned.
                if (HAAHKDPPCFMGDBIPLPGGLACLLIKHJNLCEHEI != null) CutByObject(HAAHKDPPCFMGDBIPLPGGLACLLIKHJNLCEHEI);
            }
        }
        #endregion

        #region SCALE FACTOR
        public double ScaleFactor
        {
            get { return CMKPBMIHGEOGMEJIILHKMLJOBLDHGJCMAFAC; }
            set
            {
                CMKPBMIHGEOGMEJIILHKMLJOBLDHGJCMAFAC = value;
                // ScaleX and ScaleY always get the same factor, so scaling stays uniform: a factor
                // of 2 doubles both axes.
                GMPGGMJMHBLMLPAIMLENOBBKJJEMBOGAMMDA.ScaleX = CMKPBMIHGEOGMEJIILHKMLJOBLDHGJCMAFAC;
                GMPGGMJMHBLMLPAIMLENOBBKJJEMBOGAMMDA.ScaleY = CMKPBMIHGEOGMEJIILHKMLJOBLDHGJCMAFAC;
                // Runs after the scale object is updated and passes the current insertion point
                // and transform origin, so both should be set before ScaleFactor is.
                MoveOriginScaleFactor(OIIOMPFPNMHMHAJNPMEKIIHKGCNEHCOAPNCO, IGMFKIGMAJHDCIJOKOKDBOEGDHOGOIFHENHO, CMKPBMIHGEOGMEJIILHKMLJOBLDHGJCMAFAC);
            }
        }
        #endregion

        #region STROKE THICKNESS
        public double StrockeThickness
        {
            // Only stored; unlike the angle and scale setters, nothing is pushed to a drawn object
            // here.
            get { return JBOIELGHFPKJAFHEMJOLBKNLHLEFHKKGOMDM; }
            set { JBOIELGHFPKJAFHEMJOLBKNLHLEFHKKGOMDM = value; }
        }
        #endregion

        #region ID TYPE
        public int IDType
        {
            get { return CHHGIHPCFJNLBHMHGMIPALMOKLMFLJCNKCNN; }
            set
            {
                // If this call with 2352 returns false, the setter returns before storing
                // anything, so neither IDType nor Type changes.
                if (!OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(2352))
                {
                    return;
                }
                CHHGIHPCFJNLBHMHGMIPALMOKLMFLJCNKCNN = value;
                // The checks below sort the code into ranges that do not overlap, so their order
                // does not change the result. For example, 27 fails every H_Shape test, 16/19, 1–4
                // and 6/8/9, then matches 26–29 and gives T_Shape.
                if (CHHGIHPCFJNLBHMHGMIPALMOKLMFLJCNKCNN == -1)
                {
                    NLHKHCDFECJDNKBLILFCKGOOBPJFPLDPJIJG = ProfileType.H_Shape;
                    return;
                }
                // Codes 10–15 and 20–25 both map to H_Shape, so 16 and 19 (HH_Shape further down)
                // and 17 and 18 (default) are the only codes between them that differ.
                if (CHHGIHPCFJNLBHMHGMIPALMOKLMFLJCNKCNN >= 10 && CHHGIHPCFJNLBHMHGMIPALMOKLMFLJCNKCNN <= 15)
                {
                    NLHKHCDFECJDNKBLILFCKGOOBPJFPLDPJIJG = ProfileType.H_Shape;
                    return;
                }
                if (CHHGIHPCFJNLBHMHGMIPALMOKLMFLJCNKCNN >= 20 && CHHGIHPCFJNLBHMHGMIPALMOKLMFLJCNKCNN <= 25)
                {
                    NLHKHCDFECJDNKBLILFCKGOOBPJFPLDPJIJG = ProfileType.H_Shape;
                    return;
                }
                if (CHHGIHPCFJNLBHMHGMIPALMOKLMFLJCNKCNN == 30)
                {
                    NLHKHCDFECJDNKBLILFCKGOOBPJFPLDPJIJG = ProfileType.H_Shape;
                    return;
                }
                if (CHHGIHPCFJNLBHMHGMIPALMOKLMFLJCNKCNN == 16 || CHHGIHPCFJNLBHMHGMIPALMOKLMFLJCNKCNN == 19)
                {
                    NLHKHCDFECJDNKBLILFCKGOOBPJFPLDPJIJG = ProfileType.HH_Shape;
                    return;
                }
                if (CHHGIHPCFJNLBHMHGMIPALMOKLMFLJCNKCNN >= 1 && CHHGIHPCFJNLBHMHGMIPALMOKLMFLJCNKCNN <= 4)
                {
                    NLHKHCDFECJDNKBLILFCKGOOBPJFPLDPJIJG = ProfileType.L_Shape;
                    return;
                }
                if (CHHGIHPCFJNLBHMHGMIPALMOKLMFLJCNKCNN == 6 || CHHGIHPCFJNLBHMHGMIPALMOKLMFLJCNKCNN == 8 || CHHGIHPCFJNLBHMHGMIPALMOKLMFLJCNKCNN == 9)
                {
                    NLHKHCDFECJDNKBLILFCKGOOBPJFPLDPJIJG = ProfileType.LL_Shape;
                    return;
                }
                if ((CHHGIHPCFJNLBHMHGMIPALMOKLMFLJCNKCNN >= 26 && CHHGIHPCFJNLBHMHGMIPALMOKLMFLJCNKCNN <= 29) || CHHGIHPCFJNLBHMHGMIPALMOKLMFLJCNKCNN == 32 || CHHGIHPCFJNLBHMHGMIPALMOKLMFLJCNKCNN == 33)
                {
                    NLHKHCDFECJDNKBLILFCKGOOBPJFPLDPJIJG = ProfileType.T_Shape;
                    return;
                }
                // 1004 sits among the small codes here and maps to C_Shape, the same as 37, 38, 42
                // and 46.
                if (CHHGIHPCFJNLBHMHGMIPALMOKLMFLJCNKCNN == 37 || CHHGIHPCFJNLBHMHGMIPALMOKLMFLJCNKCNN == 38 || CHHGIHPCFJNLBHMHGMIPALMOKLMFLJCNKCNN == 42 || CHHGIHPCFJNLBHMHGMIPALMOKLMFLJCNKCNN == 1004 || CHHGIHPCFJNLBHMHGMIPALMOKLMFLJCNKCNN == 46)
                {
                    NLHKHCDFECJDNKBLILFCKGOOBPJFPLDPJIJG = ProfileType.C_Shape;
                    return;
                }
                if (CHHGIHPCFJNLBHMHGMIPALMOKLMFLJCNKCNN == 39 || CHHGIHPCFJNLBHMHGMIPALMOKLMFLJCNKCNN == 40)
                {
                    NLHKHCDFECJDNKBLILFCKGOOBPJFPLDPJIJG = ProfileType.JC_Shape;
                    return;
                }
                if (CHHGIHPCFJNLBHMHGMIPALMOKLMFLJCNKCNN == 48)
                {
                    NLHKHCDFECJDNKBLILFCKGOOBPJFPLDPJIJG = ProfileType.CJ_Shape;
                    return;
                }
                if (CHHGIHPCFJNLBHMHGMIPALMOKLMFLJCNKCNN == 36)
                {
                    NLHKHCDFECJDNKBLILFCKGOOBPJFPLDPJIJG = ProfileType.O_Shape;
                    return;
                }
                if (CHHGIHPCFJNLBHMHGMIPALMOKLMFLJCNKCNN == 31 || CHHGIHPCFJNLBHMHGMIPALMOKLMFLJCNKCNN == 35 || CHHGIHPCFJNLBHMHGMIPALMOKLMFLJCNKCNN == 47)
                {
                    NLHKHCDFECJDNKBLILFCKGOOBPJFPLDPJIJG = ProfileType.D_Shape;
                    return;
                }
                if (CHHGIHPCFJNLBHMHGMIPALMOKLMFLJCNKCNN == 45 || CHHGIHPCFJNLBHMHGMIPALMOKLMFLJCNKCNN == 1005 || CHHGIHPCFJNLBHMHGMIPALMOKLMFLJCNKCNN == 1010)
                {
                    NLHKHCDFECJDNKBLILFCKGOOBPJFPLDPJIJG = ProfileType.G_Shape;
                    return;
                }
                // Any code not listed above, such as 0, 5, 7, 17, 18 or 34, falls through to
                // H_Shape.
                NLHKHCDFECJDNKBLILFCKGOOBPJFPLDPJIJG = ProfileType.H_Shape;
            }
        }
        #endregion

        #region NAME
        public string Name
        {
            set { GLIANAJHGPNCDKBFLDHGMJAIDKGFJMOFLHAP = value; }
            get { return GLIANAJHGPNCDKBFLDHGMJAIDKGFJMOFLHAP; }
        }
        #endregion

        #region TYPE
        public ProfileType Type
        {
            get { return NLHKHCDFECJDNKBLILFCKGOOBPJFPLDPJIJG; }
            // Writing Type directly bypasses the IDType mapping, and a later IDType assignment
            // overwrites it.
            set { NLHKHCDFECJDNKBLILFCKGOOBPJFPLDPJIJG = value; }
        }
        #endregion

        #region SIDE DIRECTION
        public Direction SideDirection
        {
            get { return CBFAHMLKKIHLCFPKANBDBGDIMGKJKPMPPGOH; }
            set { CBFAHMLKKIHLCFPKANBDBGDIMGKJKPMPPGOH = value; }
        }
        #endregion

        #region INSERTION POINT
        /// <summary>
        /// Moves the centers of both the rotation and the scale object to this point. Any center
        /// set earlier through TransformOrigin or ScaleTransOrigin is replaced, although those
        /// getters still return their older stored values.
        /// </summary>
        public Point InsertionPoint
        {
            get { return OIIOMPFPNMHMHAJNPMEKIIHKGCNEHCOAPNCO; }
            set
            {
                OIIOMPFPNMHMHAJNPMEKIIHKGCNEHCOAPNCO = value;
                GKAMJKMNIIMNHBHIEHJCOEJNAACFFPFDNHJN.CenterX = OIIOMPFPNMHMHAJNPMEKIIHKGCNEHCOAPNCO.X;
                GKAMJKMNIIMNHBHIEHJCOEJNAACFFPFDNHJN.CenterY = OIIOMPFPNMHMHAJNPMEKIIHKGCNEHCOAPNCO.Y;
                GMPGGMJMHBLMLPAIMLENOBBKJJEMBOGAMMDA.CenterX = OIIOMPFPNMHMHAJNPMEKIIHKGCNEHCOAPNCO.X;
                GMPGGMJMHBLMLPAIMLENOBBKJJEMBOGAMMDA.CenterY = OIIOMPFPNMHMHAJNPMEKIIHKGCNEHCOAPNCO.Y;
            }
        }
        #endregion

        #region TRANSFORM ORIGIN
        /// <summary>
        /// Changes only the rotation center; the scale center is left as it was.
        /// </summary>
        public Point TransformOrigin
        {
            get { return IGMFKIGMAJHDCIJOKOKDBOEGDHOGOIFHENHO; }
            set
            {
                IGMFKIGMAJHDCIJOKOKDBOEGDHOGOIFHENHO = value;
                GKAMJKMNIIMNHBHIEHJCOEJNAACFFPFDNHJN.CenterX = value.X;
                GKAMJKMNIIMNHBHIEHJCOEJNAACFFPFDNHJN.CenterY = value.Y;
            }
        }
        #endregion

        #region SCALE TRANS ORIGIN
        /// <summary>
        /// Changes only the scale center. The stored value is separate from the insertion point and
        /// the transform origin, and is not passed to MoveOriginScaleFactor.
        /// </summary>
        public Point ScaleTransOrigin
        {
            get { return HHOCANLOCKLHJCHHDAIHCIEALCGKFALJDACE; }
            set
            {
                HHOCANLOCKLHJCHHDAIHCIEALCGKFALJDACE = value;
                GMPGGMJMHBLMLPAIMLENOBBKJJEMBOGAMMDA.CenterX = value.X;
                GMPGGMJMHBLMLPAIMLENOBBKJJEMBOGAMMDA.CenterY = value.Y;
            }
        }
        #endregion

        #region CUTTING
        /// <summary>
        /// Stored and returned as-is; nothing in this setter redraws or re-cuts.
        /// </summary>
        public Geometry Cutting
        {
            get { return OCLLCAAHLDHEKOLNJJGMHPNFJOMIHBNDPCGO; }
            set { OCLLCAAHLDHEKOLNJJGMHPNFJOMIHBNDPCGO = value; }
        }
        #endregion

        #region VIEW
        public ViewType View
        {
            get { return MHJFGPNLMIAOLIPHCLAOHCGHNFPJCFLFEJMB; }
            set { MHJFGPNLMIAOLIPHCLAOHCGHNFPJCFLFEJMB = value; }
        }
        #endregion

        #region FILL COLOR
        public SolidColorBrush FillColor
        {
            get { return ODCAIOMHFMACNCMKLOIAODNHAJELDMMAKPAP; }
            set { ODCAIOMHFMACNCMKLOIAODNHAJELDMMAKPAP = value; }
        }
        #endregion

        #region STROKE COLOR
        public SolidColorBrush StrokeColor
        {
            get { return NNBCCPHDHPALLMGOCMDJHMCHMCIJLPLPEKJB; }
            set { NNBCCPHDHPALLMGOCMDJHMCHMCIJLPLPEKJB = value; }
        }
        #endregion

        #region SELECTED COLOR
        public SolidColorBrush SelectedColor
        {
            get { return JNJJAFFDGEDIGLNJHONPEBMDFKOKJIGGJOLA; }
            set { JNJJAFFDGEDIGLNJHONPEBMDFKOKJIGGJOLA = value; }
        }
        #endregion

        #region PathPoints
        /// <summary>
        /// There is no setter, so callers reach the same collection instance held in the field
        /// rather than replacing it.
        /// </summary>
        public EC3Collection<Point> PathPoints
        {
            get { return BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ; }
        }
        #endregion

        #region Draw
        /// <summary>
        /// Like PathPoints, this is read-only over a field, and the Path shapes it holds are set up
        /// elsewhere in the class.
        /// </summary>
        public EC3Collection<Path> Figures
        {
            get { return GPKBGANHNBJKJILBPOAHOOINPJPCJFMNBOKD; }
        }
        #endregion

        #region CUT OBJECT
        /// <summary>
        /// The geometry is stored before CutByObject runs, so RotationAngle later finds it and
        /// re-applies it. Unlike RotationAngle, this setter calls CutByObject without checking for
        /// null.
        /// </summary>
        public Geometry CutObject
        {
            get { return HAAHKDPPCFMGDBIPLPGGLACLLIKHJNLCEHEI; }
            set
            {
                HAAHKDPPCFMGDBIPLPGGLACLLIKHJNLCEHEI = value;
                CutByObject(value);
            }
        }
        #endregion

        #region STATUS
        /// <summary>
        /// Plain flags paired with IsEndGaped; neither setter triggers any redraw or recalculation.
        /// </summary>
        public bool IsStartGaped
        {
            get { return OPCEMJCFLDDJIOCBLIDCBMDJCKHNBDGOIBHE; }
            set { OPCEMJCFLDDJIOCBLIDCBMDJCKHNBDGOIBHE = value; }
        }
        public bool IsEndGaped
        {
            get { return EDHAMDAJLBMLEKCIEFIHHLMHCOKEDLFPBFIK; }
            set { EDHAMDAJLBMLEKCIEFIHHLMHCOKEDLFPBFIK = value; }
        }
        /// <summary>
        /// An untyped slot that the class itself never reads in these properties.
        /// </summary>
        public object Tag
        {
            get { return HIFKKBOFEPNPFLEOHOAICBBAPMGGFIGFFFMO; }
            set { HIFKKBOFEPNPFLEOHOAICBBAPMGGFIGFFFMO = value; }
        }
        #endregion
    }
}
