namespace EC3.Pages
{
    using EC3.Controls;
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Input;
    using System.Windows.Markup;
    using System.Windows.Media;

    /// <summary>
    /// Code-behind for the splice geometry page. Named elements are filled in by
    /// IComponentConnector.Connect while the markup loads, so they stay null until
    /// InitializeComponent has run.
    /// </summary>
    public class PageSpliceGeometry : Page, IComponentConnector
    {
        internal Border brdDraw;
        internal ComboBox cmbMaterialBeam;
        internal ComboBox cmbMaterialsFS;
        internal ComboBox cmbMaterialsWS;
        internal ComboBox cmbSectionBeam;
        internal ComboBox cmbTicknessFS;
        internal ComboBox cmbTicknessWS;
        internal Button btnBeam;
        internal Button btnCalculationGeometry;
        internal Button btnMaterialDatabase;
        internal Button btnSectionDatabase;
        internal CheckBox chkOn;
        internal DrawControl PageDrawControl;
        public Image img;
        internal Label lblA;
        internal Label lblBeam;
        internal Label lblElementName;
        internal Label lblESF1;
        internal Label lblESF2;
        internal Label lblESWH;
        internal Label lblESWL;
        internal Label lblESWU;
        internal Label lblFlangeSplices;
        internal Label lblGeometry;
        internal Label lblHPFS;
        internal Label lblHPWS;
        internal Label lblMaterialBeam;
        internal Label lblMaterialFS;
        internal Label lblMaterialWS;
        internal Label lblmmA;
        internal Label lblmmEFS1;
        internal Label lblmmEFS2;
        internal Label lblmmESWH;
        internal Label lblmmESWL;
        internal Label lblmmESWU;
        internal Label lblmmFP;
        internal Label lblmmFS;
        internal Label lblmmTFS;
        internal Label lblmmTWS;
        internal Label lblmmWP;
        internal Label lblmmWS;
        internal Label lblSectionBeam;
        internal Label lblTFS;
        internal Label lblTWS;
        internal Label lblWebSplices;
        internal Label lblWPFS;
        internal Label lblWPWS;
        private bool _contentLoaded;
        /// <summary>
        /// Holds the page's own root element, given to Connect under id 1, which is how the Loaded
        /// handler gets attached.
        /// </summary>
        internal PageSpliceGeometry SpliceGeometry;
        internal Separator sprtGeomerty;
        internal TextBox txtA;
        internal TextBox txtElementName;
        internal TextBox txtESF1;
        internal TextBox txtESF2;
        internal TextBox txtESWH;
        internal TextBox txtESWL;
        internal TextBox txtESWU;
        internal TextBox txtHPFS;
        internal TextBox txtHPWS;
        internal TextBox txtWPFS;
        internal TextBox txtWPWS;
        internal Border rectBeam;
        internal Border rectFlangeSplices;
        internal Border rectWebSplices;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PageSpliceGeometry()
        {
            // img is created before InitializeComponent, so it is never null, whatever the markup
            // later does with the page.
            this.img = new Image();
            this.InitializeComponent();
            // The title is set here and again in SpliceGeometry_Loaded, so the page shows the
            // resource text both before and after it is loaded.
            base.Title = EC3.Properties.Resources.Geometry;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Canvas GetViewCanvas()
        {
            // Returns the canvas of the drawing control. It needs InitializeComponent to have
            // connected PageDrawControl (id 6), or this call throws.
            return this.PageDrawControl.GetCanvas();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnSectionDatabase_Click(object b, RoutedEventArgs c)
        {
            // The database dialogs work on the project bound as DataContext. A page with no
            // ProjectData bound does nothing on click.
            EC3.Data.ProjectData data = base.DataContext as EC3.Data.ProjectData;
            if (data != null)
            {
                data.CallSectionDialog();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnCalculationGeometry_Click(object b, RoutedEventArgs c)
        {
            // The bound project is passed without a null check, so App.Calculate gets null when
            // DataContext is not a ProjectData.
            App.Calculate(base.DataContext as EC3.Data.ProjectData);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnBeam_Click(object b, RoutedEventArgs c)
        {
            // This button ignores DataContext and always edits the beam section of
            // App.mainProject, unlike the two database buttons.
            App.SectionManager.ShowDialog(App.mainProject.Data.Element.SpliceData.BeamSection);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SpliceGeometry_Loaded(object b, RoutedEventArgs c)
        {
            // b is the page itself, because this handler is only attached to the root element
            // connected under id 1.
            base.Title = EC3.Properties.Resources.Geometry;
            // ScalePage gets null if the sender is ever not a Page.
            PageUtils.ScalePage(b as Page);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void txtElementName_TextInput(object b, TextCompositionEventArgs c)
        {
            // Only an empty composed text reports a name change here. Ordinary typing is picked up
            // when focus leaves the box.
            if (c.Text == "")
            {
                // Both name handlers pass the sender as a TextBox. App.OnElementNameChanged reads
                // the name from it, not from txtElementName.
                App.OnElementNameChanged(b as TextBox);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void txtElementName_LostFocus(object b, RoutedEventArgs c)
        {
            // Leaving the box is the main point where an edited element name is sent to the
            // application.
            App.OnElementNameChanged(b as TextBox);
        }

        [MethodImpl(MethodImplOptions.NoInlining), GeneratedCode("PresentationBuildTasks", "4.0.0.0"), DebuggerNonUserCode]
        public void InitializeComponent()
        {
            if (this._contentLoaded)
            {
                return;
            }
            this._contentLoaded = true;
            Application.LoadComponent(this, new Uri("", UriKind.Relative));
        }

        [DebuggerNonUserCode, MethodImpl(MethodImplOptions.NoInlining), GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
        internal Delegate _CreateDelegate(Type delegateType, string handler)
        {
            // Called by the markup loader to bind handler names from XAML to methods on this page
            // by name. Renaming a handler method breaks that binding.
            return Delegate.CreateDelegate(delegateType, this, handler);
        }

        [MethodImpl(MethodImplOptions.NoInlining), DebuggerNonUserCode, GeneratedCode("PresentationBuildTasks", "4.0.0.0"), EditorBrowsable(EditorBrowsableState.Never)]
        void IComponentConnector.Connect(int connectionId, object target)
        {
            // Each id matches one named element in the markup, in document order. Adding, removing
            // or reordering elements in the XAML changes these numbers, so this switch must change
            // with them.
            switch (connectionId)
            {
                // Id 1 is the page root. The Loaded event is attached only here, so scaling and
                // the title reset depend on this case.
                case 1:
                    this.SpliceGeometry = (PageSpliceGeometry) target;
                    this.SpliceGeometry.Loaded += new RoutedEventHandler(this.SpliceGeometry_Loaded);
                    return;

                case 2:
                    this.lblGeometry = (Label) target;
                    return;

                case 3:
                    this.brdDraw = (Border) target;
                    return;

                case 4:
                    this.lblElementName = (Label) target;
                    return;

                case 5:
                    this.txtElementName = (TextBox) target;
                    // txtElementName is the only text box with handlers. The other text boxes and
                    // combo boxes are bound or read elsewhere.
                    this.txtElementName.TextInput += new TextCompositionEventHandler(this.txtElementName_TextInput);
                    this.txtElementName.LostFocus += new RoutedEventHandler(this.txtElementName_LostFocus);
                    return;

                case 6:
                    this.PageDrawControl = (DrawControl) target;
                    return;

                case 7:
                    this.rectBeam = (Border) target;
                    return;

                case 8:
                    this.lblBeam = (Label) target;
                    return;

                case 9:
                    this.lblSectionBeam = (Label) target;
                    return;

                case 10:
                    this.lblMaterialBeam = (Label) target;
                    return;

                case 11:
                    this.cmbSectionBeam = (ComboBox) target;
                    return;

                case 12:
                    this.cmbMaterialBeam = (ComboBox) target;
                    return;

                case 13:
                    this.btnBeam = (Button) target;
                    this.btnBeam.Click += new RoutedEventHandler(this.btnBeam_Click);
                    return;

                case 14:
                    this.lblA = (Label) target;
                    return;

                case 15:
                    this.txtA = (TextBox) target;
                    return;

                // Ids are mixed decimal and hex literals but form one unbroken run from 1 to 62
                // (0x3e).
                case 0x10:
                    this.lblmmA = (Label) target;
                    return;

                case 0x11:
                    this.rectWebSplices = (Border) target;
                    return;

                case 0x12:
                    this.lblWebSplices = (Label) target;
                    return;

                case 0x13:
                    this.lblmmTWS = (Label) target;
                    return;

                case 20:
                    this.lblmmWS = (Label) target;
                    return;

                case 0x15:
                    this.lblmmWP = (Label) target;
                    return;

                case 0x16:
                    this.lblmmESWU = (Label) target;
                    return;

                case 0x17:
                    this.lblmmESWL = (Label) target;
                    return;

                case 0x18:
                    this.lblmmESWH = (Label) target;
                    return;

                case 0x19:
                    this.lblTWS = (Label) target;
                    return;

                case 0x1a:
                    this.lblHPWS = (Label) target;
                    return;

                case 0x1b:
                    this.lblWPWS = (Label) target;
                    return;

                case 0x1c:
                    this.cmbTicknessWS = (ComboBox) target;
                    return;

                case 0x1d:
                    this.txtHPWS = (TextBox) target;
                    return;

                case 30:
                    this.txtWPWS = (TextBox) target;
                    return;

                case 0x1f:
                    this.lblMaterialWS = (Label) target;
                    return;

                case 0x20:
                    this.lblESWU = (Label) target;
                    return;

                case 0x21:
                    this.lblESWL = (Label) target;
                    return;

                case 0x22:
                    this.lblESWH = (Label) target;
                    return;

                case 0x23:
                    this.cmbMaterialsWS = (ComboBox) target;
                    return;

                case 0x24:
                    this.txtESWU = (TextBox) target;
                    return;

                case 0x25:
                    this.txtESWL = (TextBox) target;
                    return;

                case 0x26:
                    this.txtESWH = (TextBox) target;
                    return;

                case 0x27:
                    this.rectFlangeSplices = (Border) target;
                    return;

                case 40:
                    this.lblFlangeSplices = (Label) target;
                    return;

                case 0x29:
                    this.chkOn = (CheckBox) target;
                    return;

                case 0x2a:
                    this.lblTFS = (Label) target;
                    return;

                case 0x2b:
                    this.lblHPFS = (Label) target;
                    return;

                case 0x2c:
                    this.lblWPFS = (Label) target;
                    return;

                case 0x2d:
                    this.lblMaterialFS = (Label) target;
                    return;

                case 0x2e:
                    this.lblESF1 = (Label) target;
                    return;

                case 0x2f:
                    this.lblESF2 = (Label) target;
                    return;

                case 0x30:
                    this.lblmmTFS = (Label) target;
                    return;

                case 0x31:
                    this.lblmmFS = (Label) target;
                    return;

                case 50:
                    this.lblmmFP = (Label) target;
                    return;

                case 0x33:
                    this.lblmmEFS1 = (Label) target;
                    return;

                case 0x34:
                    this.lblmmEFS2 = (Label) target;
                    return;

                case 0x35:
                    this.cmbTicknessFS = (ComboBox) target;
                    return;

                case 0x36:
                    this.txtHPFS = (TextBox) target;
                    return;

                case 0x37:
                    this.txtWPFS = (TextBox) target;
                    return;

                case 0x38:
                    this.cmbMaterialsFS = (ComboBox) target;
                    return;

                case 0x39:
                    this.txtESF1 = (TextBox) target;
                    return;

                case 0x3a:
                    this.txtESF2 = (TextBox) target;
                    return;

                // The three buttons below start the calculation and open the section and material
                // databases. Their handlers are attached here and nowhere else.
                case 0x3b:
                    this.btnCalculationGeometry = (Button) target;
                    this.btnCalculationGeometry.Click += new RoutedEventHandler(this.btnCalculationGeometry_Click);
                    return;

                case 60:
                    this.btnSectionDatabase = (Button) target;
                    this.btnSectionDatabase.Click += new RoutedEventHandler(this.btnSectionDatabase_Click);
                    return;

                case 0x3d:
                    this.btnMaterialDatabase = (Button) target;
                    this.btnMaterialDatabase.Click += new RoutedEventHandler(this.btnMaterialDatabase_Click);
                    return;

                case 0x3e:
                    this.sprtGeomerty = (Separator) target;
                    return;
            }
            // Any id not listed above ends by marking the content as loaded, so a later
            // InitializeComponent call returns without loading again.
            this._contentLoaded = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnMaterialDatabase_Click(object b, RoutedEventArgs c)
        {
            // Same pattern as the section database: without a ProjectData bound, the material
            // dialog is not opened.
            EC3.Data.ProjectData data = base.DataContext as EC3.Data.ProjectData;
            if (data != null)
            {
                data.CallMaterialDialog();
            }
        }
    }
}
