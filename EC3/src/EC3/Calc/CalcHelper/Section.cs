/*
 * Builds a cross-section from rectangles, each placed by its centroid's offset from a common
 * reference edge. It sums their area, first moment and second moment, subtracting holes, to get
 * the centroid, the inertia about the centroid and a plastic modulus.
 */
namespace EC3.Calc.CalcHelper {
	using System.Collections.Generic;
	using System.Xml.Serialization;
	using System.Windows.Forms;


	public partial class RectangleShape: Shape {
		double h;
		double b;
		/// <summary>
		/// This is the offset of the rectangle's own centroid from the section's reference edge, so
		/// GetSy and GetJy are measured about that edge.
		/// </summary>
		double z0;
		public double H
		{
			get
			{
				return h;
			}
		}
		public double B {
			get {
				return b;
			}
		}
		public double Z0 {
			get {
				return z0;
			}
		}
		public double GetA() {
			return b * h;
		}
		public double GetSy() {
			return b * h * z0;
		}
		/// <summary>
		/// The rectangle's own inertia b·h³/12 is added to the parallel-axis term A·z0², so sums
		/// over many rectangles stay about the same edge.
		/// </summary>
		public double GetJy() {
			return b * h * h * h / 12 + b * h * z0 * z0;
		}
	}

	public class CSection {
		private List<RectangleShape> positives;

		private List<RectangleShape> negatives;

		public CSection() {
			positives = new List<RectangleShape>();
			negatives = new List<RectangleShape>();
		}

		public void AddRectangle(double h, double b, double z0) {
			positives.Add(new RectangleShape(h, b, z0));
		}

		public void AddRectangle(RectangleShape r) {
			positives.Add(r);
		}

		public void AddHole(RectangleShape r) {
			negatives.Add(r);
		}
		/// <summary>
		///计算横截面积
		/// </summary>
		public double GetA() {
			double result = 0;
			for (int i = 0; i < positives.Count; i++) {
				result += positives[i].GetA();
			}

			for (int i = 0; i < negatives.Count; i++) {
				result -= negatives[i].GetA();
			}

			return result;
		}

		/// <summary>
		/// 计算横截面静矩
		/// </summary>
		public double GetSy() {
			double result = 0;
			for (int i = 0; i < positives.Count; i++) {
				result += positives[i].GetSy();
			}

			for (int i = 0; i < negatives.Count; i++) {
				result -= negatives[i].GetSy();
			}

			return result;
		}

		/// <summary>
		/// 求形心到顶边的距离
		/// </summary>
		public double Getz0() {
			// With no rectangles, A is 0 and the double division gives NaN.
			return GetSy() / GetA();
		}

		/// <summary>
		/// 截面的惯性矩
		/// </summary>
		public double GetJy0() {
			double c = 0;
			double A = GetA(), S = GetSy(), z0 = S / A;
			for (int i = 0; i < positives.Count; i++) {
				c += positives[i].GetJy();
			}

			for (int i = 0; i < negatives.Count; i++) {
				c -= negatives[i].GetJy();
			}

			// The parallel-axis rule moves the summed edge inertia to the centroid: J about the
			// edge minus A·z0².
			return c - A * z0 * z0;
		}

		/// <summary>
		/// 截面的抵抗矩
		/// </summary>
		public double GetWpl() {
			// Only positives are used, so holes are ignored, and the rectangles are taken as
			// stacked in list order from the reference edge.
			double A = 0;
			double Sy = 0;
			for (int i = 0; i < positives.Count; i++) {
				A += positives[i].GetA();
				Sy += positives[i].GetSy();
			}
			double half = 0.5 * A;
			double holdon = 0;
			int j = 0;
			double z0 = Sy / A;
			double bottom = 0;
			double bz01 = 0;
			for (int i = 0; i < positives.Count; i++) {
				bottom += positives[i].H;
				holdon += positives[i].GetA();
				if (holdon > half) {
					RectangleShape IndexShape = positives[i];
					// The area past half, divided by the width, is the depth of the part of
					// rectangle i that lies beyond the half-area line.
					bz01 = (holdon - half) / IndexShape.B;
					break;
				}
				j++;
			}
			CSection csection = new CSection();
			for (int n = positives.Count - 1; n >= j; n--) {
				if (n == j) {
					// This is the strip's centroid measured from the section centroid z0, since
					// bottom is the far edge of rectangle j.
					csection.AddRectangle(bz01, positives[n].B, bottom - 0.5 * bz01 - z0);
				} else {
					csection.AddRectangle(positives[n].H, positives[n].B, positives[n].Z0 - z0);
				}
			}
			// The result doubles the first moment of the far half. For example, one rectangle with
			// h=10, b=2, z0=5 gives half=10, bz01=5, a strip offset of 2.5 and Sy=25, so the
			// result is 50, which equals b·h²/4.
			return 2 * csection.GetSy();
		}
	}
}
