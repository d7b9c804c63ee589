/*
 * Builds a WPF canvas drawing of an apex joint with two beam profiles, an end plate and a
 * face-view bolt gauge. CreateImage copies section data from ApexData into beam2 and beam1,
 * creates the plate with a GotPlate handler, works out the shared thicker web, free flange widths
 * and radii, then draws the bolt map and adds the four shapes to the canvas. plateProcCreate sizes
 * the plate and sets both beams' cut geometry from those same fields. It sees current values only
 * if the plate raises GotPlate after CreateImage has assigned them.
 */
using EC3.Data;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using BraveRex.OldControls;

namespace EC3.Draw
{
  public partial class ApexImageGenerator : ImageGeneratorBase
  {
    #region Champs

    // Longueur de la section des poutres
    double beam2Length;
    /// <summary>
    /// Section lengths of each beam, named per side as in the beams' own comments.
    /// </summary>
    double beam1Length;

    // Largeur des bords libres, section des poutres
    double beam2FreeFlangeWidth;
    /// <summary>
    /// Half of the top flange width left after the thicker web. Stays 0 when a beam has no top
    /// flange.
    /// </summary>
    double beam1FreeFlangeWidth;

    // Radii rayon goussets section des poutres
    double beam2Radius;
    /// <summary>
    /// Root radii copied from the sections only when the top flange width is nonzero, otherwise 0.
    /// </summary>
    double beam1Radius;

    /// <summary>
    /// Ratio of half the plate height plus the right gusset height to beam2 depth. Set only in
    /// plateProcCreate's flange branch, so otherwise it keeps its previous value.
    /// </summary>
    double topLimit;

    //Epaisseur âmes Max
    double thickWeb;

    #endregion

    #region Fonctions

    /// <summary>
    /// Image de l'assemblage de faîtage
    /// </summary>
    public override void CreateImage(BaseReferenceData data, bool isImage, Size imageSize)
    {
      // A data object of another type gives null here, and the next property access then throws
      // NullReferenceException.
      ApexData apexData = data as ApexData;
      // The canvas is reused across calls, and clearing it stops a redraw from stacking new shapes
      // on old ones.
      if (canvas == null)
        canvas = new Canvas();
      canvas.Children.Clear();

      //Données sur les profilés
      ProfileData beam2Data = apexData.Beam2Section;

      //Données sur les profilés
      ProfileData beam1Data = apexData.Beam1Section;

      // Poutre liée côté droit
      beam2 = new Profile();
      beam2.Length = beam2Data.Length;
      beam2.WebThickness = beam2Data.WebThickness;
      beam2.FlangeThickness = beam2Data.FlangeThickness;
      beam2.TopFlangeWidth = beam2Data.TopFlangeWidth;
      beam2.BottomFlangeWidth = beam2Data.BottomFlangeWidth;
      beam2.DepthD = beam2Data.DepthD;
      beam2.Radius = beam2Data.Radius;
      // 1.5π rad is 270°. Beam1 starts from the same angle, less Beam1HeightAngle.
      beam2.Rotation = 1.5*Math.PI;
      beam2.RotationAngle = beam2.Rotation;
      beam2.GeometryData = Properties.Resources.ApexGeom_Beam2;
      beam2.TransformOrigin = new Point(0, 0);

      // Poutre liée côté gauche
      beam1 = new Profile();
      beam1.Length = beam1Data.Length;
      beam1.WebThickness = beam1Data.WebThickness;
      beam1.FlangeThickness = beam1Data.FlangeThickness;
      beam1.TopFlangeWidth = beam1Data.TopFlangeWidth;
      beam1.BottomFlangeWidth = beam1Data.BottomFlangeWidth;
      beam1.DepthD = beam1Data.DepthD;
      beam1.Radius = beam1Data.Radius;
      beam1.Rotation = 1.5*Math.PI - apexData.Beam1HeightAngle;
      beam1.RotationAngle = beam1.Rotation;
      beam1.Angle = apexData.Angle;
      beam1.GeometryData = Properties.Resources.ApexGeom_Beam1;
      beam1.TransformOrigin = new Point(0, 0);

      //Données sur les boulons
      BoltData boltData = apexData.Bolt;

      // Epaisseur plat d'about
      endplate = new Plate();
      endplate.Thick = apexData.PlateThickness;
      endplate.Type = Plate.PlateType.RIDG;
      endplate.Rotation = 1.5*Math.PI; // angle de 1.5*Math.PI forcée
      endplate.Angle = apexData.Angle;
      endplate.GeometryData = Properties.Resources.ApexGeom_Endplates;
      // Each call subscribes the handler on a freshly created plate.
      endplate.GotPlate += new Plate.GotPlateHandler(plateProcCreate);
      endplate.FillColor = Brushes.Gray;

      // Epaisseur âme profilée la plus épaisse
      thickWeb = Math.Max(beam2Data.WebThickness, beam1Data.WebThickness);
      beam2FreeFlangeWidth = 0;
      beam2Radius = 0;
      beam1FreeFlangeWidth = 0;
      beam1Radius = 0;

      // Largeur membrure > 0 (HEA)
      if (beam2Data.TopFlangeWidth != 0)
      {
        // Example: top flange 200 and thickest web 10 give (200 - 10) / 2 = 95.
        beam2FreeFlangeWidth = (beam2Data.TopFlangeWidth - thickWeb) / 2;
        beam2Radius = beam2Data.Radius;
      }

      // Largeur membrure > 0 (HEA)
      if (beam1Data.TopFlangeWidth != 0)
      {
        beam1FreeFlangeWidth = (beam1Data.TopFlangeWidth - thickWeb) / 2;
        beam1Radius = beam1Data.Radius;
      }

      // Boulon jauge
      boltmap = new Boltmap();
      // Example: a 16 mm bolt gives radius 10 and a hole diameter of 18.
      boltmap.Radius = (boltData.Diameter + 4) / 2;
      boltmap.Distance = boltData.Distance;
      boltmap.Length = 25;
      boltmap.HoleDiam = boltData.Diameter + 2;
      boltmap.HeadDiam = boltData.HeadDiameter;
      boltmap.HeadHeight = boltData.HeadHeight;
      boltmap.View = Boltmap.ViewType.FACE;
      boltmap.ScaleTransOrigin = new Point(0, 0);
      boltmap.StrockeThickness = 2;
      boltmap.Draw(canvas);

      // Later children render above earlier ones, so the beams cover the plate and the bolt map is
      // drawn on top.
      canvas.Children.Add(endplate.Get);
      canvas.Children.Add(beam1.Get);
      canvas.Children.Add(beam2.Get);
      canvas.Children.Add(boltmap.Get);
    }

    /// <summary>
    /// Création de la plaque d'about
    /// </summary>
    private void plateProcCreate(PlateDataBase pData)
    {
      // Hauteur plaque
      double endplateHeight = 150 + 150 - thickWeb;
      // Largeur plaque
      double endplateWidth = 150;
      // Plaque au niveau des talons
      if (beam2FreeFlangeWidth != 0)
      {
        // Excentricité poutre gauche
        double centerBeam1 = endplateHeight * (0.5 - (beam1FreeFlangeWidth + beam1.WebThickness / 2) / beam1.DepthD);

        // Distance des boulons inférieurs côté droit
        double boltsDist2 = beam1.Height / 2 + centerBeam1 - beam2.BottomFlangeWidth / 2 - beam2Radius;

        // Largeur goussets section poutre droite
        double gussetWidth2 = Math.Max(beam2Radius - Math.Sqrt(Math.Pow(beam2Radius, 2) -
          Math.Pow(Math.Max(boltsDist2 - (50), 0), 2)), beam2FreeFlangeWidth);

        // Hauteur goussets section poutre droite
        double gussetHeight2 = beam2Radius - Math.Sqrt(Math.Pow(beam2Radius, 2) -
          Math.Pow(gussetWidth2 - beam2FreeFlangeWidth, 2));

        // Gusset height is the sagitta of a circle of radius beam2Radius over the width beyond the
        // free flange. Example: plate height 290, gusset height 5 and depth 300 give (145 + 5) /
        // 300 = 0.5.
        topLimit = (endplateHeight / 2 + gussetHeight2) / beam2.DepthD;

        // Example with thickWeb 10, depth 300, flange 200 and radius 18: 145 - (150 - 100 - 18) =
        // 113 for the first argument and 70 - 25 = 45 for the last.
        beam2.CutObject = BuildCutGeometry(((150 + 150 - thickWeb) / 2 - (beam2.DepthD / 2 - beam2.TopFlangeWidth/2 - beam2.Radius)),
                                           150,
                                           beam2.Rotation,
                                           (150 - thickWeb) / 2 - 25);

        // Uses the same formula with beam1's own dimensions, although the branch checks only
        // beam2's free flange.
        beam1.CutObject = BuildCutGeometry(((150 + 150 - thickWeb) / 2 - (beam1.DepthD / 2 - beam1.TopFlangeWidth/2 - beam1.Radius)),
                                           150,
                                           beam1.Rotation,
                                           (150 - thickWeb) / 2 - 25);
      }


      // Height is always 300 - thickWeb and width is fixed at 150, whether or not the flange
      // branch ran.
      endplate.Height = endplateHeight;
      endplate.Width = endplateWidth;
      endplate.RotationPoint = new Point(0, 0);
    }

    #endregion
  }
}
