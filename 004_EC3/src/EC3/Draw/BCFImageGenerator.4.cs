using System.Windows.Media.Imaging;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Runtime.CompilerServices;
using EC3.Data;

namespace EC3.Draw
{
    public partial class BCFImageGenerator : ImageGeneratorBase
    {            
        [MethodImpl(MethodImplOptions.NoInlining)]
        void DrawBolts(Canvas Canvas1, EC3.Data.BCFData BCFData)
        {
            // side view of the bolts
            Point Position = new Point();

            // The side view starts at corner point 1, shifted left by the scaled washer thickness
            // so the washer sits outside the plate face.
            Position.X = PIDBBAHLIDPFNCDNJPFGCJNOHPPNJPDEINNN.PathPoints[1].X - BCFData.Bolt.WasherThickness * ELBIGBEOIGDKKGCODKJHEINJGABAEBCMPGEM;
            Position.Y = PIDBBAHLIDPFNCDNJPFGCJNOHPPNJPDEINNN.PathPoints[1].Y + BCFData.Bolt.BoltCirclPosY * ELBIGBEOIGDKKGCODKJHEINJGABAEBCMPGEM;

            EC3Collection<double> boltSpaces = new EC3Collection<double>();
            EC3Collection<double> boltWidths = new EC3Collection<double>();
            // The spacings are scaled once here and shared by both views. An empty list leaves a
            // single row of bolts.
            for (int i = 0; i < BCFData.Bolt.ListSpaces.Count; i++)
                boltSpaces.Add(BCFData.Bolt.ListSpaces[i] * ELBIGBEOIGDKKGCODKJHEINJGABAEBCMPGEM);
            boltWidths.Add(BCFData.Bolt.Width * ELBIGBEOIGDKKGCODKJHEINJGABAEBCMPGEM);

            EGIFAAJLJBFOMAGEOABKGPPEKNHFJIHOAFMK = new Boltmap(Position, Boltmap.BoltmapType.IrregularMap, boltSpaces, boltWidths, BCFData.Bolt.Diameter);
            EGIFAAJLJBFOMAGEOABKGPPEKNHFJIHOAFMK.HoleDiam = BCFData.Bolt.Diameter;
            EGIFAAJLJBFOMAGEOABKGPPEKNHFJIHOAFMK.WasherDiam = BCFData.Bolt.WasherDiameter;
            EGIFAAJLJBFOMAGEOABKGPPEKNHFJIHOAFMK.HeadDiam = BCFData.Bolt.Head;
            // The side-view bolt length includes the washer thickness, which matches the start
            // point being moved left by one washer thickness. Both are scaled.
            EGIFAAJLJBFOMAGEOABKGPPEKNHFJIHOAFMK.BoltLength = BCFData.Bolt.Length * ELBIGBEOIGDKKGCODKJHEINJGABAEBCMPGEM + BCFData.Bolt.WasherThickness * ELBIGBEOIGDKKGCODKJHEINJGABAEBCMPGEM;
            EGIFAAJLJBFOMAGEOABKGPPEKNHFJIHOAFMK.View = Boltmap.ViewType.Left;
            // Both views turn about the same plate origin by the same angle, so they stay aligned
            // with the rotated plate.
            EGIFAAJLJBFOMAGEOABKGPPEKNHFJIHOAFMK.RotationCenter = GetPlateOrigin();
            EGIFAAJLJBFOMAGEOABKGPPEKNHFJIHOAFMK.Rotation = LIDPOHCMNJGBPLHPEGDCNEKGGKBLEODGMGCK;
            EGIFAAJLJBFOMAGEOABKGPPEKNHFJIHOAFMK.Draw(Canvas1);

            // front view of the bolts
            Point BoltCirclePosition = new Point(EFMJFGGHECFGDMEHFIJBMOBLHDAOHLIBCCLA.PathPoints[1].X, EFMJFGGHECFGDMEHFIJBMOBLHDAOHLIBCCLA.PathPoints[1].Y);
            double iBoltWidth = BCFData.Bolt.Width * ELBIGBEOIGDKKGCODKJHEINJGABAEBCMPGEM;

            double iBoltSpacing = 0.0;
            for (int k = 0; k < BCFData.Bolt.ListSpaces.Count; k++)
                iBoltSpacing += BCFData.Bolt.ListSpaces[k] * ELBIGBEOIGDKKGCODKJHEINJGABAEBCMPGEM;

            // Centres the front view on the bolt group: half the total width across and half the
            // summed spacings down. Spacings 60 and 60 at a scale of 2 give 240, so the centre
            // sits 120 below the circle position.
            BoltCirclePosition.X += BCFData.Bolt.BoltCirclPosX * ELBIGBEOIGDKKGCODKJHEINJGABAEBCMPGEM + iBoltWidth / 2d;
            BoltCirclePosition.Y += BCFData.Bolt.BoltCirclPosY * ELBIGBEOIGDKKGCODKJHEINJGABAEBCMPGEM + iBoltSpacing / 2d;

            // Hole diameter is set again after construction, and only this front view gets no
            // washer or head sizes.
            IOMPMJBNBJEDBKBOAIMLELIEAKALEECHFGJP = new Boltmap(BoltCirclePosition, Boltmap.BoltmapType.IrregularMap, boltSpaces, boltWidths, BCFData.Bolt.Diameter);
            IOMPMJBNBJEDBKBOAIMLELIEAKALEECHFGJP.HoleDiam = BCFData.Bolt.Diameter;
            IOMPMJBNBJEDBKBOAIMLELIEAKALEECHFGJP.View = Boltmap.ViewType.Front;
            IOMPMJBNBJEDBKBOAIMLELIEAKALEECHFGJP.RotationCenter = GetPlateOrigin();
            IOMPMJBNBJEDBKBOAIMLELIEAKALEECHFGJP.Rotation = LIDPOHCMNJGBPLHPEGDCNEKGGKBLEODGMGCK;
            IOMPMJBNBJEDBKBOAIMLELIEAKALEECHFGJP.Draw(Canvas1);
        }
       [MethodImpl(MethodImplOptions.NoInlining)]
        Point GetPlateOrigin() // get plate origin
        {
            return new Point(DJEJFJOLPFAGEGFPFCBGACGOLGEIAIADFCCI.X, DJEJFJOLPFAGEGFPFCBGACGOLGEIAIADFCCI.Y);
        }
    }
}
