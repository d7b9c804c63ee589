using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
namespace BraveRex.OldControls
{
    public class DrawCanvasUtils
    {
        /// <summary>
        /// caculate the point x and y when zoom.
        /// </summary>
        /// <param name="insP">inserted point</param>
        /// <param name="transPoint">trans point</param>
        /// <param name="scaleFack">multiply fack, the result in new scale / the result in old scale</param>
        public static void ModifyTransPoint(Point insP, ref Point transPoint, double scaleFack)
        {
            // Scales the offset from insP by scaleFack, so insP stays put: insP (10,10),
            // transPoint (4,4) and factor 2 give (-2,-2).
            Point resultP = transPoint;
            resultP.X = insP.X - (insP.X - resultP.X) * scaleFack;
            resultP.Y = insP.Y - (insP.Y - resultP.Y) * scaleFack;
            transPoint = resultP;
        }
        /// <summary>
        /// get the text block width and height.
        /// </summary>
        /// <param name="tb">text block</param>
        /// <param name="textLength">text block width caculated</param>
        /// <param name="textHeight">text block height caculated</param>
        public static void GetTextBlockSize(TextBlock tb, ref double textLength, ref double textHeight)
        {
            TextBlock viewtb;
            if (tb == null)
                viewtb = new TextBlock();
            else
                viewtb = tb;
            // Infinite available size measures the natural unwrapped size; a null tb measures a
            // new, empty TextBlock.
            viewtb.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
            Size desiredSize = viewtb.DesiredSize;
            textLength = desiredSize.Width;
            textHeight = desiredSize.Height;
        }
        /// <summary>
        /// get points array.
        /// </summary>
        /// <param name="radius">circle radius</param>
        /// <param name="rotAng">circle rotate ng</param>
        /// <param name="center">circle center</param>
        /// <param name="count">circle points count</param>
        public static List<Point> GetCirclePoints(double radius, double rotAng, Point center, int count) {
            List<Point> pts;
            pts = new List<Point>();
    	    pts.Clear();
		    // A count of zero gives an infinite step, but the loop never runs and the list comes
		    // back empty.
		    double angleBetweenPoints = 2 * Math.PI / count;
		    // rotAng is in degrees and places the first point.
		    double angle = rotAng / 180 * Math.PI;
		    Point oldPoint = new Point(0, 0);
		    for (int i = 0; i < count; i++) {
			    // WPF's Y axis points down, so growing angles run clockwise on screen: radius 1,
			    // center (0,0) and count 4 give about (1,0), (0,1), (-1,0), (0,-1).
			    oldPoint.X = center.X + radius * Math.Cos(angle);
			    oldPoint.Y = center.Y + radius * Math.Sin(angle);
                pts.Add(new Point(oldPoint.X, oldPoint.Y));
			    angle += angleBetweenPoints;
		    }
		    return pts;
        }
    }
}
