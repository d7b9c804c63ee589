/*
 * Checks connection welds against a stress limit and derives the weld areas and stresses those
 * checks use. The two verification methods turn forces into a reference stress, compare it with a
 * limit built from Fu and the partial factor, and return the utilisation ratio through proc. The
 * area methods either sum per-weld areas stored on the data object or rebuild them from profile
 * and stiffener geometry, picking a formula from the runtime type of the connection data.
 * ParallelStressWeld and PerpendicularStressWeld divide forces by these areas or by weld inertia.
 */
namespace EC3.Calc
{
	using BraveRex.Data;
	using EC3.Data;
	using System;
	using System.Collections.Generic;
	using System.Runtime.CompilerServices;

	public partial class CalcUtils
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool WeldVerificationMpa(double Vforces, double Nforces, double Mforces, double Bw, double Fu, double Ym2, BaseData app, out double proc)
		{
			double tension = 0.0;
			double shear = 0.0;
			bool _Nforces_ = false;

			// proc stays -1 and the result stays false when Bw * Ym2 is zero, so callers can tell
			// a skipped check from a real ratio.
			proc = -1;
			tension = CalcUtils.GetVonMisesRef(Nforces, Mforces, app);
			shear = CalcUtils.GetShearStress(Vforces, app);
			if (Bw * Ym2 != 0)
			{
				if (Math.Sqrt(Math.Pow(tension, 2) + 3 * (Math.Pow(tension, 2) + Math.Pow(shear, 2))) <= Fu / (Bw * Ym2))
				{
					_Nforces_ = true;
				}
				//devolver el % en el que ha fallado
				proc = Math.Sqrt(Math.Pow(tension, 2) + 3 * (Math.Pow(tension, 2) + Math.Pow(shear, 2))) / (Fu / (Bw * Ym2));
			}
			return _Nforces_;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool WeldVerification(double Nforces, double Mforces, double Fu, double Ym2, BaseData app, out double proc)
		{
			double stress = 0.0;
			bool _Nforces_ = false;

			proc = -1;
			stress = CalcUtils.GetVonMisesRef(Nforces, Mforces, app);
			if (Ym2 != 0)
			{
				if (stress <= 0.9 * Fu / Ym2)
				{
					_Nforces_ = true;
				}
				//devolver el % en el que ha fallado
				proc = stress / (0.9 * Fu / Ym2);
			}

			return _Nforces_;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static double TotalAreaWelds(BaseData bd)
		{
			double num = 0;
			List<Apoyo_welds> colbwtedeschiarea = bd.ColBaseWeldAreaTedeschi;

			if (colbwtedeschiarea == null)
            {
				num =0.0;
            }
            else
            {
				foreach (Apoyo_welds apoyo in colbwtedeschiarea)
				{
					num += apoyo.Welds_Area_Tedeschi;
				}
			}
			
			return (num * 10000);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static double TotalAreaWelds(ColBaseParentData cbpd)
		{
			double column_area = 0;
			ProfileData cd = cbpd.Column;
			ColBaseData cbd;
			CTubeBaseData ctbd;
			RTubeBaseData rtbd;
			double stiflenght = 0;

			stiflenght = 0;

			cbd = cbpd as ColBaseData;
			ctbd = cbpd as CTubeBaseData;
			rtbd = cbpd as RTubeBaseData;

			if (cbd != null)
			{
				// For the I-shaped column this counts outer flange runs, inner flange runs minus
				// the web and root radii, and web runs between the fillets.
				column_area = 2 * GetFlangeEffectivePerimeterWeld(cbd) * GetProfileWidth(cd);
				column_area += 2 * GetFlangeEffectivePerimeterWeld(cbd) * (GetProfileWidth(cd) - (GetWebThickness(cd) + 2 * cd.Radius));
				column_area += 2 * GetWebEffectivePerimeterWeld(cbd) * (GetProfileHeight(cd) - 2 * (GetFlangeThickness(cd) + GetProfileRadius(cd)));

				// stiflenght is reset before each stiffener group so a length from one group never
				// leaks into the next.
				stiflenght = 0;
				if (IsStiffenerPlate(GetWebStiff(cbd)))
				{
					stiflenght = GetPlateHeight(GetSidePlate(cbd)) - GetProfileHeight(cd);
					// The cut size is removed at both ends only when it is positive and below half
					// the length. Example: side plate 500, profile 300, cut 20 gives 200 - 40 =
					// 160.
					if (GetStiffCutSize(cbd.WebStiffeners) > 0 && ((StiffenerCutData)GetWebStiff(cbd)).Es < stiflenght / 2)
					{
						stiflenght -= 2 * GetStiffCutSize(GetWebStiff(cbd));
					}
					column_area += 2 * stiflenght * GetWebStiffPerimeterWeld(cbd);
				}

				stiflenght = 0;
				if (IsStiffenerPlate(cbd.FlangeStiffeners))
				{
					stiflenght = GetSidePlate(cbd).Width - GetProfileWidth(cd);
					if (GetStiffCutSize(GetWebStiff(cbd)) > 0 && GetStiffCutSize(GetWebStiff(cbd)) < stiflenght / 2)
					{
						stiflenght -= 2 * GetStiffCutSize(GetWebStiff(cbd));
					}
					column_area += 4 * stiflenght * GetWebStiffPerimeterWeld(cbd);
				}

				stiflenght = 0;
				if (IsStiffenerPlate(GetEndPlateStiff(cbd)))
				{
					stiflenght = GetPlateHeight(GetSidePlate(cbd));
					if (GetStiffCutSize(GetWebStiff(cbd)) > 0 && ((StiffenerCutData)GetWebStiff(cbd)).Es < stiflenght / 2)
					{
						stiflenght -= 2 * cbd.WebStiffeners.Es;
					}
					column_area += 4 * stiflenght * cbd.WeldThickStiffHor;
				}
			}
			else if (ctbd != null)
			{
				// A circular tube is welded round its full circumference, π times the profile
				// height, times the web weld thickness.
				column_area = Math.PI * GetProfileHeight(cd) * ctbd.WeldThickWeb;

				stiflenght = 0;
				if (ctbd.IsWebStiffenersPresent)
				{
					stiflenght = 2 * (GetStiffHeight(GetWebStiff(ctbd)) + GetStiffWidth(GetWebStiff(ctbd)));
					column_area += GetTubeStiffPerimeterWeld(ctbd) * stiflenght;
				}
			}
			else if (rtbd != null)
			{
				column_area = 2 * (GetProfileHeight(cd) + cd.Width) * rtbd.WeldThickWeb;

				stiflenght = 0;
				if (rtbd.IsWebStiffenersPresent)
				{
					stiflenght = 2 * GetStiffHeight(GetWebStiff(rtbd)) + 2 * ((StiffenerData)GetWebStiff(rtbd)).Thickness;
					column_area += 4 * stiflenght * GetTubeStiffPerimeterWeld(rtbd);
				}
				else if (IsRTShapeFunction(rtbd))
				{
					stiflenght = GetSidePlate(rtbd).Height - 2 * rtbd.TrapezStiffeners.Es + GetStiffWidth(GetRibStiff(rtbd));
					column_area += 4 * stiflenght * GetTubeStiffPerimeterWeld(rtbd);
					stiflenght = GetSidePlateWidth(rtbd) - GetStiffCutSize(GetRibStiff(rtbd)) - GetStiffWidth(rtbd.TrapezStiffeners) + GetStiffWidth(GetRibStiff(rtbd));
					column_area += 8 * stiflenght * GetTubeStiffPerimeterWeld(rtbd);
				}
			}
			return column_area * 10000;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static double VerticalAreaWelds(BaseData bd)
		{
			// Unlike TotalAreaWelds, this overload keeps only welds flagged Weld_Parallel.
			double sum=0;

			List<Apoyo_welds> colbwtedeschiarea = bd.ColBaseWeldAreaTedeschi;

			foreach (Apoyo_welds apoyo in colbwtedeschiarea)
			{
				if (apoyo.Weld_Parallel)
				{
					sum += apoyo.Welds_Area_Tedeschi;
				}
			}

			return (sum * 10000);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static double  VerticalAreaWelds(ColBaseParentData cbpd)
		{
			ProfileData cd = cbpd.Column;
			double sum = 0;

			ColBaseData cbd;
			CTubeBaseData ctbd;
			RTubeBaseData rtbd;
			double stiflenght = 0;

			cbd = cbpd as ColBaseData;
			ctbd = cbpd as CTubeBaseData;
			rtbd = cbpd as RTubeBaseData;
			if (cbd != null)
			{
				sum = 2 * GetWebEffectivePerimeterWeld(cbd) * (GetProfileHeight(cd) - 2 * (GetFlangeThickness(cd) + GetProfileRadius(cd)));

				stiflenght = 0;
				if (IsStiffenerPlate(GetWebStiff(cbd)))
				{
					stiflenght = GetPlateHeight(GetSidePlate(cbd)) - cd.Height;
					if (GetStiffCutSize(GetWebStiff(cbd)) > 0 && GetStiffCutSize(GetWebStiff(cbd)) < stiflenght / 2)
					{
						stiflenght -= 2 * ((StiffenerCutData)GetWebStiff(cbd)).Es;
					}
					sum += 2 * stiflenght * GetWebStiffPerimeterWeld(cbd);
				}

				stiflenght = 0;
				if (IsStiffenerPlate(GetEndPlateStiff(cbd)))
				{
					stiflenght = GetPlateHeight(cbd.EndPlate);
					if (GetStiffCutSize(GetWebStiff(cbd)) > 0 && GetStiffCutSize(GetWebStiff(cbd)) < stiflenght / 2)
					{
						stiflenght -= 2 * GetStiffCutSize(GetWebStiff(cbd));
					}
					sum += 4 * stiflenght * GetWebStiffPerimeterWeld(cbd);
				}
			}
			else if (ctbd != null)
			{
				// The area is divided by 10000 here and multiplied back on return, so the net
				// result is 2/π times the web weld area, e.g. 31.4 gives about 20.
				sum = 2 / Math.PI * (GetWeldAreaWeb(ctbd) / 10000);
			}
			else if (rtbd != null)
			{
				// For the rectangular tube only the two web sides count, each along the full
				// profile height.
				sum = 2 * GetProfileHeight(cd) * GetWebEffectivePerimeterWeld(rtbd);

				stiflenght = 0;
				if (HasWebStiffeners(rtbd))
				{
					stiflenght = 2 * GetStiffHeight(GetWebStiff(rtbd)) + 2 * GetStiffWidth(GetWebStiff(rtbd));
					sum += 4 * stiflenght * GetTubeStiffPerimeterWeld(rtbd);
				}
				else if (IsRTShapeFunction(rtbd))
				{
					stiflenght = GetSidePlate(rtbd).Height - 2 * GetStiffCutSize(GetRibStiff(rtbd));
					sum += 4 * stiflenght * GetTubeStiffPerimeterWeld(rtbd);
					stiflenght = GetStiffWidth(GetRibStiff(rtbd));
					sum += 8 * stiflenght * GetTubeStiffPerimeterWeld(rtbd);
				}
			}
			return sum * 10000;
		}

		#region Funciones StressWeld

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static double ParallelStressWeld(double Vforces, BaseData app)
		{
			double num = 0.0;
			double num2;
			try
			{
				ApexData data = app as ApexData;
				BCFData data3 = app as BCFData;
				ColBaseParentData data2 = app as ColBaseParentData;
				num = 0.0;
				if (data != null)
				{
					num = GetTotalWeldAreaTedeschi(data);
				}
				if (data3 != null)
				{
					num = VerticalAreaWelds((BaseData)data3);
				}
				if (data2 != null)
				{
					num = GetColBaseWeldArea(data2);
				}
				if (num != 0.0)
				{
					// Shear force is divided by the area and then by 10.
					return (Vforces / num / 10.0);
				}
				return -1.0;
			}
			catch
			{
				num2 = -1.0;
			}
			return num2;
		}

		/// <summary>
		/// Calculo de la tensión máxima en la union ortogonal (perpendicular) a la directriz de la soldadura de la geometria del montante recto.
		/// </summary>
		/// <param name="Nforces">Esfuerzo Axil (Newtons)</param>
		/// <param name="Mforces">Momento Flector(Newtons*metros)</param>
		/// <param name="app">Clase del Base que contiene los cálculos de las uniones y los objetos de cursos, solera, dateils, tedeschi, etc</param>
		/// <returns>Tension en la union (Mpa)</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static double PerpendicularStressWeld(double Nforces, double Mforces, BaseData app)
		{
			double stress = 0.0;
			double areawelds = 0.0;
			double inertia = 0.0;
			double med = 0.0;

			// Half the tube separation serves as the lever arm for the bending term.
			med = GetHalfTubesSeparation(app);

			//Esfuerzo en montante RT
			ApexData BaseWAPOPerpendiculartStressWeld = app as ApexData;

			//Esfuerzo en montante BCF
			BCFData BCF = app as BCFData;

			//Esfuerzo en montante BTC
			ColBaseParentData BWT = app as ColBaseParentData;

			if (BaseWAPOPerpendiculartStressWeld != null)
			{
				areawelds = GetWeldArea_A(BaseWAPOPerpendiculartStressWeld);
			}
			if (BCF != null)
			{
				areawelds = GetWeldArea_A(BCF);
			}
			if (BWT != null)
			{
				areawelds = GetWeldAreaWeb(BWT);
			}

			inertia = GetWeldInertiaX(app) + GetWeldInertiaY(app);

			// Each term is added only when its divisor is non-zero; when both are zero the stress
			// stays 0.
			if (areawelds != 0 && inertia != 0)
			{
				//Esfuerzo Axil + Esfuerzo Flector
				stress = Nforces / areawelds / 100 + Mforces * med / inertia;
			}
			else if (areawelds != 0)
			{
				//Esfuerzo Axil
				stress = Nforces / areawelds / 100;
			}
			else if (inertia != 0)
			{
				//Esfuerzo Flector
				stress = Mforces * med / inertia;
			}

			// The combined stress is divided by √2 and scaled by 10. Example: N=10000, area 20,
			// zero inertia gives 5, then about 35.36.
			return (stress / Math.Sqrt(2) * 10);
		}

		#endregion
	}
}
