/*
 * Copies per-bolt-row capacity results into display rows for the tension and bending checks, and
 * provides many one-line static accessors used by the rest of the calculation. The two row
 * builders read the entry at the same index from a BoltRowCapacity list and a BoltRowData table,
 * copy scalar values, and rebuild the group lists (number, value pairs) entry by entry. The
 * accessors take and return object: each casts its argument to one concrete data type, then reads
 * or writes a single member or forwards to a Math or Units function. The only state passed between
 * calls is the ref flag of the bending builder, which the caller keeps across rows.
 */
using System;
using System.Runtime.CompilerServices;
using EC3.Data;

namespace EC3.Calc
{
    using EC3.Calc.CalcHelper;
    internal partial class RTubeEndplateCalc : EC3.Calc.BaseCalc
    {
        /// <summary>
        /// Builds a TensionCapacityRow for bolt row index row; lstCapacity[row] supplies every
        /// value and table[row] only the IsInternal flag. Both lists must hold an entry at row, or
        /// the indexer throws. Unlike the bending builder, values here are copied without rounding
        /// and there is no special -1 handling. The new row does not share the group lists of the
        /// source, because each group entry is copied into a new GroupCapacityRow.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        TensionCapacityRow CreateTensionCapacityRow( System.Collections.Generic.IList<BoltRowCapacity> lstCapacity ,System.Collections.Generic.IList<BoltRowData> table,int row )
        {
            TensionCapacityRow tensionCapacityRow = default;
            
                tensionCapacityRow=new TensionCapacityRow();
                // The plate moments and the three mode resistances are copied as they are. Both T3
                // fields take Ft3Rd.
                tensionCapacityRow.Mpl1epRd = (ResultDouble)lstCapacity[row].Mpl1Rd;
                tensionCapacityRow.Mpl2epRd = (ResultDouble)lstCapacity[row].Mpl2Rd;
                tensionCapacityRow.Ft1tcRdT3 = (ResultDouble)lstCapacity[row].Ft3Rd;
                tensionCapacityRow.Ft1epRdT1 = (ResultDouble)lstCapacity[row].Ft1Rd;
                tensionCapacityRow.Ft1epRdT2 = (ResultDouble)lstCapacity[row].Ft2Rd;
                tensionCapacityRow.Ft1epRdT3 = (ResultDouble)lstCapacity[row].Ft3Rd;
                // The web value is flagged present only for rows that the table marks internal,
                // but its Value is written in either case.
                tensionCapacityRow.FtwbRd.IsPresent = table[row].IsInternal;
                tensionCapacityRow.FtwbRd.Value = (ResultDouble)lstCapacity[row].FtWbRd;
                
                    // FtwbRdG is not assigned here: entries are added to the list the new
                    // TensionCapacityRow already holds. A null FtWbRdGList leaves that list as it
                    // was created, and an empty one adds nothing.
                    if(lstCapacity[row].FtWbRdGList!=null)
                    {
                        // Entries keep the source order. For example, a source list [(1, 210.0),
                        // (2, 185.5)] gives two new GroupCapacityRow objects with the same Num and
                        // Value, in that order.
                        for ( int p = 0 ; p < lstCapacity[ row ].FtWbRdGList.Count ; p++ )
                        {
                            GroupCapacityRow groupCapacityRow = new GroupCapacityRow ( ) ;
                            groupCapacityRow.Num = lstCapacity[ row ].FtWbRdGList[ p ].Num ;
                            groupCapacityRow.Value = lstCapacity[ row ].FtWbRdGList[ p ].Value ;
                            tensionCapacityRow.FtwbRdG.Add ( groupCapacityRow ) ;
                        }

                    }
                    

                // Ft1RdG and Ft2RdG are replaced with fresh lists before filling. A null source
                // list therefore leaves an empty list, not null.
                tensionCapacityRow.Ft1RdG=new System.Collections.Generic.List<GroupCapacityRow>(  );
                if ( lstCapacity[ row ].Ft1RdGList!=null )
                {
                    for ( int p = 0 ; p < lstCapacity[ row ].Ft1RdGList.Count ; p++ )
                    {
                        GroupCapacityRow groupCapacityRow = new GroupCapacityRow ( ) ;
                        groupCapacityRow.Num = lstCapacity[ row ].Ft1RdGList[ p ].Num ;
                        groupCapacityRow.Value = lstCapacity[ row ].Ft1RdGList[ p ].Value ;
                        tensionCapacityRow.Ft1RdG.Add ( groupCapacityRow ) ;
                    }
                }
                tensionCapacityRow.Ft2RdG = new System.Collections.Generic.List<GroupCapacityRow>( ) ;

                if ( lstCapacity[ row ].Ft2RdGList!=null )
                {
                    for ( int p = 0 ; p < lstCapacity[ row ].Ft2RdGList.Count ; p++ )
                    {
                        GroupCapacityRow groupCapacityRow = new GroupCapacityRow ( ) ;
                        groupCapacityRow.Num = lstCapacity[ row ].Ft2RdGList[ p ].Num ;
                        groupCapacityRow.Value = lstCapacity[ row ].Ft2RdGList[ p ].Value ;
                        tensionCapacityRow.Ft2RdG.Add ( groupCapacityRow ) ;
                    }
                }
               
                // In the tension row, Ft1Rd comes from FtRd without rounding. The bending row
                // fills it from FtjRdM rounded to 2 decimals.
                tensionCapacityRow.BpRd = (ResultDouble)lstCapacity[row].BpRd;
                tensionCapacityRow.Ft1Rd = (ResultDouble)lstCapacity[row].FtRd;

            return( tensionCapacityRow);
        }
        /// <summary>
        /// Builds a BendingCapacityRow for bolt row index row, which must be valid in both
        /// lstCapacity and table. It also reports a non-positive FcfbRd through isFcFbRdZero. The
        /// mode values are copied as in the tension builder. In addition, two optional resistances
        /// use -1 to mean absent, FcFbRd is copied, and Ft1Rd is taken from FtjRdM rounded to 2
        /// decimals.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        BendingCapacityRow CreateBendingCapacityRow( System.Collections.Generic.IList<BoltRowCapacity> lstCapacity ,System.Collections.Generic.IList<BoltRowData> table,int row,ref bool isFcFbRdZero )
        {
            BendingCapacityRow bendingCapacityRow = default;
            {
                // The flag is only ever set to true, never cleared. A caller that passes the same
                // variable for rows whose FcfbRd values are 5, 0 and 3 ends with true after the
                // second row. Zero and negative values both count. The row is still built in full
                // whatever the flag says.
                if(lstCapacity[row].FcfbRd <=0)
                {
                    isFcFbRdZero=true;
                }
                
                    bendingCapacityRow=new BendingCapacityRow();
                    bendingCapacityRow.Mpl1epRd = (ResultDouble)lstCapacity[row].Mpl1Rd;
                    bendingCapacityRow.Mpl2epRd = (ResultDouble)lstCapacity[row].Mpl2Rd;
                    bendingCapacityRow.Ft1fcRdT3 = (ResultDouble)lstCapacity[row].Ft3Rd;
                    bendingCapacityRow.Ft1epRdT1 = (ResultDouble)lstCapacity[row].Ft1Rd;
                    bendingCapacityRow.Ft1epRdT2 = (ResultDouble)lstCapacity[row].Ft2Rd;
                    bendingCapacityRow.Ft1epRdT3 = (ResultDouble)lstCapacity[row].Ft3Rd;
                    // A value of exactly -1 marks the resistance as not applicable and gives a
                    // null Ft1RdT. Any other value, including other negatives, is kept after
                    // rounding.
                    if(lstCapacity[row].FtnrRd==-1)
                    {
                        bendingCapacityRow.Ft1RdT=null;
                    }
                    else
                    { 
                        // Math.Round with 2 digits keeps two decimals, so 12.3456 becomes 12.35.
                        // Exact midpoints round to the even digit by default.
                        bendingCapacityRow.Ft1RdT=(ResultDouble)Math.Round(lstCapacity[row].FtnrRd,2);
                    }

                    // The same -1 rule applies to FtrRd, which fills Ft1RdR.
                    if(lstCapacity[row].FtrRd==-1)
                    {
                        bendingCapacityRow.Ft1RdR=null;
                    }
                    else
                    { 
                        bendingCapacityRow.Ft1RdR=(ResultDouble)Math.Round(lstCapacity[row].FtrRd,2);
                    }

                    
                    // As in the tension row, IsPresent follows table[row].IsInternal, and Value is
                    // always set.
                    bendingCapacityRow.FtwbRd.IsPresent = table[row].IsInternal;
                    bendingCapacityRow.FtwbRd.Value = (ResultDouble)lstCapacity[row].FtWbRd;
                
                    // Here all three group lists are replaced with new lists before filling, so a
                    // null source gives an empty list.
                    bendingCapacityRow.FtwbRdG=new System.Collections.Generic.List<GroupCapacityRow>(  );
                    if(lstCapacity[row].FtWbRdGList!=null)
                    {
                        for ( int p = 0 ; p < lstCapacity[ row ].FtWbRdGList.Count ; p++ )
                        {
                            GroupCapacityRow groupCapacityRow = new GroupCapacityRow ( ) ;
                            groupCapacityRow.Num = lstCapacity[ row ].FtWbRdGList[ p ].Num ;
                            groupCapacityRow.Value = lstCapacity[ row ].FtWbRdGList[ p ].Value ;
                            bendingCapacityRow.FtwbRdG.Add ( groupCapacityRow ) ;
                        }

                    }

                    bendingCapacityRow.Ft1RdG=new System.Collections.Generic.List<GroupCapacityRow>(  );
                    if ( lstCapacity[ row ].Ft1RdGList!=null )
                    {
                        for ( int p = 0 ; p < lstCapacity[ row ].Ft1RdGList.Count ; p++ )
                        {
                            GroupCapacityRow groupCapacityRow = new GroupCapacityRow ( ) ;
                            groupCapacityRow.Num = lstCapacity[ row ].Ft1RdGList[ p ].Num ;
                            groupCapacityRow.Value = lstCapacity[ row ].Ft1RdGList[ p ].Value ;
                            bendingCapacityRow.Ft1RdG.Add ( groupCapacityRow ) ;
                        }
                    }
                    bendingCapacityRow.Ft2RdG = new System.Collections.Generic.List<GroupCapacityRow>( ) ;

                    if ( lstCapacity[ row ].Ft2RdGList!=null )
                    {
                        for ( int p = 0 ; p < lstCapacity[ row ].Ft2RdGList.Count ; p++ )
                        {
                            GroupCapacityRow groupCapacityRow = new GroupCapacityRow ( ) ;
                            groupCapacityRow.Num = lstCapacity[ row ].Ft2RdGList[ p ].Num ;
                            groupCapacityRow.Value = lstCapacity[ row ].Ft2RdGList[ p ].Value ;
                            bendingCapacityRow.Ft2RdG.Add ( groupCapacityRow ) ;
                        }
                    }
                    bendingCapacityRow.BpRd = (ResultDouble)lstCapacity[row].BpRd;
                    // FcFbRd is copied unrounded even when it is zero or negative. The only trace
                    // of that case is the ref flag set above.
                    bendingCapacityRow.FcFbRd = (ResultDouble)lstCapacity[row].FcfbRd;
                    // This is the only scalar in the row besides Ft1RdT and Ft1RdR that is rounded
                    // to 2 decimals.
                    bendingCapacityRow.Ft1Rd = (ResultDouble)Math.Round (lstCapacity[row].FtjRdM,2);


            }
            return( bendingCapacityRow);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public RTubeEndplateCalc ( )
        {InitializeRuntime();}

        /// <summary>
        /// Each accessor below casts its object argument directly. A wrong runtime type throws
        /// InvalidCastException, and a null argument throws NullReferenceException when the member
        /// is accessed. MethodImplOptions.NoInlining keeps each one a separate call in the compiled
        /// code.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRTubeEndplateRatio(object target, double value)
=>
((EC3.Data.IssueData)target).RTubeEndplateRatio = value;

        /// <summary>
        /// Returns the RTubeEndplateData held by an ElementData. The result is typed object, so
        /// callers pass it on to the RTubeEndplateData accessors below.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRTubeEndplateData(object source)
=>
((EC3.Data.ElementData)source).RTubeEndplateData;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCodeParameters(object source)
=>
((EC3.Data.ElementData)source).CodeParameters;

        /// <summary>
        /// The three partial safety coefficients are read from the same CodeParametersData. Which
        /// one a formula uses depends on the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetPartialSafetyCoeffM1(object source)
=>
((EC3.Data.CodeParametersData)source).PartialSafetyCoeffM1;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetPartialSafetyCoeffM2(object source)
=>
((EC3.Data.CodeParametersData)source).PartialSafetyCoeffM2;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetPartialSafetyCoeffM3(object source)
=>
((EC3.Data.CodeParametersData)source).PartialSafetyCoeffM3;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColumnLowSection(object source)
=>
((EC3.Data.RTubeEndplateData)source).ColumnLowSection;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColumnUpSection(object source)
=>
((EC3.Data.RTubeEndplateData)source).ColumnUpSection;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColumnUpMaterial(object source)
=>
((EC3.Data.RTubeEndplateData)source).ColumnUpMaterial;

        /// <summary>
        /// The Section accessors return each member as object, without converting it. A numeric
        /// result has to be obtained by the caller, for example through DataCellToDouble when the
        /// member is a DataCell.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSectionH(object source)
=>
((BraveRex.Data.Section)source).H;

        /// <summary>
        /// Unboxes a DataCell and applies its conversion to double, so the source must be a
        /// DataCell, not a boxed double.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double DataCellToDouble(object source)
=>
(double)((BraveRex.Data.DataCell)source);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColumnLowMaterial(object source)
=>
((EC3.Data.RTubeEndplateData)source).ColumnLowMaterial;

        /// <summary>
        /// This overload asks the material for its resistance by section. The overload further down
        /// asks by thickness instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetMaterialResistanceForSection(object material, object section)
=>
((BraveRex.Data.Material)material).GetResistance((BraveRex.Data.Section)section);

        /// <summary>
        /// The To… helpers only forward a plain double to the matching Units conversion. They do no
        /// unit check of their own.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double ToMega(double value)
=>
BraveRex.Converters.Units.ValueToMega(value);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSectionB(object source)
=>
((BraveRex.Data.Section)source).B;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSectionEA(object source)
=>
((BraveRex.Data.Section)source).EA;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double ToMilli(double value)
=>
BraveRex.Converters.Units.ValueToMilli(value);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSectionRA(object source)
=>
((BraveRex.Data.Section)source).RA;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSectionES(object source)
=>
((BraveRex.Data.Section)source).ES;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSectionSX(object source)
=>
((BraveRex.Data.Section)source).SX;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSectionAvy(object source)
=>
((BraveRex.Data.Section)source).Avy;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetMaterialMaximumForSection(object material, object section)
=>
((BraveRex.Data.Material)material).GetMaximum((BraveRex.Data.Section)section);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetPlateHeight(object source)
=>
((EC3.Data.PlateData)source).Height;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEndPlate(object source)
=>
((EC3.Data.RTubeEndplateData)source).EndPlate;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetPlateThickness(object source)
=>
((EC3.Data.PlateData)source).Thickness;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPlateMaterial(object source)
=>
((EC3.Data.RTubeEndplateData)source).PlateMaterial;

        /// <summary>
        /// This overload passes a plate thickness, such as the value from GetPlateThickness, in
        /// place of a section.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetMaterialResistance(object material, double thickness)
=>
((BraveRex.Data.Material)material).GetResistance(thickness);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetMaterialMaximum(object material, double thickness)
=>
((BraveRex.Data.Material)material).GetMaximum(thickness);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsColumnRotated(object source)
=>
((EC3.Data.RTubeEndplateData)source).ColumnRotated;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double ToSquareMilli(double value)
=>
BraveRex.Converters.Units.ValueToSquareMilli(value);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSectionMSY(object source)
=>
((BraveRex.Data.Section)source).MSY;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double ToCubicCenti(double value)
=>
BraveRex.Converters.Units.ValueToCubicCenti(value);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetWeldThick(object source)
=>
((EC3.Data.RTubeEndplateData)source).WeldThick;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetWeldThickStiffVer(object source)
=>
((EC3.Data.RTubeEndplateData)source).WeldThickStiffVer;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBolts(object source)
=>
((EC3.Data.RTubeEndplateData)source).Bolts;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBoltDiameter(object source)
=>
((EC3.Data.BoltData)source).BoltDiameter;

        /// <summary>
        /// Bolt, BoltData and BoltClass are separate types here. SectionEff and HoleDiameter need a
        /// Bolt, while Diameter, the distances and the row and column counts need a BoltData.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetBoltSectionEff(object source)
=>
((EC3.Data.Bolt)source).SectionEff;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetBoltClassTensRes(object source)
=>
((EC3.Data.BoltClass)source).TensRes;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetBoltRowsCount(object source)
=>
((EC3.Data.BoltData)source).RowsCount;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetBoltColumnCount(object source)
=>
((EC3.Data.BoltData)source).ColumnCount;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetKsCoeff(object source)
=>
((EC3.Data.CodeParametersData)source).KsCoeff;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetFrictionCoeff(object source)
=>
((EC3.Data.CodeParametersData)source).FricttionCoeff;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetBoltDataDiameter(object source)
=>
((EC3.Data.BoltData)source).Diameter;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetBoltHoleDiameter(object source)
=>
((EC3.Data.Bolt)source).HoleDiameter;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetBoltDistanceUpper(object source)
=>
((EC3.Data.BoltData)source).DistanceUpper;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetBoltDistanceLower(object source)
=>
((EC3.Data.BoltData)source).DistanceLower;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetBoltDistanceSide(object source)
=>
((EC3.Data.BoltData)source).DistanceSide;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetBoltWidth(object source)
=>
((EC3.Data.BoltData)source).Width;

        /// <summary>
        /// The cast requires an actual List&lt;double&gt;. Another IList&lt;double&gt;
        /// implementation throws InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetDoubleListCount(object source)
=>
((System.Collections.Generic.List<double>)source).Count;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRTubeEndPlateCases(object source)
=>
((EC3.Data.IssueData)source).RTubeEndPlateCases;

        /// <summary>
        /// Counts a Collection&lt;RTubeEndplateForces&gt;, such as the one returned by
        /// GetRTubeEndplateForces. A type derived from Collection also passes the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetForcesCollectionCount(object source)
=>
((System.Collections.ObjectModel.Collection<EC3.Data.RTubeEndplateForces>)source).Count;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRTubeEndplateForces(object source)
=>
((EC3.Data.IssueData)source).RTubeEndplateForces;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetForceName(object source)
=>
((EC3.Data.ForceData)source).Name;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetForces(object source)
=>
((EC3.Data.RTubeEndplateForces)source).Forces;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetNBarForce(object source)
=>
((EC3.Data.ForcesData)source).NBarForce;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetMoment(object source)
=>
((EC3.Data.ForcesData)source).Moment;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetVBarForce(object source)
=>
((EC3.Data.ForcesData)source).VBarForce;

        /// <summary>
        /// The value is cast to string, so a null name is stored as null, and a non-string object
        /// throws InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetResultForceName(object target, object value)
=>
((EC3.Data.RTubeEndplateResultData)target).ForceName = (string)value;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double ToKilo(double value)
=>
BraveRex.Converters.Units.ValueToKilo(value);

        /// <summary>
        /// Converts a double to ResultDouble and returns it as object. This is the form that
        /// SetResultN, SetResultM and SetResultV cast back from.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToResultDouble(double value)
=>
(EC3.Data.ResultDouble)value;

        /// <summary>
        /// The value must already be a ResultDouble, as made by ToResultDouble. A boxed double here
        /// throws InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetResultN(object target, object value)
=>
((EC3.Data.RTubeEndplateResultData)target).N = (EC3.Data.ResultDouble)value;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetResultM(object target, object value)
=>
((EC3.Data.RTubeEndplateResultData)target).M = (EC3.Data.ResultDouble)value;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetResultV(object target, object value)
=>
((EC3.Data.RTubeEndplateResultData)target).V = (EC3.Data.ResultDouble)value;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetPlateWidth(object source)
=>
((EC3.Data.PlateData)source).Width;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsWebStiffenersPresent(object source)
=>
((EC3.Data.RTubeEndplateData)source).IsWebStiffenersPresent;

        /// <summary>
        /// Math.Atan returns an angle in radians between -π/2 and π/2. For example, Atan(1) gives
        /// about 0.7854.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double Atan(double value)
=>
Math.Atan(value);

        /// <summary>
        /// Math.Cos expects radians, so an angle from Atan can be passed straight in. Cos(Atan(1))
        /// is about 0.7071.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double Cos(double value)
=>
Math.Cos(value);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetStiffenerCutEs(object source)
=>
((EC3.Data.StiffenerCutData)source).Es;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetWebStiffeners(object source)
=>
((EC3.Data.RTubeEndplateData)source).WebStiffeners;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetStiffenerThickness(object source)
=>
((EC3.Data.StiffenerData)source).Thickness;

        /// <summary>
        /// Math.Pow returns NaN for a negative base with a non-integer power. For example, Pow(-8,
        /// 1.0 / 3) is NaN, not -2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double Pow(double value, double power)
=>
Math.Pow(value, power);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsTrapezStiffenersPresent(object source)
=>
((EC3.Data.RTubeEndplateData)source).IsTrapezStiffenersPresent;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetE1(object source)
=>
((EC3.Data.RTubeEndplateData)source).E1;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTrapezStiffeners(object source)
=>
((EC3.Data.RTubeEndplateData)source).TrapezStiffeners;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetWeldThickStiffHor(object source)
=>
((EC3.Data.RTubeEndplateData)source).WeldThickStiffHor;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetStiffenerHeight(object source)
=>
((EC3.Data.StiffenerData)source).Height;

        /// <summary>
        /// These three read through CalcHelperBase&lt;CalcHelperInputRTubeEndplate&gt;, so any
        /// helper derived from it is accepted. The Low variants below need the
        /// CalcHelperRTubeEndplate type itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetNjRd(object source)
=>
((CalcHelperBase<CalcHelperInputRTubeEndplate>)source).NjRd;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetMjRd(object source)
=>
((CalcHelperBase<CalcHelperInputRTubeEndplate>)source).MjRd;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetVjRd(object source)
=>
((CalcHelperBase<CalcHelperInputRTubeEndplate>)source).VjRd;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetNjRdLow(object source)
=>
((CalcHelperRTubeEndplate)source).NjRdLow;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetMjRdLow(object source)
=>
((CalcHelperRTubeEndplate)source).MjRdLow;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetVjRdLow(object source)
=>
((CalcHelperRTubeEndplate)source).VjRdLow;

        /// <summary>
        /// Math.Round throws ArgumentOutOfRangeException when digits is outside 0 to 15, and rounds
        /// midpoints to even. For example, RoundValue(2.5, 0) gives 2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double RoundValue(double value, int digits)
=>
Math.Round(value, digits);

        /// <summary>
        /// Taking the magnitude lets a negative force or moment be compared with a positive
        /// resistance. For example, -35.2 becomes 35.2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double AbsValue(double value)
=>
Math.Abs(value);

        /// <summary>
        /// The ResultWelding accessors read the values already held by the object passed in. They
        /// do not compute anything themselves.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetFuBwYm(object source)
=>
((ResultWelding)source).FuBwYm;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetProp1z(object source)
=>
((ResultWelding)source).Prop1z;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetProp2z(object source)
=>
((ResultWelding)source).Prop2z;

        /// <summary>
        /// Calls getResultWeldingLow each time it is used and returns the result as object. The
        /// value is meant to be passed to the ResultWelding accessors, such as GetSqz.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResultWeldingLow(object source)
=>
((CalcHelperRTubeEndplate)source).getResultWeldingLow();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetSqz(object source)
=>
((ResultWelding)source).Sqz;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetFu09Ym(object source)
=>
((ResultWelding)source).Fu09Ym;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetSqColStifz(object source)
=>
((ResultWelding)source).SqColStifz;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetPropColStif1z(object source)
=>
((ResultWelding)source).PropColStif1z;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetPropColStif2z(object source)
=>
((ResultWelding)source).PropColStif2z;

        /// <summary>
        /// Returns the Resistance member as object, unlike GetMaterialResistance and
        /// GetMaterialResistanceForSection, which call GetResistance with a thickness or section.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMaterialResistanceCell(object source)
=>
((BraveRex.Data.Material)source).Resistance;
    }
}
