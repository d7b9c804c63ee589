/*
 * Runs a modal WPF dialog for picking a section from a section manager's selector and, in welded
 * mode, entering plate sizes for a new section, while drawing the chosen section with its
 * dimensions on a canvas. ShowDialog(SectionManager) binds the manager and opens the window. Each
 * selection change copies the section into the manager's temporary weld data, resizes the canvas,
 * switches the input grids and redraws. ShowProfile rebuilds every shape from scratch and then
 * calls ShowDimensions, which reads the same section again and places axes, dimensions and, for
 * welded profiles, a weld mark tied to the input boxes. New sections come from a two-step New/Save
 * button and are added to the project's section list; they are also tracked, so Close removes them
 * again while OK keeps them.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using EC3.Draw;
using EC3.Data;
using Section = BraveRex.Data.Section;
using Profile = BraveRex.OldControls.Profile;
using Forces = BraveRex.OldControls.Forces;
using Marks = BraveRex.OldControls.Marks;

namespace EC3.Dialogs
{
  public partial class SectionDialog : Window
  {
    /// <summary>
    /// Reference canvas size that the text and line scales are measured against in SetCanvasSize.
    /// </summary>
    private const double DESIGNEDWIDTH = 260;  //!Application design metrics
    private const double DESIGNEDHEIGHT = 206;

    /// <summary>
    /// Current canvas width and height in drawing units, set only by SetCanvasSize.
    /// </summary>
    private double fXMax, fYMax;

    private SectionManager FSecManager;

    private Profile FProf;
    private Plate FTopFlange, FWeb, FBottomFlange, FWeldTopLeft, FWeldTopRight, FWeldBottomLeft, FWeldBottomRight;
    private Point FCenterPoint;
    /// <summary>
    /// Sections added to the project during this dialog session; btnClose_Click removes exactly
    /// these.
    /// </summary>
    private List<Section> FNewSections;
    private Dimension FDimW, FDimH, FDimTw, FDimTf;
    private Marks FDimA;
    private Forces FAxisY, FAxisZ;
    /// <summary>
    /// FUnitFactor multiplies every section value before drawing. FTextScale and FLineScale start
    /// at 1 and are recomputed per selection in SetCanvasSize.
    /// </summary>
    private double FUnitFactor, FTextScale, FLineScale;


    public SectionDialog() {
      FNewSections = new List<Section>();

      FUnitFactor = 1000;

      FTextScale = 1;
      FLineScale = 1;

      // The obfuscator's start-up call (it does nothing; see stubs/Obfuscator/Helpers.cs).
      PDPHLLHNKJMIDMCAEKLBNDDOBDBNNAPHNCKH.OOLGACIPNHKMMHEGJDGFLKCBAHHMBKHANPGO.SLV0fFIsptsZtjvFft17();
      InitializeComponent();
    }


    /// <summary>
    /// Shows the dialog for the sections of the given section manager
    /// </summary>
    /// <param name="sectionManager">Manager holding the section selector and the temporary section data</param>
    /// <returns>The dialog result</returns>
    public bool? ShowDialog(SectionManager sectionManager) {
      // The manager must be set before the window opens, because every handler and the bindings
      // read it through FSecManager and the DataContext.
      FSecManager = sectionManager;
      this.DataContext = FSecManager;

      bool bFiltered = false;

      // Both mode radio buttons are enabled only when the selector's filter contains -1; otherwise
      // the user cannot switch between data and welded profiles.
      foreach (int iFilter in FSecManager.Selector.Filter) {
        if (iFilter == -1) {
          bFiltered = true;
          break;
        }
      }

      rbDataProfile.IsEnabled = bFiltered;
      rbWeldedProfile.IsEnabled = bFiltered;

      // Calls the parameterless Window.ShowDialog, so this method blocks until the dialog closes.
      return ShowDialog();
    }


    //!Canvas center, origin of the scale transforms
    private Point CenterPoint {
      get { return FCenterPoint; }
    }


    private Section SelectedSection {
      get { return FSecManager.Selector.Selected; }
    }


    /// <summary>
    /// Shared by the mode radio buttons. The grids can still be null if the event fires while the
    /// XAML is loading, so the redraw is skipped until both exist.
    /// </summary>
    private void UniqueName_Checked(object sender, RoutedEventArgs e) {
      UpdateProfileGrids();

      if ((grdWeldedProfile != null) && (grdDataProfile != null)) {
        ShowProfile();
      }
    }


    /// <summary>
    /// Toggles which grid is shown. The New/Save button appears only in welded mode, so new
    /// sections can only be created from plate sizes.
    /// </summary>
    private void UpdateProfileGrids() {
      if ((grdWeldedProfile != null) && (grdDataProfile != null)) {
        if (rbDataProfile.IsChecked == true) {
          grdDataProfile.Visibility = Visibility.Visible;
          grdWeldedProfile.Visibility = Visibility.Hidden;
          btnNewSave.Visibility = Visibility.Hidden;
        }
        else {
          grdDataProfile.Visibility = Visibility.Hidden;
          grdWeldedProfile.Visibility = Visibility.Visible;
          btnNewSave.Visibility = Visibility.Visible;
        }
      }
    }


    private void btnSectionDatabase_Click(object sender, RoutedEventArgs e) {
      // Opens the project's own section database dialog with the same filter, then refreshes every
      // view of the project section list so edits show up here.
      ProjectData pData = App.mainProject.Data;

      if (pData != null) {
        pData.CallSectionDialog(FSecManager.Selector.Filter, null);
        pData.General.Sections.RefreshAllViews();
      }
    }


    /// <summary>
    /// Closes without removing anything, so sections created with New/Save stay in the project.
    /// </summary>
    private void btnOk_Click(object sender, RoutedEventArgs e) {
      this.Close();
    }


    private void btnClose_Click(object sender, RoutedEventArgs e) {
      // Undoes this session's additions by removing each tracked section from the project list
      // before closing.
      foreach (Section section in FNewSections) {
        App.mainProject.Data.General.Sections.Items.Remove(section);
      }

      this.Close();
    }


    /// <summary>
    /// Checks only the controls that the current section type edits, using WPF binding validation
    /// errors. textInput is checked for every type; types 31, 35 and 47 add H, W, tf and tw, type
    /// 36 adds D and tw, and every other type adds H, W, tf, tw and a.
    /// </summary>
    private bool ValidInput() {
      bool bValid;

      //!---------------Validation stuff-------------
      switch (SelectedSection.Type) {
        case 31:
        case 35:
        case 47:
          bValid = ((!Validation.GetHasError(textInput)) && (!Validation.GetHasError(txtH)) && (!Validation.GetHasError(txtW)) && (!Validation.GetHasError(cmbTf)) && (!Validation.GetHasError(cmbTw)));

          break;

        case 36:
          bValid = ((!Validation.GetHasError(textInput)) && (!Validation.GetHasError(txtD)) && (!Validation.GetHasError(cmbTw)));

          break;

        default:
          bValid = ((!Validation.GetHasError(textInput)) && (!Validation.GetHasError(txtH)) && (!Validation.GetHasError(txtW)) && (!Validation.GetHasError(cmbTf)) && (!Validation.GetHasError(cmbTw)) && (!Validation.GetHasError(txtA)));

          break;
      }

      return bValid;
    }


    private void btnNewSave_Click(object sender, RoutedEventArgs e) {
      Button pButton = sender as Button;

      // The button's Tag holds its state. When it is null, the first click switches to Save mode,
      // enables the inputs for the type and returns. When it is "Save", the next click validates
      // the input and creates the section.
      if (pButton.Tag == null) {
        //!show Save button
        pButton.Tag = "Save";
        // OK stays disabled while inputs are open, so the dialog cannot be confirmed halfway
        // through.
        btnOk.IsEnabled = false;
        pButton.Content = Properties.Resources.SectionDialog_Save;

        // The section combo is swapped for the name input box until Save completes.
        cmbSectionBeam1.Visibility = Visibility.Hidden;
        textInput.Visibility = Visibility.Visible;

        switch (SelectedSection.Type) {
          case 31:
          case 35:
          case 47:
            txtH.IsEnabled = true;
            txtW.IsEnabled = true;
            cmbTf.IsEnabled = true;
            cmbTw.IsEnabled = true;

            break;

          case 36:
            // For type 36 the D and tw controls are enabled, matching the grids that ProfileAdding
            // shows for that type.
            cmbTf.IsEnabled = true;
            cmbTw.IsEnabled = true;
            txtD.IsEnabled = true;

            break;

          default:
            txtH.IsEnabled = true;
            txtW.IsEnabled = true;
            cmbTf.IsEnabled = true;
            cmbTw.IsEnabled = true;
            txtA.IsEnabled = true;

            break;
        }

        return;
      }

      // On invalid input the dialog stays in Save mode, so the user can correct the values and
      // click again.
      if (!ValidInput()) {
        MessageBox.Show(Properties.Resources.IncorrectValue, this.Title, MessageBoxButton.OK);
        return;
      }

      ProjectData pData = App.mainProject.Data;

      if (pData == null) {
        return;
      }

      // The manager builds the section from its bound temporary data, using the current
      // selection's type.
      Section newSection = FSecManager.CreateNewSection(SelectedSection.Type);

      // The section is tracked before it goes into the project list, so a later Close can take it
      // out again.
      FNewSections.Add(newSection);
      pData.General.Sections.Items.Add(newSection);

      pButton.Tag = null;
      pButton.Content = Properties.Resources.SectionDialog_New;

      btnOk.IsEnabled = true;
      cmbSectionBeam1.Visibility = Visibility.Visible;
      // Selects the last entry of cmbSectionBeam1 after the section is added.
      cmbSectionBeam1.SelectedIndex = cmbSectionBeam1.Items.Count - 1;
      textInput.Visibility = Visibility.Hidden;

      // All six inputs are disabled whatever the type, returning to the read-only state that the
      // first click opened.
      txtH.IsEnabled = false;
      txtW.IsEnabled = false;
      cmbTf.IsEnabled = false;
      cmbTw.IsEnabled = false;
      txtA.IsEnabled = false;
      txtD.IsEnabled = false;
    }


    private bool isValidInput1(string strInput) {
      return (strInput != string.Empty);
    }

    #region "Profile adding"

    /// <summary>
    /// Mode switch handler. Data mode resets the New/Save button to its New state and restores the
    /// combo. Welded mode first hides all six input grids and then shows only those for the
    /// selected type.
    /// </summary>
    private void ProfileAdding(object sender, RoutedEventArgs e) {
      if (rbDataProfile.IsChecked == true) {
        btnNewSave.Tag = null;
        btnNewSave.Content = Properties.Resources.SectionDialog_New;

        btnOk.IsEnabled = true;
        cmbSectionBeam1.Visibility = Visibility.Visible;
        textInput.Visibility = Visibility.Hidden;

        grdDataProfile.Visibility = Visibility.Visible;
        grdWeldedProfile.Visibility = Visibility.Hidden;
      }
      else {
        grdDataProfile.Visibility = Visibility.Hidden;
        grdWeldedProfile.Visibility = Visibility.Visible;

        grdH.Visibility = Visibility.Hidden;
        grdW.Visibility = Visibility.Hidden;
        grdtf.Visibility = Visibility.Hidden;
        grdtw.Visibility = Visibility.Hidden;
        grda.Visibility = Visibility.Hidden;
        grdD.Visibility = Visibility.Hidden;

        switch (SelectedSection.Type) {
          case 31:
          case 35:
          case 47:
            grdH.Visibility = Visibility.Visible;
            grdW.Visibility = Visibility.Visible;
            grdtf.Visibility = Visibility.Visible;
            grdtw.Visibility = Visibility.Visible;

            break;

          case 36:
            grdD.Visibility = Visibility.Visible;
            grdtw.Visibility = Visibility.Visible;

            break;

          default:
            grdH.Visibility = Visibility.Visible;
            grdW.Visibility = Visibility.Visible;
            grdtf.Visibility = Visibility.Visible;
            grdtw.Visibility = Visibility.Visible;
            grda.Visibility = Visibility.Visible;

            break;
        }
      }

      // Reuses UniqueName_Checked to sync the grids and redraw the profile after the mode change.
      UniqueName_Checked(sender, e);
    }

    #endregion  //! End Group "Profile adding"

    private void cmbSectionBeam1_SelectionChanged(object sender, SelectionChangedEventArgs e) {
      if (FSecManager.Selector == null) {
        return;
      }

      // Copies the new selection into the temporary weld data: RA goes to A, B to W, ES to TF and
      // EA to TW. This way the welded inputs start from the selected section.
      if (FSecManager.TmpData != null) {
        WeldSectionData weldData = FSecManager.TmpData;

        weldData.Type = SelectedSection.Type;
        weldData.A = (double)SelectedSection.RA;
        weldData.H = (double)SelectedSection.H;
        weldData.W = (double)SelectedSection.B;
        weldData.TF = (double)SelectedSection.ES;
        weldData.TW = (double)SelectedSection.EA;
      }

      // The canvas must be sized first, because ShowProfile and ShowDimensions position everything
      // from CenterPoint and the scales computed here.
      SetCanvasSize();
      UpdateProfileGrids();
      ShowProfile();

      lstDataProfile.ItemsSource = new SectionDataCollection(SelectedSection);
      // The welded list is built with the extra true flag; the data list uses the plain
      // constructor.
      lstWeldedProfile.ItemsSource = new SectionDataCollection(SelectedSection, true);
    }


    /// <summary>
    /// The canvas is the scaled section plus a 150 margin. For example, H 0.3 and B 0.15 give a 300
    /// by 450 canvas centred at (150, 225). The scale is the larger of round(300/260, 2) = 1.15 and
    /// round(450/206, 2) = 2.18, so it is 2.18.
    /// </summary>
    private void SetCanvasSize() {
      fYMax = (double)SelectedSection.H * FUnitFactor + 150;
      cvsSection.Height = fYMax;

      fXMax = (double)SelectedSection.B * FUnitFactor + 150;
      cvsSection.Width = fXMax;

      FCenterPoint = new Point(fXMax / 2, fYMax / 2);

      // Text and lines use the same factor, so labels grow with larger sections instead of
      // shrinking against them.
      FTextScale = Math.Max(Math.Round(fXMax / DESIGNEDWIDTH, 2), Math.Round(fYMax / DESIGNEDHEIGHT, 2));
      FLineScale = Math.Max(Math.Round(fXMax / DESIGNEDWIDTH, 2), Math.Round(fYMax / DESIGNEDHEIGHT, 2));
    }

    #region "ShowProfile"

    private void ShowProfile() {
      // Every shape reference is cleared along with the canvas, so no field points at a drawing
      // from the previous selection.
      cvsSection.Children.Clear();

      FProf = null;
      FTopFlange = null;
      FWeb = null;
      FBottomFlange = null;
      FWeldTopLeft = null;
      FWeldTopRight = null;
      FWeldBottomLeft = null;
      FWeldBottomRight = null;
      FDimW = null;
      FDimH = null;
      FDimTw = null;
      FDimTf = null;
      FDimA = null;
      FAxisY = null;
      FAxisZ = null;

      bool bDataProfile = (rbDataProfile.IsChecked == true);

      // In either mode there is nothing to draw without a selection.
      if (SelectedSection == null) {
        return;
      }

      Section section = SelectedSection;

      double lH = (double)section.H * FUnitFactor;
      double lB = (double)section.B * FUnitFactor;
      double lEA = (double)section.EA * FUnitFactor;
      double lES = (double)section.ES * FUnitFactor;

      // A library Profile is drawn in data mode, and for types 31, 35, 36 and 47 in either mode.
      // Only other types in welded mode are assembled from plates and welds.
      if (bDataProfile || (section.Type == 31) || (section.Type == 35) || (section.Type == 36) || (section.Type == 47)) {
        //!Profile drawn from library data
        FProf = new Profile(CenterPoint, section.Type, lH, lB, lEA, lES);
        FProf.FillColor = Brushes.Transparent;
        FProf.ScaleTransOrigin = CenterPoint;
        FProf.StrockeThickness = FLineScale;
        FProf.StrokeColor = Brushes.Gray;
        FProf.Draw(cvsSection);
      }
      else {
        //!Welded profile built from plates
        Point lPoint;
        double lRadius = (double)section.RA * FUnitFactor;

        //!Web
        FWeb = new Plate(CenterPoint, lH - 2 * lES, lB, lEA, Plate.PlateType.Rectangle);
        DrawPlate(FWeb, Plate.ViewType.Left, Brushes.Transparent);

        //!Top flange
        lPoint = CenterPoint;
        // Flange centres sit half a flange thickness inside the top and bottom edges of the
        // section height.
        lPoint.Y = lPoint.Y - lH / 2 + lES / 2;
        FTopFlange = new Plate(lPoint, lES, lES, lB, Plate.PlateType.Rectangle);
        DrawPlate(FTopFlange, Plate.ViewType.Left, Brushes.Transparent);

        //!Bottom flange
        lPoint = CenterPoint;
        lPoint.Y = lPoint.Y + lH / 2 - lES / 2;
        FBottomFlange = new Plate(lPoint, lES, lES, lB, Plate.PlateType.Rectangle);
        DrawPlate(FBottomFlange, Plate.ViewType.Left, Brushes.Transparent);

        //!Welds between web and flanges
        lPoint = CenterPoint;
        // Each weld corner is where a web face meets a flange's inner face. The signs of dX and dY
        // point the triangle away from the web and away from the flange; canvas Y grows downward,
        // so the top welds use +radius.
        FWeldTopLeft = DrawWeld(new Point(lPoint.X - lEA / 2, lPoint.Y - lH / 2 + lES), -lRadius, lRadius);
        FWeldTopRight = DrawWeld(new Point(lPoint.X + lEA / 2, lPoint.Y - lH / 2 + lES), lRadius, lRadius);
        FWeldBottomLeft = DrawWeld(new Point(lPoint.X - lEA / 2, lPoint.Y + lH / 2 - lES), -lRadius, -lRadius);
        FWeldBottomRight = DrawWeld(new Point(lPoint.X + lEA / 2, lPoint.Y + lH / 2 - lES), lRadius, -lRadius);
      }

      ShowDimensions();
    }


    /// <summary>
    /// Applies the common gray stroke, line scale and scale origin, then adds the plate to the
    /// canvas.
    /// </summary>
    private void DrawPlate(Plate plate, Plate.ViewType view, SolidColorBrush fillColor) {
      plate.View = view;
      plate.FillColor = fillColor;
      plate.ScaleTransOrigin = CenterPoint;
      plate.StrokeColor = Brushes.Gray;
      plate.StrockeThickness = FLineScale;
      plate.Draw(cvsSection);
    }


    /// <summary>
    /// Builds a closed right triangle with its right angle at lCorner and legs dX along X and dY
    /// along Y. The fourth point repeats the first to close the outline.
    /// </summary>
    private Plate DrawWeld(Point lCorner, double dX, double dY) {
      Plate lWeld = new Plate(lCorner, 0, 0, 0, Plate.PlateType.FreeShape);

      lWeld.FreeShapePoints.Add(new Point(lCorner.X, lCorner.Y));
      lWeld.FreeShapePoints.Add(new Point(lCorner.X + dX, lCorner.Y));
      lWeld.FreeShapePoints.Add(new Point(lCorner.X, lCorner.Y + dY));
      lWeld.FreeShapePoints.Add(new Point(lCorner.X, lCorner.Y));

      DrawPlate(lWeld, Plate.ViewType.Front, Brushes.Gray);

      return lWeld;
    }
    #endregion  //! End Group "ShowProfile"

    #region "ShowDimensions"

    /// <summary>
    /// Recomputes the same scaled H, B, EA and ES as ShowProfile, so the dimensions line up with
    /// the drawn outline. Each dimension is linked to the input control it labels.
    /// </summary>
    private void ShowDimensions() {
      Point lPoint, lStart, lEnd;

      //!Axes------------------------------------------------------------
      FAxisY = DrawAxis(new Point(CenterPoint.X / 3, CenterPoint.Y), Forces.Direction.Right, cvsSection.Width * 0.8);
      FAxisZ = DrawAxis(new Point(CenterPoint.X, CenterPoint.Y * 1.8), Forces.Direction.Up, cvsSection.Height * 0.9);

      Section section = SelectedSection;

      double lH = (double)section.H * FUnitFactor;
      double lB = (double)section.B * FUnitFactor;
      double lEA = (double)section.EA * FUnitFactor;
      double lES = (double)section.ES * FUnitFactor;

      //!W dimension
      lPoint = CenterPoint;
      // W spans the top edge, from the left corner to the right corner of the outline.
      lPoint.Y -= lH / 2;
      lPoint.X -= lB / 2;
      lStart = lPoint;
      lPoint.X += lB;
      lEnd = lPoint;

      FDimW = new Dimension(lStart, lEnd, 20, Properties.Resources.SectionDialog_W, Dimension.DimmLocation.HorizontUp);
      FDimW.Location1 = Dimension.DimmLocation.HorizontUp;
      FDimW.TextBoxControl = txtW;
      FDimW.ScaleTransOrigin = CenterPoint;
      FDimW.TextScale = FTextScale;
      FDimW.StrockeThickness = FLineScale;
      FDimW.StrokeColor = Brushes.Gray;
      FDimW.Draw(cvsSection);

      //!H dimension
      lPoint = CenterPoint;
      lPoint.X += lB / 2;
      lPoint.Y -= lH / 2;
      lStart = lPoint;
      lPoint.Y += lH;
      lEnd = lPoint;

      FDimH = new Dimension(lStart, lEnd, 20, Properties.Resources.SectionDialog_H, Dimension.DimmLocation.VerticalRight);
      FDimH.Location1 = Dimension.DimmLocation.VerticalRight;
      FDimH.TextLocation = Dimension.Location.Down;
      FDimH.TextBoxControl = txtH;
      FDimH.ScaleTransOrigin = CenterPoint;
      FDimH.TextScale = FTextScale;
      FDimH.StrokeColor = Brushes.Gray;
      FDimH.StrockeThickness = FLineScale;
      FDimH.Draw(cvsSection);

      //!tw dimension
      lPoint = CenterPoint;

      // For tube and L sections, tw is measured at the left wall, from the outline's left edge to
      // EA inward. For other sections it spans the centred web, a quarter height below the centre.
      if (((IList<int>)Utils.SectionTubeFilter).Contains(section.Type) || ((IList<int>)Utils.SectionLFilter).Contains(section.Type)) {
        lPoint.X -= (lB - lEA) / 2;
      }
      else {
        lPoint.Y += lH / 4;
      }

      // lEnd is taken at the left side and lStart at the right side of the measured span.
      lPoint.X -= lEA / 2;
      lEnd = lPoint;
      lPoint.X += lEA;
      lStart = lPoint;

      FDimTw = new Dimension(lStart, lEnd, 0, Properties.Resources.SectionDialog_tw, Dimension.DimmLocation.HorizontUp);
      FDimTw.Location1 = Dimension.DimmLocation.HorizontUp;
      FDimTw.TextPosition = Dimension.Position.Right;
      FDimTw.ExtBeyondTicks = 30;
      FDimTw.TextBoxControl = cmbTw;
      FDimTw.ScaleTransOrigin = CenterPoint;
      FDimTw.StrokeColor = Brushes.Gray;
      FDimTw.TextScale = FTextScale;
      FDimTw.StrockeThickness = FLineScale;
      FDimTw.Draw(cvsSection);

      //!tf dimension
      lPoint = CenterPoint;
      // tf is measured at one third of the width right of centre, from the inner face of the
      // bottom flange down to the bottom edge.
      lPoint.X += lB / 3;
      lPoint.Y += lH / 2 - lES;
      lEnd = lPoint;
      lPoint.Y += lES;
      lStart = lPoint;

      FDimTf = new Dimension(lStart, lEnd, 20, Properties.Resources.SectionDialog_tf, Dimension.DimmLocation.VerticalLeft);
      FDimTf.Location1 = Dimension.DimmLocation.VerticalLeft;
      FDimTf.TextPosition = Dimension.Position.Right;
      FDimTf.TextLocation = Dimension.Location.Up;
      FDimTf.ExtBeyondTicks = 30;
      FDimTf.TextBoxControl = cmbTf;
      FDimTf.ScaleTransOrigin = CenterPoint;
      FDimTf.StrokeColor = Brushes.Gray;
      FDimTf.TextScale = FTextScale;
      FDimTf.StrockeThickness = FLineScale;
      FDimTf.Draw(cvsSection);

      //!a dimension (weld throat) for welded profiles
      if (rbDataProfile.IsChecked == false) {
        // The throat width comes from the text box; if it does not parse, TryParse leaves 0 and
        // the mark is drawn with zero length.
        double lThroat = 0;
        double.TryParse(txtA.Text, out lThroat);

        lPoint = CenterPoint;
        // The mark spans the throat width to the left of the web's left face, at the underside of
        // the top flange, and its text sits 30 units right of and below the span's end.
        lPoint.Y -= lH / 2 - lES;
        lPoint.X -= lEA / 2 + lThroat;
        lStart = lPoint;
        lPoint.X += lThroat;
        lEnd = lPoint;

        // A weld mark (Marks.MType.Weld) showing the throat.
        FDimA = new Marks(lStart, lEnd, new Point(lPoint.X + 30, lPoint.Y + 30), Properties.Resources.SectionDialog_a, false);
        FDimA.TextBoxControl = txtA;
        FDimA.ScaleTransOrigin = CenterPoint;
        FDimA.TextScale = FTextScale;
        FDimA.StrokeColor = Brushes.Gray;
        FDimA.StrockeThickness = FLineScale;
        FDimA.Draw(cvsSection);
      }
    }


    //!An axis is drawn as a dashed line force arrow without text, pointing along the axis.
    private Forces DrawAxis(Point lOrigin, Forces.Direction direction, double length) {
      // The dash pattern alternates 15 units of line with 5 units of gap.
      Forces lAxis = new Forces(lOrigin, direction, Forces.FType.LineForce, String.Empty);

      lAxis.Size = length;
      lAxis.DashArray = new List<double>();
      lAxis.DashArray.Add(15);
      lAxis.DashArray.Add(5);
      lAxis.StrokeColor = Brushes.DarkGray;
      lAxis.Thickness = 1;
      lAxis.StrockeThickness = FLineScale;
      lAxis.Draw(cvsSection);

      return lAxis;
    }
    #endregion  //! End Group "ShowDimensions"

    //!anchor the scaletransform origin at the top left of the rendered size
    private void cvsSection_SizeChanged(object sender, SizeChangedEventArgs ee) {
      double lscaleY, lscaleX;
      Transform stransform;

      // The scaling grid is matched to the canvas size before the ratios are taken.
      grdScale.Height = cvsSection.Height;
      grdScale.Width = cvsSection.Width;

      lscaleY = grid1.Height / grdScale.Height;
      lscaleX = grid1.Width / grdScale.Width;

      // Uses the smaller ratio for both axes, so the section fits grid1 without distortion. For
      // example, grid1 200 by 250 and a 300 by 450 canvas give min(0.556, 0.667) = 0.556.
      stransform = new ScaleTransform(Math.Min(lscaleY, lscaleX), Math.Min(lscaleY, lscaleX), 0, 0);

      grdScale.LayoutTransform = stransform;
    }
  }
}
