/*
 * Builds the list of weld segments that attach column base stiffeners to the base plate and to the
 * column, then passes that list with the profile, forces, code parameters and plate material to
 * GetResultWelding for the weld check. Flags are first derived from the stiffener options and the
 * profile type, then each flag that is set appends its own horizontal and vertical segments to one
 * shared list, so several layouts can add to the same result. Circular tubes get one set of
 * segments per stiffener, placed by stepping an angle around the section. Helper delegates are
 * kept in fields and created on first use, so later calls reuse them.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace EC3.Calc.CalcHelper
{
	public abstract partial class CalcHelperBase<T> where T : BaseCalHelperInput
	{
		/// <summary>
		/// Segment sizes are SizeY by SizeZ, DistToY and DistToZ place a segment's centre from the
		/// profile axes, and Count says how many identical segments one entry stands for; vertical
		/// segments are given zero distances.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected ResultWelding WeldingCalc(Profile profile, Plate plate, Welding welding, Forces forces, CodeParameters cp, ColBaseStiffeners cbs, bool isRTubeEndplate = false)
		{
			List<WeldSegment> ws = new List<WeldSegment>();
			// Gathers the geometry in one place; StifLeng is the stiffener's free length past the
			// column face, e.g. plate.L 500, H 300, Es 10 gives (500 - 300) / 2 - 10 = 90.
			var A = new
			{
				H = profile.H,
				W = profile.W,
				Tf = profile.Tf,
				Tw = profile.Tw,
				R = profile.Ra,
				WldTHnextToPlate = cbs.ThicknessWeldHor,
				WldTVnextToCol = cbs.ThicknessWeldVer,
				pH = plate.L,
				pW = plate.W,
				TStifW = cbs.ThicknessWeb,
				TStifF = cbs.ThicknessFlange,
				TStifT = cbs.ThicknessTrapez,
				HStifW = cbs.HeightWeb,  // Visina na rebro
				HStifF = cbs.HeightFlange,
				HStifT = cbs.HeightTrapez,
				Es = cbs.Es,
				StifLeng = (plate.L - profile.H) / 2 - cbs.Es
			};

			bool isCircTub = false;
			bool isTub = false;
			bool isTrapez = false;
			bool isFlange = false;
			bool isWeb = false;
			bool isIPE = false;
			double TStifOffset = 0;

			// A circular tube with web stiffeners also fails the rectangular tube filter below, so
			// it is excluded there to keep the web branch from adding segments on top of the radial ones.
			if (SectionCircleTubeFilter.Contains(profile.Type) && cbs.IsWeb)
			{
				isCircTub = true;
			}

			if (cbs.IsWeb)
			{
				if (SectionRectTubeFilter.Contains(profile.Type))
				{
					isTub = true;
				}
				else if (!isCircTub)
				{
					isWeb = true;
				}
			}

			// With isRTubeEndplate, the trapezoidal option is built from the web and IPE segment
			// sets instead of the trapezoidal one.
			if (isRTubeEndplate && cbs.IsTrapez)
			{
				isWeb = true;
				isIPE = true;
			}

			if (isRTubeEndplate == false && cbs.IsTrapez)
			{
				isTrapez = true;
			}

			if (cbs.IsFlange)
			{
				isFlange = true;
				// On rectangular tubes the flange stiffener starts outside the trapezoidal
				// stiffener, so its weld is moved out by that thickness.
				if (SectionRectTubeFilter.Contains(profile.Type))
				{
					TStifOffset = A.TStifT;
				}
			}

			Func<double, double, double, double> WldMax = cachedStiffenerWeldLength ?? (cachedStiffenerWeldLength = StiffenerWeldLength);

			if (isCircTub)
			{
				StiffenerAngle closure = new StiffenerAngle();
				double Alfa = 0;
				// Count is the number of stiffeners spaced evenly around the tube; e.g. Count 4
				// gives steps of π/2, at 0, π/2, π and 3π/2. With Count 0 the loop below never
				// runs.
				double Fi = 2 * Math.PI / cbs.Count;
				closure.gamma = 0;
				// HalfWeb is the distance from the stiffener's centre line to the middle of a weld
				// on one face, and StifMid is the middle of the welded length, measured after the
				// welding.Web allowance.
				double HalfWeb = A.TStifW / 2 + A.WldTHnextToPlate / 2;
				double StifLeng = A.StifLeng - welding.Web;
				double StifMid = welding.Web + StifLeng / 2;
				double W = 0;

				Func<double, double, double> offsetAngle = cachedOffsetAngle ?? (cachedOffsetAngle = OffsetAngle);
				// Both delegates are bound to this one instance, whose gamma is set at the start
				// of each pass before the segments are built.
				Func<double, double> addOffset = closure.AddOffset;
				Func<double, double> subtractOffset = closure.SubtractOffset;
				Func<double, double, double> hypotenuse = cachedHypotenuse ?? (cachedHypotenuse = Hypotenuse);
				Func<double, double, double> distanceZ = cachedDistanceZ ?? (cachedDistanceZ = DistanceZ);
				Func<double, double, double> distanceY = cachedDistanceY ?? (cachedDistanceY = DistanceY);

				// Each stiffener's welds are placed from this starting distance of half the
				// profile height, turned by gamma.
				double dBrojacPloca = A.H / 2;
				int brojac = 1;
				while (brojac <= cbs.Count)
				{
					closure.gamma = AngleTruncate(Alfa);
					W = hypotenuse(HalfWeb, StifMid);
					// An angle strictly between π/2 and 3π/2 is Negative, one below π/2 or above
					// 3π/2 is Positive, and one exactly at π/2 or 3π/2 is Inert.
					WeldSegment.SegmentStatus status = ((Alfa > Math.PI / 2) && (Alfa < 1.5 * Math.PI)) ? WeldSegment.SegmentStatus.Negative : (((Alfa < Math.PI / 2) || (Alfa > 1.5 * Math.PI)) ? WeldSegment.SegmentStatus.Positive : WeldSegment.SegmentStatus.Inert);

					// The two horizontal welds differ only in which function, addOffset or subtractOffset, turns
					// the offset angle, so one lies on each side of the stiffener.
					ws.Add(new WeldSegment
					{
						SizeY = (closure.gamma < Math.PI / 4) ? A.WldTHnextToPlate : StifLeng,
						SizeZ = (closure.gamma > Math.PI / 4) ? A.WldTHnextToPlate : StifLeng,
						DistToY = distanceY(dBrojacPloca, closure.gamma) + distanceY(W, addOffset(offsetAngle(HalfWeb, W))),
						DistToZ = distanceZ(dBrojacPloca, closure.gamma) + distanceZ(W, addOffset(offsetAngle(HalfWeb, W))),
						Angle = closure.gamma,
						WeldIsVer = false,
						Count = 1,
						Status = status
					});

					ws.Add(new WeldSegment
					{
						SizeY = (closure.gamma < Math.PI / 4) ? A.WldTHnextToPlate : StifLeng,
						SizeZ = (closure.gamma > Math.PI / 4) ? A.WldTHnextToPlate : StifLeng,
						DistToY = distanceY(dBrojacPloca, closure.gamma) + distanceY(W, subtractOffset(offsetAngle(HalfWeb, W))),
						DistToZ = distanceZ(dBrojacPloca, closure.gamma) + distanceZ(W, subtractOffset(offsetAngle(HalfWeb, W))),
						Angle = closure.gamma,
						WeldIsVer = false,
						Count = 1,
						Status = status
					});

					// Per stiffener, one entry with Count 2 covers both vertical welds to the
					// column.
					ws.Add(new WeldSegment
					{
						SizeY = A.WldTVnextToCol,
						SizeZ = A.HStifW,
						DistToY = 0.0,
						DistToZ = 0.0,
						WeldIsVer = true,
						Count = 2
					});

					Alfa += Fi;
					brojac++;
				}
			}

			if (isTub)
			{
				Func<double, double, double, double> WldDiag = cachedCornerStiffenerLength ?? (cachedCornerStiffenerLength = CornerStiffenerLength);
				Func<double, double, double> Aox = CABKFCIPNKEHCGPICNFCCMPKHBGPDHJHGICG ?? (CABKFCIPNKEHCGPICNFCCMPKHBGPDHJHGICG = KIJNJJBINNCMPKIINGFEJDMIONDALJKOHKPJ);
				Func<double, double, double> Aey = IAMOOOBJBGPHAIIDDFDFKBJJKEINLFIAFGDG ?? (IAMOOOBJBGPHAIIDDFDFKBJJKEINLFIAFGDG = MFFMGCFGJJELCBCHCPGJIFPBOPKJFELBONGA);
				Func<double, double, double> Ace = DGLAEKFFBIHNLCNOODEGJGBHLMNFJJGCGHAF ?? (DGLAEKFFBIHNLCNOODEGJGBHLMNFJJGCGHAF = HLAIBDFBGGEFAAOGBKKPIIAKHJLCBBLHNMFD);
				Func<double, double, double> Out = MLMBDMBEAOLLFOLLDFBENOODIMMDFPPEHBIC ?? (MLMBDMBEAOLLFOLLDFBENOODIMMDFPPEHBIC = LCDKEGAOKAAMHKLFNDAADPPGJFDOLPIOIPAG);

				// dW and dH are how far the plate overhangs the profile in each direction; Beta is
				// the angle of the corner diagonal, e.g. dW 50 and dH 50 give π/4.
				double dW = (A.pW - A.W) / 2;
				double dH = (A.pH - A.H) / 2;
				double Beta = Math.Atan(dW / dH);

				// The two diagonal entries stand for the welds on either face of a corner
				// stiffener, each with Count 4 for the four corners.
				ws.Add(new WeldSegment
				{
					SizeY = WldDiag(dW, dH, A.Es),
					SizeZ = A.WldTHnextToPlate,
					DistToY = Ace(Aey(A.TStifW / 2 + A.WldTHnextToPlate, Math.PI / 2 - Beta) + WldDiag(dW, dH, A.Es) / 2, Beta) - Aox(A.TStifW / 2 + A.WldTHnextToPlate, Beta) + A.H / 2,
					DistToZ = Out(Aey(A.TStifW / 2 + A.WldTHnextToPlate, Beta) + WldDiag(dW, dH, A.Es) / 2, Beta) + A.W / 2,
					Angle = Beta,
					WeldIsVer = false,
					Count = 4
				});

				ws.Add(new WeldSegment
				{
					SizeY = WldDiag(dW, dH, A.Es),
					SizeZ = A.WldTHnextToPlate,
					DistToY = Ace(A.TStifW / 2 + A.WldTHnextToPlate, Beta) + Aox(A.TStifW / 2 + A.WldTHnextToPlate, Math.PI / 2 - Beta) + A.H / 2,
					DistToZ = Out(WldDiag(dW, dH, A.Es) / 2, Beta) + A.W / 2 - Ace(A.TStifW / 2 + A.WldTHnextToPlate, Beta),
					Angle = Beta,
					WeldIsVer = false,
					Count = 4
				});

				ws.Add(new WeldSegment
				{
					SizeY = A.WldTVnextToCol,
					SizeZ = A.HStifW,
					DistToY = 0.0,
					DistToZ = 0.0,
					WeldIsVer = true,
					Count = 4
				});
			}

			if (isTrapez)
			{
				// Each trapezoidal stiffener is welded on both faces, outside at W/2 + TStifT and
				// inside at W/2; DistToY is the middle of the weld past the flange, e.g. H 300 and
				// a weld length of 100 give 200.
				ws.Add(new WeldSegment
				{
					SizeY = A.WldTHnextToPlate,
					SizeZ = WldMax(A.H, A.pH, A.Es),
					DistToY = (A.H + WldMax(A.H, A.pH, A.Es)) / 2,
					DistToZ = A.W / 2 + A.TStifT + A.WldTHnextToPlate / 2,
					WeldIsVer = false,
					Count = 4
				});

				ws.Add(new WeldSegment
				{
					SizeY = A.WldTHnextToPlate,
					SizeZ = WldMax(A.H, A.pH, A.Es),
					DistToY = (A.H + WldMax(A.H, A.pH, A.Es)) / 2,
					DistToZ = A.W / 2 - A.WldTHnextToPlate / 2,
					WeldIsVer = false,
					Count = 4
				});

				ws.Add(new WeldSegment
				{
					SizeY = A.WldTVnextToCol,
					SizeZ = A.HStifT,
					DistToY = 0.0,
					DistToZ = 0.0,
					WeldIsVer = true,
					Count = 2
				});
			}

			if (isFlange)
			{
				// The two flange stiffener welds lie on either face, one just beyond the flange at
				// H/2 and one past the stiffener thickness TStifF.
				ws.Add(new WeldSegment
				{
					SizeY = WldMax(A.W + 2 * TStifOffset, A.pW, A.Es),
					SizeZ = A.WldTHnextToPlate,
					DistToY = (A.H + A.WldTHnextToPlate) / 2,
					DistToZ = A.W / 2 + TStifOffset + WldMax(A.W + 2 * TStifOffset, A.pW, A.Es) / 2,
					Count = 4
				});

				ws.Add(new WeldSegment
				{
					SizeY = WldMax(A.W + 2 * TStifOffset, A.pW, A.Es),
					SizeZ = A.WldTHnextToPlate,
					DistToY = A.H / 2 - A.TStifF - A.WldTHnextToPlate / 2,
					DistToZ = A.W / 2 + TStifOffset + WldMax(A.W + 2 * TStifOffset, A.pW, A.Es) / 2,
					Count = 4
				});

				ws.Add(new WeldSegment
				{
					SizeY = A.WldTVnextToCol,
					SizeZ = A.HStifW,
					DistToY = 0.0,
					DistToZ = 0.0,
					WeldIsVer = true,
					Count = 2
				});
			}

			if (isWeb == true)
			{
				// The web stiffener weld runs beside the stiffener, centred half the stiffener and
				// weld thickness from the web axis; Count 4 takes both faces on both sides of the
				// column.
				ws.Add(new WeldSegment
				{
					SizeY = A.WldTHnextToPlate,
					SizeZ = WldMax(A.H, A.pH, A.Es),
					DistToY = (A.H + WldMax(A.H, A.pH, A.Es)) / 2,
					DistToZ = (A.WldTHnextToPlate + A.TStifW) / 2,
					WeldIsVer = false,
					Count = 4
				});

				ws.Add(new WeldSegment
				{
					SizeY = A.WldTVnextToCol,
					SizeZ = A.HStifW,
					DistToY = 0.0,
					DistToZ = 0.0,
					WeldIsVer = true,
					Count = 4
				});
			}

			if (isIPE)
			{
				// Only the rectangular tube endplate case reaches here, with a width-direction
				// weld centred half the trapezoidal stiffener and weld thickness from the plate's
				// centre line.
				ws.Add(new WeldSegment
				{
					SizeY = WldMax(A.W, A.pW, A.Es),
					SizeZ = A.WldTHnextToPlate,
					DistToY = (A.TStifT + A.WldTHnextToPlate) / 2,
					DistToZ = (A.W / 2 + WldMax(A.W, A.pW, A.Es) / 2),
					Count = 4
				});

				ws.Add(new WeldSegment
				{
					SizeY = A.WldTVnextToCol,
					SizeZ = A.HStifF,
					DistToY = 0.0,
					DistToZ = 0.0,
					WeldIsVer = true,
					Count = 2
				});
			}

			// Every branch that ran has added to ws; if none ran, the list passed on is empty.
			return GetResultWelding(profile, welding, forces, cp, plate.MaterialDescription, ws);
		}
	}
}
