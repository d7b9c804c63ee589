namespace FJIHMCGMELBPIKLFLNMEPBOGBEBNNJNIFADD
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Windows.Media.Media3D;

    using BraveRex.Data;

    using EC3.Data;
    using EC3.ImportRSA;
    using EC3.Properties;
    using RobotOM;
    using Section = BraveRex.Data.Section;
    using Material = BraveRex.Data.Material;
    using Vector3D = System.Windows.Media.Media3D.Vector3D;

    /// <summary>
    /// Represents a connection import class.
    /// </summary>
    internal class TubeTrussConnImport : ConnImport
    {
        /// <summary>
        /// These index constants are short values and stay in the range 0 to 2.
        /// </summary>
        private const short IndexOne = 1;

        private const short IndexZero = 0;

        private const short IndexTwo = 2;

        /// <summary>
        /// Represents a precision.
        /// </summary>
        public const double Precision = 0.5;

        /// <summary>
        /// Represents a start Axis.
        /// </summary>
        public const short StartAxis = 0;

        /// <summary>
        /// Represents a one line number.
        /// </summary>
        public const short OneLineNumber = 0;

        /// <summary>
        /// This field and the four bar-number fields below hold model numbers as plain integers.
        /// </summary>
        private int nodeNumber;

        private int primaryBarNumber;

        private int secondaryBarNumber;

        private int diagonal1BarNumber;

        private int diagonal2BarNumber;

        /// <summary>
        /// Creates a new instance of the class.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TubeTrussConnImport()
        {
            // The constructor runs the shared static initializer before the instance is used.
            InitializeRuntime();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetCollectionCount(object collection)
        {
            // The argument must be an IRobotCollection, otherwise the cast throws
            // InvalidCastException; the same cast rule holds for every accessor below that takes
            // an object.
            return ((IRobotCollection)collection).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetBarElementStartNode(object barElement)
        {
            // The start node of a bar element is read here; comparing start and end nodes between
            // bars is how a shared node can be found.
            return ((IRobotBarElement)barElement).StartNode;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetBarElementNumber(object barElement)
        {
            return ((IRobotBarElement)barElement).Number;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetBarElementEndNode(object barElement)
        {
            return ((IRobotBarElement)barElement).EndNode;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetIntListCount(object list)
        {
            // The cast is to List<int> exactly, so any other list type throws.
            return ((List<int>)list).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResultsImport(object elementData)
        {
            return ((ElementData)elementData).ResultsImport;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetIncorrectSelectionMessage()
        {
            // This returns a localized resource string from the project resources rather than
            // building the message text here.
            return Resources.Import_IncorrectSelection;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetHaveNotCommonNodeMessage()
        {
            return Resources.Import_HaveNotCommonNode;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetBarStartNode(object bar)
        {
            return ((IRobotBar)bar).StartNode;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetBarEndNode(object bar)
        {
            return ((IRobotBar)bar).EndNode;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetNodeX(object node)
        {
            return ((IRobotNode)node).X;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetNodeY(object node)
        {
            return ((IRobotNode)node).Y;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetNodeZ(object node)
        {
            return ((IRobotNode)node).Z;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetBarListCount(object list)
        {
            // The cast is to List<IRobotBar> exactly, so a list of another element type throws.
            return ((List<IRobotBar>)list).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetVectorListCount(object list)
        {
            // The cast is to List<Vector3D> exactly, so a list of another element type throws.
            return ((List<Vector3D>)list).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Vector3D CrossProduct(Vector3D first, Vector3D second)
        {
            // The cross product of two bar direction vectors gives a vector normal to both;
            // parallel bars give a zero vector.
            return Vector3D.CrossProduct(first, second);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBarsDontLieOnePlaneMessage()
        {
            return Resources.Import_BarsDontLieOnePlane;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeArray(object array, RuntimeFieldHandle fieldHandle)
        {
            // The array must already have the length and element type that match the field data,
            // otherwise InitializeArray throws.
            System.Runtime.CompilerServices.RuntimeHelpers.InitializeArray((System.Array)array, fieldHandle);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double AngleBetween(Vector3D first, Vector3D second)
        {
            // Vector3D.AngleBetween returns the angle in degrees, not radians; for example,
            // vectors (1,0,0) and (0,1,0) give 90.
            return Vector3D.AngleBetween(first, second);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double Min(double first, double second)
        {
            // When either argument is NaN, Math.Min returns NaN.
            return Math.Min(first, second);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int Max(int first, int second)
        {
            return Math.Max(first, second);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetUniqueId(object label)
        {
            // UniqueId identifies a Robot label such as a section or a material.
            return ((IRobotLabel)label).UniqueId;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetIncorrectDiagonalProfileMessage()
        {
            return Resources.Import_IncorrectDiagonalProfile;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object Format(object format, object arg0)
        {
            // The format argument must be a string, and its placeholders must match the one
            // argument given, otherwise string.Format throws FormatException.
            return string.Format((string)format, arg0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static IRobotBarSectionShapeType GetShapeType(object sectionData)
        {
            return ((IRobotBarSectionData)sectionData).ShapeType;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static IRobotMaterialType GetMaterialType(object materialData)
        {
            return ((IRobotMaterialData)materialData).Type;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetIncorrectDiagonalMaterialMessage()
        {
            return Resources.Import_IncorrectDiagonalMaterial;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetStringCollectionCount(object collection)
        {
            // The cast is to Collection<string> exactly.
            return ((Collection<string>)collection).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetConnData(object elementData)
        {
            return ((ElementData)elementData).ConnData;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetIsReCalc(object connData, bool value)
        {
            ((ConnData)connData).IsReCalc = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSectionName(object section)
        {
            return ((Section)section).Name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSections(object generalData)
        {
            return ((GeneralData)generalData).Sections;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetSectionCollectionCount(object collection)
        {
            return ((Collection<Section>)collection).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSectionIndex(object selector, int index)
        {
            ((Selector<Section>)selector).Index = index;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetChordSection(object tubeTrussData)
        {
            return ((TubeTrussData)tubeTrussData).ChordSection;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMaterials(object generalData)
        {
            return ((GeneralData)generalData).Materials;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMaterialName(object material)
        {
            return ((Material)material).Name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StringEquals(object first, object second)
        {
            // This is an ordinal, case-sensitive comparison, and two null strings compare as
            // equal.
            return (string)first == (string)second;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetMaterialCollectionCount(object collection)
        {
            return ((Collection<Material>)collection).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetChordMaterial(object tubeTrussData)
        {
            return ((TubeTrussData)tubeTrussData).ChordMaterial;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMaterialIndex(object selector, int index)
        {
            ((Selector<Material>)selector).Index = index;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetQ1(object tubeTrussData, double value)
        {
            ((TubeTrussData)tubeTrussData).Q1 = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDiag1Section(object tubeTrussData)
        {
            return ((TubeTrussData)tubeTrussData).Diag1Section;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDiag1Material(object tubeTrussData)
        {
            return ((TubeTrussData)tubeTrussData).Diag1Material;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetQ2(object tubeTrussData, double value)
        {
            ((TubeTrussData)tubeTrussData).Q2 = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDiag2Section(object tubeTrussData)
        {
            return ((TubeTrussData)tubeTrussData).Diag2Section;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDiag2Material(object tubeTrussData)
        {
            return ((TubeTrussData)tubeTrussData).Diag2Material;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDiag3Section(object tubeTrussData)
        {
            return ((TubeTrussData)tubeTrussData).Diag3Section;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDiag3Material(object tubeTrussData)
        {
            return ((TubeTrussData)tubeTrussData).Diag3Material;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNode(object tubeTrussData, TubeTrussData.NodeType value)
        {
            ((TubeTrussData)tubeTrussData).Node = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNodeNumber(object resultsImport, object value)
        {
            ((ResultsImport)resultsImport).NodeNumber = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetBarNumber(object bar)
        {
            return ((IRobotBar)bar).Number;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPrimaryNumber(object resultsImport, object value)
        {
            ((ResultsImport)resultsImport).PrimaryNumber = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSecondaryNumber(object resultsImport, object value)
        {
            ((ResultsImport)resultsImport).SecondaryNumber = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDiag2Number(object resultsImport, object value)
        {
            ((ResultsImport)resultsImport).Diag2Number = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTubeTrussCases(object issueData)
        {
            return ((IssueData)issueData).TubeTrussCases;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearTubeTrussForces(object collection)
        {
            ((Collection<TubeTrussForces>)collection).Clear();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static IRobotCaseType GetCaseType(object robotCase)
        {
            return ((IRobotCase)robotCase).Type;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetForceDataName(object forceData, object value)
        {
            ((ForceData)forceData).Name = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetCaseNumber(object robotCase)
        {
            return ((IRobotCase)robotCase).Number;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetFX(object barForceData)
        {
            // FX is the axial force taken from the bar force result.
            return ((IRobotBarForceData)barForceData).FX;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetMY(object barForceData)
        {
            // MY is the bending moment about the local Y axis, taken from the bar force result.
            return ((IRobotBarForceData)barForceData).MY;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetChord1Forces(object tubeTrussForces)
        {
            return ((TubeTrussForces)tubeTrussForces).Chord1Forces;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNBarForce(object forcesData, double value)
        {
            ((ForcesData)forcesData).NBarForce = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMoment(object forcesData, double value)
        {
            ((ForcesData)forcesData).Moment = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetChord2Forces(object tubeTrussForces)
        {
            return ((TubeTrussForces)tubeTrussForces).Chord2Forces;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDiag1Forces(object tubeTrussForces)
        {
            return ((TubeTrussForces)tubeTrussForces).Diag1Forces;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDiag2Forces(object tubeTrussForces)
        {
            return ((TubeTrussForces)tubeTrussForces).Diag2Forces;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDiag3Forces(object tubeTrussForces)
        {
            return ((TubeTrussForces)tubeTrussForces).Diag3Forces;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetCaseFactorCaseNumber(object caseFactor)
        {
            return ((IRobotCaseFactor)caseFactor).CaseNumber;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object Format(object format, object arg0, object arg1)
        {
            // Here the format string must carry the placeholders {0} and {1}, otherwise
            // string.Format throws FormatException.
            return string.Format((string)format, arg0, arg1);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object Concat(object first, object second)
        {
            // string.Concat treats a null argument as an empty string.
            return string.Concat((string)first, (string)second);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetCaseFactorCount(object caseFactorManager)
        {
            return ((IRobotCaseFactorMngr)caseFactorManager).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AddTubeTrussForces(object loadCasesList, object tubeTrussForces)
        {
            // The boolean returned by Add is passed straight back to the caller.
            return ((TubeTrussLoadCasesList)loadCasesList).Add((TubeTrussForces)tubeTrussForces);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetCodeCmbFactorCaseNumber(object codeCmbFactor)
        {
            return ((IRobotCodeCmbFactor)codeCmbFactor).CaseNumber;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetCodeCmbFactor(object codeCmbFactor)
        {
            // Factor is the load factor applied to one case inside a code combination.
            return ((IRobotCodeCmbFactor)codeCmbFactor).Factor;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetCodeCmbComponentCount(object codeCmbComponent)
        {
            return ((IRobotCodeCmbComponent)codeCmbComponent).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetCaseCollectionCount(object caseCollection)
        {
            return ((IRobotCaseCollection)caseCollection).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeRuntime()
        {
            // Each class in this assembly calls the same shared initializer.
            PDPHLLHNKJMIDMCAEKLBNDDOBDBNNAPHNCKH.OOLGACIPNHKMMHEGJDGFLKCBAHHMBKHANPGO.SLV0fFIsptsZtjvFft17();
        }
    }
}
