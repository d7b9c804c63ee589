using System;

namespace EC3.Calc {
	/// <summary>
	/// Classe che contiene campi e metodi statici di uso generico
	/// per le librerie di calcolo di resistenza dei profili.
	/// </summary>
	public partial class CalcUtils {
		/// <summary>
		/// Coefficiente di sicurezza M0.
		/// </summary>
		public static double _yM0;
		/// <summary>
		/// Coefficiente di sicurezza M1.
		/// </summary>
		public static double _yM1;
		/// <summary>
		/// Coefficiente di sicurezza M2.
		/// </summary>
		public static double _yM2;
		/// <summary>
		/// Verifica che la distanza non sia inferiore al minimo
		/// e non superi i massimi indicati (ignorati se non positivi)
		/// </summary>
		/// <param name="dist">Distanza da verificare</param>
		/// <param name="minDist">Distanza minima</param>
		/// <param name="maxDist1">Prima distanza massima</param>
		/// <param name="maxDist2">Seconda distanza massima</param>
		private static bool CheckDistance(double dist, double minDist, double maxDist1, double maxDist2) {
			// A point equal to the minimum or to a maximum passes, since only strict comparisons
			// fail.
			if(dist < minDist)
				return false;
			// A non-positive maximum means no upper limit, which is how -1 disables a bound below.
			if(maxDist1 > 0 && dist > maxDist1)
				return false;
			if(maxDist2 > 0 && dist > maxDist2)
				return false;
			return true;
		}
		/// <summary>
		/// Verifica le distanze minime e massime dei fori dai bordi e tra i fori
		/// in base alla condizione di corrosione dell'elemento
		/// </summary>
		/// <param name="objBolt">struct che contiene i dati del bullone</param>
		public static bool VerificationBoltSpasing(CalcUtils.BoltDataVerifycation objBolt) {
			const double EDGE_FACTOR = 1.2;
			const double SPACE_FACTOR = 2.2;
			bool blFlagOk = true;
			double dblTickness = objBolt.tickPlate;
			double edgeMax1;
			double edgeMax2;
			double spaceMax;
			// Indexes
			int iSpace;
			int iColumnSpace;
			switch(objBolt.issueData.Element.CodeParameters.CorrosiveCondition) {
				case EC3.Data.CorrosiveCondition.ExposeAtmospheric:
					// Acciaio esposto agli agenti atmosferici
					edgeMax1 = 4.0 * dblTickness + 40.0;
					edgeMax2 = -1;
					spaceMax = 200.0;
					break;
				case EC3.Data.CorrosiveCondition.NotExposeAtmospheric:
					// Acciaio non esposto: nessun limite massimo ai bordi
					edgeMax1 = -1;
					edgeMax2 = -1;
					spaceMax = 200.0;
					break;
				case EC3.Data.CorrosiveCondition.EN10025_5:
					// Acciaio secondo EN 10025-5
					edgeMax1 = Math.Max(8.0 * dblTickness, 125.0);
					edgeMax2 = -1;
					spaceMax = 175.0;
					break;
				default:
					// An unknown corrosion condition skips every check and reports the layout as
					// valid.
					return blFlagOk;
			}
			// Verifica delle distanze dai bordi
			if(!CheckDistance(objBolt.distUpper, EDGE_FACTOR * objBolt.blotDiamHole, edgeMax1, edgeMax2))
				blFlagOk = false;
			if(!CheckDistance(objBolt.distLower, EDGE_FACTOR * objBolt.blotDiamHole, edgeMax1, edgeMax2))
				blFlagOk = false;
			if(!CheckDistance(objBolt.distSide, EDGE_FACTOR * objBolt.blotDiamHole, edgeMax1, edgeMax2))
				blFlagOk = false;
			if(!CheckDistance(objBolt.distSideRight, EDGE_FACTOR * objBolt.blotDiamHole, edgeMax1, edgeMax2))
				blFlagOk = false;
			// Verifica che le distanze tra i bulloni siano corrette
			if(objBolt.ListSpaces != null) {
				// Imposto la variabile al primo elemento
				iSpace = 0;
				while(iSpace < objBolt.ListSpaces.Count) {
					// Verifica sull'elemento corrente
					if(!CheckDistance(objBolt.ListSpaces[iSpace], SPACE_FACTOR * objBolt.blotDiamHole, 14.0 * dblTickness, spaceMax))
						blFlagOk = false;
					iSpace = iSpace + 1;
				}
			}
			// Verifica delle distanze tra le colonne di bulloni
			if(objBolt.ListColumnSpaces != null) {
				// Imposto la variabile al primo elemento
				iColumnSpace = 0;
				while(iColumnSpace < objBolt.ListColumnSpaces.Count) {
					// Verifica sull'elemento corrente
					if(!CheckDistance(objBolt.ListColumnSpaces[iColumnSpace], SPACE_FACTOR * objBolt.blotDiamHole, 14.0 * dblTickness, spaceMax))
						blFlagOk = false;
					iColumnSpace = iColumnSpace + 1;
				}
			}
			return blFlagOk;
		}
		/// <summary>
		/// Calcola la resistenza del bullone a trazione
		/// </summary>
		/// <param name="bolt">Bullone</param>
		public static double GetFtRd(EC3.Data.BoltData bolt) {
			double ftRd;
			// 0.9 * fub * As / gammaM2 (EN 1993-1-8, table 3.4), As the bolt's tensile stress area;
			// for fub 800, As 245 (M20), gammaM2 1.25 this gives 0.9*800*245/1.25 = 141120.
			ftRd = 0.9 * GetFub(bolt.Class) * bolt.BoltDiameter.Selected.SectionEff / _yM2;
			return ftRd;
		}
		/// <summary>
		/// Calcola la resistenza del bullone a taglio
		/// </summary>
		/// <param name="bolt">Bullone</param>
		/// <param name="plate">Piastra</param>
		/// <param name="plateMaterial">Materiale della piastra</param>
		public static double GetBpRd(EC3.Data.BoltData bolt, EC3.Data.PlateData plate, BraveRex.Data.Material plateMaterial) {
			double bpRd;
			// The result is 0.6 * pi * d * width * Tk / gammaM2, with plate.Width as the
			// thickness-like term.
			bpRd = 0.6 * Math.PI * bolt.Diameter * plate.Width * (double)plateMaterial.Resistance / _yM2;
			return bpRd;
		}
		/// <summary>
		/// Calcola la resistenza del profilo alla compressione
		/// </summary>
		/// <param name="profile">Profilo</param>
		/// <param name="profileMaterial">Materiale del profilo</param>
		public static double GetNcbRd(EC3.Data.ProfileData profile, BraveRex.Data.Material profileMaterial) {
			double ncbRd;
			// The plastic section resistance A * Tk / gammaM0; no buckling reduction is applied.
			ncbRd = profile.A * (double)profileMaterial.Resistance / _yM0;
			return ncbRd;
		}
		/// <summary>
		/// Calcola il momento resistente della sezione
		/// </summary>
		/// <param name="profile">Profilo</param>
		/// <param name="profileMaterial">Materiale del profilo</param>
		public static double GetMcRd(EC3.Data.ProfileData profile, BraveRex.Data.Material profileMaterial) {
			double mcRd;
			// Plastic modulus times Tk over gammaM0, valid only for sections that can reach
			// plastic resistance.
			mcRd = profile.WyPL * (double)profileMaterial.Resistance / _yM0;
			return mcRd;
		}
		/// <summary>
		/// Calcolo della resistenza del materiale
		/// </summary>
		private static double GetFub(string mtrl) {
			double val = 0;
			// The checks do not stop at a match, so when names coincide the last matching line
			// wins; an unmatched name yields 0, which makes GetFtRd return 0.
			if(mtrl.Equals(Data.DataManager7Lim.Material2005[0])) val = 400;
			if(mtrl.Equals(EC3.Properties.Resources.All_68)) val = 600;
			if(mtrl.Equals(Data.DataManager7Lim.Material2005[1])) val = 500;
			if(mtrl.Equals(EC3.Properties.Resources.All_88)) val = 800;
			if(mtrl.Equals(Data.DataManager7Lim.Material2005[3])) val = 1000;
			return val;
		}
		/// <summary>
		/// Calcolo della resistenza del materiale
		/// </summary>
		private static double GetFyb(string mtrl) {
			double val = 0;
			// As in GetFub, the last match wins and an unknown material yields 0.
			if(mtrl.Equals(Data.DataManager7Lim.Material2005[0])) val = 240;
			if(mtrl.Equals(Data.DataManager7Lim.Material2005[4])) val = 320;
			if(mtrl.Equals(Data.DataManager7Lim.Material2005[1])) val = 300;
			if(mtrl.Equals(Data.DataManager7Lim.Material2005[2])) val = 480;
			if(mtrl.Equals(EC3.Properties.Resources.All_66)) val = 640;
			if(mtrl.Equals(Data.DataManager7Lim.Material2005[3])) val = 900;
			return val;
		}
		/// <summary>
		/// Calcolo del valore del coefficiente a del bullone
		/// </summary>
		private static double GetVal_a(string mtrl) {
			double val;
			// The result is 0.6 whatever the material.
			val = 0.6;
			return val;
		}
		/// <summary>
		/// Calcola il valore di d0
		/// </summary>
		public static double GetD0(double boltDiameter) {
			// The normal clearance over the shank, as Bolt.HoleDiameter gives it: +1 up to M14,
			// +2 up to M24, +3 above.
			if(boltDiameter <= 14)
				return boltDiameter + 1;
			if(boltDiameter > 14 && boltDiameter <= 24)
				return boltDiameter + 2;
			return boltDiameter + 3;
		}
		/// <summary>
		/// Restituisce la larghezza della gola della saldatura
		/// </summary>
		/// <param name="weldThickness">spessore del cordone</param>
		public static double GetWeldWidth(double weldThickness) {
			// The factor is 0.8 * sqrt(2) ≈ 1.131; a thickness of 5 gives about 5.66.
			return 0.8 * weldThickness * Math.Sqrt(2);
		}
		/// <summary>
		/// Restituisce la larghezza della gola della saldatura di un raccordo
		/// </summary>
		/// <param name="radius">raggio di raccordo</param>
		public static double GetRadWidth(double radius) {
			// A radius of 10 gives a throat width of 8.
			return 0.8 * radius;
		}

		/// <summary>
		/// Restituisce il coefficiente alpha della curva più vicina
		/// al punto individuato dai parametri lambda1 e lambda2
		/// </summary>
		/// <param name="m">distanza m</param>
		/// <param name="e">distanza e</param>
		/// <param name="m2">distanza m2</param>
		public static double GetCoefficient_a(double m, double e, double m2) {
			double returnAlpha;
			double minDist;
			// Both ratios share the denominator m + e; if m + e is zero they become infinite or
			// NaN and every distance comparison fails, so 8 is returned.
			double lambda1 = m / (m + e);
			double lambda2 = m2 / (m + e);
			// Curve dei coefficienti alpha in funzione di lambda2
			double curve8 = AlphaCurve(lambda2, 0.9625419, -3.6454601, 5.0308278, 3.0586037);
			// Each curve gives the lambda1 value of one alpha curve at the given lambda2; the
			// coefficient lists stay paired with the alpha values assigned below.
			double curve7 = AlphaCurve(lambda2, 0.9636739, -2.6572564, 3.9919931, 2.9602062);
			double curve2Pi = AlphaCurve(lambda2, 0.9726341, -1.9932994, 3.2341635, 2.7782066);
			double curve6 = AlphaCurve(lambda2, 0.9496498, -1.480309, 2.6267325, 3.1078904);
			double curve55 = AlphaCurve(lambda2, 0.9785034, -1.1933579, 2.3203117, 2.9238812);
			double curve5 = AlphaCurve(lambda2, 0.9637229, -0.7743167, 1.9115241, 2.9607118);
			double curve475 = AlphaCurve(lambda2, 0.9946669, -0.7516043, 1.9434759, 1.9056765);
			double curve45 = AlphaCurve(lambda2, 1.2055126, -3.8888717, 7.1149599, 0.9088292);
			double curve445 = AlphaCurve(lambda2, 1.2265766, -3.2360189, 6.2854489, 1.0927973);
			// Si parte dalla curva alpha = 8
			returnAlpha = 8.0;
			minDist = Math.Abs(curve8 - lambda1);
			// Each call below replaces the current best only when its curve lies closer to
			// lambda1, so on a tie the earlier (higher) alpha is kept; reordering the calls
			// changes which alpha wins ties.
			if(IsCloser(ref minDist, curve7, lambda1))
				returnAlpha = 7.0;
			if(IsCloser(ref minDist, curve2Pi, lambda1))
				returnAlpha = 2 * Math.PI;
			if(IsCloser(ref minDist, curve6, lambda1))
				returnAlpha = 6.0;
			if(IsCloser(ref minDist, curve55, lambda1))
				returnAlpha = 5.5;
			if(IsCloser(ref minDist, curve5, lambda1))
				returnAlpha = 5.0;
			if(IsCloser(ref minDist, curve475, lambda1))
				returnAlpha = 4.75;
			if(IsCloser(ref minDist, curve45, lambda1))
				returnAlpha = 4.5;
			if(IsCloser(ref minDist, curve445, lambda1))
				returnAlpha = 4.45;
			return returnAlpha;
		}
	}
}
