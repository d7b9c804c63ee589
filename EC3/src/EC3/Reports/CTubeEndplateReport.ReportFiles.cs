/*
 * Turns the CTubeEndplateResultData member's calculation results into a report and saves it as a
 * PDF through the ReportFactory. In simple mode, CreateReportFiles registers, on a shared static
 * StringReplacer, placeholder-to-text replacements such as "{N}", and it picks named dynamic
 * template blocks according to connection type, column type, null results and proportion
 * thresholds. A second static StringReplacer, colWarning, receives one "block1" registration per
 * warning message. A preview drawing is produced as a file, stored in ImageStore and added as an
 * image replacement. Every registration happens before SaveReportToFile, which runs in both modes
 * and is the last step.
 */
using System;
using System.Linq;
using BraveRex.Reporting;
using System.IO;
using System.Windows.Markup;

using System.Resources;
using EC3.Data;

namespace EC3.Reports
{
    public partial class CTubeEndplateReport
    {
        /// <summary>
        /// Being static, this replacer is shared by every instance and every call;
        /// CreateReportFiles never creates it, so it must be assigned before the method runs, or
        /// the first use throws NullReferenceException.
        /// </summary>
        private static StringReplacer stringReplacer; // объект для замены данных певрого типа (обычных)
        /// <summary>
        /// Also static and never created here. It takes only the "{perem1}" replacement and the
        /// "block1" block, separately from stringReplacer.
        /// </summary>
        private static StringReplacer colWarning; // объект для замены данных в Warning Блоке

        /// <summary>
        /// aReportFactory supplies the calculation-note page that selects the mode and the named
        /// "Zafixir" block, is passed along with each string replacement, and writes the final PDF.
        /// aPath is the output folder, joined to the file name with a backslash.
        /// </summary>
        public void CreateReportFiles(ReportFactory aReportFactory, String aPath)
        {
			// The page is read only for its IsFullMode flag. In full mode no replacements are
			// registered here, and only the final save runs.
			CalculationNotePage calcNotePage = aReportFactory.CalcNotePage;
			// This flag is reused twice below, first for the zero-ratio check and then for whether
			// any warnings exist.
			bool condition = false;
			if (calcNotePage.IsFullMode)
			{
			}
			else
			{
                // Simple-report mode: the replacer is flagged as simple and given the XML template
                // name before any replacement is added.
                stringReplacer.IsSimpleReport = true;
				stringReplacer.Name = "ForceToSectionSimple.xml";
				// Замена строковых значений:
				
				// Данные ключевой части отчёта:
				stringReplacer.AddReplacementString("{ParSBPBP}", CTubeEndplateResultData.Profile1.SectionName, aReportFactory);
				// Section and material data are passed through as they come from Profile1, with no
				// rounding or separator change.
				stringReplacer.AddReplacementString("{ProfileMaterials}", CTubeEndplateResultData.Profile1.MaterialName, aReportFactory);
				stringReplacer.AddReplacementString("{hpb}", CTubeEndplateResultData.Profile1.Hb1, aReportFactory);
				stringReplacer.AddReplacementString("{twpb}", CTubeEndplateResultData.Profile1.Twb1, aReportFactory);
				stringReplacer.AddReplacementString("{Abp}", CTubeEndplateResultData.Profile1.Ab, aReportFactory);
				stringReplacer.AddReplacementString("{LBYb}", CTubeEndplateResultData.Profile1.Lby, aReportFactory);
				stringReplacer.AddReplacementString("{FybReport}", CTubeEndplateResultData.Profile1.Fyb, aReportFactory);
				stringReplacer.AddReplacementString("{WplyMin}", CTubeEndplateResultData.Profile1.WplyMin, aReportFactory);
				stringReplacer.AddReplacementString("{WyMin}", CTubeEndplateResultData.Profile1.WyMin, aReportFactory);
				// End-plate values come from EndPlate in the same way: material name, then the
				// plate dimensions and yield value.
				stringReplacer.AddReplacementString("{BpPlateMaterial}", CTubeEndplateResultData.EndPlate.MaterialName, aReportFactory);			
				stringReplacer.AddReplacementString("{EpitBig}", CTubeEndplateResultData.EndPlate.Bp, aReportFactory);
				stringReplacer.AddReplacementString("{EpitSmall}", CTubeEndplateResultData.EndPlate.Tp, aReportFactory);
				stringReplacer.AddReplacementString("{FypReport}", CTubeEndplateResultData.EndPlate.Fyp, aReportFactory);

				//Болты
				//Диаметр болта
				stringReplacer.AddReplacementString("{D}", CTubeEndplateResultData.Bolts.D, aReportFactory);
				// The bolt class goes in as given. The next value, AnchBoltNum, is the only one in
				// this group converted with ToString.
				stringReplacer.AddReplacementString("{BoltClassPr}", CTubeEndplateResultData.Bolts.Cl, aReportFactory);
				
				// Диаметры отверстий под анкерные болты
				stringReplacer.AddReplacementString("{E1}", CTubeEndplateResultData.E1, aReportFactory);
				stringReplacer.AddReplacementString("{E2}", CTubeEndplateResultData.E2, aReportFactory);
				// Количество анкерных болтов
				stringReplacer.AddReplacementString("{AnchBoltNum}", CTubeEndplateResultData.AnchBoltNum.ToString(), aReportFactory);
				// Шаг болтов
				stringReplacer.AddReplacementString("{BoltP1}", CTubeEndplateResultData.BoltP1, aReportFactory);
				// БОльший размер соединения
				stringReplacer.AddReplacementString("{A}", CTubeEndplateResultData.A, aReportFactory);
				// Размер свешивания балки
				stringReplacer.AddReplacementString("{ym_0}", CTubeEndplateResultData.ym0, aReportFactory);
				stringReplacer.AddReplacementString("{ym_1}", CTubeEndplateResultData.ym1, aReportFactory);
				stringReplacer.AddReplacementString("{ym_2}", CTubeEndplateResultData.ym2, aReportFactory);
				stringReplacer.AddReplacementString("{ym_3}", CTubeEndplateResultData.ym3, aReportFactory);
				// Имя выбранной комбинации для расчёта
				stringReplacer.AddReplacementString("{ForceComb}", CTubeEndplateResultData.ForceName, aReportFactory);

				// Forces and resistances are printed unrounded. Replace turns a point decimal
				// separator into a comma, so 12.5 becomes "12,5"; where the current culture
				// already writes a comma, the text is unchanged.
				stringReplacer.AddReplacementString("{N}", CTubeEndplateResultData.N.ToString().Replace('.', ','), aReportFactory);
				stringReplacer.AddReplacementString("{M}", CTubeEndplateResultData.M.ToString().Replace('.', ','), aReportFactory);
				stringReplacer.AddReplacementString("{V}", CTubeEndplateResultData.V.ToString().Replace('.', ','), aReportFactory);
				stringReplacer.AddReplacementString("{FvRd}", CTubeEndplateResultData.FvRd.ToString().Replace('.', ','), aReportFactory);
				stringReplacer.AddReplacementString("{FbRd}", CTubeEndplateResultData.FbRd.ToString().Replace('.', ','), aReportFactory);
				stringReplacer.AddReplacementString("{BpRd}", CTubeEndplateResultData.BpRd.ToString().Replace('.', ','), aReportFactory);
				stringReplacer.AddReplacementString("{McRd}", CTubeEndplateResultData.McRd.ToString().Replace('.', ','), aReportFactory);
				stringReplacer.AddReplacementString("{SectionClass}", CTubeEndplateResultData.SectionClass.ToString().Replace('.', ','), aReportFactory);
				stringReplacer.AddReplacementString("{McRdLow}", CTubeEndplateResultData.McRdLow.ToString().Replace('.', ','), aReportFactory);
				stringReplacer.AddReplacementString("{SectionClassLow}", CTubeEndplateResultData.SectionClassLow.ToString().Replace('.', ','), aReportFactory);
				stringReplacer.AddReplacementString("{FT2Rd}", CTubeEndplateResultData.FT2Rd.ToString().Replace('.', ','), aReportFactory);
				stringReplacer.AddReplacementString("{FT3Rd}", CTubeEndplateResultData.FT3Rd.ToString().Replace('.', ','), aReportFactory);
				stringReplacer.AddReplacementString("{NjRd}", CTubeEndplateResultData.NjRd.ToString().Replace('.', ','), aReportFactory);
				stringReplacer.AddReplacementString("{FT1RdLow}", CTubeEndplateResultData.FT1RdLow.ToString().Replace('.', ','), aReportFactory);
				stringReplacer.AddReplacementString("{FT2RdLow}", CTubeEndplateResultData.FT2RdLow.ToString().Replace('.', ','), aReportFactory);
				stringReplacer.AddReplacementString("{FT3RdLow}", CTubeEndplateResultData.FT3RdLow.ToString().Replace('.', ','), aReportFactory);
				stringReplacer.AddReplacementString("{NjRdLow}", CTubeEndplateResultData.NjRdLow.ToString().Replace('.', ','), aReportFactory);

				// The shown value is rounded to three places, but the check below tests the
				// unrounded proportion against 1. For 0.9996, the text shows "1" and the result is
				// ConditionSatisfied because 0.9996 <= 1.
				stringReplacer.AddReplacementString("{TensionConditionProportion}", System.Math.Round(CTubeEndplateResultData.TensionConditionProportion,3).ToString().Replace('.', ','), aReportFactory);
				if (CTubeEndplateResultData.TensionConditionProportion <= 1)
					stringReplacer.AddReplacementString("{TensionConditionResult}", Properties.Resources.ConditionSatisfied, aReportFactory);
				else
					stringReplacer.AddReplacementString("{TensionConditionResult}", Properties.Resources.ConditionNotSatisfied, aReportFactory);

				// Same pattern for the Low counterpart: round to three places for display, and
				// compare the raw value with 1 to pick the satisfied or not-satisfied text.
				stringReplacer.AddReplacementString("{TensionConditionProportionLow}", System.Math.Round(CTubeEndplateResultData.TensionConditionProportionLow,3).ToString().Replace('.', ','), aReportFactory);
				if (CTubeEndplateResultData.TensionConditionProportionLow <= 1)
					stringReplacer.AddReplacementString("{TensionConditionResultLow}", Properties.Resources.ConditionSatisfied, aReportFactory);
				else
					stringReplacer.AddReplacementString("{TensionConditionResultLow}", Properties.Resources.ConditionNotSatisfied, aReportFactory);

				// Динамические блоки
				// Если способ болт-пластина не анализировался - удаляем
				if ((CTubeEndplateResultData.NcRdLow != null) || (CTubeEndplateResultData.CompressionConditionProportion != null))
				{
					// Reached when NcRdLow or CompressionConditionProportion is non-null. In that
					// case the compression, Neff, VjRd and shear placeholders are all filled here,
					// each proportion rounded to three places.
					stringReplacer.AddReplacementString("{CompressionConditionProportion}", Math.Round(CTubeEndplateResultData.CompressionConditionProportion,3).ToString().Replace('.', ','), aReportFactory);
					stringReplacer.AddReplacementString("{CompressionConditionResult}", (CTubeEndplateResultData.CompressionConditionProportion <= 1) ? Properties.Resources.ConditionSatisfied : Properties.Resources.ConditionNotSatisfied, aReportFactory);
					stringReplacer.AddReplacementString("{CompressionConditionProportionLow}", Math.Round(CTubeEndplateResultData.CompressionConditionProportionLow,3).ToString().Replace('.', ','), aReportFactory);
					stringReplacer.AddReplacementString("{CompressionConditionResultLow}", (CTubeEndplateResultData.CompressionConditionProportionLow <= 1) ? Properties.Resources.ConditionSatisfied : Properties.Resources.ConditionNotSatisfied, aReportFactory);
					stringReplacer.AddReplacementString("{Neff}", CTubeEndplateResultData.Neff.ToString().Replace('.', ','), aReportFactory);
					// These members are strings that double.Parse converts using the current
					// culture. Their text must be a number in that culture's format, or
					// double.Parse throws FormatException.
					stringReplacer.AddReplacementString("{NeffNRdProportion}", System.Math.Round(double.Parse(CTubeEndplateResultData.NeffNRdProportion),3).ToString().Replace('.', ','), aReportFactory);
					stringReplacer.AddReplacementString("{NeffNRdProportionLow}", System.Math.Round(double.Parse(CTubeEndplateResultData.NeffNRdProportionLow),3).ToString().Replace('.', ','), aReportFactory);
					stringReplacer.AddReplacementString("{VjRd}", System.Math.Round(double.Parse(CTubeEndplateResultData.VjRd),3).ToString().Replace('.', ','), aReportFactory);
					stringReplacer.AddReplacementString("{VjRdLow}", System.Math.Round(double.Parse(CTubeEndplateResultData.VjRdLow),3).ToString().Replace('.', ','), aReportFactory);
					stringReplacer.AddReplacementString("{NcRdLow}", System.Math.Round(CTubeEndplateResultData.NcRdLow,3).ToString().Replace('.', ','), aReportFactory);
					stringReplacer.AddReplacementString("{ShearConditionProportion}", System.Math.Round(CTubeEndplateResultData.ShearConditionProportion,3).ToString().Replace('.', ','), aReportFactory);
					// Each result text uses the same rule as tension: a proportion of exactly 1
					// still counts as satisfied.
					stringReplacer.AddReplacementString("{ShearConditionResult}", (CTubeEndplateResultData.ShearConditionProportion <= 1) ? Properties.Resources.ConditionSatisfied : Properties.Resources.ConditionNotSatisfied, aReportFactory);
					stringReplacer.AddReplacementString("{ShearConditionProportionLow}", System.Math.Round(CTubeEndplateResultData.ShearConditionProportionLow,3).ToString().Replace('.', ','), aReportFactory);
					stringReplacer.AddReplacementString("{ShearConditionResultLow}", (CTubeEndplateResultData.ShearConditionProportionLow <= 1) ? Properties.Resources.ConditionSatisfied : Properties.Resources.ConditionNotSatisfied, aReportFactory);
				}
				else
				{
					// Both NcRdLow and CompressionConditionProportion are null here, so the two
					// blocks tied to the bolt-plate check are registered instead of the
					// compression and shear values.
					stringReplacer.AddDynamicBlock("Balk_isCheckKKK_TShear", stringReplacer);
					stringReplacer.AddDynamicBlock("Column_isCheckKKK_TShear", stringReplacer);
				}

				// Если тип соединения "Болт-сварка" - удаляем довесок про способ болт-пластина
                ConnectionType connectionType = (ConnectionType)((CTubeEndplateInputData)((ElementData)CTubeEndplateResultData.CodeParameters).CodeParameters).ConnType;
                // The connection type comes from the input data, reached by casting CodeParameters
                // to ElementData, then its CodeParameters to CTubeEndplateInputData. Either cast
                // throws InvalidCastException if the object is a different type.
                if (connectionType == ConnectionType.BoltWeld)
				{
                    // Tube-column resistances and proportions are added only when the result data
                    // marks the column as a tube. The weld values after this block apply to any
                    // BoltWeld connection.
                    if (CTubeEndplateResultData.IsTubeColumn)
					{
						stringReplacer.AddReplacementString("{WAw}", System.Math.Round(CTubeEndplateResultData.WAw,3).ToString().Replace('.', ','), aReportFactory);
						stringReplacer.AddReplacementString("{NNtRdProportion}", System.Math.Round(double.Parse(CTubeEndplateResultData.NNtRdProportion),3).ToString().Replace('.', ','), aReportFactory);
						stringReplacer.AddReplacementString("{NNcRdProportion}", System.Math.Round(double.Parse(CTubeEndplateResultData.NNcRdProportion),3).ToString().Replace('.', ','), aReportFactory);
						stringReplacer.AddReplacementString("{MMcRdProportion}", System.Math.Round(double.Parse(CTubeEndplateResultData.MMcRdProportion), 3).ToString().Replace('.', ','), aReportFactory);
						stringReplacer.AddReplacementString("{VVcRdProportion}", System.Math.Round(double.Parse(CTubeEndplateResultData.VVcRdProportion),3).ToString().Replace('.', ','), aReportFactory);
						stringReplacer.AddReplacementString("{MMcNNxRdProportion}", System.Math.Round(double.Parse(CTubeEndplateResultData.MMcNNxRdProportion),3).ToString().Replace('.', ','), aReportFactory);
						stringReplacer.AddReplacementString("{NNtRdProportionLow}", System.Math.Round(double.Parse(CTubeEndplateResultData.NNtRdProportionLow),3).ToString().Replace('.', ','), aReportFactory);
                        // The Low compression proportion is taken as text first, so a message can
                        // be swapped in before parsing.
                        String CompresionProportionLow = CTubeEndplateResultData.CompressionConditionProportionLow.ToString();
                        if (CompresionProportionLow.Equals("Мин. сечение не выбрано вращением"))
                        {
                            // When the text equals the fixed message, it is replaced by the
                            // localized SectionUnspecified text, with "{0}" filled in by the
                            // DownProfile resource.
                            CompresionProportionLow = Properties.Resources.SectionUnspecified.Replace("{0}", EC3.Properties.Resources.DownProfile);
                        }
						stringReplacer.AddReplacementString("{CompressionConditionProportionLow}", System.Math.Round(double.Parse(CompresionProportionLow), 3).ToString().Replace('.', ','), aReportFactory);

						stringReplacer.AddReplacementString("{NNcRdProportionLow}", System.Math.Round(double.Parse(CTubeEndplateResultData.NNcRdProportionLow),3).ToString().Replace('.', ','), aReportFactory);
						stringReplacer.AddReplacementString("{MMcRdProportionLow}", System.Math.Round(double.Parse(CTubeEndplateResultData.MMcRdProportionLow),3).ToString().Replace('.', ','), aReportFactory);
						stringReplacer.AddReplacementString("{VVcRdProportionLow}", System.Math.Round(double.Parse(CTubeEndplateResultData.VVcRdProportionLow),3).ToString().Replace('.', ','), aReportFactory);
						stringReplacer.AddReplacementString("{MMcNNxRdProportionLow}", System.Math.Round(double.Parse(CTubeEndplateResultData.MMcNNxRdProportionLow),3).ToString().Replace('.', ','), aReportFactory);
						stringReplacer.AddReplacementString("{NtRd}", System.Math.Round(double.Parse(CTubeEndplateResultData.NtRd),3).ToString().Replace('.', ','), aReportFactory);
						stringReplacer.AddReplacementString("{NtRdLow}", System.Math.Round(double.Parse(CTubeEndplateResultData.NtRdLow),3).ToString().Replace('.', ','), aReportFactory);
						stringReplacer.AddReplacementString("{NcRd}", System.Math.Round(double.Parse(CTubeEndplateResultData.NcRd),3).ToString().Replace('.', ','), aReportFactory);
						stringReplacer.AddReplacementString("{NAProportion}", System.Math.Round(double.Parse(CTubeEndplateResultData.NAProportion),3).ToString().Replace('.', ','), aReportFactory);
						stringReplacer.AddReplacementString("{MWProportion}", System.Math.Round(double.Parse(CTubeEndplateResultData.MWProportion),3).ToString().Replace('.', ','), aReportFactory);
						stringReplacer.AddReplacementString("{NAProportionLow}", System.Math.Round(double.Parse(CTubeEndplateResultData.NAProportionLow),3).ToString().Replace('.', ','), aReportFactory);
						stringReplacer.AddReplacementString("{MWProportionLow}", System.Math.Round(double.Parse(CTubeEndplateResultData.MWProportionLow),3).ToString().Replace('.', ','), aReportFactory);
						stringReplacer.AddReplacementString("{VcRd}", System.Math.Round(double.Parse(CTubeEndplateResultData.VcRd),3).ToString().Replace('.', ','), aReportFactory);
						stringReplacer.AddReplacementString("{VcRdLow}", System.Math.Round(double.Parse(CTubeEndplateResultData.VcRdLow),3).ToString().Replace('.', ','), aReportFactory);
					}

					// These weld geometry and strength figures are filled for every BoltWeld
					// connection, whether or not the column is a tube.
					stringReplacer.AddReplacementString("{WIwy}", System.Math.Round(CTubeEndplateResultData.WIwy,3).ToString().Replace('.', ','), aReportFactory);
					stringReplacer.AddReplacementString("{WTperp}", System.Math.Round(CTubeEndplateResultData.WTperp,3).ToString().Replace('.', ','), aReportFactory);
					stringReplacer.AddReplacementString("{WTpar}", System.Math.Round(CTubeEndplateResultData.WTpar,3).ToString().Replace('.', ','), aReportFactory);
					stringReplacer.AddReplacementString("{WBw}", System.Math.Round(CTubeEndplateResultData.WBw,3).ToString().Replace('.', ','), aReportFactory);
					stringReplacer.AddReplacementString("{WeldsConditionProportion1}", System.Math.Round(double.Parse(CTubeEndplateResultData.WeldsConditionProportion1),3).ToString().Replace('.', ','), aReportFactory);
					
					// The weld proportions are strings, so each is parsed twice: once for display
					// and once for the <= 1 comparison that picks the result text.
					if (double.Parse(CTubeEndplateResultData.WeldsConditionProportion1) <= 1)
						stringReplacer.AddReplacementString("{WeldsCondition1Result}", Properties.Resources.ConditionSatisfied, aReportFactory);
					else
						stringReplacer.AddReplacementString("{WeldsCondition1Result}", Properties.Resources.ConditionNotSatisfied, aReportFactory);

					stringReplacer.AddReplacementString("{WeldsConditionProportion2}", System.Math.Round(double.Parse(CTubeEndplateResultData.WeldsConditionProportion2),3).ToString().Replace('.', ','), aReportFactory);
					if (double.Parse(CTubeEndplateResultData.WeldsConditionProportion2) <= 1)
						stringReplacer.AddReplacementString("{WeldsCondition2Result}", Properties.Resources.ConditionSatisfied, aReportFactory);
					else
						stringReplacer.AddReplacementString("{WeldsCondition2Result}", Properties.Resources.ConditionNotSatisfied, aReportFactory);

					stringReplacer.AddReplacementString("{WAwLow}", System.Math.Round(CTubeEndplateResultData.WAwLow,3).ToString().Replace('.', ','), aReportFactory);
					stringReplacer.AddReplacementString("{WIwyLow}", System.Math.Round(CTubeEndplateResultData.WIwyLow,3).ToString().Replace('.', ','), aReportFactory);
					stringReplacer.AddReplacementString("{WTperpLow}", System.Math.Round(CTubeEndplateResultData.WTperpLow,3).ToString().Replace('.', ','), aReportFactory);
					stringReplacer.AddReplacementString("{WTparLow}", System.Math.Round(CTubeEndplateResultData.WTparLow,3).ToString().Replace('.', ','), aReportFactory);
					stringReplacer.AddReplacementString("{WBwLow}", System.Math.Round(CTubeEndplateResultData.WBwLow,3).ToString().Replace('.', ','), aReportFactory);
					stringReplacer.AddReplacementString("{WeldsConditionProportion1Low}", System.Math.Round(double.Parse(CTubeEndplateResultData.WeldsConditionProportion1Low),3).ToString().Replace('.', ','), aReportFactory);
					// The Low weld results go into placeholders ending in "LowResult", which
					// differ from the "Condition1Result" naming used above.
					if (double.Parse(CTubeEndplateResultData.WeldsConditionProportion1Low) <= 1)
						stringReplacer.AddReplacementString("{WeldsConditionProportion1LowResult}", Properties.Resources.ConditionSatisfied, aReportFactory);
					else
						stringReplacer.AddReplacementString("{WeldsConditionProportion1LowResult}", Properties.Resources.ConditionNotSatisfied, aReportFactory);

					stringReplacer.AddReplacementString("{WeldsConditionProportion2Low}", System.Math.Round(double.Parse(CTubeEndplateResultData.WeldsConditionProportion2Low),3).ToString().Replace('.', ','), aReportFactory);
					if (double.Parse(CTubeEndplateResultData.WeldsConditionProportion2Low) <= 1)
						stringReplacer.AddReplacementString("{WeldsConditionProportion2LowResult}", Properties.Resources.ConditionSatisfied, aReportFactory);
					else
						stringReplacer.AddReplacementString("{WeldsConditionProportion2LowResult}", Properties.Resources.ConditionNotSatisfied, aReportFactory);

					// The final four weld values use the same three-place rounding and comma
					// separator as the rest.
					stringReplacer.AddReplacementString("{WVarSqrt}", System.Math.Round(CTubeEndplateResultData.WVarSqrt,3).ToString().Replace('.', ','), aReportFactory);
					stringReplacer.AddReplacementString("{WFuBwYm2}", System.Math.Round(CTubeEndplateResultData.WFuBwYm2,3).ToString().Replace('.', ','), aReportFactory);
					stringReplacer.AddReplacementString("{WVarSqrtLow}", System.Math.Round(CTubeEndplateResultData.WVarSqrtLow,3).ToString().Replace('.', ','), aReportFactory);
					stringReplacer.AddReplacementString("{WFuBwYm2Low}", System.Math.Round(CTubeEndplateResultData.WFuBwYm2Low,3).ToString().Replace('.', ','), aReportFactory);
				}
				else
				{
					// Connection types other than BoltWeld register the two weld-related column
					// blocks instead of filling the weld placeholders.
					stringReplacer.AddDynamicBlock("Column_isTubeKKK_TWAw", stringReplacer);
					stringReplacer.AddDynamicBlock("Column_isTubeKKK_TWeldsConditionProportion1", stringReplacer);
				}



                // The same cast chain as before is evaluated again; it reads the same ConnType
                // value from the input data.
                ConnectionType connType = (ConnectionType)((CTubeEndplateInputData)((ElementData)CTubeEndplateResultData.CodeParameters).CodeParameters).ConnType;
                if (connType == ConnectionType.Bolt)
				{
                    if (CTubeEndplateResultData.IsTubeColumn)
					{
						// Only a Bolt connection on a tube column fills the two WFuYm2 values.
						stringReplacer.AddReplacementString("{WFuYm2}", System.Math.Round(CTubeEndplateResultData.WFuYm2,3).ToString().Replace('.', ','), aReportFactory);
						stringReplacer.AddReplacementString("{WFuYm2Low}", System.Math.Round(CTubeEndplateResultData.WFuYm2Low,3).ToString().Replace('.', ','), aReportFactory);
					}
					else
					{
						// A Bolt connection on a non-tube column registers this beam block.
						stringReplacer.AddDynamicBlock("isTubeKKKTBalkWBw", stringReplacer);
					}

				}
				else
				{
					// Every connection type other than Bolt registers the second weld-proportion
					// block, including BoltWeld.
					stringReplacer.AddDynamicBlock("Column_isTubeKKK_TWeldsConditionProportion2", stringReplacer);
				}


				// When this Equals(0) check succeeds, the ratio is replaced by the replacer's
				// MaximumOfAll. This must come before the two ratio placeholders further down,
				// because they read the ratio after it may have changed.
				condition = CTubeEndplateResultData.CTubeEndplateRatio.Equals(0);
				if (condition)
				{
                    // The ratio is written back into the shared result data, so later readers of
                    // CTubeEndplateRatio see this value as well.
                    CTubeEndplateResultData.CTubeEndplateRatio = stringReplacer.MaximumOfAll;
				}

				// A fatal template registers only "ItsFatal" and appends empty content to the note
				// block named "Zafixir". That object is cast to CalculationNoteBlock, and the cast
				// throws if it is a different type.
				if (CTubeEndplateResultData.IsTemplateFatal)
				{
					stringReplacer.AddDynamicBlock("ItsFatal", stringReplacer);
					((CalculationNoteBlock)aReportFactory.GetObjectByName("Zafixir")).AppendContents("");
				}
				else
				{
					// A non-fatal result registers both "ItsFatal" and "ItsNotFatal", then one
					// cylinder block chosen by whether the Low tension proportion is null.
					stringReplacer.AddDynamicBlock("ItsFatal", stringReplacer);
					stringReplacer.AddDynamicBlock("ItsNotFatal", stringReplacer);
					if (CTubeEndplateResultData.TensionConditionProportionLow == null)
					{
						stringReplacer.AddDynamicBlock("ItsFatalCyliderUpUndefined", stringReplacer);
					}
					else
					{
						stringReplacer.AddDynamicBlock("ItsNormalCylider", stringReplacer);
					}
				}

				// The ratio is rounded to six places and printed with the fixed format
				// "0.0000000", which always shows seven decimals. For example, 0.1234567 rounds to
				// 0.123457 and prints as "0,1234570" after the separator swap.
				stringReplacer.AddReplacementString("{CTubeEndplateRatio6}", System.Math.Round(CTubeEndplateResultData.CTubeEndplateRatio, 6).ToString("0.00" + "00000").Replace('.', ','), aReportFactory);
				// The three-place version uses default formatting, so trailing zeros are dropped:
				// 0.5 prints as "0,5".
				stringReplacer.AddReplacementString("{CTubeEndplateRatio3}", System.Math.Round(CTubeEndplateResultData.CTubeEndplateRatio, 3).ToString().Replace('.', ','), aReportFactory);

				// Динамические блоки 2
				if (CTubeEndplateResultData.CodeParameters.MainCoeff .Equals(1))
				{
					// The b1 block is chosen from the code parameters' MainCoeff, while the braces
					// block further down tests the MainCoeff member of the result data itself.
					stringReplacer.AddDynamicBlock("b1isCoef1", stringReplacer);
				}
				else
				{
					stringReplacer.AddDynamicBlock("b1isCoef0", stringReplacer);
				}
				// The b2 block depends on the Equals(1) check of
				// CompressionWorkCoocficientProportion, in the same way MainCoeff selects b1.
				if (CTubeEndplateResultData.CompressionWorkCoocficientProportion.Equals(1))
				{
					stringReplacer.AddDynamicBlock("b2isCoef1", stringReplacer);
				}
				else
				{
					stringReplacer.AddDynamicBlock("b2isCoef0", stringReplacer);
				}
				// в динамическом блоке TensionCylinderFatalLow разделены случаи когда на каком-то этапе был выдан Warning (на болты под анкера)
				// расчётом не предусматривался и когда она необходима, просто нагрузки недостаточны
				// при этом в первом случае параметр TensionConditionProportionLow принимает значение null
				if (CTubeEndplateResultData.TensionConditionProportionLow == null)
				{
					stringReplacer.AddDynamicBlock("TensionCylinderFatalLow", stringReplacer);
				}
				else
				{
					stringReplacer.AddDynamicBlock("TensionCylinderNormalLow", stringReplacer);
				}
				// если Warning был связан с болтами под анкера, то его нет в и таблице того расчёта
				// соответственно динамический блок "unAllDataTension" должен отсутствовать
				// а если он был выпущен, например, из-за шага болтов под анкера - наоборот - блок должен присутствовать
				// статическое сравнение проблематично, т.к. условия разные
				if (CTubeEndplateResultData.CanOutputColumn.Count.Equals(0))
				{
					// This block is registered only when CanOutputColumn is empty; a non-empty
					// list registers nothing at this point.
					stringReplacer.AddDynamicBlock("unAllDataTension", stringReplacer);
				}
				// A null Low compression resistance selects the fatal compression block. Whether
				// "unAllDataCompression" is also registered then depends on the CanOutputColumn
				// list.
				if (CTubeEndplateResultData.NcRdLow == null)
				{
					stringReplacer.AddDynamicBlock("PressCylinderFatalLow", stringReplacer);
					// Element 24 is formatted to at most four decimals with "0.####" and parsed
					// back in the same culture. A value of 0.00004 becomes "0", so it counts as <=
					// 0 and the block is skipped; -0.12345 also counts as <= 0. An empty list
					// always leads to registration.
					if (CTubeEndplateResultData.CanOutputColumn.Count > 0 && double.Parse(String.Format("{0:0.####}", CTubeEndplateResultData.CanOutputColumn[24])) <= 0)
					{
					}
					else
					{
						stringReplacer.AddDynamicBlock("unAllDataCompression", stringReplacer);
					}
				}
				else
				{
					// A non-null Low compression resistance always registers both the normal
					// compression block and "unAllDataCompression".
					stringReplacer.AddDynamicBlock("PressCylinderNormalLow", stringReplacer);
					// если Warning был связан с нормативным сжатием на болты под анкера, то его нет в и таблице того расчёта
					// соответственно динамический блок "unAllDataCompression" должен отсутствовать
					stringReplacer.AddDynamicBlock("unAllDataCompression", stringReplacer);
				}

				// Работа под распорками
				if (CTubeEndplateResultData.MainCoeff.Equals(1))
				{
					// The braces block depends on the Equals(1) check of the result data's
					// MainCoeff: one block when it succeeds, the other when it fails.
					stringReplacer.AddDynamicBlock("WorkUnderBracesTrue", stringReplacer);
				}
				else
				{
					stringReplacer.AddDynamicBlock("WorkUnderBracesFalse", stringReplacer);
				}

				// Сварка баки консоли
				ConnectionType connection = (ConnectionType)((CTubeEndplateInputData)((ElementData)CTubeEndplateResultData.CodeParameters).CodeParameters).ConnType; 
                // The connection type is read a third time. Extra weld blocks are registered only
                // for BoltWeld; other types register none here.
                if (connection == ConnectionType.BoltWeld)
				{
                    // The column type is taken from the input data's ColType, not from the
                    // IsTubeColumn flag used earlier, and it picks between the Str1 and Str2 block
                    // pairs.
                    if (((ColumnType)((CTubeEndplateInputData)((ElementData)CTubeEndplateResultData.CodeParameters).CodeParameters).ColType) == ColumnType.ColumnTube)
					{
						// A tube column registers the first pair: "isTubeKKKWAWStr1" and
						// "isTubeKKKTPUMoreMin".
						stringReplacer.AddDynamicBlock("isTubeKKKWAWStr1", stringReplacer);
						stringReplacer.AddDynamicBlock("isTubeKKKTPUMoreMin", stringReplacer);
					}
					else
					{
						// Any other column type registers the second pair, whose names end in 2.
						stringReplacer.AddDynamicBlock("isTubeKKKWAWStr2", stringReplacer);
						stringReplacer.AddDynamicBlock("isTubeKKKTPUMoreMin2", stringReplacer);
					}
				}

				// Shear Force Condition
                ConnectionType connections = (ConnectionType)((CTubeEndplateInputData)((ElementData)CTubeEndplateResultData.CodeParameters).CodeParameters).ConnType;
                // The shear blocks come in two sets, with and without "WithoutBWB" in the name,
                // selected by whether the connection is BoltWeld.
                if (connections == ConnectionType.BoltWeld)
				{
					// The "1" variant is chosen only for a proportion in [0, 1). For example, 0.75
					// selects V1, while 1.0 and -0.2 both select V2.
					if (CTubeEndplateResultData.ShearConditionProportion >= 0 && CTubeEndplateResultData.ShearConditionProportion < 1)
					{
						stringReplacer.AddDynamicBlock("isTubeKKKV1Proportion", stringReplacer);
					}
					else
					{
						stringReplacer.AddDynamicBlock("isTubeKKKV2Proportion", stringReplacer);
					}

					// The Low shear proportion uses the same [0, 1) range to choose between the
					// Low1 and Low2 blocks.
					if (CTubeEndplateResultData.ShearConditionProportionLow >= 0 && CTubeEndplateResultData.ShearConditionProportionLow < 1)
					{
						stringReplacer.AddDynamicBlock("isTubeKKKShearProportionLow1", stringReplacer);
					}
					else
					{
						stringReplacer.AddDynamicBlock("isTubeKKKShearProportionLow2", stringReplacer);
					}
				}
				else
				{
					// Same range test for connection types other than BoltWeld, with the
					// WithoutBWB block names.
					if (CTubeEndplateResultData.ShearConditionProportion >= 0 && CTubeEndplateResultData.ShearConditionProportion < 1)
					{
						stringReplacer.AddDynamicBlock("isTubeKKKV1ProportionWithoutBWB", stringReplacer);
					}
					else
					{
						stringReplacer.AddDynamicBlock("isTubeKKKV2ProportionWithoutBWB", stringReplacer);
					}
					// The Low counterpart for connection types other than BoltWeld also uses the
					// half-open range [0, 1).
					if (CTubeEndplateResultData.ShearConditionProportionLow >= 0 && CTubeEndplateResultData.ShearConditionProportionLow < 1)
					{
						stringReplacer.AddDynamicBlock("isTubeKKKShearProportionLowWithoutBWB1", stringReplacer);
					}
					else
					{
						stringReplacer.AddDynamicBlock("isTubeKKKShearProportionLowWithoutBWB2", stringReplacer);
					}
				}

				// The block depends on an exact string match between the code number name and
				// "ТП"; any other name selects "isNotTP".
				if (CTubeEndplateResultData.CodeParameters.GetCodeNumberName().Equals("ТП"))
				{
					stringReplacer.AddDynamicBlock("isTP", stringReplacer);
				}
				else
				{
					stringReplacer.AddDynamicBlock("isNotTP", stringReplacer);
				}

				// Builds the warning-count text. The Excel variant puts a slash between the count
				// and the localized label, so 2 warnings give "2/" followed by the label.
				stringReplacer.AddReplacementString("{colWarning}", String.Format("{0}/{1}", CTubeEndplateResultData.colWarning.Count, EC3_PluginPackage.Localization.DocLocalizationEC3.IDocLocale.Property("EC3SC", "Package", "CalculationNote", "Excel")), aReportFactory);
				// The PDF variant puts the count directly before its localized label, with no
				// separator.
				stringReplacer.AddReplacementString("{colWarningPdf}", String.Format("{0}{1}", CTubeEndplateResultData.colWarning.Count, EC3_PluginPackage.Localization.DocLocalizationEC3.IDocLocale.Property("EC3SC", "Package", "CalculationNote", "PDF")), aReportFactory);
				condition = (CTubeEndplateResultData.colWarning.Count > 0);
				if (condition)
				{
					// The loop covers indexes 0 to Count-1, so each warning is visited exactly
					// once.
					for (int i = 0; i <= (CTubeEndplateResultData.colWarning.Count - 1); i++)
					{
						// Warning numbers are 1-based: the warning at index 0 is formatted as
						// number 1 through the WarningMessage resource.
						colWarning.AddReplacementString("{perem1}", String.Format(EC3.Properties.Resources.WarningMessage, i+1, CTubeEndplateResultData.colWarning[i]), aReportFactory);
						// "block1" is registered right after each "{perem1}" replacement, so each
						// warning's text is paired with its own block registration.
						colWarning.AddDynamicBlock("block1", colWarning);
					}
				}
				else
				{
					// With no warnings, "block1" is still registered once, but without any
					// "{perem1}" replacement.
					colWarning.AddDynamicBlock("block1", colWarning);
				}

				// A fixed descriptor string is added as the drawing-script placeholder; nothing
				// from the result data goes into it.
				stringReplacer.AddReplacementString("{PreviewDrawingScript}", "[TCStructBasic(Classname=EC3.Drawings.CSCEndConnDrawingComponentOld|TypeName=csharp|Filepath=ECS1/EC3/Drawings/CSCConnDrawingComponentOld.cs)]", aReportFactory);
				TCDCMaker TCDC_MKR = new TCDCMaker(CTubeEndplateResultData);
				// CreateImageEnd returns a file path, and the image bytes are read from that path.
				String PreviewImagePath = TCDC_MKR.CreateImageEnd();


				// ReadAllBytes throws if the path does not point to a readable file.
				byte[] previewImage = File.ReadAllBytes(PreviewImagePath);
				// The string form of the value returned by PutImage becomes the image source that
				// is passed to the image replacement.
				String IMsource = ImageStore.PutImage(previewImage).ToString();
				// Unlike the string replacements, the image replacement is not given the report
				// factory.
				stringReplacer.AddReplacementImage("{PreviewDrawings}", IMsource);

				// The document description is the last replacement in simple mode, and it is
				// passed through unchanged.
				stringReplacer.AddReplacementString("{ReportDocDescription}", CTubeEndplateResultData.ReportDocDesc, aReportFactory);
			}
			// Runs in both modes once all replacements and blocks are registered. The output file
			// name is fixed, so each call writes to the same file inside aPath.
			aReportFactory.SaveReportToFile(aPath + "\\" + "ForceToSection2.pdf", "PDF");
		}
    }
}
