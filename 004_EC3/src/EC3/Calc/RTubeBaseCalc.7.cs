using System.Runtime.CompilerServices;
using CommonDefinitionsEC3;
using EC3.Geom.SubGeom;
using EC3.Geom.SubGeom.Shadow;
using static BaseFE.MathEC.FiniteElements;
using static Welvidex.Maths.Functions;
using static CommonDefinitionsEC3.Calcul.Param.Norms;
using static BaseFE.MathEC.Meshing.Mesh;
using static EC3.Calc.BaseCalc;
using BaseFE.Beam;
using BaseFE.Diagram;
using BaseFE.Interfaces.CrossSections;
using static Welvidex.Geom.MathGeom;
using Welvidex.Maths;
using BaseFE.MathEC;
using static Welvidex.Geom.Lines;
using static BaseFE.MathEC.Meshing.GeomTri;
using CommonDefinitionsEC3.Calcul;
using EC3.Calc.SubCalc;
using Welvidex.Info.Base;
using BaseFE.Properties;
using BaseFE.FemMesh.Containers;
using static BaseFE.Node.NodeBaseFE;
using static BaseFE.MathEC.Meshing.CircularSurface;
using EC3.Geom.SubGeom.Shadow.Position;
using static BaseFE.CalcULS.ULSAxialBucklingData;
using CommonDefinitionsEC3.Tables;
using static BaseFE.CalcULS.ULSBucklingData;
using Welvidex.Tools;
using BaseFE.ProdParam.Component.Beam;
using static BaseFE.ProdParam.Component.Beam.ProGeom;
using BaseFE.Beam.BeamBoundEC3;
using static CommonDefinitionsEC3.BolandParameters;
using BaseFE.Interfaces;
using EC3.Geom.Shadow.JoinElt;
using EC3.FEAArea;
using Welvidex.Models;
using static BaseFE.ProdParam.Component.Beam.ProGeom.PRectangularTube;

namespace EC3.Calc
{
    /// <summary>
    /// RTubeBaseCalc
    /// </summary>
    public partial class RTubeBaseCalc : BaseCalc
    {
        #region Member

        [MethodImpl(MethodImplOptions.NoInlining)]
        private double ComputeBearingStrength(JLIOMEOHMHNOEDMPAJCPOJEGMGLEAFJENAHP data, double width, double length)
        {
            double loadedArea = width * length;

            // The plate thickness is spread on both sides at 45°, so the width grows by twice the
            // thickness over the tangent of that angle.
            double dispersedWidth = width + 2d * dbn(data.ECKIDKANCOOPDGGCGCJDKEFIEEBLGFBDKDIL) / dbu(AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(45d, false));
            // The spread width is then held within the limit taken from the foundation, with the
            // unspread width passed as the third bound.
            dispersedWidth = PEIGGCJDAGOGIDNGNMIJNIMLPKDOHNPJGPGC(dbn(data.KIFJEMPOPJFPBJFEGILHPOLHHABEEJECOKEE), dispersedWidth, width);

            double dispersedLength = length + 2d * dbn(data.ECKIDKANCOOPDGGCGCJDKEFIEEBLGFBDKDIL) / dbu(AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(45d, false));
            dispersedLength = PEIGGCJDAGOGIDNGNMIJNIMLPKDOHNPJGPGC(dbn(data.JDMEFOGENEAPOPEBHBGJAFHHOENLDFBKFCEB), dispersedLength, length);

            double dispersedArea = dispersedWidth * dispersedLength;

            // A zero loaded area returns zero rather than dividing by zero in the ratio below and
            // in the final stress.
            if (loadedArea == 0d)
            {
                return 0d;
            }

            // The bearing resistance is the smaller of the area times the strength value times the
            // square root of the dispersed-to-loaded area ratio, and three times the area times
            // that same strength. With a ratio of 16 the root gives 4, so the cap of 3 applies.
            double resistance = dby(loadedArea * data.EEBFPEFNPIHFMBHKBNKMKBMCMJCNPKBHHODH.HCCFOJGIDJOLEPEDDDKDGCFCMIOGDGENAJNJ * dbm(dispersedArea / loadedArea), 3d * loadedArea * data.EEBFPEFNPIHFMBHKBNKMKBMCMJCNPKBHHODH.HCCFOJGIDJOLEPEDDDKDGCFCMIOGDGENAJNJ);
            // The resistance is scaled and then divided back by the loaded area, so the result is
            // a bearing stress.
            return data.EEBFPEFNPIHFMBHKBNKMKBMCMJCNPKBHHODH.HJEALAPNDEEBANFGBJIPJFHLGEOECEPIHJFI * resistance / loadedArea;
        }
        #endregion
    }
}
