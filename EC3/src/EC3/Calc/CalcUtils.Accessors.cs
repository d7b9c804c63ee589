/*
 * Gives calculation code typed access to connection, section, profile, plate, stiffener and point
 * data that it holds only as object, by casting each argument to its concrete type and reading or
 * writing one member. A nested rectangle type, built from two corner points, supplies center,
 * width, height and area. Delegating wrappers cast to BaseData or ColBaseParentData and pass the
 * result to calculation methods of the same partial class. A wrong argument type throws
 * InvalidCastException at the cast; a null argument passes a reference-type cast and then fails
 * with NullReferenceException when the member is read.
 */
using System;
using System.Collections.Generic;

using BraveRex.Converters;
using BraveRex.Data;
using EC3.Data;

namespace EC3.Calc
{
    public partial class CalcUtils
    {
        /// <summary>
        /// Axis-aligned box given by two corner points plus a boolean flag, which it stores and
        /// returns without using it in any calculation.
        /// </summary>
        private class PointRectangle
        {
            private GeometryEC3Point firstPoint;
            private GeometryEC3Point secondPoint;
            private bool flag;
            /// <summary>
            /// Stores the point returned by each argument's getPoint property, not the argument
            /// reference, in the fields.
            /// </summary>
            public PointRectangle(GeometryEC3Point first, GeometryEC3Point second, bool flagValue)
            {
                secondPoint = second.getPoint;
                firstPoint = first.getPoint;
                flag = flagValue;
            }
            public GeometryEC3Point GetFirstPoint()
            {
                return firstPoint;
            }
            public void SetFirstPoint(GeometryEC3Point point)
            {
                firstPoint = point;
            }
            public GeometryEC3Point GetSecondPoint()
            {
                return secondPoint;
            }
            public void SetSecondPoint(GeometryEC3Point point)
            {
                secondPoint = point;
            }
            /// <summary>
            /// Midpoint of the two corners, e.g. corners (0,0) and (4,2) give (2,1), whichever
            /// corner is first.
            /// </summary>
            public GeometryEC3Point GetCenter()
            {
                return new GeometryEC3Point(
                    (GetSecondPoint().X + GetFirstPoint().X) / 2.0,
                    (GetSecondPoint().Y + GetFirstPoint().Y) / 2.0);
            }
            public bool GetFlag()
            {
                return flag;
            }
            /// <summary>
            /// Signed product with no Math.Abs: corners (0,0),(4,2) or (4,2),(0,0) give 8, but
            /// (0,2),(4,0) give 4 * -2 = -8, while GetWidth * GetHeight is 8 for all three.
            /// </summary>
            public double GetArea()
            {
                return (GetSecondPoint().X - GetFirstPoint().X) *
                       (GetSecondPoint().Y - GetFirstPoint().Y);
            }
            /// <summary>
            /// Absolute difference, so corner order does not affect the result, unlike GetArea.
            /// </summary>
            public double GetHeight()
            {
                return Math.Abs(GetSecondPoint().Y - GetFirstPoint().Y);
            }
            public double GetWidth()
            {
                return Math.Abs(GetSecondPoint().X - GetFirstPoint().X);
            }
        }

        /// <summary>
        /// Casts then reads a member; the pattern every plain accessor below follows, so the
        /// argument must be of the named type or a subtype.
        /// </summary>
        internal static int GetSectionType(object b)
        {
            return ((Section)b).Type;
        }
        internal static object GetApexBeam1Section(object b)
        {
            return ((ApexData)b).Beam1Section;
        }
        internal static double GetApexAlpha(object b)
        {
            return ((ApexData)b).alpha;
        }
        /// <summary>
        /// Forwards both arguments unchanged to EC3.Data.Utils.ConvertAngle.
        /// </summary>
        internal static double ConvertAngleValue(double ang, bool flg)
        {
            return EC3.Data.Utils.ConvertAngle(ang, flg);
        }
        /// <summary>
        /// Math.Cos takes radians, so an angle in any other unit has to be converted first.
        /// </summary>
        internal static double Cosine(double b)
        {
            return Math.Cos(b);
        }
        internal static object GetBcfBeam(object b)
        {
            return ((BCFData)b).Beam;
        }
        internal static object GetBcfBeamSection(object b)
        {
            return ((BCFData)b).BeamSection;
        }
        internal static object GetColumnBaseColumn(object b)
        {
            return ((ColBaseParentData)b).Column;
        }
        internal static double GetProfileFlangeThickness(object b)
        {
            return ((ProfileData)b).FlangeThickness;
        }
        internal static object GetApexStiffenerUpper(object b)
        {
            return ((ApexData)b).StiffenerUpper;
        }
        internal static bool IsStiffenerPresent(object b)
        {
            return ((StiffenerData)b).IsPresent;
        }
        internal static object GetApexStiffenerLower(object b)
        {
            return ((ApexData)b).StiffenerLower;
        }
        internal static double GetStiffenerHeight(object b)
        {
            return ((StiffenerData)b).Height;
        }
        /// <summary>
        /// The rectangle helpers accept only PointRectangle instances, which only code inside
        /// CalcUtils can create because the class is private.
        /// </summary>
        internal static double GetRectangleHeight(object b)
        {
            return ((PointRectangle)b).GetHeight();
        }
        internal static double GetRectangleWidth(object b)
        {
            return ((PointRectangle)b).GetWidth();
        }
        internal static object GetRectangleCenter(object b)
        {
            return ((PointRectangle)b).GetCenter();
        }
        internal static double GetPointX(object b)
        {
            return ((GeometryEC3Point)b).X;
        }
        internal static double GetBcfAlpha(object b)
        {
            return ((BCFData)b).alpha;
        }
        internal static object GetBcfStiffenerUpper(object b)
        {
            return ((BCFData)b).StiffenerUpper;
        }
        internal static object GetBcfStiffenerLower(object b)
        {
            return ((BCFData)b).StiffenerLower;
        }
        internal static double GetProfileWidth(object b)
        {
            return ((ProfileData)b).Width;
        }
        /// <summary>
        /// Casts to ColBaseData, whereas the neighbouring weld thickness accessors cast to
        /// ColBaseParentData, so this one needs a ColBaseData instance.
        /// </summary>
        internal static double GetColumnBaseWeldThickFlange(object b)
        {
            return ((ColBaseData)b).WeldThickFlange;
        }
        internal static double GetProfileWebThickness(object b)
        {
            return ((ProfileData)b).WebThickness;
        }
        internal static double GetProfileRadius(object b)
        {
            return ((ProfileData)b).Radius;
        }
        internal static double GetColumnBaseWeldThickWeb(object b)
        {
            return ((ColBaseParentData)b).WeldThickWeb;
        }
        internal static object GetColumnBaseWebStiffeners(object b)
        {
            return ((ColBaseParentData)b).WebStiffeners;
        }
        internal static object GetColumnBaseEndPlate(object b)
        {
            return ((ColBaseParentData)b).EndPlate;
        }
        internal static double GetPlateHeight(object b)
        {
            return ((PlateData)b).Height;
        }
        internal static double GetStiffenerCutEs(object b)
        {
            return ((StiffenerCutData)b).Es;
        }
        internal static double GetStiffenerThickness(object b)
        {
            return ((StiffenerData)b).Thickness;
        }
        internal static double GetColumnBaseWeldThickStiffHor(object b)
        {
            return ((ColBaseParentData)b).WeldThickStiffHor;
        }
        internal static object GetColumnBaseFlangeStiffeners(object b)
        {
            return ((ColBaseData)b).FlangeStiffeners;
        }
        internal static double GetPlateWidth(object b)
        {
            return ((PlateData)b).Width;
        }
        internal static object GetColumnBaseTrapezStiffeners(object b)
        {
            return ((ColBaseData)b).TrapezStiffeners;
        }
        internal static double GetColumnBaseWeldThickStiffVer(object b)
        {
            return ((ColBaseParentData)b).WeldThickStiffVer;
        }
        internal static bool IsColumnBaseWebStiffenersPresent(object b)
        {
            return ((ColBaseParentData)b).IsWebStiffenersPresent;
        }
        internal static double GetStiffenerLength(object b)
        {
            return ((StiffenerData)b).Length;
        }
        /// <summary>
        /// The returned value is widened to double.
        /// </summary>
        internal static double GetCTubeStiffenersNumber(object b)
        {
            return ((CTubeBaseData)b).StiffenersNumber;
        }
        internal static double GetColumnBaseEndPlate2(object b)
        {
            return ((ColBaseParentData)b).EndPlate2;
        }
        internal static double GetColumnBaseEndPlate1(object b)
        {
            return ((ColBaseParentData)b).EndPlate1;
        }
        internal static bool IsRTubeTrapezStiffenersPresent(object b)
        {
            return ((RTubeBaseData)b).IsTrapezStiffenersPresent;
        }
        internal static object GetRTubeTrapezStiffeners(object b)
        {
            return ((RTubeBaseData)b).TrapezStiffeners;
        }
        internal static object GetColumnBaseColumnSection(object b)
        {
            return ((ColBaseParentData)b).ColumnSection;
        }
        internal static double GetPointY(object b)
        {
            return ((GeometryEC3Point)b).Y;
        }
        /// <summary>
        /// Casts to BaseData and forwards both force values unchanged to PerpendicularStressWeld.
        /// </summary>
        internal static double GetPerpendicularStressWeld(double Nforces, double Mforces, object b)
        {
            return PerpendicularStressWeld(Nforces, Mforces, (BaseData)b);
        }
        internal static double GetParallelStressWeld(double Vforces, object b)
        {
            return ParallelStressWeld(Vforces, (BaseData)b);
        }
        internal static double GetRectangleArea(object b)
        {
            return ((PointRectangle)b).GetArea();
        }
        internal static bool GetRectangleFlag(object b)
        {
            return ((PointRectangle)b).GetFlag();
        }
        /// <summary>
        /// Because the argument is cast to ColBaseParentData, compile-time overload resolution
        /// binds this call to the TotalAreaWelds overload that best matches that type, which can
        /// differ from the BaseData overload GetTotalAreaWelds binds to.
        /// </summary>
        internal static double GetColumnBaseTotalAreaWelds(object b)
        {
            return TotalAreaWelds((ColBaseParentData)b);
        }
        internal static double GetDistAxeZ(object b)
        {
            return DistAxeZ((BaseData)b);
        }
        internal static double GetTotalAreaWelds(object b)
        {
            return TotalAreaWelds((BaseData)b);
        }
        /// <summary>
        /// Casts to BaseData and returns the double from the same-class method it calls.
        /// </summary>
        internal static double ComputeBaseDataValue(object b)
        {
            return PFGHHDMHGFDKIJLNMBOFKMEMMFNJPDLKICOG((BaseData)b);
        }
        internal static double GetMomentInertiaY(object b)
        {
            return MomentInertiaY((BaseData)b);
        }
        internal static double GetVerticalAreaWelds(object b)
        {
            return VerticalAreaWelds((BaseData)b);
        }
        /// <summary>
        /// Same overload choice as GetColumnBaseTotalAreaWelds: the ColBaseParentData cast decides
        /// which VerticalAreaWelds runs.
        /// </summary>
        internal static double GetColumnBaseVerticalAreaWelds(object b)
        {
            return VerticalAreaWelds((ColBaseParentData)b);
        }
        internal static double GetApexWeldThickFlange(object b)
        {
            return ((ApexData)b).WeldThickFlange;
        }
        internal static double GetBcfWeldThickFlange(object b)
        {
            return ((BCFData)b).WeldThickFlange;
        }
        /// <summary>
        /// Returns the rectangle's stored point object itself, so SetPointX or SetPointY on the
        /// result changes that rectangle's width, height, area and center.
        /// </summary>
        internal static object GetRectangleFirstPoint(object b)
        {
            return ((PointRectangle)b).GetFirstPoint();
        }
        /// <summary>
        /// Mutates the point in place; GeometryEC3Point has to be a class for this assignment
        /// through a cast to compile, so every holder of that reference sees the new X.
        /// </summary>
        internal static void SetPointX(object b, double value)
        {
            ((GeometryEC3Point)b).X = value;
        }
        internal static object GetRectangleSecondPoint(object b)
        {
            return ((PointRectangle)b).GetSecondPoint();
        }
        internal static void SetPointY(object b, double value)
        {
            ((GeometryEC3Point)b).Y = value;
        }
        /// <summary>
        /// Returns whatever getPoint yields, the same property the rectangle constructor stores
        /// from.
        /// </summary>
        internal static object GetPointCopy(object b)
        {
            return ((GeometryEC3Point)b).getPoint;
        }
        /// <summary>
        /// Throws InvalidCastException for any collection other than List&lt;GeometryEC3Point&gt;
        /// or a subtype, including arrays.
        /// </summary>
        internal static int GetPointCount(object b)
        {
            return ((List<GeometryEC3Point>)b).Count;
        }
        internal static object GetMaterialDescription(object b)
        {
            return ((Material)b).Description;
        }
        /// <summary>
        /// Each resource getter returns the generated resource property boxed as object;
        /// StringContains casts both arguments to string, so a resource passed to it must be a
        /// string.
        /// </summary>
        internal static object GetResourceAll235()
        {
            return Properties.Resources.All_235;
        }
        /// <summary>
        /// String.Contains is a case-sensitive ordinal search, so the match must be exact in case,
        /// and a null second argument throws ArgumentNullException.
        /// </summary>
        internal static bool StringContains(object b, object c)
        {
            return ((string)b).Contains((string)c);
        }
        internal static object GetResourceAll275()
        {
            return Properties.Resources.All_275;
        }
        internal static object GetResourceAll355()
        {
            return Properties.Resources.All_355;
        }
        internal static object GetResourceAll420()
        {
            return Properties.Resources.All_420;
        }
        internal static object GetResourceAll460()
        {
            return Properties.Resources.All_460;
        }
        /// <summary>
        /// Passes the value straight to Units.ValueToMega and returns its result.
        /// </summary>
        internal static double ToMega(double b)
        {
            return Units.ValueToMega(b);
        }
        /// <summary>
        /// The section accessors return the member as object; callers must cast it back to its own
        /// type before using it as a number.
        /// </summary>
        internal static object GetSectionH(object b)
        {
            return ((Section)b).H;
        }
        internal static object GetSectionES(object b)
        {
            return ((Section)b).ES;
        }
        internal static object GetSectionRA(object b)
        {
            return ((Section)b).RA;
        }
        internal static object GetSectionEA(object b)
        {
            return ((Section)b).EA;
        }
        /// <summary>
        /// Larger of two ints, e.g. MaxInt(3, -5) is 3.
        /// </summary>
        internal static int MaxInt(int b, int c)
        {
            return Math.Max(b, c);
        }
        internal static object GetSectionB(object b)
        {
            return ((Section)b).B;
        }
        internal static object GetSectionMSZ(object b)
        {
            return ((Section)b).MSZ;
        }
        internal static object GetSectionWzm(object b)
        {
            return ((Section)b).Wzm;
        }
        /// <summary>
        /// Value-type group of three doubles; copies are independent and a default instance holds
        /// 0.0 in every field.
        /// </summary>
        private struct ValueTriple
        {
            public double First;
            public double Second;
            public double Third;
        }
    }
}
