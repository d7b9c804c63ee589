/*
 * Folds the many utilisation proportions held in one base-plate result into a single governing
 * ratio. It starts from a shear proportion, then takes the maximum over weld, stiffener, axial,
 * bending and shear checks. A ratio below 1.01 yields a satisfied description and a list of
 * per-check report lines, each showing a value and a pass flag. A higher ratio yields a
 * not-satisfied description plus the column warnings carried on the result. Before returning, the
 * ratio is raised to at least 1, and two Str overloads format every number and flag the lines
 * show.
 */
using BraveRex.Data;
using EC3.Data;
using System;
using System.Collections;
using System.Linq;
using EC3.Properties;

namespace EC3.Reports
{
    /// <summary>
    /// Stateless holder; everything is static and works only on the result object passed in and the
    /// IssueData it builds.
    /// </summary>
    public class RTubeBaseReport
    {
        /// <summary>
        /// Reads r without changing it and returns a new IssueData whose ColBaseRatio, Description
        /// and Warning are all set on every path; r and r.colWarning.lst must be non-null for the
        /// calls made here.
        /// </summary>
        public static IssueData Report(RTubeBaseResultData r)
        {
            IssueData issue = new IssueData();

            // Chooses the starting shear proportion: each of the five shear values must stay
            // within 1.01 × VjRdy; e.g. VjRdy = 100 gives a limit of 101, so FvRd1wgy = 102
            // switches to ShearConditionProportiony.
            if (r.FvRd1wgy <= r.VjRdy * 1.01 &&
                r.FvRd2wgy <= r.VjRdy * 1.01 &&
                r.FvRd1wgyy <= r.VjRdy * 1.01 &&
                r.FvRd2wgyy <= r.VjRdy * 1.01 &&
                r.FvRdwgyy <= r.VjRdy * 1.01)
            {
                issue.ColBaseRatio = r.ShearConditionProportion;
            }
            else
            {
                issue.ColBaseRatio = r.ShearConditionProportiony;
            }

            // From here on every step only raises ColBaseRatio through Math.Max, so the order of
            // the checks does not change the final governing value.
            issue.ColBaseRatio = Math.Max(issue.ColBaseRatio, r.BiaxialShearConditionProportion);

            //welds between the column flange and the base plate
            if (r.WAw == 1 && r.WFuBwYm2 == 1)
                issue.ColBaseRatio = Math.Max(issue.ColBaseRatio, Math.Max(r.Bw, Math.Max(Math.Max(r.WIwz, r.WTperpy), r.WTpary)));
            else
            {
                // Taken unless both WAw and WFuBwYm2 equal exactly 1; the two flags pick which set
                // of flange-weld proportions enters the maximum, and Bw enters either way.
                issue.ColBaseRatio = Math.Max(issue.ColBaseRatio, Math.Max(r.Bw, Math.Max(r.WeldsConditionProportion1y, Math.Max(r.WeldsConditionProportion2y, Math.Max(r.WVarSqrty, r.WVarSqrty)))));

            }

            //welds between the column web and the base plate
            if (r.WAw == 1 && r.WFuYm2 == 1)
                issue.ColBaseRatio = Math.Max(issue.ColBaseRatio, Math.Max(r.Bw, Math.Max(Math.Max(r.WIwy, r.WTperpz), r.WAwz)));
            else
            {
                // Same pattern for the web welds, but keyed on WFuYm2 instead of WFuBwYm2, so the
                // two weld groups can take different branches for one result.
                issue.ColBaseRatio = Math.Max(issue.ColBaseRatio, Math.Max(r.Bw, Math.Max(r.WeldsConditionProportion1z, Math.Max(r.WeldsConditionProportion2z, Math.Max(r.WVarSqrtz, r.WVarSqrtz)))));

            }

            // First stiffener group, selected by WFuYm2; WNfy is included in both branches.
            if (r.WAw == 1 && r.WFuYm2 == 1)
                issue.ColBaseRatio = Math.Max(issue.ColBaseRatio, Math.Max(r.WNfy, Math.Max(Math.Max(r.WIwy, r.WTperpColStifz), Math.Max(r.WTparColStifz, r.WAverz))));
            else
            {
                issue.ColBaseRatio = Math.Max(issue.ColBaseRatio, Math.Max(r.WNfy, Math.Max(r.WeldsConditionProportionColStif1y, Math.Max(r.WeldsConditionProportionColStif2y, Math.Max(r.WVarSqrtColStify, r.WVarSqrtColStify)))));
            }

            // Second stiffener group, selected by WFuBwYm2; WNfz is included in both branches.
            if (r.WAw == 1 && r.WFuBwYm2 == 1)
                issue.ColBaseRatio = Math.Max(issue.ColBaseRatio, Math.Max(r.WNfz, Math.Max(Math.Max(r.WIwz, r.WTperpColStify), Math.Max(r.WTparColStifz, r.WAverz))));
            else
            {
                issue.ColBaseRatio = Math.Max(issue.ColBaseRatio, Math.Max(r.WNfz, Math.Max(r.WeldsConditionProportionColStif1z, Math.Max(r.WeldsConditionProportionColStif2z, Math.Max(r.WVarSqrtColStifz, r.WVarSqrtColStifz)))));
            }

            ////Function condition NNtRdProportion

            issue.ColBaseRatio = Math.Max(issue.ColBaseRatio, r.NNtRdProportion);

            ////Function condition NNcRdProportion

            issue.ColBaseRatio = Math.Max(issue.ColBaseRatio, r.NNcRdProportion);

            ////Function condition MMcRdProportion

            issue.ColBaseRatio = Math.Max(issue.ColBaseRatio, r.MMcRdProportion);

            ////Function condition VVcRdProportion

            issue.ColBaseRatio = Math.Max(issue.ColBaseRatio, r.VVcRdProportion);

            ////Function condition E.q.(6.29 proportion)

            if (r.NcRdAdd != 0)
                issue.ColBaseRatio = Math.Max(issue.ColBaseRatio, Math.Max(r.MRdy / r.NcRdAdd, r.VcRd / r.NcRdAdd));

            // 1.01 leaves a 1% tolerance, so a governing ratio of 1.005 still counts as satisfied
            // even though the flag tests below use a strict limit of 1.
            if (issue.ColBaseRatio < 1.01)
            {

                // The satisfied text is stored as the description and is also the prefix of the
                // first report line built below.
                issue.Description = Resources.ConnectionSatisfied;
                // One flag per check, set true only when that check's own value is at most 1; a
                // value of 1.005 passes overall but leaves its flag false.
                bool[] ck = new bool[31];
                for (int i = 0; i < 31; i++)
                    ck[i] = false;

                // Bw is the value that enters the maximum in both branches of the flange and web
                // weld steps.
                if (r.Bw <= 1)
                {
                    ck[0] = true;
                }

                if (r.ShearConditionProportion <= 1)
                {
                    ck[1] = true;
                }

                if (r.ShearConditionProportiony <= 1)
                {
                    ck[2] = true;
                }

                if (r.BiaxialShearConditionProportion <= 1)
                {
                    ck[3] = true;
                }

                // When both switches are 1, only the summary flag 4 is set, and flags 5 to 8 stay
                // false, matching the alternative weld values used in the maximum.
                if (r.WAw == 1 && r.WFuBwYm2 == 1 )
                {
                    ck[4] = true;
                }
                else
                {
                    if (r.WeldsConditionProportion1y <= 1)
                    {
                        ck[5] = true;
                    }

                    if (r.WeldsConditionProportion2y <= 1)
                    {
                        ck[6] = true;
                    }
                    if (  r.WVarSqrty <= 1)
                    {
                        ck[7] = true;
                    }

                    if ( r.WVarSqrty <= 1)
                    {
                        ck[8] = true;
                    }
                }

                // Mirrors the block above for the web welds, keyed on WFuYm2: flag 9 covers the
                // switched case, flags 10 to 13 the alternative proportions.
                if (r.WAw == 1 && r.WFuYm2 == 1)
                {
                    ck[9] = true;
                }
                else
                {
                    if (r.WeldsConditionProportion1z <= 1)
                    {
                        ck[10] = true;
                    }

                    if (r.WeldsConditionProportion2z <= 1)
                    {
                        ck[11] = true;
                    }
                    if (r.WVarSqrtz <= 1)
                    {
                        ck[12] = true;
                    }
                    if ( r.WVarSqrtz <= 1)
                    {
                        ck[13] = true;
                    }
                }

                // In this branch flag 15 is set by the stiffener limits. Flag 15 is also set
                // in the other branch of the next block.
                if (r.WAw == 1 && r.WFuYm2 == 1)
                {
                    // Flag 14 marks only that this branch was taken; flag 15 also needs all four z
                    // stiffener values at or below 1.
                    ck[14] = true;

                    if (r.WNfz <= 1 && r.WAverz <= 1 && r.WTperpColStifz <= 1 && r.WTparColStifz <= 1)
                    {
                        ck[15] = true;
                    }
                }
                else
                {
                        // Per-proportion flags for the first stiffener group when the WFuYm2
                        // switch is not set.
                        if (r.WeldsConditionProportionColStif1y <= 1)
                        {
                            ck[16] = true;
                        }

                        if (r.WeldsConditionProportionColStif2y <= 1)
                        {
                            ck[17] = true;
                        }
                        if (r.WVarSqrtColStify <= 1)
                        {
                            ck[18] = true;
                        }
                        if (r.WVarSqrtColStify <= 1)
                        {
                            ck[19] = true;
                        }
                }

                // Flag 20 marks the WFuBwYm2 case; flag 21 then depends on WNfz alone.
                if (r.WAw == 1 && r.WFuBwYm2 == 1)
                {
                    ck[20] = true;
                    if (r.WNfz <= 1 )
                    {
                        ck[21] = true;
                    }
                }
                else
                {
                    // In this branch flags 22 to 25 can turn true only when WNfz is at most 1;
                    // with WNfz = 1.2 they stay false even if each stiffener proportion is below
                    // 1.
                    if (r.WNfz <= 1 )
                    {
                        ck[15] = true;

                        if (r.WeldsConditionProportionColStif1z <= 1)
                        {
                            ck[22] = true;
                        }

                        if (r.WeldsConditionProportionColStif2z <= 1)
                        {
                            ck[23] = true;
                        }

                        if (r.WVarSqrtColStifz <= 1)
                        {
                            ck[24] = true;
                        }
                        if (r.WVarSqrtColStifz <= 1)
                        {
                            ck[25] = true;
                        }
                    } 
                }

                // Axial, bending and shear proportions map one-to-one onto flags 26 to 29.
                if (r.NNtRdProportion <= 1)
                {
                    ck[26] = true;
                }

                if (r.NNcRdProportion <= 1 )
                {
                    ck[27] = true;
                }

                if (r.MMcRdProportion <= 1)
                {
                    ck[28] = true;
                }
                if (r.VVcRdProportion <= 1)
                {
                    ck[29] = true;
                }
                // The two ratios are formed only for a non-zero divisor, matching the guard used
                // in the maximum above; a zero NcRdAdd sets the flag and adds no line for these
                // ratios later.
                if (r.NcRdAdd != 0)
                {
                    if ((r.MRdy / r.NcRdAdd <= 1 && r.VcRd / r.NcRdAdd <= 1))
                    {
                        ck[30] = true;
                    }
                }
                else
                {
                    ck[30] = true;
                }


                // Each entry is a resource prefix plus a resource format filled with "N", a value
                // through Str(double) and a flag through Str(bool); the order of Add calls is the
                // order of lines in the report.
                ArrayList albl = new ArrayList();

                // The first line joins the satisfied text, a font resource and the Bw value with
                // flag 0.
                albl.Add(Resources.ConnectionSatisfied
                    + String.Format(Resources.Font_normal + Resources.ChTwo_equals_, "N", Str(r.Bw), Str(ck[0])));

                albl.Add(Resources.Shear + String.Format(Resources.ChTwo_equals_, "N", Str(r.ShearConditionProportion), Str(ck[1])));

                albl.Add(Resources.ShearF + String.Format(Resources.ChTwo_equals_, "N", Str(r.ShearConditionProportiony), Str(ck[2])));

                albl.Add(Resources.BiaxialShear + String.Format(Resources.ChTwo_equals_, "N", Str(r.BiaxialShearConditionProportion), Str(ck[3])));

                albl.Add(Resources.weld + String.Format(Resources.ChTwo_equals_, "N", Str(r.WVarSqrty), Str(ck[7])));

                albl.Add(Resources.wliveneyy + String.Format(Resources.ChTwo_equals_, "N", Str(r.WeldsConditionProportion2y), Str(ck[4])));

                albl.Add(Resources.wshearyy + String.Format(Resources.ChTwo_equals_, "N", Str(r.WVarSqrty), Str(ck[3])));

                albl.Add(Resources.wshearyz + String.Format(Resources.ChTwo_equals_, "N", Str(r.WVarSqrtColStify), Str(ck[19])));

                albl.Add(Resources.wnormaly + String.Format(Resources.ChTwo_equals_, "N", Str(r.WVarSqrty), Str(ck[1])));
   

                // Each of these blocks adds a z weld line only when its value is no larger than
                // the other z weld values, so usually just the smallest appears; e.g. 1z = 0.4, 2z
                // = 0.6, WVarSqrtz = 0.5 adds only the first line, while ties add several.
                if (r.WeldsConditionProportion1z <= r.WeldsConditionProportion2z && r.WeldsConditionProportion1z <= r.WVarSqrtz
                && r.WeldsConditionProportion1z <= r.WVarSqrtz)
                albl.Add(Resources.weldz + " " + String.Format(Resources.Zero, "z ", Str(r.WeldsConditionProportion1z), Str(ck[10])));

                if (r.WeldsConditionProportion2z <= r.WeldsConditionProportion1z && r.WeldsConditionProportion2z <= r.WVarSqrtz
                && r.WeldsConditionProportion2z <= r.WVarSqrtz)
                    albl.Add(Resources.weldz + " " + String.Format(Resources.Zero, "z ", Str(r.WeldsConditionProportion2z), Str(ck[11])));

                if (r.WVarSqrtz <= r.WeldsConditionProportion2z && r.WVarSqrtz <= r.WeldsConditionProportion1z
                && r.WVarSqrtz <= r.WVarSqrtz)
                    albl.Add(Resources.weldz + " " + String.Format(Resources.Zero, "z ", Str(r.WVarSqrtz), Str(ck[12])));

                if (r.WVarSqrtz <= r.WeldsConditionProportion2z && r.WVarSqrtz <= r.WeldsConditionProportion1z
                && r.WVarSqrtz <= r.WVarSqrtz)
                    albl.Add(Resources.weldz + " " + String.Format(Resources.Zero, "z ", Str(r.WVarSqrtz), Str(ck[13])));

                // Shows WTperpz paired with flag 8, passing "z" to the Zero_1 format.
                albl.Add(Resources.weldright + String.Format(Resources.Zero_1, "z", Str(r.WTperpz), Str(ck[8])));

                albl.Add(Resources.weldleft + String.Format(Resources.Zero_1, "z", Str(r.WAwz), Str(ck[9])));

                // Two formats are joined: the first receives "zz", WIwz and a fixed "Tep,t1"
                // label, the second the usual value and flag.
                albl.Add(String.Format(Resources.wshearzth1 + Resources.ChTwo_greater_than, "zz", Str(r.WIwz), "Tep,t1")
                + String.Format(Resources.ChTwo_equals_, "N", Str(r.WVarSqrtz), Str(ck[7])));

                albl.Add(String.Format(Resources.ChTwo_equals_, "N", Str(r.WVarSqrtz), Str(ck[8])));

                albl.Add(Resources.wliveneyy + String.Format(Resources.ChTwo_equals_, "N", Str(r.WeldsConditionProportion2y), Str(ck[4])));

                albl.Add(Resources.wshearzz + String.Format(Resources.ChTwo_equals_, "N", Str(r.WVarSqrtColStifz), Str(ck[25])));

                albl.Add(Resources.wliveney + String.Format(Resources.ChTwo_equals_, "N", Str(r.WeldsConditionProportionColStif1y), Str(ck[18])));

                // Same smallest-value selection as the z weld lines above, applied to the second
                // stiffener group and flags 22 to 25.
                if (r.WeldsConditionProportionColStif1z <= r.WeldsConditionProportionColStif2z && r.WeldsConditionProportionColStif1z <= r.WVarSqrtColStifz
                    && r.WeldsConditionProportionColStif1z <= r.WVarSqrtColStifz)
                    albl.Add(Resources.weldz + " " + String.Format(Resources.Zero, "z ", Str(r.WeldsConditionProportionColStif1z), Str(ck[22])));

                if (r.WeldsConditionProportionColStif2z <= r.WeldsConditionProportionColStif1z && r.WeldsConditionProportionColStif2z <= r.WVarSqrtColStifz
                    && r.WeldsConditionProportionColStif2z <= r.WVarSqrtColStifz)
                    albl.Add(Resources.weldz + " " + String.Format(Resources.Zero, "z ", Str(r.WeldsConditionProportionColStif2z), Str(ck[23])));

                if (r.WVarSqrtColStifz <= r.WeldsConditionProportionColStif1z && r.WVarSqrtColStifz <= r.WeldsConditionProportionColStif2z
                    && r.WVarSqrtColStifz <= r.WVarSqrtColStifz)
                    albl.Add(Resources.weldz + " " + String.Format(Resources.Zero, "z ", Str(r.WVarSqrtColStifz), Str(ck[24])));

                if (r.WVarSqrtColStifz <= r.WeldsConditionProportionColStif1z && r.WVarSqrtColStifz <= r.WeldsConditionProportionColStif2z
                    && r.WVarSqrtColStifz <= r.WVarSqrtColStifz)
                    albl.Add(Resources.weldz + " " + String.Format(Resources.Zero, "z ", Str(r.WVarSqrtColStifz), Str(ck[25])));

                // Stiffener lines reuse flag 15, which either branch of the stiffener blocks may
                // have set.
                albl.Add(Resources.weldright + String.Format(Resources.Zero_1, "z", Str(r.WTperpColStifz), Str(ck[15])));

                albl.Add(Resources.weldleft + String.Format(Resources.Zero_1, "z", Str(r.WAverz), Str(ck[21])));

                albl.Add(Resources.weldcenter + String.Format(Resources.Zero_1, "z", Str(r.WTparColStifz), Str(ck[15])));

                albl.Add(String.Format(Resources.wshearzth1 + Resources.ChTwo_greater_than, "zz", Str(r.WIwz), "Tep,t1")
                    + String.Format(Resources.ChTwo_equals_, "N", Str(r.WVarSqrtz), Str(ck[7])));

                albl.Add(String.Format(Resources.ChTwo_equals_, "N", Str(r.WVarSqrtz), Str(ck[8])));

                albl.Add(Resources.wliveney + String.Format(Resources.ChTwo_equals_, "N", Str(r.WVarSqrtColStifz), Str(ck[19])));

                // Axial, bending and shear lines repeat the proportions checked into flags 26 to
                // 29.
                albl.Add(Resources.ConditionY + String.Format(Resources.ChTwo_equals_, "N", Str(r.NNtRdProportion), Str(ck[26])));

                albl.Add(Resources.ConditionZ + String.Format(Resources.ChTwo_equals_, "N", Str(r.NNcRdProportion), Str(ck[27])));

                albl.Add(Resources.ConditionZZ + String.Format(Resources.ChTwo_equals_, "N", Str(r.MMcRdProportion), Str(ck[28])));

                albl.Add(Resources.ConditionZZZ + String.Format(Resources.ChTwo_equals_, "N", Str(r.VVcRdProportion), Str(ck[29])));

                // These two lines are added only for a non-zero NcRdAdd, and both share flag 30.
                if (r.NcRdAdd != 0)
                {
                    albl.Add(Resources.ConditionZZZZ + String.Format(Resources.ChTwo_equals_, "N", Str(r.MRdy / r.NcRdAdd), Str(ck[30])));

                    albl.Add(Resources.ConditionZZZ1 + String.Format(Resources.ChTwo_equals_, "N", Str(r.VcRd / r.NcRdAdd), Str(ck[30])));

                }

                // The list object itself is stored on the issue; it is not copied.
                issue.Warning = albl;
            }
            else
            {

                // Also reached when the ratio is NaN, since NaN < 1.01 is false; the tests below
                // are false for NaN too, so the warning list stays empty in that case.
                issue.Description = Resources.ConnectionNotSatisfied;
                bool warn = false;

                // Starts empty, so a failing result with no column warnings still gets a non-null,
                // empty Warning list.
                ArrayList albl = new ArrayList();
                if (issue.ColBaseRatio > 1.01)
                {

                    warn = true;
                }


                // Column warnings are copied only when the ratio exceeds 1 by more than 0.01.
                if (issue.ColBaseRatio - 1 > 0.01)
                {

                    warn = true;
                    // Each stored warning is passed in turn as the single argument of the
                    // Ch2Warning format, keeping its list order.
                    if (r.colWarning.lst.Count > 0)
                    {
                        for (int i = 0; i < r.colWarning.lst.Count; i++)
                        {
                            albl.Add(String.Format(Resources.Ch2Warning, r.colWarning.lst[i]));
                        }
                    }
                }
 
                
                issue.Warning = albl;
            }

            // Applied after both branches, so a satisfied ratio of 0.6 is returned as 1, while a
            // failing 1.3 stays 1.3.
            issue.ColBaseRatio = Math.Max(issue.ColBaseRatio, 1);

            return issue;
        }
        /// <summary>
        /// N3 gives three decimals with group separators in the current culture; e.g. 1234.5678
        /// prints as "1,234.568" under an en-US culture.
        /// </summary>
        public static string Str(double d)
        {
            return String.Format("{0:N3}", d);
        }
        /// <summary>
        /// Prints "True" or "False", the flag text used in every report line.
        /// </summary>
        public static string Str(bool b)
        {
            return b.ToString();
        }
    }
}
