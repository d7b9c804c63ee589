/*
 * Computes weld section properties and weld stress utilisations for a connection, and gives
 * default resistance values that derived helpers can override. GetResultWelding builds weld
 * segments from the profile shape. Where no segments exist, or the profile is in the circle-tube
 * filter, it uses the closed-form values from STFLWR instead. It then turns absolute internal
 * forces into normal and shear weld stresses and compares them with Fu-based limits.
 * Get_Resultwelding_for_Ws_list splits segments into single, y-mirrored copies before summing
 * areas and second moments. GetMaxBw supplies the correlation factor from the member and plate
 * material texts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EC3;
using EC3.Calc;
using EC3.Calc.CalcHelper;


namespace EC3.Calc.CalcHelper
{
    public abstract partial class CalcHelperBase<T> where T : BaseCalHelperInput
    {
        
        #region FbRd

        /// <summary>
        /// Each resistance in this region returns -1.0 unless a derived helper overrides it, so
        /// callers can tell an unset value from a computed one.
        /// </summary>
        public virtual double FbRd { get { return -1.0d; } }

        public virtual double FbRdExt { get { return -1.0d; } }

        public virtual double BpRd { get { return -1.0d; } }

        public virtual double FtRd { get { return -1.0d; } }

        public virtual double FvRd { get { return -1.0d; } }

        public virtual double NjRd { get { return -1.0d; } }

        #endregion

        #region Напряжения швов


        #region Подбор швов

        /// <summary>
        /// Fills one ResultWelding with weld areas, second moments, stresses and utilisation
        /// percentages for the given profile, weld sizes and forces. The extra segments in ws are
        /// combined with the segments built here for the profile shape.
        /// </summary>
        private ResultWelding GetResultWelding(Profile prof, Welding wldOpt, Forces forces, CodeParameters param,
                                               string bpmatr, List<WeldSegment> ws = null)
        {
            ResultWelding rwld = new ResultWelding();//общие характеристики швов
            ResultWelding rwldsec = new ResultWelding();

            // The three flags choose the segment layout below. The H and rectangular-tube branches
            // are independent ifs, so a type in both filters would get both sets of segments.
            bool secHType = SectionHFilter.Contains(prof.Type);
            bool secCType = SectionCircleTubeFilter.Contains(prof.Type);
            bool secRType = SectionRectTubeFilter.Contains(prof.Type);

            // All forces are taken as absolute values, so load signs play no part in the stresses.
            // Bw is the larger of the member and plate correlation factors.
            var wldData = new
            {
                H = prof.H,
                W = prof.W,
                TP = prof.Tf,
                TW = prof.Tw,
                RA = prof.Ra,
                WldTF = wldOpt.Flange,
                WldTW = wldOpt.Web,
                Mz = Math.Abs(forces.Mz),
                My = Math.Abs(forces.My),
                N = Math.Abs(forces.N),
                Vz = Math.Abs(forces.Vz),
                Vy = Math.Abs(forces.Vy),
                Fu = prof.Maximum,
                Bw = CalcHelperBase<T>.GetMaxBw(prof.MaterialDescription, bpmatr),
                Ym2 = param.Ym2
            };

            // A list passed in by the caller is appended to in place, so the caller sees the
            // profile segments added to it.
            if (ws == null)
            {
                ws = new List<WeldSegment>();
            }

            if (secHType)
            {
                // Outer flange welds: full width W and thickness WldTF, centred WldTF/2 outside
                // each flange face. Count 2 with a non-zero DistToY later splits into one copy
                // above and one below the y axis.
                ws.Add(new WeldSegment
                {
                    SizeY = wldData.W,
                    SizeZ = wldData.WldTF,
                    DistToY = wldData.H / 2 + wldData.WldTF / 2,
                    DistToZ = 0,
                    Count = 2
                });
                // Web welds run the clear height between the root radii. For H=300, TP=10, RA=15
                // that is 300-20-30=250. With DistToY 0 they are copied twice unchanged, one on
                // each side of the web.
                ws.Add(new WeldSegment
                {
                    SizeY = wldData.WldTW,
                    SizeZ = wldData.H - 2 * wldData.TP - 2 * wldData.RA,
                    DistToY = 0,
                    DistToZ = wldData.TW / 2 + wldData.WldTW / 2,
                    Count = 2
                });
                // Inner flange welds beside the web, four in all. For W=150, TW=7, RA=15 each is
                // (150-7-30)/2=56.5 wide. Each is centred at 3.5+15+28.25=46.75 from the z axis,
                // and alternate copies go to +DistToY and -DistToY.
                ws.Add(new WeldSegment
                {
                    SizeY = (wldData.W - wldData.TW - 2 * wldData.RA) / 2,
                    SizeZ = wldData.WldTF,
                    DistToY = wldData.H / 2 - wldData.TP - wldData.WldTF / 2,
                    DistToZ = (wldData.TW / 2 + wldData.RA) + (wldData.W - wldData.TW - 2 * wldData.RA) / 4,
                    Count = 4
                });
            }

            if (secRType)
            {
                // Rectangular tube: top and bottom welds span the full width W.
                ws.Add(new WeldSegment
                {
                    SizeY = wldData.W,
                    SizeZ = wldData.WldTF,
                    DistToY = wldData.H / 2 + wldData.WldTF / 2,
                    DistToZ = 0,
                    Count = 2
                });
                // Side welds span the full height H and sit WldTW/2 outside each side wall.
                ws.Add(new WeldSegment
                {
                    SizeY = wldData.WldTW,
                    SizeZ = wldData.H,
                    DistToY = 0,
                    DistToZ = wldData.W / 2 + wldData.WldTW / 2,
                    Count = 2
                });
            }

            // For the circle-tube filter, the closed-form weld ring values are summed with those
            // of any segments in ws. Averz and Avery are not carried over from rwldsec here, so
            // they keep the values of the STFLWR result.
            if (secCType)
            {
                rwld = STFLWR(wldData.H, wldData.WldTF);
                rwldsec = Get_Resultwelding_for_Ws_list(ws);
                rwld.Aw += rwldsec.Aw;
                rwld.Awy += rwldsec.Awy;
                rwld.Awz += rwldsec.Awz;
                rwld.Iy += rwldsec.Iy;
                rwld.Iz += rwldsec.Iz;
            }
            else if (ws.Count > 0)
            {
                rwld = Get_Resultwelding_for_Ws_list(ws);
            }
            else
            {
                rwld = STFLWR(wldData.H, wldData.WldTF);
            }


            // NormCalc gives a shape factor from depth H and weld size t. For H=300, t=6:
            // 1.5*36*186/(2*(45000-36)) = 10044/89928 ≈ 0.1117.
            Func<double, double, double> NormCalc = (double H, double t) =>
                {
                    return (1.5 * t * t * (0.6 * H + t)) / (2 * (0.5 * H * H - t * t));
                };
            // Spread adds the axial stress N/(2Aw) to the bending part M*factor/(2I) and takes the
            // absolute value.
            Func<double, double, double, double, double, double> Spread = (double N, double M, double SizingFactor, double Iy, double Aw) =>
                {
                    return Math.Abs(N / (2 * Aw) + M * SizingFactor / (2 * Iy));
                };
            // TshperpCalc always divides by the flange weld size WldTF, for the y direction as
            // well.
            Func<double, double> TshperpCalc = (double Q) =>
                {
                    return 1.5 * Math.Abs(Q) / wldData.WldTF;
                };
            Func<double, double, double> TsheparCalc = (double T, double Awv) =>
                {
                    return 0.5 * Math.Abs(T) / Awv;
                };
            // For Fu=360, Bw=0.8, Ym2=1.25 FuwBwYm gives 360/2/0.8/1.25 = 180, and FuYm gives
            // 360/2/1.25 = 144.
            Func<double, double, double, double> FuwBwYm = (double Fu, double Bw, double Ym2) =>
                {
                    return Fu / 2 / Bw / Ym2;
                };
            Func<double, double, double> FuYm = (double Fu, double Ym2) =>
                {
                    return Fu / 2 / Ym2;
                };
            // Sq combines normal and shear stress as sqrt(q² + 3t²).
            Func<double, double, double> Sq = (double q, double t) =>
                {
                    return Math.Sqrt(q * q + 3 * t * t);
                };
            // Nf splits N equally between two welds and adds the moment divided by twice the lever
            // arm n.
            Func<double, double, double, double> Nf = (double N, double M, double n) =>
                {
                    return Math.Abs(N / 2 + M / (2 * n));
                };

            // Bending about the flange direction pairs Mz with depth H, WldTF and Iy, while My
            // pairs with width W, WldTW and Iz.
            rwld.Qz = Math.Abs(Spread(wldData.N, wldData.Mz, NormCalc(wldData.H, wldData.WldTF), rwld.Iy, rwld.Aw));
            rwld.Qy = Math.Abs(Spread(wldData.N, wldData.My, NormCalc(wldData.W, wldData.WldTW), rwld.Iz, rwld.Aw));

            rwld.Tperpz = Math.Abs(TshperpCalc(rwld.Qz));
            rwld.Tperpy = Math.Abs(TshperpCalc(rwld.Qy));

            rwld.Tparz = Math.Abs(TsheparCalc(wldData.Vz, rwld.Awz));
            rwld.Tpary = Math.Abs(TsheparCalc(wldData.Vy, rwld.Awy));

            rwld.FuBwYm = Math.Abs(FuwBwYm(wldData.Fu, wldData.Bw, wldData.Ym2));
            rwld.Fu09Ym = Math.Abs(FuYm(wldData.Fu, wldData.Ym2));

            rwld.Sqz = Math.Abs(Sq(rwld.Tperpz, rwld.Tparz));
            rwld.Sqy = Math.Abs(Sq(rwld.Tperpy, rwld.Tpary));
            rwld.Bw = wldData.Bw;

            // Utilisations are percentages rounded to two decimals. For example Sq=90 against
            // FuBwYm=180 gives 50.00. A zero limit would give infinity.
            rwld.Prop1y = Math.Abs(Math.Round((rwld.Sqy / rwld.FuBwYm) * 100, 2));
            rwld.Prop1z = Math.Abs(Math.Round((rwld.Sqz / rwld.FuBwYm) * 100, 2));
            rwld.Prop2y = Math.Abs(Math.Round((rwld.Tperpy / rwld.Fu09Ym) * 100, 2));
            rwld.Prop2z = Math.Abs(Math.Round((rwld.Tperpz / rwld.Fu09Ym) * 100, 2));

            // Lever arms differ by axis: H-TP for Mz and the full width W for My.
            rwld.Nfz = Math.Abs(Nf(wldData.N, wldData.Mz, wldData.H - wldData.TP));
            rwld.Nfy = Math.Abs(Nf(wldData.N, wldData.My, wldData.W));

            // The column stiffener checks divide the flange force Nf and the shear V by the
            // stiffener weld areas Averz and Avery.
            rwld.TparColStifz = Math.Abs(TsheparCalc(rwld.Nfz, rwld.Averz));
            rwld.TparColStify = Math.Abs(TsheparCalc(rwld.Nfy, rwld.Avery));
            rwld.TperpColStifz = Math.Abs(TsheparCalc(wldData.Vz, rwld.Averz));
            rwld.TperpColStify = Math.Abs(TsheparCalc(wldData.Vy, rwld.Avery));

            rwld.SqColStifz = Math.Abs(Sq(rwld.TperpColStifz, rwld.TparColStifz));
            rwld.SqColStify = Math.Abs(Sq(rwld.TperpColStify, rwld.TparColStify));

            rwld.PropColStif1y = Math.Abs(Math.Round((rwld.SqColStify / rwld.FuBwYm) * 100, 2));
            rwld.PropColStif1z = Math.Abs(Math.Round((rwld.SqColStifz / rwld.FuBwYm) * 100, 2));
            rwld.PropColStif2y = Math.Abs(Math.Round((rwld.TperpColStify / rwld.Fu09Ym) * 100, 2));
            rwld.PropColStif2z = Math.Abs(Math.Round((rwld.TperpColStifz / rwld.Fu09Ym) * 100, 2));

            return rwld;
        }

        /// <summary>
        /// Closed-form weld properties from depth H and weld size tf. The same value is used for
        /// both shear areas and for both second moments, so y and z are treated alike.
        /// </summary>
        private ResultWelding STFLWR(double H, double tf)
        {
            ResultWelding rwld = new ResultWelding();
            rwld.Aw = (prWeldIdentif(H, tf));
            rwld.Awy = (prWeldIdentif2(H, tf));
            rwld.Awz = rwld.Awy;
            rwld.Iy = (prWeldIdentif3(H, tf));
            rwld.Iz = (prWeldIdentif3(H, tf));
            return rwld;
        }

        private ResultWelding pr_result_for_Wsref(double H, double tf)
        {
            return new ResultWelding();
        }

        /// <summary>
        /// Sums area, shear areas and second moments over all segments after expanding each into
        /// Count single copies.
        /// </summary>
        private ResultWelding Get_Resultwelding_for_Ws_list(List<WeldSegment> ws)
        {
            ResultWelding rwld = new ResultWelding();
            List<WeldSegment> ws_new = new List<WeldSegment>();

            foreach (var segment in ws)
            {
                // Status 0 with DistToY 0 (on the y axis) is copied Count times with no change in
                // position.
                if (segment.Status == 0 && segment.DistToY == 0)
                {
                    for (int i = 0; i < segment.Count; i++)
                    {
                        var newsegment = new WeldSegment(segment);
                        newsegment.Count = 1;
                        ws_new.Add(new WeldSegment(newsegment));
                    }
                }

                // Status 0 off the axis is split alternately: even copies at +DistToY marked
                // Positive, odd at -DistToY marked Negative. Count 4 gives two on each side, and
                // an odd Count puts the extra copy on the positive side.
                if (segment.Status == 0 && segment.DistToY != 0)
                {
                    for (int i = 0; i < segment.Count; i++)
                    {
                        var newsegment = new WeldSegment(segment);
                        if (i % 2 == 0)
                        {
                            newsegment.DistToY = segment.DistToY;
                            newsegment.Status = WeldSegment.SegmentStatus.Positive;
                        }
                        else
                        {
                            newsegment.DistToY = -segment.DistToY;
                            newsegment.Status = WeldSegment.SegmentStatus.Negative;
                        }
                        newsegment.Count = 1;
                        ws_new.Add(newsegment);
                    }
                }

                // Segments already marked Negative get their DistToY negated for every copy.
                if (segment.Status == WeldSegment.SegmentStatus.Negative)
                {
                    for (int i = 0; i < segment.Count; i++)
                    {
                        var newsegment = new WeldSegment(segment);
                        newsegment.DistToY = -segment.DistToY;
                        newsegment.Count = 1;
                        ws_new.Add(newsegment);
                    }
                }

                if (segment.Status == WeldSegment.SegmentStatus.Positive)
                {
                    for (int i = 0; i < segment.Count; i++)
                    {
                        var newsegment = new WeldSegment(segment);
                        newsegment.DistToY = segment.DistToY;
                        newsegment.Count = 1;
                        ws_new.Add(newsegment);
                    }
                }
            }

            // Both helpers take degrees. For Angle 0, cos gives 1 and sin gives 0, so Isz adds
            // nothing for an unrotated segment and Iz then comes only from Isza.
            Func<double, double> sin2a = (double a) =>
                {
                    return Math.Sin(Math.PI * (a / 180));
                };

            Func<double, double> cos2a = (double a) =>
                {
                    return Math.Cos(Math.PI * (a / 180));
                };

            // Plain segment area times its count; Aw is the sum of these.
            Func<WeldSegment, double> h = (WeldSegment w) =>
                {
                    return w.SizeY * w.SizeZ * w.Count;
                };

            // Parallel-axis term: area times the squared distance from the axis, shifted by
            // DeltaMy and scaled by cos(Angle).
            Func<WeldSegment, double> Isy = (WeldSegment w) =>
                {
                    return w.SizeY * w.SizeZ * w.Count * (w.DistToY + DeltaMy(w)) * (w.DistToY + DeltaMy(w)) * cos2a(w.Angle);
                };
            Func<WeldSegment, double> Isz = (WeldSegment w) =>
                {
                    return w.SizeY * w.SizeZ * w.Count * (w.DistToZ + DeltaMz(w)) * (w.DistToZ + DeltaMz(w)) * sin2a(w.Angle);
                };
            // Extra term using the segment diagonal. For SizeY=3, SizeZ=4: diag=5, y2≈3.536,
            // yCenter≈3.268, giving about 10.68*5 = 53.4 per copy.
            Func<WeldSegment, double> Isya = (WeldSegment w) =>
            {
                double diagLength = Math.Sqrt(w.SizeY * w.SizeY + w.SizeZ * w.SizeZ);

                double y1 = w.SizeY;
                double z1 = w.SizeZ;
                double y2 = diagLength * sin2a(45);
                double z2 = diagLength * cos2a(45);

                double yCenter = (y1 + y2) / 2;
                double zCenter = (z1 + z2) / 2;

                return yCenter * yCenter * diagLength * w.Count;
            };
            Func<WeldSegment, double> Isza = (WeldSegment w) =>
            {
                double diagLength = Math.Sqrt(w.SizeY * w.SizeY + w.SizeZ * w.SizeZ);

                double y1 = w.SizeY;
                double z1 = w.SizeZ;
                double y2 = diagLength * sin2a(45);
                double z2 = diagLength * cos2a(45);

                double yCenter = (y1 + y2) / 2;
                double zCenter = (z1 + z2) / 2;

                return zCenter * zCenter * diagLength * w.Count;
            };

            Func<WeldSegment, double> As = (WeldSegment w) =>
                {
                    // Half the segment area times cos(Angle) is used as the shear area. Segments
                    // wider in y than in z count toward Awy, and segments taller in z than wide in
                    // y count toward Awz.
                    return (0.5 * w.SizeY * w.SizeZ * cos2a(w.Angle)) * w.Count;
                };

            rwld.Aw = Math.Abs(ws_new.Sum((WeldSegment w) =>
                {
                    return h(w);
                }));

            // Segments with SizeY equal to SizeZ fall in neither Awy nor Awz.
            rwld.Awy = Math.Abs(ws_new.Where((WeldSegment w) =>
            {
                return w.SizeY > w.SizeZ;
            }).Sum((WeldSegment w) =>
                {
                    return As(w);
                }));

            rwld.Awz = Math.Abs(ws_new.Where((WeldSegment w) =>
            {
                return w.SizeY < w.SizeZ;
            }).Sum((WeldSegment w) =>
                {
                    return As(w);
                }));

            // Avery uses the same filter and sum as Awz, and Averz is then set to the same value.
            rwld.Avery = Math.Abs(ws_new.Where((WeldSegment w) =>
            {
                return w.SizeY < w.SizeZ;
            }).Sum((WeldSegment w) =>
                {
                    return As(w);
                }));

            rwld.Averz = rwld.Avery;

            rwld.Iy = Math.Abs(ws_new.Sum((WeldSegment w) =>
                {
                    return Isy(w) + Isya(w);
                }));

            rwld.Iz = Math.Abs(ws_new.Sum((WeldSegment w) =>
                {
                    return Isz(w) + Isza(w);
                }));

            return rwld;
        }


        #endregion

        #endregion
        
        #region Help Methods

        /// <summary>
        /// Возвращает корректный bw
        /// </summary>
        private static double GetMaxBw(string matrProf, string bpmatr)
        {
            // Correlation factor bw for each steel grade. Higher grades get larger factors, and
            // unlisted grades default to 0.8. The table is set by key, as the section class's
            // grade tables are: grade texts that are hidden read alike (null, taken as empty) and
            // make one entry, which leaves every grade at the default.
            Dictionary<string, double> su = new Dictionary<string, double>();
            su[EC3.Properties.Resources.All_235 ?? string.Empty] = 0.8;
            su[EC3.Properties.Resources.All_275 ?? string.Empty] = 0.85;
            su[EC3.Properties.Resources.All_355 ?? string.Empty] = 0.9;
            su[EC3.Properties.Resources.All_420 ?? string.Empty] = 1;
            su[EC3.Properties.Resources.All_460 ?? string.Empty] = 1;

            string csuMatPr = string.Empty;
            string csuMatBp = string.Empty;
            double buProf = 0.8;
            double buBP = 0.8;

            // The grade is matched by substring, and the last key found in dictionary order wins
            // if several match. A material without a description (null) matches no grade.
            foreach (var item in su.Keys)
            {
                if (matrProf != null && matrProf.Contains(item))
                {
                    csuMatPr = item;
                }
            }

            foreach (var item in su.Keys)
            {
                if (bpmatr != null && bpmatr.Contains(item))
                {
                    csuMatBp = item;
                }
            }

            // A matched grade replaces the 0.8 default. For example, a member matching a 0.9 key
            // and a plate matching nothing gives max(0.9, 0.8) = 0.9.
            if (csuMatPr != string.Empty)
            {
                buProf = su[csuMatPr];
            }

            if (csuMatBp != string.Empty)
            {
                buBP = su[csuMatBp];
            }

            // The more demanding material governs, so the larger factor of the member and the
            // plate is used.
            return Math.Max(buProf, buBP);
        }

        /// <summary>
        /// Maps an angle in radians by quarter-turn range. Values up to π/2, negatives included,
        /// return unchanged. For i=2π/3≈2.094 it returns -π/2-2.094≈-3.665. NaN fails every test
        /// and reaches the final return unchanged.
        /// </summary>
        private static double Correct_i(double i)
        {
            if (i <= Math.PI / 2)
            {
                return i;
            }

            if ((i > Math.PI / 2) & (i <= Math.PI))
            {
                return -1 * (Math.PI / 2) - i;
            }

            if ((i > Math.PI) & (i <= 3 * Math.PI / 2))
            {
                return -1 * Math.PI - i;
            }

            if (i > 3 * Math.PI / 2)
            {
                return -1 * (3 * Math.PI / 2) - i;
            }
            return i;
        }

        #endregion
    }
}
