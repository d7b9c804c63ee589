namespace EC3.Reports
{
	using BraveRex.Reporting;

	public partial class TubeTrussReport
	{
		/// <summary>
		/// Determines chord face failure and if true creates, 
		/// chord face failure related text blocks and converts to placeholders.
		/// </summary>
		/// <param name="b">container for all text blocks containing chord face failure </param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		void AddChordFaceFailureTexts(BraveRex.Reporting.StringReplacer b)
		{
			// This holds the position in the result arrays, which differs from the location number
			// used in the placeholder names.
			byte resultIndex = 0; //A variable to store the index of the checked result.
			double NEd = 0; //A variable to store axial force.
			double MEd = 0; //A variable to store bending moment.
			byte chordBreakingOperLoc = 0; //A variable to store the chord breaking location number.
			BraveRex.Reporting.StringReplacer ttC; //A container to store the chord face failure for forces only as text blocks.
			BraveRex.Reporting.StringReplacer ftM; //A container to store the chord face failure for moment only as text blocks.
			BraveRex.Reporting.StringReplacer ftC; //A container to store the chord face failure for forces and moment as text blocks.

			// The whole chord face failure section depends on this check of item 2784.
			if (!OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(2784))
				return;

			// With no force and no moment chord face failure counted, no placeholders are added,
			// and the template's Is... keys for this check stay unset.
			if (resultData.nForceChordFaceFailure <= 0 && resultData.nMomentChordFaceFailure <= 0)
				return;

			// Each step covers one brace position. Every case assigns all four variables, so no
			// value carries over from the previous position.
			for (byte step = 0; step < 3; step++)
			{
				switch (step)
				{
					// The result arrays are not ordered by location. Step 0 reads result index 1
					// for location 1, step 1 reads index 0 for location 2, and step 2 reads index
					// 2 for location 3. Keep this mapping when adding or reordering cases.
					case 0:
						resultIndex = 1;
						chordBreakingOperLoc = 1;
						NEd = (double)resultData.N1Ed;
						MEd = ToDouble(GetM1Ed(resultData));
						break;
					case 1:
						resultIndex = 0;
						chordBreakingOperLoc = 2;
						NEd = ToDouble(GetN2Ed(resultData));
						MEd = ToDouble(GetM2Ed(resultData));
						break;
					case 2:
						resultIndex = 2;
						chordBreakingOperLoc = 3;
						NEd = (double)(EC3.Data.ResultDouble)GetN3Ed(resultData);
						MEd = ToDouble(GetM3Ed(resultData));
						break;
				}

				// The forces-only block exists only when a chord face failure force resistance was
				// computed for this index. Otherwise the Is... key for it is never added.
				if (resultData.NRdCHFF[resultIndex].Exist)
				{
					ttC = new BraveRex.Reporting.StringReplacer();
					// Placeholder keys end in the location number 1 to 3, so the template can hold
					// one set per position. The values are converted with the default
					// double.ToString, which uses the current culture.
					AddReplacementString(ttC, FormatOne(TubeTrussStatString.v_NiEd, chordBreakingOperLoc.ToString()), NEd.ToString(), null);
					AddReplacementString(ttC, FormatOne(TubeTrussStatString.v_NRd_CHFF, chordBreakingOperLoc.ToString()), resultData.NRdCHFF[resultIndex].ToString(), null);
					// The two proportion values come from parallel arrays read at the same result
					// index as the resistance.
					ttC.AddReplacementString((string)FormatOne(TubeTrussStatString.v_propDiagForce_CHFF, chordBreakingOperLoc.ToString()), check7Remark[resultIndex], check7State[resultIndex]);
					AddDynamicBlock(b, FormatOne(TubeTrussStatString.IsDiagForce_CHFF, chordBreakingOperLoc.ToString()), ttC);
				}

				if (resultData.MRdCHFF[resultIndex].Exist)
				{
					ftM = new BraveRex.Reporting.StringReplacer();
					AddReplacementString(ftM, FormatOne(TubeTrussStatString.v_MiEd, chordBreakingOperLoc.ToString()), MEd.ToString(), null);
					AddReplacementString(ftM, FormatOne(TubeTrussStatString.v_MRd_CHFF, chordBreakingOperLoc.ToString()), resultData.MRdCHFF[resultIndex].ToString(), null);
					AddReplacementString(ftM, FormatOne(TubeTrussStatString.v_propDiagMoment_CHFF, chordBreakingOperLoc.ToString()), check8Remark[resultIndex], check8State[resultIndex]);
					AddDynamicBlock(b, FormatOne(TubeTrussStatString.IsDiagMoment_CHFF, chordBreakingOperLoc.ToString()), ftM);
				}

				// A location with both resistances gets three blocks: forces only, moment only and
				// the combined one. The report template picks among them through the separate
				// Is... placeholders.
				if (resultData.NRdCHFF[resultIndex].Exist && resultData.MRdCHFF[resultIndex].Exist)
				{
					ftC = new BraveRex.Reporting.StringReplacer();
					AddReplacementString(ftC, FormatOne(TubeTrussStatString.v_NiEd, chordBreakingOperLoc.ToString()), NEd.ToString(), null);
					AddReplacementString(ftC, FormatOne(TubeTrussStatString.v_MiEd, chordBreakingOperLoc.ToString()), MEd.ToString(), null);
					AddReplacementString(ftC, FormatOne(TubeTrussStatString.v_NRd_CHFF, chordBreakingOperLoc.ToString()), resultData.NRdCHFF[resultIndex].ToString(), null);
					AddReplacementString(ftC, string.Format(TubeTrussStatString.v_MRd_CHFF, chordBreakingOperLoc.ToString()), resultData.MRdCHFF[resultIndex].ToString(), null);
					AddReplacementString(ftC, FormatOne(TubeTrussStatString.v_propDiagForceMoment_CHFF, chordBreakingOperLoc.ToString()), check9Remark[resultIndex], check9State[resultIndex]);
					AddDynamicBlock(b, FormatOne(TubeTrussStatString.IsDiagForceMoment_CHFF, chordBreakingOperLoc.ToString()), ftC);
				}
			}
		}

		/// <summary>
		/// Determines punching shear failure and if true creates, 
		/// punching shear failure related text blocks and converts to placeholders.
		/// </summary>
		/// <param name="b">container for all text blocks containing punching shear failure </param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		void AddPunchingShearFailureTexts(BraveRex.Reporting.StringReplacer b)
		{
			// This number, 1 to 3, is the suffix appended to every placeholder key for the current
			// position.
			byte chordBreakingOperLoc = 0; //A variable to store the chord breaking location number.
			byte resultIndex = 0; //A variable to store the index of the checked result.
			double NEd = 0; //A variable to store axial force.
			double MEd = 0; //A variable to store bending moment.
			BraveRex.Reporting.StringReplacer ttP; //A container to store the punching shear failure for forces only as text blocks.
			BraveRex.Reporting.StringReplacer ftM; //A container to store the punching shear failure for moment only as text blocks.
			BraveRex.Reporting.StringReplacer ftP; //A container to store the punching shear failure for forces and moment as text blocks.

			// Whether punching shear texts are added at all depends on the result of this check of
			// item 2788.
			if (OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(2788))
				return;

			// If neither force nor moment punching shear failures are counted, nothing is added.
			if (resultData.nForcePunchingShearFailure <= 0 && resultData.nMomentPunchingShearFailure <= 0)
				return;

			// There are three brace positions, and every case sets all four variables before they
			// are used.
			for (byte step = 0; step < 3; step++)
			{
				switch (step)
				{
					// The mapping here matches the chord face failure method: location 1 uses
					// index 1, location 2 uses index 0, and location 3 uses index 2. The forces,
					// resistances and the two proportion arrays must all be read at this same
					// index.
					case 0:
						resultIndex = 1;
						chordBreakingOperLoc = 1;
						NEd = ToDouble(GetN1Ed(resultData));
						MEd = (double)(EC3.Data.ResultDouble)GetM1Ed(resultData);
						break;
					case 1:
						resultIndex = 0;
						chordBreakingOperLoc = 2;
						NEd = ToDouble(GetN2Ed(resultData));
						MEd = ToDouble(GetM2Ed(resultData));
						break;
					case 2:
						resultIndex = 2;
						chordBreakingOperLoc = 3;
						NEd = ToDouble(resultData.N3Ed);
						MEd = ToDouble(GetM3Ed(resultData));
						break;
				}

				// The forces-only punching shear block depends only on the force resistance
				// existing at this index.
				if (resultData.NRdPSF[resultIndex].Exist)
				{
					ttP = new BraveRex.Reporting.StringReplacer();
					AddReplacementString(ttP, FormatOne(TubeTrussStatString.v_NiEd, chordBreakingOperLoc.ToString()), NEd.ToString(), null);
					AddReplacementString(ttP, FormatOne(TubeTrussStatString.v_NRd_PSF, chordBreakingOperLoc.ToString()), resultData.NRdPSF[resultIndex].ToString(), null);
					// The two proportion arrays are read at the same index as NRdPSF.
					AddReplacementString(ttP, string.Format(TubeTrussStatString.v_propDiagForce_PSF, chordBreakingOperLoc.ToString()), check1Remark[resultIndex], check1State[resultIndex]);
					AddDynamicBlock(b, FormatOne(TubeTrussStatString.IsDiagForce_PSF, chordBreakingOperLoc.ToString()), ttP);
				}

				if (resultData.MRdPSF[resultIndex].Exist)
				{
					ftM = new BraveRex.Reporting.StringReplacer();
					AddReplacementString(ftM, FormatOne(TubeTrussStatString.v_MiEd, chordBreakingOperLoc.ToString()), MEd.ToString(), null);
					AddReplacementString(ftM, FormatOne(TubeTrussStatString.v_MRd_PSF, chordBreakingOperLoc.ToString()), resultData.MRdPSF[resultIndex].ToString(), null);
					AddReplacementString(ftM, FormatOne(TubeTrussStatString.v_propDiagMoment_PSF, chordBreakingOperLoc.ToString()), check2Remark[resultIndex], check2State[resultIndex]);
					AddDynamicBlock(b, FormatOne(TubeTrussStatString.IsDiagMoment_PSF, chordBreakingOperLoc.ToString()), ftM);
				}

				// When both punching shear resistances exist, all three blocks are added for this
				// location, the combined one as well as the two single ones.
				if (resultData.NRdPSF[resultIndex].Exist && resultData.MRdPSF[resultIndex].Exist)
				{
					ftP = new BraveRex.Reporting.StringReplacer();
					AddReplacementString(ftP, FormatOne(TubeTrussStatString.v_NiEd, chordBreakingOperLoc.ToString()), NEd.ToString(), null);
					AddReplacementString(ftP, FormatOne(TubeTrussStatString.v_MiEd, chordBreakingOperLoc.ToString()), MEd.ToString(), null);
					AddReplacementString(ftP, FormatOne(TubeTrussStatString.v_NRd_PSF, chordBreakingOperLoc.ToString()), resultData.NRdPSF[resultIndex].ToString(), null);
					AddReplacementString(ftP, FormatOne(TubeTrussStatString.v_MRd_PSF, chordBreakingOperLoc.ToString()), resultData.MRdPSF[resultIndex].ToString(), null);
					AddReplacementString(ftP, FormatOne(TubeTrussStatString.v_propDiagForceMoment_PSF, chordBreakingOperLoc.ToString()), check3Remark[resultIndex], check3State[resultIndex]);
					AddDynamicBlock(b, FormatOne(TubeTrussStatString.IsDiagForceMoment_PSF, chordBreakingOperLoc.ToString()), ftP);
				}
			}
		}
	}
}
