using System;
using System.Runtime.CompilerServices;
using EC3.Data;

namespace EC3.Calc
{
    using EC3.Calc.CalcHelper;
    internal partial class RTubeEndplateCalc : EC3.Calc.BaseCalc
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        TensionCapacityRow CreateTensionCapacityRow( System.Collections.Generic.IList<BoltRowCapacity> lstCapacity ,System.Collections.Generic.IList<BoltRowData> table,int b )
        {
            TensionCapacityRow tensionCapacityRow = default;
            
                tensionCapacityRow=new TensionCapacityRow();
                tensionCapacityRow.Mpl1epRd = (ResultDouble)(double)lstCapacity[ b].Mpl1Rd ;
                tensionCapacityRow.Mpl2epRd = (ResultDouble)(double)lstCapacity[ b].Mpl2Rd ;
                // The tube and end-plate mode 3 cells both take Ft3Rd, so they always show the
                // same value.
                tensionCapacityRow.Ft1tcRdT3 = (ResultDouble)(double)lstCapacity[ b].Ft3Rd ;
                tensionCapacityRow.Ft1epRdT1 = (ResultDouble)(double)lstCapacity[ b].Ft1Rd ;
                tensionCapacityRow.Ft1epRdT2 = (ResultDouble)(double)lstCapacity[ b].Ft2Rd ;
                tensionCapacityRow.Ft1epRdT3 = (ResultDouble)(double)lstCapacity[ b].Ft3Rd ;
                // IsPresent depends only on whether the bolt row is internal; Value is still
                // filled in for non-internal rows.
                tensionCapacityRow.FtwbRd.IsPresent = table[b].IsInternal;
                tensionCapacityRow.FtwbRd.Value = (ResultDouble)(double)lstCapacity[b].FtWbRd;
                
                    // A null group list adds nothing. This method adds to the FtwbRdG list already
                    // on the new row instead of creating one, as is done for Ft1RdG and Ft2RdG
                    // below.
                    if(lstCapacity[b].FtWbRdGList!=null)
                    {
                        for ( int p = 0 ; p < lstCapacity[ b ].FtWbRdGList.Count ; p++ )
                        {
                            // Each group entry is copied into a new GroupCapacityRow, so the
                            // result row does not hold the calculation's own group objects.
                            GroupCapacityRow groupCapacityRow = new GroupCapacityRow ( ) ;
                            groupCapacityRow.Num = lstCapacity[ b ].FtWbRdGList[ p ].Num ;
                            groupCapacityRow.Value = lstCapacity[ b ].FtWbRdGList[ p ].Value ;
                            tensionCapacityRow.FtwbRdG.Add ( groupCapacityRow ) ;
                        }

                    }
                    

                // A fresh list is made even when the source list is null, so the result always has
                // an empty list rather than null.
                tensionCapacityRow.Ft1RdG=new System.Collections.Generic.List<GroupCapacityRow>(  );
                if ( lstCapacity[ b ].Ft1RdGList!=null )
                {
                    for ( int p = 0 ; p < lstCapacity[ b ].Ft1RdGList.Count ; p++ )
                    {
                        GroupCapacityRow groupCapacityRow = new GroupCapacityRow ( ) ;
                        groupCapacityRow.Num = lstCapacity[ b ].Ft1RdGList[ p ].Num ;
                        groupCapacityRow.Value = lstCapacity[ b ].Ft1RdGList[ p ].Value ;
                        tensionCapacityRow.Ft1RdG.Add ( groupCapacityRow ) ;
                    }
                }
                tensionCapacityRow.Ft2RdG = new System.Collections.Generic.List<GroupCapacityRow>( ) ;

                if ( lstCapacity[ b ].Ft2RdGList!=null )
                {
                    for ( int p = 0 ; p < lstCapacity[ b ].Ft2RdGList.Count ; p++ )
                    {
                        GroupCapacityRow groupCapacityRow = new GroupCapacityRow ( ) ;
                        groupCapacityRow.Num = lstCapacity[ b ].Ft2RdGList[ p ].Num ;
                        groupCapacityRow.Value = lstCapacity[ b ].Ft2RdGList[ p ].Value ;
                        tensionCapacityRow.Ft2RdG.Add ( groupCapacityRow ) ;
                    }
                }
               
                tensionCapacityRow.BpRd = (ResultDouble)(double)lstCapacity[ b ].BpRd ;
                tensionCapacityRow.Ft1Rd = (ResultDouble)(double)lstCapacity[ b ].FtRd ;

            return( tensionCapacityRow);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        BendingCapacityRow CreateBendingCapacityRow( System.Collections.Generic.IList<BoltRowCapacity> lstCapacity ,System.Collections.Generic.IList<BoltRowData> table,int b,ref bool isFcFbRdZero )
        {
            BendingCapacityRow bendingCapacityRow = default;
            {
                // The flag is only ever set to true here and never cleared, so the caller must
                // start it at false, and once any row has FcfbRd at or below zero it stays true
                // for the rest of the loop. Negative values count as well as zero.
                if(lstCapacity[b].FcfbRd <=0)
                {
                    isFcFbRdZero=true;
                }
                
                    // The row is still built and returned when FcfbRd is not positive; the flag is
                    // the only signal of that case.
                    bendingCapacityRow=new BendingCapacityRow();
                    bendingCapacityRow.Mpl1epRd = (ResultDouble)(double)lstCapacity[ b].Mpl1Rd ;
                    bendingCapacityRow.Mpl2epRd = (ResultDouble)(double)lstCapacity[ b].Mpl2Rd ;
                    // The column-flange and end-plate mode 3 cells both take Ft3Rd, so they always
                    // show the same value.
                    bendingCapacityRow.Ft1fcRdT3 = (ResultDouble)(double)lstCapacity[ b].Ft3Rd ;
                    bendingCapacityRow.Ft1epRdT1 = (ResultDouble)(double)lstCapacity[ b].Ft1Rd ;
                    bendingCapacityRow.Ft1epRdT2 = (ResultDouble)(double)lstCapacity[ b].Ft2Rd ;
                    bendingCapacityRow.Ft1epRdT3 = (ResultDouble)(double)lstCapacity[ b].Ft3Rd ;
                    // A value of exactly -1 marks a missing capacity and becomes a null cell
                    // instead of a number; any other value, including other negatives, is rounded
                    // and shown.
                    if(lstCapacity[b].FtnrRd==-1)
                    {
                        bendingCapacityRow.Ft1RdT=null;
                    }
                    else
                    { 
                        // Rounded to two decimals with Math.Round's default to-even midpoint rule,
                        // e.g. 12.3467 becomes 12.35.
                        bendingCapacityRow.Ft1RdT=(ResultDouble)Math.Round(lstCapacity[b].FtnrRd,2);
                    }

                    if(lstCapacity[b].FtrRd==-1)
                    {
                        bendingCapacityRow.Ft1RdR=null;
                    }
                    else
                    { 
                        bendingCapacityRow.Ft1RdR=(ResultDouble)Math.Round(lstCapacity[b].FtrRd,2);
                    }

                    
                    bendingCapacityRow.FtwbRd.IsPresent = table[b].IsInternal;
                    bendingCapacityRow.FtwbRd.Value = (ResultDouble)(double)lstCapacity[b].FtWbRd;
                
                    // Made fresh before filling, so a null source list yields an empty list rather
                    // than null.
                    bendingCapacityRow.FtwbRdG=new System.Collections.Generic.List<GroupCapacityRow>(  );
                    if(lstCapacity[b].FtWbRdGList!=null)
                    {
                        for ( int p = 0 ; p < lstCapacity[ b ].FtWbRdGList.Count ; p++ )
                        {
                            GroupCapacityRow groupCapacityRow = new GroupCapacityRow ( ) ;
                            groupCapacityRow.Num = lstCapacity[ b ].FtWbRdGList[ p ].Num ;
                            groupCapacityRow.Value = lstCapacity[ b ].FtWbRdGList[ p ].Value ;
                            bendingCapacityRow.FtwbRdG.Add ( groupCapacityRow ) ;
                        }

                    }

                    bendingCapacityRow.Ft1RdG=new System.Collections.Generic.List<GroupCapacityRow>(  );
                    if ( lstCapacity[ b ].Ft1RdGList!=null )
                    {
                        for ( int p = 0 ; p < lstCapacity[ b ].Ft1RdGList.Count ; p++ )
                        {
                            GroupCapacityRow groupCapacityRow = new GroupCapacityRow ( ) ;
                            groupCapacityRow.Num = lstCapacity[ b ].Ft1RdGList[ p ].Num ;
                            groupCapacityRow.Value = lstCapacity[ b ].Ft1RdGList[ p ].Value ;
                            bendingCapacityRow.Ft1RdG.Add ( groupCapacityRow ) ;
                        }
                    }
                    bendingCapacityRow.Ft2RdG = new System.Collections.Generic.List<GroupCapacityRow>( ) ;

                    if ( lstCapacity[ b ].Ft2RdGList!=null )
                    {
                        for ( int p = 0 ; p < lstCapacity[ b ].Ft2RdGList.Count ; p++ )
                        {
                            GroupCapacityRow groupCapacityRow = new GroupCapacityRow ( ) ;
                            groupCapacityRow.Num = lstCapacity[ b ].Ft2RdGList[ p ].Num ;
                            groupCapacityRow.Value = lstCapacity[ b ].Ft2RdGList[ p ].Value ;
                            bendingCapacityRow.Ft2RdG.Add ( groupCapacityRow ) ;
                        }
                    }
                    bendingCapacityRow.BpRd = (ResultDouble)(double)lstCapacity[ b ].BpRd ;
                    bendingCapacityRow.FcFbRd = (ResultDouble)(double)lstCapacity[ b ].FcfbRd ;
                    // Unlike the tension row, this total comes from FtjRdM rather than FtRd and is
                    // rounded to two decimals, e.g. 8.004 becomes 8.0.
                    bendingCapacityRow.Ft1Rd = (ResultDouble)Math.Round (lstCapacity[b].FtjRdM,2);


            }
            return( bendingCapacityRow);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public RTubeEndplateCalc ( )
        {InitializeRuntime();}

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRTubeEndplateRatio(object b, double value)
=>
((EC3.Data.IssueData)b).RTubeEndplateRatio = (double)value;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRTubeEndplateData(object b)
=>
((EC3.Data.ElementData)b).RTubeEndplateData;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCodeParameters(object b)
=>
((EC3.Data.ElementData)b).CodeParameters;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetPartialSafetyCoeffM1(object b)
=>
((EC3.Data.CodeParametersData)b).PartialSafetyCoeffM1;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetPartialSafetyCoeffM2(object b)
=>
((EC3.Data.CodeParametersData)b).PartialSafetyCoeffM2;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetPartialSafetyCoeffM3(object b)
=>
((EC3.Data.CodeParametersData)b).PartialSafetyCoeffM3;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColumnLowSection(object b)
=>
((EC3.Data.RTubeEndplateData)b).ColumnLowSection;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColumnUpSection(object b)
=>
((EC3.Data.RTubeEndplateData)b).ColumnUpSection;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColumnUpMaterial(object b)
=>
((EC3.Data.RTubeEndplateData)b).ColumnUpMaterial;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSectionH(object b)
=>
((BraveRex.Data.Section)b).H;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double DataCellToDouble(object b)
=>
(double)((BraveRex.Data.DataCell)b);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColumnLowMaterial(object b)
=>
((EC3.Data.RTubeEndplateData)b).ColumnLowMaterial;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetMaterialResistanceForSection(object b, object c)
=>
((BraveRex.Data.Material)b).GetResistance((BraveRex.Data.Section)c);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double ToMega(double b)
=>
BraveRex.Converters.Units.ValueToMega(b);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSectionB(object b)
=>
((BraveRex.Data.Section)b).B;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSectionEA(object b)
=>
((BraveRex.Data.Section)b).EA;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double ToMilli(double b)
=>
BraveRex.Converters.Units.ValueToMilli(b);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSectionRA(object b)
=>
((BraveRex.Data.Section)b).RA;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSectionES(object b)
=>
((BraveRex.Data.Section)b).ES;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSectionSX(object b)
=>
((BraveRex.Data.Section)b).SX;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSectionAvy(object b)
=>
((BraveRex.Data.Section)b).Avy;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetMaterialMaximumForSection(object b, object c)
=>
((BraveRex.Data.Material)b).GetMaximum((BraveRex.Data.Section)c);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetPlateHeight(object b)
=>
((EC3.Data.PlateData)b).Height;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEndPlate(object b)
=>
((EC3.Data.RTubeEndplateData)b).EndPlate;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetPlateThickness(object b)
=>
((EC3.Data.PlateData)b).Thickness;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPlateMaterial(object b)
=>
((EC3.Data.RTubeEndplateData)b).PlateMaterial;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetMaterialResistance(object b, double c)
=>
((BraveRex.Data.Material)b).GetResistance(c);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetMaterialMaximum(object b, double c)
=>
((BraveRex.Data.Material)b).GetMaximum(c);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsColumnRotated(object b)
=>
((EC3.Data.RTubeEndplateData)b).ColumnRotated;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double ToSquareMilli(double b)
=>
BraveRex.Converters.Units.ValueToSquareMilli(b);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSectionMSY(object b)
=>
((BraveRex.Data.Section)b).MSY;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double ToCubicCenti(double b)
=>
BraveRex.Converters.Units.ValueToCubicCenti(b);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetWeldThick(object b)
=>
((EC3.Data.RTubeEndplateData)b).WeldThick;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetWeldThickStiffVer(object b)
=>
((EC3.Data.RTubeEndplateData)b).WeldThickStiffVer;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBolts(object b)
=>
((EC3.Data.RTubeEndplateData)b).Bolts;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBoltDiameter(object b)
=>
((EC3.Data.BoltData)b).BoltDiameter;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetBoltSectionEff(object b)
=>
((EC3.Data.Bolt)b).SectionEff;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetBoltClassTensRes(object b)
=>
((EC3.Data.BoltClass)b).TensRes;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetBoltRowsCount(object b)
=>
((EC3.Data.BoltData)b).RowsCount;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetBoltColumnCount(object b)
=>
((EC3.Data.BoltData)b).ColumnCount;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetKsCoeff(object b)
=>
((EC3.Data.CodeParametersData)b).KsCoeff;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetFrictionCoeff(object b)
=>
((EC3.Data.CodeParametersData)b).FricttionCoeff;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetBoltDataDiameter(object b)
=>
((EC3.Data.BoltData)b).Diameter;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetBoltHoleDiameter(object b)
=>
((EC3.Data.Bolt)b).HoleDiameter;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetBoltDistanceUpper(object b)
=>
((EC3.Data.BoltData)b).DistanceUpper;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetBoltDistanceLower(object b)
=>
((EC3.Data.BoltData)b).DistanceLower;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetBoltDistanceSide(object b)
=>
((EC3.Data.BoltData)b).DistanceSide;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetBoltWidth(object b)
=>
((EC3.Data.BoltData)b).Width;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetDoubleListCount(object b)
=>
((System.Collections.Generic.List<double>)b).Count;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRTubeEndPlateCases(object b)
=>
((EC3.Data.IssueData)b).RTubeEndPlateCases;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetForcesCollectionCount(object b)
=>
((System.Collections.ObjectModel.Collection<EC3.Data.RTubeEndplateForces>)b).Count;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRTubeEndplateForces(object b)
=>
((EC3.Data.IssueData)b).RTubeEndplateForces;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetForceName(object b)
=>
((EC3.Data.ForceData)b).Name;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetForces(object b)
=>
((EC3.Data.RTubeEndplateForces)b).Forces;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetNBarForce(object b)
=>
((EC3.Data.ForcesData)b).NBarForce;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetMoment(object b)
=>
((EC3.Data.ForcesData)b).Moment;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetVBarForce(object b)
=>
((EC3.Data.ForcesData)b).VBarForce;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetResultForceName(object b, object c)
=>
((EC3.Data.RTubeEndplateResultData)b).ForceName = (string)c;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double ToKilo(double b)
=>
BraveRex.Converters.Units.ValueToKilo(b);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToResultDouble(double d)
=>
(EC3.Data.ResultDouble)d;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetResultN(object b, object c)
=>
((EC3.Data.RTubeEndplateResultData)b).N = (EC3.Data.ResultDouble)c;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetResultM(object b, object c)
=>
((EC3.Data.RTubeEndplateResultData)b).M = (EC3.Data.ResultDouble)c;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetResultV(object b, object c)
=>
((EC3.Data.RTubeEndplateResultData)b).V = (EC3.Data.ResultDouble)c;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetPlateWidth(object b)
=>
((EC3.Data.PlateData)b).Width;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsWebStiffenersPresent(object b)
=>
((EC3.Data.RTubeEndplateData)b).IsWebStiffenersPresent;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double Atan(double b)
=>
Math.Atan(b);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double Cos(double b)
=>
Math.Cos(b);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetStiffenerCutEs(object b)
=>
((EC3.Data.StiffenerCutData)b).Es;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetWebStiffeners(object b)
=>
((EC3.Data.RTubeEndplateData)b).WebStiffeners;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetStiffenerThickness(object b)
=>
((EC3.Data.StiffenerData)b).Thickness;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double Pow(double b, double c)
=>
Math.Pow(b, c);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsTrapezStiffenersPresent(object b)
=>
((EC3.Data.RTubeEndplateData)b).IsTrapezStiffenersPresent;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetE1(object b)
=>
((EC3.Data.RTubeEndplateData)b).E1;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTrapezStiffeners(object b)
=>
((EC3.Data.RTubeEndplateData)b).TrapezStiffeners;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetWeldThickStiffHor(object b)
=>
((EC3.Data.RTubeEndplateData)b).WeldThickStiffHor;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetStiffenerHeight(object b)
=>
((EC3.Data.StiffenerData)b).Height;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetNjRd(object b)
=>
((CalcHelperBase<CalcHelperInputRTubeEndplate>)b).NjRd;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetMjRd(object b)
=>
((CalcHelperBase<CalcHelperInputRTubeEndplate>)b).MjRd;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetVjRd(object b)
=>
((CalcHelperBase<CalcHelperInputRTubeEndplate>)b).VjRd;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetNjRdLow(object b)
=>
((CalcHelperRTubeEndplate)b).NjRdLow;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetMjRdLow(object b)
=>
((CalcHelperRTubeEndplate)b).MjRdLow;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetVjRdLow(object b)
=>
((CalcHelperRTubeEndplate)b).VjRdLow;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double RoundValue(double b, int c)
=>
Math.Round(b, c);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double AbsValue(double b)
=>
Math.Abs(b);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetFuBwYm(object b)
=>
((ResultWelding)b).FuBwYm;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetProp1z(object b)
=>
((ResultWelding)b).Prop1z;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetProp2z(object b)
=>
((ResultWelding)b).Prop2z;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResultWeldingLow(object b)
=>
((CalcHelperRTubeEndplate)b).getResultWeldingLow();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetSqz(object b)
=>
((ResultWelding)b).Sqz;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetFu09Ym(object b)
=>
((ResultWelding)b).Fu09Ym;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetSqColStifz(object b)
=>
((ResultWelding)b).SqColStifz;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetPropColStif1z(object b)
=>
((ResultWelding)b).PropColStif1z;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetPropColStif2z(object b)
=>
((ResultWelding)b).PropColStif2z;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMaterialResistanceCell(object b)
=>
((BraveRex.Data.Material)b).Resistance;
    }
}
