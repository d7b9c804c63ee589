using System;
using System.Resources;
using System.Runtime.CompilerServices;
using EC3.Data;
using BraveRex.Converters;
using BraveRex.Data;

namespace EC3.Calc
{
	public partial class BBClipCalc : BaseCalc
	{
		/// <summary>
		/// Fills result with the clip section properties for one connection. "loaded" chooses
		/// between two geometry branches, and every value after the branch is built from the fields
		/// that branch set.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ComputeClipSection(CheckState data, bool loaded, ref ClipWeld result)
		{
			// If this check fails, the method returns before the reset, so result keeps whatever
			// the caller passed in.
			if (!OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(440))
			{
				return;
			}
			// Reset before any field is written, so that nothing from an earlier call remains. In
			// particular the field set only when !loaded stays zero on the loaded path.
			result = default(ClipWeld);
			double fullLeg = 0.0;
			double leg = 0.0;
			result.MHKGIAGMOHFGJCJFCJFGCOHECELPJFPBEIFD = ToLength(data.IsAngle ? data.AngleHeight : data.PlateHeight);
			if (loaded)
			{
				result.IJMILCDAHHBGPBBELJBAIPLIJPINJICHEPNG = ForceFactor * ToKiloUnit(data.V) * ToLength(data.EccentricityX);
				result.INHFLNKKIPLKGMBPAJKHCHGLDGNJHGPBDHMC = ForceFactor * (ToKiloUnit(data.M) + ToLength(data.SecondEccentricityX) * ToKiloUnit(data.V));
				result.NEJOKPGKIBPBFBAKKGOENGPLLHHFFKDHJNPK = ToLength(data.MOMBPIDEAHBFOIBDDLPAIBLIOJNKECNGLJIG);
				result.EBEEOBJFPEGNOHIKDGCDNKHDGENAEPBBBECF = ToLength(data.MainWeldThroat);
				result.OHNFGLOCICFOEELHDJDHHFIENEJDALLCCJED = ToLength(data.IsAngle ? ((GetLongLeg(data) == default(LongLeg)) ? data.LongLegWidth : data.ShortLegWidth) : data.PlateThickness);
				// The offset is the leg length minus the value from OPLJPB... plus half of
				// JLHKB.... For example, 100 - 30 + 10/2 = 75.
				result.FALOFEIFPIEKFINEGAPPKCFOLPBABCMHPPJM = result.OHNFGLOCICFOEELHDJDHHFIENEJDALLCCJED - ToLength(data.EccentricityX) + ToLength(data.Beam2WebThickness) / 2.0;
				// This overwrites the leg length set two lines above, but only after that length
				// has been used for the offset. Setting it to zero when the condition holds
				// removes the leg's own terms from the inertia sum below.
				result.OHNFGLOCICFOEELHDJDHHFIENEJDALLCCJED = (GetUpperDistance(currentClip) > ToNumber(GetSectionHeight(currentClip.Beam1Section.Selected))) ? 0.0 : result.OHNFGLOCICFOEELHDJDHHFIENEJDALLCCJED;
				// This is the parallel-axis sum: thickness³·width/12 + thickness·width·offset²,
				// plus the same pattern for the leg scaled by GAHON.... For example, with
				// thickness 10, width 8 and offset 5: 1000·8/12 + 10·8·25 ≈ 667 + 2000 = 2667.
				result.HEANHJIMOIDJOPHKMNPNHCKGJNAKEEBPOKKL = Math.Pow(result.EBEEOBJFPEGNOHIKDGCDNKHDGENAEPBBBECF, 3.0) * result.MHKGIAGMOHFGJCJFCJFGCOHECELPJFPBEIFD / 12.0 + result.EBEEOBJFPEGNOHIKDGCDNKHDGENAEPBBBECF * result.MHKGIAGMOHFGJCJFCJFGCOHECELPJFPBEIFD * Math.Pow(result.FALOFEIFPIEKFINEGAPPKCFOLPBABCMHPPJM, 2.0) + ClipCount * (Math.Pow(result.OHNFGLOCICFOEELHDJDHHFIENEJDALLCCJED, 3.0) * result.EBEEOBJFPEGNOHIKDGCDNKHDGENAEPBBBECF / 12.0 + Math.Pow(result.OHNFGLOCICFOEELHDJDHHFIENEJDALLCCJED / 2.0 - result.FALOFEIFPIEKFINEGAPPKCFOLPBABCMHPPJM, 2.0) * result.OHNFGLOCICFOEELHDJDHHFIENEJDALLCCJED * result.EBEEOBJFPEGNOHIKDGCDNKHDGENAEPBBBECF);
			}
			else
			{
				result.IJMILCDAHHBGPBBELJBAIPLIJPINJICHEPNG = ForceFactor * (ToKiloUnit(data.M) + ToKiloUnit(data.V) * ToLength(data.SecondEccentricityX));
				result.INHFLNKKIPLKGMBPAJKHCHGLDGNJHGPBDHMC = 0.0;
				result.NEJOKPGKIBPBFBAKKGOENGPLLHHFFKDHJNPK = ToLength(data.CJBCDNJMKCABHEKHIFIDPCMDBLHOECFOEEDP);
				result.EBEEOBJFPEGNOHIKDGCDNKHDGENAEPBBBECF = ToLength(data.SecondWeldThroat);
				// The leg-selection test is the reverse of the loaded branch. Here ToSecond picks
				// COBGG..., while the loaded branch picks COBGG... when cdu returns the default
				// LongLeg.
				leg = ToLength(data.IsAngle ? ((GetLongLeg(data) == LongLeg.ToSecond) ? data.LongLegWidth : data.ShortLegWidth) : data.PlateWidth);
				// This keeps the leg length before the deduction on the next line, because the
				// inertia term in the last line of this branch uses the full length.
				fullLeg = leg;
				// Unlike the other lengths, NDMEF... is converted from millimetres directly
				// instead of going through cgc.
				result.FALOFEIFPIEKFINEGAPPKCFOLPBABCMHPPJM = leg - BraveRex.Converters.Units.MilliToValue(data.SecondEccentricityX) + ToLength(data.MainWebThickness) / 2.0;
				leg -= ToLength(data.C);
				if (GetUpperDistance(currentClip) > GetUpperCopeDepth(currentClip))
				{
					// Each of the two checks can add the reduced leg. Both can hold, and then the
					// leg is counted twice.
					result.OHNFGLOCICFOEELHDJDHHFIENEJDALLCCJED = result.OHNFGLOCICFOEELHDJDHHFIENEJDALLCCJED + leg;
				}
				if (GetLowerDistance(currentClip) > GetLowerCopeDepth(currentClip))
				{
					result.OHNFGLOCICFOEELHDJDHHFIENEJDALLCCJED = result.OHNFGLOCICFOEELHDJDHHFIENEJDALLCCJED + leg;
				}
				result.HEANHJIMOIDJOPHKMNPNHCKGJNAKEEBPOKKL = Math.Pow(result.EBEEOBJFPEGNOHIKDGCDNKHDGENAEPBBBECF, 3.0) * result.MHKGIAGMOHFGJCJFCJFGCOHECELPJFPBEIFD / 12.0 + result.EBEEOBJFPEGNOHIKDGCDNKHDGENAEPBBBECF * result.MHKGIAGMOHFGJCJFCJFGCOHECELPJFPBEIFD * Math.Pow(result.FALOFEIFPIEKFINEGAPPKCFOLPBABCMHPPJM, 2.0) + ClipCount * (Math.Pow(result.OHNFGLOCICFOEELHDJDHHFIENEJDALLCCJED, 3.0) * result.EBEEOBJFPEGNOHIKDGCDNKHDGENAEPBBBECF / 12.0 + Math.Pow(result.OHNFGLOCICFOEELHDJDHHFIENEJDALLCCJED / 2.0 - result.FALOFEIFPIEKFINEGAPPKCFOLPBABCMHPPJM, 2.0) * ToLength(fullLeg) * result.EBEEOBJFPEGNOHIKDGCDNKHDGENAEPBBBECF);
			}
			// The values from here on are shared by both branches. Each divisor (BGIBAL...,
			// KDKEN...) is a sum that becomes zero only when the thickness or the lengths are
			// zero, and a zero divisor gives infinity or NaN because this is double division.
			result.OLCNLJEOFNOFDDBGNOOLKOCJNPHOKFNGGKNF = ClipCount * result.MHKGIAGMOHFGJCJFCJFGCOHECELPJFPBEIFD * result.EBEEOBJFPEGNOHIKDGCDNKHDGENAEPBBBECF;
			result.MONBDHALFNBONPLKOOPFNDGKKEIHPMBGAILD = ClipCount * result.OHNFGLOCICFOEELHDJDHHFIENEJDALLCCJED * result.EBEEOBJFPEGNOHIKDGCDNKHDGENAEPBBBECF;
			result.BGIBALIOPGNOLDAPNCOPAGNPMLMEHLHICGAN = result.MONBDHALFNBONPLKOOPFNDGKKEIHPMBGAILD + result.OLCNLJEOFNOFDDBGNOOLKOCJNPHOKFNGGKNF;
			// This is the inertia about the other axis. Thickness and width swap roles compared
			// with the earlier term, and the leg's offset is half of the width.
			result.GPKPJEKAJLGEGKAJOFIBICBPDEFNPCKFNLJI = result.EBEEOBJFPEGNOHIKDGCDNKHDGENAEPBBBECF * Math.Pow(result.MHKGIAGMOHFGJCJFCJFGCOHECELPJFPBEIFD, 3.0) / 12.0 + ClipCount * (result.OHNFGLOCICFOEELHDJDHHFIENEJDALLCCJED * Math.Pow(result.EBEEOBJFPEGNOHIKDGCDNKHDGENAEPBBBECF, 3.0) / 12.0 + result.OHNFGLOCICFOEELHDJDHHFIENEJDALLCCJED * result.EBEEOBJFPEGNOHIKDGCDNKHDGENAEPBBBECF * Math.Pow(result.MHKGIAGMOHFGJCJFCJFGCOHECELPJFPBEIFD / 2.0, 2.0));
			result.KDKENNOPOMMIEFCBHPCCLADFBOKEPFPGLOBM = result.GPKPJEKAJLGEGKAJOFIBICBPDEFNPCKFNLJI + result.HEANHJIMOIDJOPHKMNPNHCKGJNAKEEBPOKKL;
			result.KAJAMLKBAEOGLBMMEFDJGHBJOKOAGPBPNEBJ = ToKiloUnit(ForceFactor * ToKiloUnit(data.N) / result.BGIBALIOPGNOLDAPNCOPAGNPMLMEHLHICGAN);
			result.NKIEIMIFNJBAMIMPDLIJICHPNCDLAHNHIHEM = ToKiloUnit(ForceFactor * result.INHFLNKKIPLKGMBPAJKHCHGLDGNJHGPBDHMC * result.NEJOKPGKIBPBFBAKKGOENGPLLHHFFKDHJNPK / result.KDKENNOPOMMIEFCBHPCCLADFBOKEPFPGLOBM);
			result.GKLJILGOFFMFGLHLBKDHJGKCHNGGOHJLGHHO = result.NKIEIMIFNJBAMIMPDLIJICHPNCDLAHNHIHEM + result.KAJAMLKBAEOGLBMMEFDJGHBJOKOAGPBPNEBJ;
			if (!loaded)
			{
				// This value is set only when the leg is not loaded. On the loaded path it stays
				// at zero from the reset.
				result.MGMABIGMCJEEIGLAPFOGLFOFLCCEPHFNFNAC = ToKiloUnit(ForceFactor * ToKiloUnit(data.N) / result.BGIBALIOPGNOLDAPNCOPAGNPMLMEHLHICGAN);
			}
			result.DEEGEADNCKMLJPNEMLJJKEOKCIGPBIADFLPK = ToKiloUnit(ForceFactor * ToKiloUnit(data.V) / result.BGIBALIOPGNOLDAPNCOPAGNPMLMEHLHICGAN);
			result.LOMBNLOJPCCHGIDDIACAAJKDCHKEGGKAKMBP = ToLength(data.AngleHeight) / 2.0;
			// This eccentricity is the leg length minus the offset, and it becomes negative when
			// the offset is larger than the leg length.
			result.HCGDPJHCBPAACDDIEGDDGCJBDAIPOHHNMEPC = result.OHNFGLOCICFOEELHDJDHHFIENEJDALLCCJED - result.FALOFEIFPIEKFINEGAPPKCFOLPBABCMHPPJM;
			result.PFAPBADEOCAPKJJKCFBJOIFBKIGCDNGDODPP = ToLength(result.IJMILCDAHHBGPBBELJBAIPLIJPINJICHEPNG * result.HCGDPJHCBPAACDDIEGDDGCJBDAIPOHHNMEPC / result.KDKENNOPOMMIEFCBHPCCLADFBOKEPFPGLOBM);
			result.COCFILMEODMHNIIEFFKBJPOLOCANGBLOIBJJ = ToLength(result.IJMILCDAHHBGPBBELJBAIPLIJPINJICHEPNG * result.LOMBNLOJPCCHGIDDIACAAJKDCHKEGGKAKMBP / result.KDKENNOPOMMIEFCBHPCCLADFBOKEPFPGLOBM);
			result.AMJHAHEBJNPJNGMIIIDDAAEMJDJOIODDNBEK = Math.Min(Math.Abs(data.ClipFu), Math.Abs(data.CDJJNMPJKMPCMOCGHABMMEMOOKLKIMCCNLAM));
		}

		/// <summary>
		/// Computes the block tearing resistance of the angle's leg on the main beam (EN 1993-1-8,
		/// 3.10.2): its tension and shear planes, each less (n - 0.5) holes, which is why the counts
		/// below are taken minus 0.5.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ComputeClipEccentricity(CheckState data, ref AngleBlock result)
		{
			if (!OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(444))
			{
				return;
			}
			result = default(AngleBlock);
			result.EMINDMEKLJEDGJNIAIHCAMLGOKIJPKDIDBCB = data.MainBoltColumns;
			result.BHOALAAPGMJPFDBHHBMLIBEOGKGGLMKJHDBB = data.MainBoltRows;
			result.DMOPFHMNLBFEGONJMFLNLGDCANKJEACFABPG = BraveRex.Converters.Units.MilliToValue(data.MainBoltDiameter);
			result.OPMMDEBLJDBILNEFHJPIAEMOKCODDEGNACAM = ToLength(data.MainHoleDiameter);
			result.DOEOPCIDILJBEAGPMKKMIMFOJCPEMJADIKJN = (GetLongLeg(data) == LongLeg.ToSecond) ? ToLength(data.ShortLegThickness) : ToLength(data.LongLegThickness);
			result.Fy = data.ClipFy;
			result.FNDEAONPCGBHIACKALJNGCNLKEOBFMLHCHAN = AsDouble(ToNumber(CountOf(data.ClipFu)));
			result.FPIGEOPEMOMCJGDHAIHJBHBDHNIKBKEDLNFG = (GetLongLeg(data) == LongLeg.ToSecond) ? ToLength(data.ShortLegWidth - data.MainBoltDistSide) : ToLength(data.LongLegWidth - data.MainBoltDistSide);
			double width = data.AngleHeight;
			// The width is reduced by one of two edge distances, chosen by the sign of NNENOD....
			// Zero is treated as non-negative.
			width -= (data.V >= 0.0) ? data.MainBoltDistLower : data.MainBoltDistUpper;
			result.CLIGCJMDANEBIIBNHADHFLEKKIHAJFJBNPDA = ToLength(width);
			// For example, with a distance of 80, a pitch of 20 and 3 rows: 80 - 20·2.5 = 30,
			// which is then multiplied by the factor from DOEOPC....
			result.OIFODLMMFPIBDOEKNCIDNMKGMDHPGDLBLFBO = (result.FPIGEOPEMOMCJGDHAIHJBHBDHNIKBKEDLNFG - result.OPMMDEBLJDBILNEFHJPIAEMOKCODDEGNACAM * (result.EMINDMEKLJEDGJNIAIHCAMLGOKIJPKDIDBCB - 0.5)) * result.DOEOPCIDILJBEAGPMKKMIMFOJCPEMJADIKJN;
			result.BAEFKINDHGLKPFBLBGEMLBKABHPHKMEJNHHI = (result.CLIGCJMDANEBIIBNHADHFLEKKIHAJFJBNPDA - result.OPMMDEBLJDBILNEFHJPIAEMOKCODDEGNACAM * (result.BHOALAAPGMJPFDBHHBMLIBEOGKGGLMKJHDBB - 0.5)) * result.DOEOPCIDILJBEAGPMKKMIMFOJCPEMJADIKJN;
			bool regular = false;
			// The spacing counts as regular only when both edge distances are equal and every
			// consecutive spacing entry matches. The loop compares indices up to DKBAO... - 2, so
			// when there are two or fewer entries the test depends on the edge distances alone.
			if (data.MainBoltDistUpper == data.MainBoltDistLower)
			{
				regular = true;
				for (int index = 1; index < data.MainBoltRows - 1; index++)
				{
					if (data.MainBoltSpacings[index - 1] != data.MainBoltSpacings[index])
					{
						regular = false;
						break;
					}
				}
			}
			// The full first term applies only to a regular layout with zero LEIGK.... In every
			// other case the first term is halved.
			if (regular && data.M == 0.0)
			{
				result.NECGANMOCFEIOBBMDNGIACPPEPEGEHNBIHGM = result.FNDEAONPCGBHIACKALJNGCNLKEOBFMLHCHAN * result.OIFODLMMFPIBDOEKNCIDNMKGMDHPGDLBLFBO / data.Ym2 + 1.0 / Factor(3.0) * result.Fy * result.BAEFKINDHGLKPFBLBGEMLBKABHPHKMEJNHHI / data.Ym0;
			}
			else
			{
				result.NECGANMOCFEIOBBMDNGIACPPEPEGEHNBIHGM = 0.5 * result.FNDEAONPCGBHIACKALJNGCNLKEOBFMLHCHAN * result.OIFODLMMFPIBDOEKNCIDNMKGMDHPGDLBLFBO / data.Ym2 + 1.0 / Factor(3.0) * result.Fy * result.BAEFKINDHGLKPFBLBGEMLBKABHPHKMEJNHHI / data.Ym0;
			}
			// The result goes through cge only after the branch has picked its formula, so both
			// formulas are post-processed the same way.
			result.NECGANMOCFEIOBBMDNGIACPPEPEGEHNBIHGM = ToForce(result.NECGANMOCFEIOBBMDNGIACPPEPEGEHNBIHGM);
		}
	}
}
