/*
 * Turns finished calculation results into report text by pushing formatted strings into an Editor
 * template. Report is the entry point: it does nothing unless both anchor records exist. It then
 * writes each section only when its gate holds: a template symbol found with SymbolExist, a
 * boolean flag on the result data, any nonzero input, or a check proportion other than -1.
 * PlusResultRound turns a utilisation ratio into " = value" plus a satisfied or not-satisfied
 * phrase, with ratios below 1.0 counting as satisfied. PlusToDictionary pairs that phrase with a
 * key, and PlusResult keeps the largest ratio seen on an IssueData.
 */
using System;


using EC3.Data;

namespace EC3.Reports
{
    /// <summary>
    /// Holds only static members, so it has no state of its own; everything it writes goes into the
    /// Editor passed to it, and Report also changes the anchor records inside the result data.
    /// </summary>
    public class RTubeBaseReport
    {
        /// <summary>
        /// Печать результатов проверки элементов и болтов прикрепления
        /// </summary>
        /// <param name="editor">Шаблон отчета</param>
        /// <param name="resultData">Данные из расчетов</param>
        static public void Report(Editor editor, RTubeBaseResultData resultData)
        {
            // Both anchor records are read further down without null checks, so a missing one ends
            // the method before any template key is touched; every placeholder, including the
            // verdict keys at the end, is then left as it was.
            if ((resultData.anc1 == null) || (resultData.anc2 == null))
                return;

            #region Проверка элементов и болтов прикрепления
            // The element, node and reaction texts are written only when the checker results carry
            // a safety ratio for this connection key; the same test later chooses the
            // anchor-strength heading.
            if (ResultChecker2.HasSafetyRatio(resultData.CheckersResults, ResultChecker2.CheckersKey.RTubeBaseResult))
            {
                // The first anchor's Abc1 text is rebuilt whenever it has a nonzero D2 or a
                // non-empty shape. With shape "M24" the result is "-" followed by a newline and
                // "M24". With D2 set but shape null, string.Format prints null as nothing, so only
                // "-" and the newline remain.
                if ((resultData.anc1.D2 != 0) || !string.IsNullOrEmpty(resultData.anc1.shape))
                {
                    resultData.anc1.Abc1 = string.Format("-\n{0}",
                                                         resultData.anc1.shape);
                }
                // Same rewrite for the second anchor, checked on its own; one anchor can be
                // rewritten while the other keeps its previous Abc1.
                if ((resultData.anc2.D2 != 0) || !string.IsNullOrEmpty(resultData.anc2.shape))
                {
                    resultData.anc2.Abc1 = string.Format("-\n{0}",
                                                         resultData.anc2.shape);
                }

                // The node-elements text is written only when the result has a shape and a nonzero
                // A. A is rounded to one decimal, and each of the three vertical-component flags
                // picks between a plain resource text and its "check needed" variant.
                if ((resultData.shape != string.Empty) && (resultData.A != 0))
                    editor.FindReplace("ConditionsOfStrengthOfVerticalComponents",
                                        string.Format(@"Элементы узла: " +
                                                            "\n" + EC3.Properties.Resources.A + " = {0}. " + "\r\n" +
                                                            "\n" + EC3.Properties.Resources.Vertical_ComponentA + "\r\n" + "\r\n" +
                                                            "{1}" + "\r\n" + "\r\n" +
                                                            "{2}" + "\r\n" + "\r\n" +
                                                            "{3}" + "\r\n" + "\r\n",
                                                        ECCore.Utilits.Math.Round(resultData.A, 1),
                                                        resultData.isRezVertical2 ? EC3.Properties.Resources.Vertical_Component2 : EC3.Properties.Resources.Vertical_Component2_Check_Need,
                                                        resultData.isRezVertical ? EC3.Properties.Resources.Vertical_Component3 : EC3.Properties.Resources.Vertical_Component3_Check_Need,
                                                        resultData.isRezVertical1 ? EC3.Properties.Resources.Vertical_Component1 : EC3.Properties.Resources.Vertical_Component1_Check_Need));

                // The foundation text is written when at least one of the six foundation values is
                // nonzero, so a result with all six at zero leaves the placeholder alone. In the
                // text the grout safety value (index 5) is printed before Yc (index 4), which is
                // why the argument indices are out of order.
                if ((resultData.FundHf != 0) ||
                    (resultData.FundLf != 0) ||
                    (resultData.FundTg != 0) ||
                    (resultData.FundResGrout != 0) ||
                    (resultData.FundYc != 0) ||
                    (resultData.FundCoeffGrout != 0))

                editor.FindReplace("ConditionsOfStrengthOfVerticalComponents",
                                   string.Format(@"Вертикальные узлы:" +
                                                "\r\n" +
                                                "\r\n" + EC3.Properties.Resources.LengthOfStrain + " Lf = {0}\n" +
                                                     EC3.Properties.Resources.Resolution + " Ftg = {1}\n" +
                                                     EC3.Properties.Resources.ConditionForParametr + " Hf = {2}\n" +
                                                     EC3.Properties.Resources.ConditionResistOnPunchingTightening + " Fresgrout = {3}\n" +
                                                                                            // Fundcoeffgrout
                                                     EC3.Properties.Resources.ConditionOfSafetyGrout + " = {5}" + "\n" +
                                                     EC3.Properties.Resources.ReplaceCoefficientGrout + " Yc = {4}\n",
                                   ECCore.Utilits.Math.Round(resultData.FundLf, 1),
                                   ECCore.Utilits.Math.Round(resultData.FundTg, 1),
                                   ECCore.Utilits.Math.Round(resultData.FundHf, 1),
                                   ECCore.Utilits.Math.Round(resultData.FundResGrout, 1),
                                   ECCore.Utilits.Math.Round(resultData.FundYc, 1),
                                   ECCore.Utilits.Math.Round(resultData.FundCoeffGrout, 1)));

                // The reaction text appears if any of the four reaction values is nonzero.
                // ForceName is rounded to zero decimals for the calculation-case number, and the
                // forces and moments are rounded to one decimal. For example, N = 152.46 prints as
                // 152.5 kN.
                if ((resultData.ym0 != 0) ||
                    (resultData.ym1 != 0) ||
                    (resultData.ym2 != 0) ||
                    (resultData.ym3 != 0))
                    editor.FindReplace("ReactionConditions",
                                       string.Format(@"Для проверки прочности болтов:" +
                                                    "\r\n" +
                                                    "\r\n" + EC3.Properties.Resources.ReactionMinimal + " Y{0}	" +
                                                            "\r\n" + EC3.Properties.Resources.ReactionMax + " Y{1}	" +
                                                            "\r\n" + EC3.Properties.Resources.ReactionMin + " Y{2}	" +
                                                            "\r\n" + EC3.Properties.Resources.ReactionMax + " Y{3}	" +
                                                             "\r\n" + EC3.Properties.Resources.CalculationCase + " {4}" +
                                                             "\r\n" + "N = {5} kN" +
                                                             "\r\n" + EC3.Properties.Resources.MomentOnAxeX + " M = {6} kN*m" +
                                                             "\r\n" + "V = {7} kN" +
                                                             "\r\n" + "My = {8} kN*m" +
                                                             "\r\n" + "Vy = {9} kN",
                                       ECCore.Utilits.Math.Round(resultData.ym0, 1),
                                       ECCore.Utilits.Math.Round(resultData.ym1, 1),
                                       ECCore.Utilits.Math.Round(resultData.ym2, 1),
                                       ECCore.Utilits.Math.Round(resultData.ym3, 1),
                                       ECCore.Utilits.Math.Round(resultData.ForceName, 0),
                                       ECCore.Utilits.Math.Round(resultData.N, 1),
                                       ECCore.Utilits.Math.Round(resultData.M, 1),
                                       ECCore.Utilits.Math.Round(resultData.V, 1),
                                       ECCore.Utilits.Math.Round(resultData.MY, 1),
                                       ECCore.Utilits.Math.Round(resultData.VY, 1)));
            }
            #endregion

            #region Сила в болте
            // The bolt-force blocks need both the template symbol and the IsForcesApply flag. A
            // template without the symbol gets none of these four blocks, even when forces were
            // applied.
            if ((editor.SymbolExist(TestKeys.RTubeBase_IsForcesApply) && (resultData.IsForcesApply)))
            {
                // The resisting force shown as Rbt*Amn is taken from McRd, the same value printed
                // as Rc,Rd in the compression section below.
                editor.CreateFormatBlockSymbol("ForcesApplyToBolt",
                                    string.Format(@" - сила, действующая на болт при расчетной комбинации усилий, где N = {0}кН; M = {1}кН*м; V = {2}кН:" +
                                                  "\r\n" +
                                                  "\r\n" + "- сила, воспринимаемая болтом в базе: Rbt*Amn = {3} кН;",
                                                  ECCore.Utilits.Math.Round(resultData.N, 1),
                                                  ECCore.Utilits.Math.Round(resultData.M, 1),
                                                  ECCore.Utilits.Math.Round(resultData.V, 1),
                                                  ECCore.Utilits.Math.Round(resultData.McRd, 1)));

                // The six tension resistances are passed without ECCore rounding, so they are
                // printed with the default formatting of the stored doubles.
                editor.CreateFormatBlockSymbol("ForcesResistToBolt",
                                    string.Format(
                                                 "- силы, действующие на болты при расчетной комбинации усилий; \r" +
                                                 "- расчетное значение усилия , которое может быть воспринято прикреплением: \r" +
                                                 "\r" + "Ft1,Rd = {0}кН" +
                                                 "\r" + "Ft2,Rd = {1}кН " +
                                                 "\r" + "Ft3,Rd = {2}кН " +
                                                 "\r" +
                                                 "\r" + "Ft1,сумм,Rd = {3}кН " +
                                                 "\r" + "Ft2,сумм,Rd = {4}кН " +
                                                 "\r" + "Ft3,сумм,Rd = {5}кН " +
                                                 "\r",
                                                 resultData.FT1Rd,
                                                 resultData.FT2Rd,
                                                 resultData.FT3Rd,
                                                 resultData.SummFT1Rd,
                                                 resultData.SummFT2Rd,
                                                 resultData.SummFT3Rd));

                // Only the three limit moments are listed here. The block after the beta
                // coefficient can fill this same name again with the y-direction moments.
                editor.CreateFormatBlockSymbol("ForcesShapeOverbend",
                                    string.Format(
                                                  "- предельный момент, воспринимаемый трубногибочным прикреплением с учетом выгиба полки прикрепляемого элемента: \r" +
                                                  "\r" + "Mrl1,Rd = {0}кН *м" +
                                                  "\r" + "Mrl2,Rd = {1}кН *м" +
                                                  "\r" + "Mrl3,Rd = {2}кН *м" +
                                                  "",
                                                  resultData.Mpl1Rd,
                                                  resultData.Mpl2Rd,
                                                  resultData.Mpl3Rd));

                // Effective lengths, m coefficients and design lengths are each rounded to one
                // decimal. The final Lts line shows NjRd.
                editor.CreateFormatBlockSymbol("ForcesLeff",
                                    string.Format(@" - эффективная длина ребра, соединяющего полку и фасонный лист, воспринимаемая i-й строкой болтов (lef, i,1) при учете упругой работы фасонного листа:" +
                                "\r" +
                                "\r" + "lef1,1 = {0} см" +
                                "\r" + "lef2,1 = {1} см" +
                                "\r" + "lef3,1 = {2} см" +
                                "\r" +
                                "- коэффициенты, используемые в расчетах на выгиб фасонного листа: \r" +
                                "\r" + "m1 = {3}см" +
                                "\r" + "m2 = {4}см" +
                                "\r" + "m3 = {5}см" +
                                "\r" +
                                "- расчетная длина для i-й строки болтов: \r" +
                                "\r" + "Ftpln1 = {6}см" +
                                "\r" + "Ftpln2 = {7}см" +
                                "\r" + "Ftpln3 = {8}см" +
                                "\r" +
                                "\r" + " Lts = {9}см",
                                    ECCore.Utilits.Math.Round(resultData.leff1, 1),
                                    ECCore.Utilits.Math.Round(resultData.leff2, 1),
                                    ECCore.Utilits.Math.Round(resultData.leff3, 1),
                                    ECCore.Utilits.Math.Round(resultData.m1, 1),
                                    ECCore.Utilits.Math.Round(resultData.m2, 1),
                                    ECCore.Utilits.Math.Round(resultData.m3, 1),
                                    ECCore.Utilits.Math.Round(resultData.Ftpln1, 1),
                                    ECCore.Utilits.Math.Round(resultData.Ftpln2, 1),
                                    ECCore.Utilits.Math.Round(resultData.Ftpln3, 1),
                                    ECCore.Utilits.Math.Round(resultData.NjRd, 1)));
            }
            #endregion

            #region ReductionsСoefficientBeta
            // Depends only on the template symbol, with no flag on the result data. The cast on
            // fcd drops the fraction toward zero, so a stored 25.7 is printed as class 25, while
            // beta keeps one decimal.
            if (editor.SymbolExist(TestKeys.RTubeBase_ReductionСoefficientBeta))
            {
                editor.CreateFormatBlockSymbol("ReductionСoefficientBeta",
                                "РєРѕСЌС„С„РёС†РёРµРЅС‚ СЃРјСЏС‚РёСЏ РґР»СЏ РєР»Р°СЃСЃР° Р±РµС‚РѕРЅР° B{0}; " +
                                "\r\n" + "βred = {1};",

                                (int)resultData.fcd,
                                ECCore.Utilits.Math.Round(resultData.ReductCoeffBeta, 1));
            }
            #endregion

            #region Предельный огибающий момент
            // Needs both the template symbol and IsLimitMomentApply. It fills ForcesShapeOverbend
            // with the y-suffixed moments, forces, lengths and coefficients; the first effective
            // length is the plain leff1, not a y value.
            if ((editor.SymbolExist(TestKeys.RTubeBase_MplRd) && (resultData.IsLimitMomentApply)))
            {
                editor.CreateFormatBlockSymbol("ForcesShapeOverbend",
                                    string.Format(@"Момент, действующий на узел от действий усилий:" +
                                "\r\n" +
                                "\r\n" + "- предельный момент, воспринимаемый трубногибочным прикреплением с учетом выгиба полки прикрепляемого элемента: \r" +
                                "\r\n" + "Mrl1,Rd = {0}кН *м" +
                                "\r" + "Mrl2,Rd = {1}кН *м" +
                                "\r" + "Mrl3,Rd = {2}кН *м" +

                                "\r\n" + "- предельный огибающий момент, воспринимаемый трубногибочным прикреплением с учетом выгиба полки прикрепляемого элемента; \r" +
                                "\r\n" + "Ftplneff,1 = {3}кН " +
                                "\r\n" + "Ftplneff,2 = {4}кН " +
                                "\r\n" + "Ftplneff,3 = {5}кН " +
                                "\r\n" +
                                "\r\n" + " lef1,2 = {6}см" +
                                "\r" + " lef2,2 = {7}см" +
                                "\r" + " lef3,2 = {8}см" +

                                "\r\n" + "- m1 = {9}см" +
                                "\r" + "- m2 = {10}см" +
                                "\r" + "- m3 = {11}см" +

                                "\r\n" + " Ft,inf,1 = {12}кН" +
                                "\r" + "Ft,inf,2 = {13}кН" +
                                "\r" + "Ft,inf,3 = {14}кН" +

                                "\r\n" + " ΣFt,inf,1 = {15} кН" +
                                "\r" + "ΣFt,inf,2 = {16} кН" +
                                "\r" + "ΣFt,inf,3 = {17} кН",
                                                    ECCore.Utilits.Math.Round(resultData.Mpl1Rdy, 1),
                                                    ECCore.Utilits.Math.Round(resultData.Mpl2Rdy, 1),
                                                    ECCore.Utilits.Math.Round(resultData.Mpl3Rdy, 1),
                                                    ECCore.Utilits.Math.Round(resultData.FT1Rdy, 1),
                                                    ECCore.Utilits.Math.Round(resultData.FT2Rdy, 1),
                                                    ECCore.Utilits.Math.Round(resultData.FT3Rdy, 1),
                                                    ECCore.Utilits.Math.Round(resultData.leff1, 1),
                                                    ECCore.Utilits.Math.Round(resultData.leff2y, 1),
                                                    ECCore.Utilits.Math.Round(resultData.leff3y, 1),
                                                    ECCore.Utilits.Math.Round(resultData.m1y, 1),
                                                    ECCore.Utilits.Math.Round(resultData.m2y, 1),
                                                    ECCore.Utilits.Math.Round(resultData.m3y, 1),
                                                    ECCore.Utilits.Math.Round(resultData.Ftpln1y, 1),
                                                    ECCore.Utilits.Math.Round(resultData.Ftpln2y, 1),
                                                    ECCore.Utilits.Math.Round(resultData.Ftpln3y, 1),
                                                    ECCore.Utilits.Math.Round(resultData.SummFT1Rdy, 1),
                                                    ECCore.Utilits.Math.Round(resultData.SummFT2Rdy, 1),
                                                    ECCore.Utilits.Math.Round(resultData.SummFT3Rdy, 1)));
            }
            #endregion

            #region Проверка сжатия под базой:
            // A compression proportion of -1 turns off both compression blocks. Any other value,
            // including zero, produces them.
            if (resultData.CompressionConditionProportion != -1)
            {
                // Fills the base compression block from the main-direction values. Entries are
                // matched to the text purely by position, so adding or removing a line in the text
                // shifts every value after it.
                editor.CreateFormatBlockSymbol("Proverka_szhatiya_pod_bazoi",
                    "-	Rc,Rd = {0}кН;" +
                    "\r\n" + "-	c = {1}см;" +
                    "\r\n" + "-	e = {2}см;" +


                    "\r\n" + "-	b = {3}см;" +
                    "\r\n" + "-	hf = {4}см;" +
                    "\r\n" + "-	Bр = {5}см;" +
                    "\r\n" + "-	Rb_d = {6}кН;" +
                    "\r\n" + "-	fcd = {7}МПа;" +

                    "\r\n" + "-	Ncг = {8} кН;" +

                    "\r\n" + "-	Nc,Rd = {9}кН;" +



                    "\r\n" + "-	beta = {10};" +



                    "\r\n" + "-	FcRd = {11}кН;",


                    ECCore.Utilits.Math.Round(resultData.McRd, 1),
                    ECCore.Utilits.Math.Round(resultData.c, 1),
                    ECCore.Utilits.Math.Round(resultData.e, 1),

                    ECCore.Utilits.Math.Round(resultData.bj, 1),
                    ECCore.Utilits.Math.Round(resultData.Z, 1),
                    ECCore.Utilits.Math.Round(resultData.beff, 1),
                    ECCore.Utilits.Math.Round(resultData.omega, 1),
                    ECCore.Utilits.Math.Round(resultData.fcd, 1),

                    ECCore.Utilits.Math.Round(resultData.MRd, 1),
                    ECCore.Utilits.Math.Round(resultData.MRd1, 1),
                    ECCore.Utilits.Math.Round(resultData.MRd2, 1),



                    ECCore.Utilits.Math.Round(resultData.FTlRd, 1),


                    ECCore.Utilits.Math.Round(resultData.FClRd, 1),
                    ECCore.Utilits.Math.Round(resultData.FCrRd, 1),

                    ECCore.Utilits.Math.Round(resultData.FtwcRd, 1),

                    ECCore.Utilits.Math.Round(resultData.Ftpl1, 1),
                    ECCore.Utilits.Math.Round(resultData.Ftpl3, 1),

                    ECCore.Utilits.Math.Round(resultData.FCfcRd, 1)

                    );

                // Second compression block from the y-suffixed values. McRd, fcd and MRd are the
                // same as in the first block, so the two blocks differ only in their
                // direction-specific entries.
                editor.CreateFormatBlockSymbol("Proverka_szhatiya_pod_bazoi_v_usloviyah_MES",
                         "-	Rc,Rd = {0}кН;" +
                    "\r\n" + "-	c = {1}см;" +
                    "\r\n" + "-	e = {2}см;" +


                    "\r\n" + "-	b = {3}см;" +
                    "\r\n" + "-	hf = {4}см;" +
                    "\r\n" + "-	Bр = {5}см;" +
                    "\r\n" + "-	Rb_d = {6}кН;" +
                    "\r\n" + "-	fcd = {7}МПа;" +

                    "\r\n" + "-	Ncг = {8} кН;" +

                    "\r\n" + "-	Nc,Rd = {9}кН;" +


                    "\r\n" + "-	beta = {10};" +



                    "\r\n" + "-	FcRd = {11}кН;",

                    ECCore.Utilits.Math.Round(resultData.McRd, 1),
                    ECCore.Utilits.Math.Round(resultData.cy, 1),
                    ECCore.Utilits.Math.Round(resultData.ey, 1),

                    ECCore.Utilits.Math.Round(resultData.bjy, 1),
                    ECCore.Utilits.Math.Round(resultData.Zy, 1),
                    ECCore.Utilits.Math.Round(resultData.beffy, 1),
                    ECCore.Utilits.Math.Round(resultData.omegay, 1),
                    ECCore.Utilits.Math.Round(resultData.fcd, 1),

                    ECCore.Utilits.Math.Round(resultData.MRd, 1),
                    ECCore.Utilits.Math.Round(resultData.MRd1y, 1),
                    ECCore.Utilits.Math.Round(resultData.MRd2y, 1),



                    ECCore.Utilits.Math.Round(resultData.FTlRdy, 1),
                    ECCore.Utilits.Math.Round(resultData.FTrRdy, 1),

                    ECCore.Utilits.Math.Round(resultData.FClRdy, 1),
                    ECCore.Utilits.Math.Round(resultData.FCrRdy, 1),

                    ECCore.Utilits.Math.Round(resultData.FtwcRdy, 1),

                    ECCore.Utilits.Math.Round(resultData.Ftpl1y, 1),

                    ECCore.Utilits.Math.Round(resultData.Ftpl3y, 1),

                    ECCore.Utilits.Math.Round(resultData.FCfcRdy, 1));
            }
            #endregion

            #region Проверка на изгиб
            // The bending blocks and the medzibiaxial replacement are only set when the bending
            // proportion is not -1. Otherwise medzibiaxial is never assigned by this method.
            if (resultData.BendingConditionProportion != -1)
            {
                // omega is rounded to one decimal, but beff is passed unrounded into the beta
                // line.
                editor.CreateFormatBlockSymbol("Proverka_na_izgib",
                    "-	ωv,f = {0};" + "\n" +
                    "\r\n" + "-	beta = {1};",
                    ECCore.Utilits.Math.Round(resultData.omega, 1),
                    resultData.beff);

                // The biaxial text depends on both proportions. Because this block is only reached
                // when the bending proportion is not -1, the conditional on the next call always
                // passes the biaxial proportion.
                if (resultData.BiaxialBendingConditionProportion != -1)
                {
                    editor.CreateFormatBlockSymbol("Proverka_na_izgib_MES",
                        "-	ωv,f = {0};" + "\n" +
                        "\r\n" + "-	beta = {1};",
                        ECCore.Utilits.Math.Round(resultData.omegay, 1),
                        resultData.beffy);

                    // The medzibiaxial key receives a line break followed by the biaxial bending
                    // resource text, along with the biaxial proportion.
                    editor.AddReplacementString("medzibiaxial", "\r\n" + EC3.Properties.Resources.Proverka_na_izgib_MES,
                        resultData.BendingConditionProportion == -1 ? -1 : resultData.BiaxialBendingConditionProportion);
                }
                else
                    editor.AddReplacementString("medzibiaxial", string.Empty);

            }

            #region Проверка по прочности стенки колонны на действие отрывающей силы
            // Gated by the isFtwcRd flag rather than by a -1 proportion. The first four values map
            // to Fa, Fb, Fv and Vb in that order, so Fa shows FvRd, and both Fb and Vb show FbRd.
            if (resultData.isFtwcRd)
            {

                editor.CreateFormatBlockSymbol("Proverka_na_otrıvaushuui_silu",
                    "-	Fа,Rd = {0}кН;" + "\n" +
                    "\r\n" + "-	Fb,Rd = {1}кН;" +
                    "\r\n" + "-	Fv,Rd = {2}кН;" +
                    "\r\n" + "-	Vb,Rd = {3}кН;" +
                    "\r\n" + "-	Vj,Rd = {4}кН;" +
                    "\r\n" + "-	fcd = {5}МПа;",

                    ECCore.Utilits.Math.Round(resultData.FvRd, 1),
                    ECCore.Utilits.Math.Round(resultData.FbRd, 1),
                    ECCore.Utilits.Math.Round(resultData.FfRd, 1),
                    ECCore.Utilits.Math.Round(resultData.FbRd, 1),
                    ECCore.Utilits.Math.Round(resultData.VjRd, 1),
                    ECCore.Utilits.Math.Round(resultData.fcd, 1));


            }
            // The y-direction version is gated separately, on the column-web tension proportion,
            // so either of the two blocks can appear without the other.
            if (resultData.TensionConditionColumnWebProportion != -1)
            {
                editor.CreateFormatBlockSymbol("Proverka_na_otrıvaushuui_silu_MES",
                    "-	Fа,Rd = {0}кН;" + "\n" +
                    "\r\n" + "-	Fb,Rd = {1}кН;" +
                    "\r\n" + "-	Fv,Rd = {2}кН;" +
                    "\r\n" + "-	Vb,Rd = {3}кН;" +
                    "\r\n" + "-	Vj,Rd = {4}кН;" +
                    "\r\n" + "-	fcd = {5}МПа;",

                    ECCore.Utilits.Math.Round(resultData.FvRdy, 1),
                    ECCore.Utilits.Math.Round(resultData.FbRdy, 1),
                    ECCore.Utilits.Math.Round(resultData.FfRdy, 1),
                    ECCore.Utilits.Math.Round(resultData.FbRdy, 1),
                    ECCore.Utilits.Math.Round(resultData.VjRdy, 1),
                    ECCore.Utilits.Math.Round(resultData.fcd, 1));
            }
            #endregion
            #endregion

            // The general strength heading is shown if any of the tension, compression or bending
            // proportions differs from -1. If all three are -1, the key is cleared.
            editor.AddReplacementString("prochnost", resultData.TensionConditionProportion != -1 ||
                resultData.CompressionConditionProportion != -1 ||
                resultData.BendingConditionProportion != -1 ?
                Properties.Resources.Prochnost : string.Empty);
            // This runs regardless of what was written above and always sets the key. It uses the
            // keyed heading variant when a safety ratio exists and the plain heading when it does
            // not.
            editor.AddReplacementString("prochnostAnkerey", ResultChecker2.HasSafetyRatio(resultData.CheckersResults, ResultChecker2.CheckersKey.RTubeBaseResult) ?
                Properties.Resources.ProchnostAnkerey_Keys : Properties.Resources.ProchnostAnkerey);

            // The tension verdict needs a tension proportion other than -1. Which ratio is printed
            // then depends on the column-web proportion. For example, tension 0.62 with column web
            // 0.40 prints " = 0.62" and the satisfied phrase. If column web is -1, the y-suffixed
            // column-web proportion is printed instead.
            if (editor.SymbolExist(TestKeys.RTubeBase_TensionCondition))
                editor.AddReplacementString(TestKeys.RTubeBase_TensionCondition,
                resultData.TensionConditionProportion != -1 ?
                PlusResultRound(resultData.TensionConditionColumnWebProportion != -1 ?
                resultData.TensionConditionProportion : resultData.TensionConditionColumnWebProportiony) : string.Empty);

            // The compression verdict is the compression proportion formatted to three decimals,
            // or an empty string when the check is marked -1.
            if (editor.SymbolExist(TestKeys.RTubeBase_CompressionCondition))
                editor.AddReplacementString(TestKeys.RTubeBase_CompressionCondition,
                    resultData.CompressionConditionProportion != -1 ?
                PlusResultRound(resultData.CompressionConditionProportion) : string.Empty);

            // The bending verdict follows the same rule as compression, using the bending
            // proportion.
            if (editor.SymbolExist(TestKeys.RTubeBase_BendingCondition))
                editor.AddReplacementString(TestKeys.RTubeBase_BendingCondition,
                    resultData.BendingConditionProportion != -1 ?
                    PlusResultRound(resultData.BendingConditionProportion) : string.Empty);

            // The biaxial verdict needs both the bending and the biaxial proportion to differ from
            // -1, the same condition the medzibiaxial text uses.
            if (editor.SymbolExist(TestKeys.RTubeBase_BiaxialBendingCondition))
                editor.AddReplacementString(TestKeys.RTubeBase_BiaxialBendingCondition,
                    resultData.BendingConditionProportion != -1 && resultData.BiaxialBendingConditionProportion != -1 ?
                    PlusResultRound(resultData.BiaxialBendingConditionProportion) : string.Empty);

                // This is not part of the preceding if, so the result string is always built. It
                // joins three condition phrases into one format string and fills its placeholders
                // with the matching three proportions, in the same order.
                editor.CreateFormatBlockSymbol("resString",
                    ResultChecker.ConditionPhrase(resultData.CheckersResults, ResultChecker.CheckersKey.BiaxialBending) +
                    ResultChecker.ConditionPhrase(resultData.CheckersResults, ResultChecker.CheckersKey.BoltingStrength) +
                    ResultChecker.ConditionPhrase(resultData.CheckersResults, ResultChecker.CheckersKey.BiaxialBendingWithTension),

                    ResultChecker.ConditionProportion(resultData.CheckersResults, ResultChecker.CheckersKey.BiaxialBending),
                    ResultChecker.ConditionProportion(resultData.CheckersResults, ResultChecker.CheckersKey.BoltingStrength),
                    ResultChecker.ConditionProportion(resultData.CheckersResults, ResultChecker.CheckersKey.BiaxialBendingWithTension));
        }

        /// <summary>
        /// Округление до заданного знака после запятой
        /// </summary>
        /// <param name="value">Значение для округления</param>
        /// <param name="round">Число знаков после запятой</param>
        /// <returns>Значение с заданным знаком</returns>
        private static double RoundCut(double value, int round)
        {
            // Math.Round with no MidpointRounding rounds exact halves to the even neighbour. For
            // example, 2.5 to zero decimals gives 2 and 3.5 gives 4.
            return Math.Round(value, round);
        }

        /// <summary>
        /// Rounds to three decimals by default and appends the verdict. For example, 0.8456 gives "
        /// = 0.846" plus the satisfied phrase. A value of exactly 1.0 or more gets the
        /// not-satisfied phrase, and so does -1. The number is formatted with the current culture's
        /// decimal separator.
        /// </summary>
        public static string PlusResultRound(double value, int digit = 3)
        {
            return string.Format(" = {0}{1}", RoundCut(value, digit),
                                (value < 1.0) ? EC3.Properties.Resources.ConditionSatisfied :
                                                EC3.Properties.Resources.ConditionNotSatisfied);
        }

        /// <summary>
        /// Joins the given text with the " = ratio" verdict under the key. The round value is used
        /// for the ratio text and is also passed to AddReplacementString as its third argument.
        /// </summary>
        public static void PlusToDictionary(Editor editor, 
            string key, string value, 
            double ratio, int round = KeyDigits.Ratio)
        {
            editor.AddReplacementString(key, value + PlusResultRound(ratio, round), round);
        }

        /// <summary>
        /// Keeps a running maximum on the issue data and returns it. Starting from 0.7, a call with
        /// 0.9 stores and returns 0.9, and a later call with 0.5 leaves and returns 0.9. A value
        /// equal to the current maximum changes nothing.
        /// </summary>
        public static double PlusResult(IssueData issueData, double value)
        {
            if (issueData.RTubeBaseRatio < value)
                issueData.RTubeBaseRatio = value;
            return issueData.RTubeBaseRatio;
        }
    }
}
