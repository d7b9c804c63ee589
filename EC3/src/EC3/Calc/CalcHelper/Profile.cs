/*
 * Collects a section's geometry and a material's strength figures into one object. The constructor
 * copies each section value as a double and fills in the strong-axis plastic modulus itself when
 * the section gives zero. Resistance comes from the material and depends on the section it is
 * given. Only H and Tf can change after construction; every other value is fixed once the
 * constructor ends.
 */
using System;
using BraveRex.Data;

namespace EC3.Calc.CalcHelper
{
	/// <summary>
	/// Class containing information about a profile
	/// </summary>
	public class Profile
	{
		#region Fields

		protected double h;
		private double w;
		private double avz;
		private double avy;
		private double tw;
		private double tf;
		private double resistance;
		private double max;
		private string description = "";
		private double area;
		private double embeded;

		private double ra;

		private int type;

		#endregion Fields

		public int Type
		{
			get { return this.type; }
		}

		/// <summary>
		/// Returns the section's MSY value, or the value the constructor derived when the section
		/// gave zero.
		/// </summary>
		public double MSY
		{
			get { return this.embeded; }
		}
		/// <summary>
		/// Setting H, like Tf, does not update MSY, A, Avy or Avz, which are fixed in the
		/// constructor.
		/// </summary>
		public double H
		{
			get { return this.h; }
			set { this.h = value; }
		}

		public double W
		{
			get { return this.w; }
		}

		public double Ra
		{
			get { return this.ra; }
		}

		public double Tf
		{
			get { return this.tf; }
			set { this.tf = value; }
		}

		public double Tw
		{
			get { return this.tw; }
		}

		public double A
		{
			get { return this.area; }
		}

		public double Avy
		{
			get { return this.avy; }
		}

		public double Avz
		{
			get { return this.avz; }
		}

		public double Resistance
		{
			get { return this.resistance; }
		}

		public double Maximum
		{
			get { return this.max; }
		}

		public string MaterialDescription
		{
			get { return this.description; }
		}

		public Profile(Section section, Material material)
		{
			// Fetch useful section parameters
			this.type = section.Type;
			this.h = (double)section.H;
			this.w = (double)section.B;
			this.ra = (double)section.RA;
			this.tf = (double)section.ES;
			this.tw = (double)section.EA;
			this.area = (double)section.SX;
			this.avy = (double)section.Avy;
			this.avz = (double)section.Avz;
			this.embeded = (double)section.MSY;

			if (embeded == 0)
			{
				// The plastic modulus about the strong axis, as Section.MSY gives it: outer wh²/4
				// minus inner (w−2tw)(h−2tf)²/4; e.g. w=100, h=200, tw=5, tf=10 gives
				// 1000000−729000 = 271000.
				embeded = (w * Math.Pow(h, 2) - (w - tw * 2) * Math.Pow(h - tf * 2, 2)) / 4;
			}

			// Fetch useful material parameters
			resistance = material.GetResistance(section);
			max = (double)material.Maximum;
			this.description = material.Description;
		}
	}
}
