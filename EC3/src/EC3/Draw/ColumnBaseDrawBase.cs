/*
 * Gives the column-base drawings a fixed sequence: ApplyEdata stores the forces, lets the subclass
 * prepare, draws five views through abstract members, then refreshes the five canvases through
 * DrawManager. The virtual helpers fill in default offsets, scale and flip before reaching the
 * abstract column and section drawers. Two plate helpers mark a plate with a line across it or a
 * point above it. Small static helpers take object arguments, cast them back to their real types
 * and make one call or property read, so a wrong type throws InvalidCastException. The canvases,
 * forces and bolt map are fields shared with the partial foundation code and the subclasses.
 */
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace EC3.Draw
{
    internal abstract partial class ColumnBaseDrawBase
    {
        /// <summary>
        /// Each bolt map the foundation helpers draw replaces this field, so it refers to the
        /// latest one.
        /// </summary>
        protected EC3.Draw.Boltmap boltmap;
        protected EC3.Data.ForcesApply forces;
        /// <summary>
        /// These fields stay null until the five-canvas constructor fills them.
        /// </summary>
        protected System.Windows.Controls.Canvas firstCanvas;
        protected System.Windows.Controls.Canvas secondCanvas;
        protected System.Windows.Controls.Canvas thirdCanvas;
        protected System.Windows.Controls.Canvas fourthCanvas;
        protected System.Windows.Controls.Canvas fifthCanvas;
        protected const double ReferenceWidth = 840.0;
        protected const double ReferenceHeight = 300.0;
        protected bool drawFlag;

        protected abstract Point InsertPoint { get; }

        protected abstract void PrepareDrawing();

        protected abstract void DrawFirstView();

        protected abstract void DrawSecondView();

        protected abstract void DrawThirdView();

        protected abstract void DrawFourthView();

        protected abstract void DrawFifthView();

        protected abstract void DrawColumn(System.Windows.Controls.Canvas canvas, bool withoutWedge, bool flip, System.Windows.Media.SolidColorBrush brush, double offsetX, double offsetY, double scale);

        protected abstract void DrawColumn(System.Windows.Controls.Canvas canvas, bool withoutWedge, bool flip, System.Windows.Media.SolidColorBrush brush, double offsetX, double offsetY);

        protected abstract void DrawSection(System.Windows.Controls.Canvas canvas, System.Windows.Media.SolidColorBrush brush, double offsetX, double offsetY, double scale);

        protected abstract void DrawStif(Point origin, double scale, int direction, ref EC3.Draw.Plate plate, System.Windows.Controls.Canvas canvas, SolidColorBrush brush);

        protected abstract void DrawSectionStiffeners(System.Windows.Controls.Canvas canvas);

        /// <summary>
        /// Storing the forces before any drawing step lets overrides that read forces see this
        /// call's values.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void ApplyEdata(EC3.Data.ColBaseParentData colBaseParentData, EC3.Data.ForcesApply forcesApply)
        {

            this.forces = forcesApply;

            // Preparation runs before any view is drawn. Views one to four go through the static
            // Invoke helpers, which dispatch to the subclass overrides.
            InvokePrepareDrawing(this);

            InvokeDrawFirstView(this);
            InvokeDrawSecondView(this);
            InvokeDrawThirdView(this);
            InvokeDrawFourthView(this);

            // The fifth view is called directly. Because it is abstract, it still runs the
            // subclass override.
            DrawFifthView();

            // Canvases are refreshed only after all five views are drawn, in field order first to
            // fifth.
            UpdateCanvas(firstCanvas);
            UpdateCanvas(secondCanvas);
            UpdateCanvas(thirdCanvas);
            UpdateCanvas(fourthCanvas);
            UpdateCanvas(fifthCanvas);
        }

        /// <summary>
        /// Uses zero offsets and multiplier 1. InvokeDrawColumn reaches the six-argument overload
        /// below, which then calls the abstract drawer.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
protected virtual void DrawColumn(Canvas canvas, bool withoutWedge, SolidColorBrush solidColorBrush) {
            var drawBase = this;
            double offsetX = 0;
            double offsetY = 0;
            double lengthMultiplier = 1;
            InvokeDrawColumn(
                drawBase,
                canvas,
                withoutWedge,
                solidColorBrush,
                offsetX,
                offsetY,
                lengthMultiplier);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
protected virtual void DrawColumn(Canvas canvas, bool withoutWedge, SolidColorBrush brush, double offsetX, double offsetY, double lengthMultiplier) {
            DrawColumn(canvas, withoutWedge, false, brush, offsetX, offsetY, lengthMultiplier);
        }

        /// <summary>
        /// Zero offsets and scale 1 are forwarded through InvokeDrawSection to the abstract
        /// five-argument DrawSection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
protected virtual void DrawSection(Canvas canvas, SolidColorBrush brush) {
            double offsetX = 0;
            double offsetY = 0;
            InvokeDrawSection(this, canvas, brush, offsetX, offsetY, 1d);
        }

        /// <summary>
        /// This hook draws nothing unless a subclass overrides it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
protected virtual void DrawAdditional(EC3.Data.ColBaseParentData data, Point origin, Canvas canvas, double scale)
        {
        }

        /// <summary>
        /// Always passes false, so the line is measured from the plate's Height.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
protected void DrawPlateLine(EC3.Draw.Plate plate, Canvas canvas, double scale) {
            this.DrawPlateLine(plate, canvas, false, scale);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
protected void DrawPlateLine(EC3.Draw.Plate plate, Canvas canvas, bool useWidth, double scale) {
            // Nothing is drawn when this call returns false.
            if (!OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(1168))
                return;
            // halfLength is the plate's Height, or its Width when useWidth is true. It is scaled
            // and laid off on both sides of the insertion point, so the line is twice that long.
            double halfLength = GetPlateHeight(plate);
            if (useWidth)
                halfLength = GetPlateWidth(plate);
            double x1 = GetPlateInsertionPoint(plate).X - halfLength * scale;
            Point insertionPoint1 = GetPlateInsertionPoint(plate);
            // Both ends lie half the plate's Thick below the insertion point's Y, and Thick is not
            // scaled. Insertion (100, 50), Height 20, scale 2 and Thick 4 give ends (60, 48) and
            // (140, 48).
            Point point1 = new Point(x1, insertionPoint1.Y - GetPlateThick(plate) / 2.0);
            double x2 = GetPlateInsertionPoint(plate).X + halfLength * scale;
            Point point2 = new Point(x2, GetPlateInsertionPoint(plate).Y - GetPlateThick(plate) / 2.0);
            BraveRex.OldControls.Marks shape = new BraveRex.OldControls.Marks(point1, point2, OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(14720), (BraveRex.OldControls.Marks.Position)1);
            DrawShape(shape, canvas);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
protected void DrawPlatePoint(EC3.Draw.Plate plate, Canvas canvas, double scale) {
            double x = GetPlateInsertionPoint(plate).X;
            Point insertionPoint2 = GetPlateInsertionPoint(plate);
            // The point lies Height times scale in -Y from the insertion point, and Thick plays no
            // part here. Insertion Y 50, Height 20 and scale 2 give Y 10.
            double y = insertionPoint2.Y - plate.Height * scale;
            BraveRex.OldControls.Marks shape = new BraveRex.OldControls.Marks(new Point(x, y), OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(14726));
            DrawShape(shape, canvas);
        }

        /// <summary>
        /// Runs the two setup calls in this order. The five-canvas constructor chains here, so they
        /// also run before its canvases are assigned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
protected ColumnBaseDrawBase() {
            InitializeRuntime();
            gep(this);
        }

        /// <summary>
        /// The canvases of the five input pages, in the order the draw manager hands them over:
        /// geometry, stiffeners, connectors, foundation and forces. The views draw them as the
        /// layout sizes them: the first view the geometry, the second the connectors (elevation
        /// height), the third the foundation (foundation plate and grout), the fourth the
        /// stiffeners (three times scale), the fifth the forces.
        /// </summary>
        protected ColumnBaseDrawBase(Canvas geometry, Canvas stiffeners, Canvas connectors, Canvas foundation, Canvas forces)
            : this()
        {
            firstCanvas = geometry;
            secondCanvas = connectors;
            thirdCanvas = foundation;
            fourthCanvas = stiffeners;
            fifthCanvas = forces;
        }

        /// <summary>
        /// Each Invoke helper casts its object argument back to ColumnBaseDrawBase and calls the
        /// matching member, so the subclass override runs. Any other type throws
        /// InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
internal static
        void InvokePrepareDrawing(object target)
        {
            ((ColumnBaseDrawBase)target).PrepareDrawing();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
internal static
        void InvokeDrawFirstView(object target)
        {
            ((ColumnBaseDrawBase)target).DrawFirstView();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
internal static
        void InvokeDrawSecondView(object target)
        {
            ((ColumnBaseDrawBase)target).DrawSecondView();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
internal static
        void InvokeDrawThirdView(object target)
        {
            ((ColumnBaseDrawBase)target).DrawThirdView();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
internal static
        void InvokeDrawFourthView(object target)
        {
            ((ColumnBaseDrawBase)target).DrawFourthView();
        }

        /// <summary>
        /// A null canvas field casts to null without throwing and is passed to DrawManager as is.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
internal static
        void UpdateCanvas(object canvas)
        {
            EC3.Draw.DrawManager.UpdateCanvas((System.Windows.Controls.Canvas)canvas);
        }

        /// <summary>
        /// Calls the six-argument virtual DrawColumn, so a subclass override of it runs in place of
        /// the flip-false default.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
internal static
        void InvokeDrawColumn(object drawing, object canvas, bool withoutWedge, object brush, double offsetX, double offsetY, double scale)
        {
            ((ColumnBaseDrawBase)drawing).DrawColumn((System.Windows.Controls.Canvas)canvas, withoutWedge, (System.Windows.Media.SolidColorBrush)brush, offsetX, offsetY, scale);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
internal static
        void InvokeDrawSection(object drawing, object canvas, object brush, double offsetX, double offsetY, double scale)
        {
            ((ColumnBaseDrawBase)drawing).DrawSection((System.Windows.Controls.Canvas)canvas, (System.Windows.Media.SolidColorBrush)brush, offsetX, offsetY, scale);
        }

        /// <summary>
        /// These Plate getters serve DrawPlateLine and DrawPlatePoint. A null target casts without
        /// error but throws NullReferenceException on the property read.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
internal static
        double GetPlateHeight(object target)
        {
            return ((EC3.Draw.Plate)target).Height;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
internal static
        double GetPlateWidth(object target)
        {
            return ((EC3.Draw.Plate)target).Width;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
internal static
        Point GetPlateInsertionPoint(object target)
        {
            return ((EC3.Draw.Plate)target).InsertionPoint;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
internal static
        double GetPlateThick(object target)
        {
            return ((EC3.Draw.Plate)target).Thick;
        }

        /// <summary>
        /// Both casts must match the real types, or InvalidCastException is thrown before drawing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
internal static
        void DrawShape(object target, object canvas)
        {
            ((BraveRex.OldControls.Marks)target).Draw((System.Windows.Controls.Canvas)canvas);
        }

        /// <summary>
        /// Makes one static call, and both constructors run it before gep.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
internal static
        void InitializeRuntime()
        {
            PDPHLLHNKJMIDMCAEKLBNDDOBDBNNAPHNCKH.OOLGACIPNHKMMHEGJDGFLKCBAHHMBKHANPGO.SLV0fFIsptsZtjvFft17();
        }


    }
}
