/*
 * Renders a column-base drawing into image bytes. GetImageByData accepts only ColBaseParentData
 * and stores it, then lets the subclass prepare the canvas before calling DrawImage. DrawImage's
 * default order is column, section, anchor bolts and dimensions, each drawn through an abstract
 * hook that a subclass implements. The finished canvas is wrapped in a Viewbox, laid out at its
 * own size and saved. The mark and label helpers place Marks relative to a plate's insertion point
 * for subclasses to call.
 */
using EC3.Data;
using BraveRex.Data;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Media;
using BraveRex.OldControls;

namespace EC3.Draw
{
    public abstract class ColBaseParentImageGenerator : ImageGeneratorBase
    {
        /// <summary>
        /// Set on each GetImageByData call before any drawing hook runs.
        /// </summary>
        private ColBaseParentData mData;
        protected abstract void DrawImageDimmension(Canvas cvs);
        protected abstract void DrawColumn(Canvas cvs, bool isForces, SolidColorBrush drawColor, double dx, double dy, double scaleFact);
        protected abstract void DrawSection(Canvas cvs, SolidColorBrush columnColor, double dx, double dy, double scaleFact);
        protected abstract void DrawAnhorBolt(Canvas cvs, SolidColorBrush drawColor);
        protected abstract void DrawStif(System.Windows.Point ins, double zoom, int isLeft, ref Plate st, Canvas cvs, SolidColorBrush drawColor);
        protected abstract void DrawSectionStiffeners(Canvas cvs);
        protected abstract void FindImageCanvas_data(Canvas cvs);

        protected virtual void DrawImage(Canvas cvs)
        {
            DrawColumn(cvs, false, Brushes.Black);
            DrawSection(cvs, Brushes.Black);
            DrawAnhorBolt(cvs, Brushes.Black);
            DrawImageDimmension(cvs);
        }
        /// <summary>
        /// These short overloads draw with no offset and a scale of 1.
        /// </summary>
        protected virtual void DrawColumn(Canvas cvs, bool isForces, SolidColorBrush drawColor)
        {
            DrawColumn(cvs, isForces, drawColor, 0, 0, 1);
        }
        protected virtual void DrawSection(Canvas cvs, SolidColorBrush columnColor)
        {
            DrawSection(cvs, columnColor, 0, 0, 1);
        }
        /// <summary>
        /// Returns the origin (0,0) unless a subclass overrides it.
        /// </summary>
        protected virtual System.Windows.Point InsertPoint
        {
            get
            {
                return new System.Windows.Point();
            }
        }

        public override byte[] GetImageByData(BaseData data)
        {
            ColBaseParentData colData = data as ColBaseParentData;
            // Any other data type, or null, yields null instead of an image.
            if (colData == null)
                return null;
            mData = colData;

            Canvas cvs = new Canvas();
            // Runs before DrawImage so the canvas is prepared before any shapes are added.
            FindImageCanvas_data(cvs);
            DrawImage(cvs);
            Viewbox viewBox = GetViewboxFromCanvas(cvs);
            Size size = new Size(viewBox.Width, viewBox.Height);
            // Measure and Arrange give the Viewbox a layout at its own size before it is saved to
            // bytes.
            viewBox.Measure(size);
            viewBox.Arrange(new Rect(size));
            return SaveCanvasToByteArray(viewBox);
        }


        protected void DrawSectionMarks(Plate plate,Canvas canvas,double coeff )
        {
            DrawSectionMarks(plate,canvas, false, coeff);
        }
        /// <summary>
        /// The mark spans Dx*coeff on each side of the insertion point, at Y minus half the
        /// thickness. For example, Height 200 and coeff 0.5 give a line from X-100 to X+100.
        /// Passing isWith uses Width instead of Height.
        /// </summary>
        protected void DrawSectionMarks(Plate plate,Canvas canvas, bool isWith,double coeff)
        {
            double Dx = plate.Height;

            if (isWith)
                Dx = plate.Width;

            Marks line = new Marks(new System.Windows.Point(plate.InsertionPoint.X - Dx * coeff, plate.InsertionPoint.Y - plate.Thick / 2),
                    new System.Windows.Point(plate.InsertionPoint.X + Dx * coeff, plate.InsertionPoint.Y - plate.Thick / 2),
                    OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(14720), (Marks.Position)1);
            line.Draw(canvas);
        }
        protected void DrawSectionLabel(Plate plate, Canvas canvas, double coeff)
        {
            // The label sits at the insertion point's X, offset from its Y by Height*coeff.
            Marks line = new Marks(new System.Windows.Point(plate.InsertionPoint.X, plate.InsertionPoint.Y - plate.Height * coeff),
            OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(14726));
            line.Draw(canvas);
        }
    }
}
