/*
 * Checks the web of the smaller apex beam against the flange forces from the upper and lower apex
 * stiffeners, only when the axial force is compressive. DoCalc picks the governing section,
 * derives a lever arm and eccentricity from the stiffeners, and splits axial force and moment into
 * two flange forces. For each flanged stiffener it computes crushing, buckling and web resistances
 * and compares the smallest with the force, writing the results into the passed result object.
 * GoverningResistance separately caps a resistance by an optional positive limit.
 */
using System;
using System.Windows;

using EC3.Data;
using BraveRex.Data;

namespace EC3.Calc
{
	public partial class ApexCalc : BaseCalc
	{
		/// <summary>Do the web check for the flanges of the apex stiffeners.</summary>
		private void DoCalc(ref StiffenerWebCheck res, ApexData data, ApexForces frcs, double gamma_Mo, double gamma_M1)
		{
			bool upperFlange, lowerFlange;
			double fy, E, h, r_c, tf, tw, d_wc;
			int type;
			double stiffHeight, offset, thick, leverArm, ecc;
			double F_upper, F_lower;
			double Crush_low, Buckl_low, Web_low, Crush_up, Buckl_up, Web_up;
			double F_low, F_up, Ratio_low, Ratio_up;
			double beta_Rad, alpha_Rad, t_fb, b_eff, omega, rho, lamda_p;
			Section sec;
			Material mat;

			// Returns at once, leaving res unchanged, unless this call with 104 returns true.
			if (!OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(104)) {
				return;
			}

			upperFlange = data.StiffenerUpper.IsPresent && data.StiffenerUpper.IsFalnge;
			lowerFlange = data.StiffenerLower.IsPresent ? data.StiffenerLower.IsFalnge : false;

			if (data.Beam1Section.Selected == null || data.Beam2Section.Selected == null) {
				return;
			}
			if (data.Beam1Material.Selected == null || data.Beam2Material.Selected == null) {
				return;
			}
			// Zero or tensile axial force leaves res unchanged, so -NBarForce below is always
			// positive.
			if (frcs.Forces.NBarForce >= 0d) {
				return;
			}

			// the smaller of the two sections governs
			if ((double)data.Beam1Section.Selected.H < (double)data.Beam2Section.Selected.H) {
				sec = data.Beam1Section.Selected;
				mat = data.Beam1Material.Selected;
			}else {
				sec = data.Beam2Section.Selected;
				mat = data.Beam2Material.Selected;
			}

			fy = mat.GetResistance(sec);
			E = (double)mat.Young;
			h = (double)sec.H;
			r_c = (double)sec.RA;
			type = sec.Type;
			// For section type -1 the root radius is scaled by √2 before it enters d_wc and b_eff.
			if (type == -1) {
				r_c *= Math.Sqrt(2d);
			}
			tf = (double)sec.ES;
			tw = (double)sec.EA;
			// d_wc is the web depth left between the two flanges and their root radii.
			d_wc = h - 2d * (tf + r_c);

			stiffHeight = 0d;
			offset = 0d;
			thick = tf;
			leverArm = h;
			if (data.StiffenerUpper.IsPresent && data.StiffenerUpper.IsFalnge) {
				stiffHeight = data.StiffenerUpper.Height;
				leverArm += data.StiffenerUpper.Height;
				thick = Math.Max(thick, data.StiffenerUpper.FlangeThickness);
			}
			if (data.StiffenerLower.IsPresent && data.StiffenerLower.IsFalnge) {
				offset = data.StiffenerLower.Height;
				leverArm += data.StiffenerLower.Height;
				thick = Math.Max(thick, data.StiffenerLower.FlangeThickness);
			}
			// The lever arm spans the section plus any flanged stiffener heights, less the
			// thickest flange; e.g. h=300, upper height 200, flange thicknesses 10 and 12 give
			// 488.
			leverArm -= thick;
			ecc = Math.Abs(stiffHeight - offset) / 2d;

			// Half the axial force goes to each flange, and the moment plus axial force times
			// eccentricity acts as a couple over the lever arm: with N=-100, M=20, ecc=0 and lever
			// arm 0.5, the upper force is 50-40=10 and the lower 50+40=90.
			F_upper = -frcs.Forces.NBarForce / 2d - (-frcs.Forces.NBarForce * ecc + frcs.Forces.Moment) / leverArm;
			F_lower = -frcs.Forces.NBarForce / 2d + (-frcs.Forces.NBarForce * ecc + frcs.Forces.Moment) / leverArm;

			alpha_Rad = Utils.ConvertAngle(data.alpha, false);

			if (lowerFlange) {
				beta_Rad = Utils.ConvertAngle(90d - data.gammaLow, false);
				t_fb = data.StiffenerLower.FlangeThickness;
				data.StiffenerLower.Refresh();

				b_eff = t_fb + 2d * Math.Sqrt(2d) * data.WeldThickStiffLower + 5d * (tf + r_c);
				omega = 1d / Math.Sqrt(1d + 5.2 * Math.Pow(b_eff * tw / (double)sec.Avy, 2d));
				rho = 1d;
				lamda_p = 0.932 * Math.Sqrt(b_eff * d_wc * fy / (E * Math.Pow(tw, 2d)));
				// rho stays 1 up to a slenderness of 0.72 and reduces above it, e.g. lamda_p=1.0
				// gives rho=0.8.
				if (lamda_p > 0.72) {
					rho = (lamda_p - 0.2) / Math.Pow(lamda_p, 2d);
				}

				// Crushing and buckling differ only by rho and the partial factor; both are scaled
				// by sin(beta)/cos(beta-alpha) from the stiffener and apex angles.
				Crush_low = omega * b_eff * tw * fy / gamma_Mo * Math.Sin(beta_Rad) / Math.Cos(beta_Rad - alpha_Rad);
				Buckl_low = omega * b_eff * rho * tw * fy / gamma_M1 * Math.Sin(beta_Rad) / Math.Cos(beta_Rad - alpha_Rad);
				Web_low = leverArm * tw * fy * Math.Sin(beta_Rad) / gamma_Mo;

				F_low = Math.Abs(F_lower);
				res.LowerCrushing = Math.Abs(Crush_low);
				res.LowerBuckling = Math.Abs(Buckl_low);
				res.LowerWeb = Math.Abs(Web_low);
				// The governing resistance is the smallest of the three, stored as a magnitude; a
				// ratio above 1 means the force exceeds it.
				res.LowerResistance = Math.Abs(Math.Min(Math.Min(Crush_low, Buckl_low), Web_low));
				Ratio_low = F_low / res.LowerResistance;
				res.LowerForce = F_low;
				res.LowerRatio = Ratio_low;
			}

			// The upper flange repeats the lower check with its own angle, flange thickness and
			// weld, against F_upper.
			if (upperFlange) {
				beta_Rad = Utils.ConvertAngle(90d - data.gammaUp, false);
				t_fb = data.StiffenerUpper.FlangeThickness;
				data.StiffenerUpper.Refresh();

				b_eff = t_fb + 2d * Math.Sqrt(2d) * data.WeldThickStiffUpper + 5d * (tf + r_c);
				omega = 1d / Math.Sqrt(1d + 5.2 * Math.Pow(b_eff * tw / (double)sec.Avy, 2d));
				rho = 1d;
				lamda_p = 0.932 * Math.Sqrt(b_eff * d_wc * fy / (E * Math.Pow(tw, 2d)));
				if (lamda_p > 0.72) {
					rho = (lamda_p - 0.2) / Math.Pow(lamda_p, 2d);
				}

				Crush_up = omega * b_eff * tw * fy / gamma_Mo * Math.Sin(beta_Rad) / Math.Cos(beta_Rad - alpha_Rad);
				Buckl_up = omega * b_eff * rho * tw * fy / gamma_M1 * Math.Sin(beta_Rad) / Math.Cos(beta_Rad - alpha_Rad);
				Web_up = leverArm * tw * fy * Math.Sin(beta_Rad) / gamma_Mo;

				F_up = Math.Abs(F_upper);
				res.SetUpperCrushing(Math.Abs(Crush_up));
				res.UpperBuckling = Math.Abs(Buckl_up);
				res.UpperWeb = Math.Abs(Web_up);
				res.UpperResistance = Math.Abs(Math.Min(Math.Min(Crush_up, Buckl_up), Web_up));
				Ratio_up = F_up / res.UpperResistance;
				res.UpperForce = F_up;
				res.UpperRatio = Ratio_up;
			}
		}

		/// <summary>Returns the resistance, reduced to the limit where a limit is given.</summary>
		private double GoverningResistance(ResistanceLimits b)
		{
			double value = b.Resistance;
			// A limit of zero or less counts as none; e.g. resistance 120 with limit 100 returns
			// 100.
			if (b.Limit > 0d) {
				value = Math.Min(b.Resistance, b.Limit);
			}
			return value;
		}
	}
}
