/*
 * Draws the section view of a beam-to-beam clip connection onto a WPF Canvas. The main beam is
 * drawn in side view and the secondary beam in section. Then, by connection type, it adds a
 * stiffener, a pair of clip angles, or one or two web plates, followed by two dimension marks.
 * DrawSection reads all geometry from the shared clipData and places it around the shared
 * boltOrigin, scaling model sizes by UnitScale. Its shapes are stored in shared fields
 * (secondaryOrigin, profile3 to profile6, plate1 to plate3, points2, points3), so those fields
 * hold the results of the latest call.
 */
using static EC3SC.Accessors.BBClipDrawingAccessors;
using System;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using EC3.Draw;
using Profile = BraveRex.OldControls.Profile;

namespace EC3.Draw 
{ 
  internal partial class BBClipDraw 
  { 
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void DrawSection(Canvas canvas, SolidColorBrush brush, double offsetX, double offsetY) 
    { 
      // The guard takes a fixed argument. When it returns false, the method exits before any
      // shared field is assigned, so earlier shapes stay as they were.
      if (!OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(1692))
        return;

      // Each size is multiplied by UnitScale, so every later offset
      // mixes these canvas-unit values with fixed pixel margins such as 40, 70 and 80.
      double mainHeight = GetSectionHeight(GetBeamMain(clipData)) * UnitScale;
      double mainWidth = GetSectionWidth(GetBeamMain(clipData)) * UnitScale;
      double mainWeb = GetSectionWebThickness(GetBeamMain(clipData)) * UnitScale;
      double mainFlange = GetFlangeThickness(GetBeamMain(clipData)) * UnitScale;
      double secondHeight = GetSectionHeight(GetBeamSecond(clipData)) * UnitScale;
      double secondWidth = GetSectionWidth(GetBeamSecond(clipData)) * UnitScale;
      double secondWeb = GetSectionWebThickness(GetBeamSecond(clipData)) * UnitScale;
      double secondFlange = GetFlangeThickness(GetBeamSecond(clipData)) * UnitScale;
      // The clip angle's four sizes feed both angle profiles in the ToClipAngel branch. Its height
      // is taken directly from the ProfileData cast, and its other sizes come through the
      // accessors.
      double angleHeight = ((EC3.Data.ProfileData)GetClipAngle(clipData)).Height * UnitScale;
      double angleWidth = GetSectionWidth(GetClipAngle(clipData)) * UnitScale;
      double angleWeb = GetSectionWebThickness(GetClipAngle(clipData)) * UnitScale;
      double angleFlange = GetFlangeThickness(clipData.ClipAngle) * UnitScale;
      // These four offsets start at zero and are set only by the LongLeg switch below. The
      // ToClipAngel outline code later reads and reassigns them.
      double rotation = 0;
      double verticalOffset = 0;
      double lowerOffset = 0;
      double horizontalOffset = 0;

      // The main beam origin sits on the bolt row, left of it by half the secondary width plus 80.
      // For example, with boltOrigin.X 500, offsetX 0 and secondWidth 100, mainOrigin.X is 500 -
      // 50 - 80 = 370.
      Point mainOrigin = new Point(boltOrigin.X + offsetX - secondWidth / 2 - 80, boltOrigin.Y + offsetY);
      // The Y values are chosen so that mainOrigin.Y - mainHeight / 2 equals secondOrigin.Y -
      // secondHeight / 2. For example, with mainOrigin.Y 400, mainHeight 300 and secondHeight 200,
      // secondOrigin.Y is 400 - 150 + 100 = 350, and both expressions give 250.
      Point secondOrigin = new Point(boltOrigin.X + offsetX, mainOrigin.Y - mainHeight / 2 + secondHeight / 2);
      // leftPoint and rightPoint start on the two faces of the secondary web, at the level of the
      // main beam's top edge. They become the anchors of the left and right clip angles.
      Point leftPoint = new Point(secondOrigin.X - secondWeb / 2, mainOrigin.Y - mainHeight / 2);
      Point rightPoint = new Point(secondOrigin.X + secondWeb / 2, mainOrigin.Y - mainHeight / 2);
      // Both web-face anchors are lowered by the same Du distance, read once through GetDu and
      // once through the clipData property.
      leftPoint.Y += GetDu(clipData) * UnitScale;
      rightPoint.Y += clipData.Du * UnitScale;

      EC3.Data.LongLeg longLeg = GetLongLegTo(clipData);
      // ToMain spreads the anchors by half the larger angle size and drops leftPoint by L, with
      // rotation 90. ToSecond and any other value use half the smaller size, drop rightPoint by L
      // instead, and use rotation -90.
      switch (longLeg)
      {
        case EC3.Data.LongLeg.ToMain:
          horizontalOffset += Maximum(angleWidth, angleHeight) / 2;
          lowerOffset = GetL(clipData) * UnitScale;
          rotation = 90;
          break;
        case EC3.Data.LongLeg.ToSecond:
          horizontalOffset += Minimum(angleWidth, angleHeight) / 2;
          verticalOffset = GetL(clipData) * UnitScale;
          rotation = -90;
          break;
        default:
          horizontalOffset += Minimum(angleWidth, angleHeight) / 2;
          verticalOffset = GetL(clipData) * UnitScale;
          rotation = -90;
          break;
      }
      // Each anchor moves outward from its web face by horizontalOffset. For example, angleWidth
      // 90, angleHeight 60 and ToSecond give horizontalOffset 30. rightPoint then moves 30 right
      // and down by L * UnitScale, while leftPoint moves only 30 left.
      leftPoint.Y += lowerOffset;
      leftPoint.X -= horizontalOffset;
      rightPoint.Y += verticalOffset;
      rightPoint.X += horizontalOffset;

      // At this point secondaryOrigin only positions the main-beam label. For a stiffener it is
      // pulled 40 left. The stiffener and plate branches below overwrite it before use.
      if (clipData.ToClipAngelPlate != EC3.Data.ClipAngelPlateType.ToStiffener)
        secondaryOrigin = new Point(boltOrigin.X, boltOrigin.Y);
      else
        secondaryOrigin = new Point(boltOrigin.X - 40, boltOrigin.Y);

      // The label sits at secondaryOrigin.X, 40 above half the main beam height measured from the
      // bolt row. Its text comes from the resource call with a fixed argument.
      BraveRex.OldControls.Marks mainLabel = new BraveRex.OldControls.Marks(new Point(secondaryOrigin.X, secondaryOrigin.Y - GetSectionHeight(GetBeamMain(clipData)) * UnitScale / 2 - 40), OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(14934));
      DrawMark(mainLabel, canvas);

      // The main beam is drawn only when a section is selected. With Direction.Right, a length of
      // secondWidth + 160 from mainOrigin reaches boltOrigin.X + offsetX + secondWidth / 2 + 80.
      // That is 80 beyond the far side of the secondary beam, matching the 80 on the near side.
      if (((BraveRex.Data.Selector<BraveRex.Data.Section>)GetBeam1Section(clipData)).Selected != null)
      {
        profile3 = new Profile(mainOrigin, ((BraveRex.Data.Selector<BraveRex.Data.Section>)GetBeam1Section(clipData)).Selected.Type, mainHeight, mainWidth, mainWeb, mainFlange);
        SetProfileLength(profile3, secondWidth + 160);
        SetProfileView(profile3, Profile.ViewType.Side);
        SetProfileSideDirection(profile3, Profile.Direction.Right);
        SetProfileStrokeColor(profile3, brush);
        SetProfileStrokeThickness(profile3, sideScale);
        SetProfileStrokeThickness(profile3, frontScale);
        SetProfileStartGaped(profile3, true);
        DrawProfile(profile3, canvas);
      }

      // This branch runs only for the ToStiffener type. It overwrites the secondaryOrigin that was
      // used for the label and stores the stiffener in plate1.
      if (GetToClipAngelPlate(clipData) == EC3.Data.ClipAngelPlateType.ToStiffener)
      {
        // The stiffener is centred on the secondary height less its own GetPlateHeight size. It is lowered by
        // the main flange thickness and moved right by half its GetPlateThickness size, off the right web face.
        secondaryOrigin = new Point(secondOrigin.X + secondWeb / 2, secondOrigin.Y - (secondHeight - GetPlateHeight(GetStiffener(clipData)) * UnitScale) / 2);
        secondaryOrigin.Y += mainFlange;
        secondaryOrigin.X += GetPlateThickness(clipData.Stiffener) * UnitScale / 2;
        plate1 = new Plate(secondaryOrigin, GetPlateHeight(GetStiffener(clipData)) * UnitScale, GetPlateWidth(GetStiffener(clipData)) * UnitScale, GetPlateThickness(clipData.Stiffener) * UnitScale, Plate.PlateType.Rectangle);
        SetPlateView(plate1, Plate.ViewType.Left);
        SetPlateStrokeColor(plate1, brush);
        SetPlateSensitive(plate1, false);
        SetPlateStrokeThickness(plate1, frontScale);
        DrawPlate(plate1, canvas);
      }

      // The secondary beam section is drawn only when its section is selected. Its length is half
      // the main width plus 50, and it has a gray fill.
      if (((BraveRex.Data.Selector<BraveRex.Data.Section>)GetBeam2Section(clipData)).Selected != null)
      {
        profile4 = new Profile(secondOrigin, GetSectionType(clipData.Beam2Section.Selected), secondHeight, secondWidth, secondWeb, secondFlange);
        SetProfileLength(profile4, mainWidth / 2 + 50);
        profile4.StrokeColor = brush;
        SetProfileStrokeThickness(profile4, sideScale);
        SetProfileStrokeThickness(profile4, frontScale);
        SetProfileFillColor(profile4, GetGrayBrush());
        DrawProfile(profile4, canvas);
      }

      // The ToStiffener type has no case here, so no angles or web plates are added for it.
      // ToClipAngel fills profile5, profile6, points2 and points3; ToPlate fills plate2 and, for
      // two-sided clips, plate3.
      switch (GetToClipAngelPlate(clipData))
      {
        case EC3.Data.ClipAngelPlateType.ToClipAngel:
          if (((BraveRex.Data.Selector<BraveRex.Data.Section>)GetClipSection(clipData)).Selected != null)
          {
            // profile5 hangs from rightPoint and profile6 from leftPoint. Both take the clip angle
            // sizes and L as their length, so the two angles are identical apart from placement
            // and rotation.
            profile5 = new Profile(rightPoint, ((BraveRex.Data.Selector<BraveRex.Data.Section>)GetClipSection(clipData)).Selected.Type, angleHeight, angleWidth, angleWeb, angleFlange);
            SetProfileLength(profile5, GetL(clipData) * UnitScale);
            SetProfileStrokeColor(profile5, brush);
            SetProfileStrokeThickness(profile5, sideScale);
            profile6 = new Profile(leftPoint, GetSectionType(((BraveRex.Data.Selector<BraveRex.Data.Section>)GetClipSection(clipData)).Selected), angleHeight, angleWidth, angleWeb, angleFlange);
            SetProfileLength(profile6, GetL(clipData) * UnitScale);
            SetProfileStrokeColor(profile6, brush);
            SetProfileStrokeThickness(profile6, sideScale);
            // The angles are shown in top view unless the long leg goes to the main beam, in which
            // case both use side view.
            if (GetLongLegTo(clipData) != EC3.Data.LongLeg.ToMain)
            {
              profile5.View = Profile.ViewType.Top;
              SetProfileView(profile6, Profile.ViewType.Top);
            }
            else
            {
              SetProfileView(profile5, Profile.ViewType.Side);
              SetProfileView(profile6, Profile.ViewType.Side);
            }
            SetProfileSideDirection(profile5, Profile.Direction.Right);
            // The opposite rotation signs mirror the two angles about the secondary web.
            SetProfileRotationAngle(profile5, rotation);
            SetProfileSideDirection(profile6, Profile.Direction.Right);
            SetProfileRotationAngle(profile6, rotation * -1);
            SetProfileStrokeThickness(profile5, frontScale);
            SetProfileEndGaped(profile5, false);
            // Only the right angle depends on GetTwoSideClip. The left angle is always drawn once this block
            // is reached.
            if (GetTwoSideClip(clipData))
              DrawProfile(profile5, canvas);
            SetProfileStrokeThickness(profile6, frontScale);
            SetProfileEndGaped(profile6, false);
            DrawProfile(profile6, canvas);
          }

          // The outline corners start from the anchors and undo the outward shift made earlier.
          // For ToSecond and ToMain, both outlines are brought back to the web faces at the Du
          // level. In both of these cases lowerOffset and verticalOffset also end up equal to L *
          // UnitScale.
          Point rightOutline = new Point(rightPoint.X, rightPoint.Y);
          Point leftOutline = new Point(leftPoint.X, leftPoint.Y);
          switch (GetLongLegTo(clipData))
          {
            case EC3.Data.LongLeg.ToSecond:
              rightOutline.X -= Math.Min(angleWidth, angleHeight) / 2;
              leftOutline.X += Math.Min(angleWidth, angleHeight) / 2;
              lowerOffset = GetL(clipData) * UnitScale;
              rightOutline.Y -= verticalOffset;
              break;
            case EC3.Data.LongLeg.ToMain:
              rightOutline.X -= Maximum(angleWidth, angleHeight) / 2;
              leftOutline.X += Maximum(angleWidth, angleHeight) / 2;
              verticalOffset = GetL(clipData) * UnitScale;
              leftOutline.Y -= lowerOffset;
              break;
            default:
              rightOutline.X -= Minimum(angleWidth, angleHeight) / 2;
              rightOutline.Y -= verticalOffset;
              leftOutline.X += Minimum(angleWidth, angleHeight) / 2;
              leftOutline.Y -= lowerOffset;
              break;
          }

          // Both lists are cleared first, so they hold only this drawing's outlines. Each then
          // gets four corners, 2 * horizontalOffset wide: the right outline extends rightward from
          // its web face by verticalOffset, and the left one leftward by lowerOffset.
          ClearPoints(points2);
          ClearPoints(points3);
          // For example, with the right face at X 205 and Y 270, horizontalOffset 30 and a scaled
          // L of 150, the corners are (205,270), (265,270), (265,420) and (205,420).
          points2.Add(new Point(rightOutline.X, rightOutline.Y));
          rightOutline.X += horizontalOffset * 2;
          points2.Add(new Point(rightOutline.X, rightOutline.Y));
          rightOutline.Y += verticalOffset;
          points2.Add(new Point(rightOutline.X, rightOutline.Y));
          rightOutline.X -= horizontalOffset * 2;
          points2.Add(new Point(rightOutline.X, rightOutline.Y));
          points3.Add(new Point(leftOutline.X, leftOutline.Y));
          leftOutline.X -= horizontalOffset * 2;
          points3.Add(new Point(leftOutline.X, leftOutline.Y));
          leftOutline.Y += lowerOffset;
          points3.Add(new Point(leftOutline.X, leftOutline.Y));
          leftOutline.X += horizontalOffset * 2;
          points3.Add(new Point(leftOutline.X, leftOutline.Y));
          break;

        case EC3.Data.ClipAngelPlateType.ToPlate:
          // The first plate sits on the left web face, moved out by half its GetPlateThickness size and lowered
          // by the ilk gap. The matching plate on the right face is added only when GetTwoSideClip is true.
          secondaryOrigin = new Point(secondOrigin.X - secondWeb / 2, secondOrigin.Y - (secondHeight - GetPlateHeight(GetPlate1(clipData)) * UnitScale) / 2);
          secondaryOrigin.Y += GetDu(clipData) * UnitScale;
          secondaryOrigin.X -= GetPlateThickness(GetPlate1(clipData)) * UnitScale / 2;
          plate2 = new Plate(secondaryOrigin, GetPlateHeight(GetPlate1(clipData)) * UnitScale, GetPlateWidth(GetPlate1(clipData)) * UnitScale, GetPlateThickness(GetPlate1(clipData)) * UnitScale, Plate.PlateType.Rectangle);
          SetPlateView(plate2, Plate.ViewType.Left);
          SetPlateStrokeColor(plate2, brush);
          SetPlateSensitive(plate2, false);
          plate2.StrockeThickness = frontScale;
          DrawPlate(plate2, canvas);
          if (GetTwoSideClip(clipData))
          {
            secondaryOrigin = new Point(secondOrigin.X + secondWeb / 2, secondOrigin.Y - (secondHeight - GetPlateHeight(GetPlate1(clipData)) * UnitScale) / 2);
            secondaryOrigin.Y += GetDu(clipData) * UnitScale;
            secondaryOrigin.X += ((EC3.Data.PlateData)GetPlate1(clipData)).Thickness * UnitScale / 2;
            plate3 = new Plate(secondaryOrigin, GetPlateHeight(GetPlate1(clipData)) * UnitScale, GetPlateWidth(GetPlate1(clipData)) * UnitScale, GetPlateThickness(GetPlate1(clipData)) * UnitScale, Plate.PlateType.Rectangle);
            SetPlateView(plate3, Plate.ViewType.Left);
            SetPlateStrokeColor(plate3, brush);
            SetPlateSensitive(plate3, false);
            SetPlateStrokeThickness(plate3, frontScale);
            DrawPlate(plate3, canvas);
          }
          break;
      }

      // This dimension stands 70 right of half the secondary width from boltOrigin.X. It runs from
      // the underside of the secondary top flange up to 40 above the beam top. For example, with
      // height 200, flange 10, UnitScale 1 and secondOrigin.Y 350, it starts at Y 260 and ends at
      // Y 210.
      Point dimStart = new Point(boltOrigin.X + secondWidth / 2 + 70, secondOrigin.Y - (GetSectionHeight(GetBeamSecond(clipData)) - 2 * ((EC3.Data.ProfileData)GetBeamSecond(clipData)).FlangeThickness) * UnitScale / 2);
      Point dimEnd = new Point(boltOrigin.X + secondWidth / 2 + 70, secondOrigin.Y - GetSectionHeight(GetBeamSecond(clipData)) * UnitScale / 2 - 40);
      BraveRex.OldControls.Marks secondDimension = new BraveRex.OldControls.Marks(dimStart, dimEnd, (string)GetMainBeamResource());
      SetMarkTextBoxControl(secondDimension, EC3.App.BBClipGeometryPage.cmbSectionMainBeam);
      DrawMark(secondDimension, canvas);

      // For plates and clip angles, the second dimension is placed left of the secondary web; for
      // the stiffener it is placed right. The offset from the web is 0.8 of the scaled dimOffset.
      // Its start Y is the flange underside lowered by Du.
      double dimOffset;
      string dimText;
      switch (GetToClipAngelPlate(clipData))
      {
        case EC3.Data.ClipAngelPlateType.ToPlate:
          // dimOffset is stored unscaled and multiplied by UnitScale * 0.8 in dimStart. For
          // example, a thickness of 10 with UnitScale 2 and a web of 8 places dimStart.X at
          // boltOrigin.X - 16 - 8.
          dimOffset = ((EC3.Data.PlateData)GetPlate1(clipData)).Thickness;
          dimText = (string)GetToPlateResource();
          dimStart = new Point(boltOrigin.X - dimOffset * UnitScale * 0.8 - GetSectionWebThickness(GetBeamSecond(clipData)) * UnitScale / 2, secondOrigin.Y - (GetSectionHeight(GetBeamSecond(clipData)) - 2 * GetFlangeThickness(GetBeamSecond(clipData))) * UnitScale / 2 + GetDu(clipData) * UnitScale);
          // dimEnd is one unit further out in X than dimStart and ends 40 above the secondary top.
          dimEnd = new Point(dimStart.X - 1, secondOrigin.Y - GetSectionHeight(GetBeamSecond(clipData)) * UnitScale / 2 - 40);
          break;
        case EC3.Data.ClipAngelPlateType.ToClipAngel:
          // The clip angle's GetSectionHeight value is used unless the long leg goes to the secondary beam, in
          // which case the GetSectionWidth value of GetClipAngle is used.
          if (clipData.LongLegTo != EC3.Data.LongLeg.ToSecond)
            dimOffset = GetSectionHeight(clipData.ClipAngle);
          else
            dimOffset = GetSectionWidth(GetClipAngle(clipData));
          dimText = (string)GetToClipAngleResource();
          dimStart = new Point(boltOrigin.X - dimOffset * UnitScale * 0.8 - GetSectionWebThickness(GetBeamSecond(clipData)) * UnitScale / 2, secondOrigin.Y - (GetSectionHeight(GetBeamSecond(clipData)) - 2 * GetFlangeThickness(GetBeamSecond(clipData))) * UnitScale / 2 + GetDu(clipData) * UnitScale);
          dimEnd = new Point(dimStart.X - 1, secondOrigin.Y - GetSectionHeight(clipData.BeamSecond) * UnitScale / 2 - 40);
          break;
        default:
          dimOffset = GetPlateThickness(GetStiffener(clipData));
          dimText = (string)GetToStiffenerResource();
          dimStart = new Point(boltOrigin.X + dimOffset * UnitScale * 0.8 + ((EC3.Data.ProfileData)GetBeamSecond(clipData)).WebThickness * UnitScale / 2, secondOrigin.Y - (GetSectionHeight(GetBeamSecond(clipData)) - 2 * GetFlangeThickness(GetBeamSecond(clipData))) * UnitScale / 2 + GetDu(clipData) * UnitScale);
          dimEnd = new Point(dimStart.X + 1, secondOrigin.Y - GetSectionHeight(clipData.BeamSecond) * UnitScale / 2 - 40);
          break;
      }

      // The mark is drawn with the label chosen by the switch and linked to the clip-angle section
      // combo box, just as the first mark is linked to the main-beam combo box.
      BraveRex.OldControls.Marks angleDimension = new BraveRex.OldControls.Marks(dimStart, dimEnd, dimText);
      SetMarkTextBoxControl(angleDimension, EC3.App.BBClipGeometryPage.cmbSectionClipAngel);
      DrawMark(angleDimension, canvas);
    } 
  }
}
