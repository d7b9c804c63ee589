/*
 * Reads a truss node selected in the Robot model into the tube truss connection data and the
 * import results. UpdateConnection does it in one pass: it finds the shared node and the chord
 * pair from the bar geometry, sorts the other bars into three diagonal roles held in a three-slot
 * array, and derives the node type. Only when the error list is empty does it write sections,
 * materials, angles and the forces of each case. SectionIndex and MaterialIndex reuse or append
 * entries in the project lists, and CaseName labels each force set. The one-line static helpers
 * cast a COM or data object to read or set a single member, and the bar number fields are filled
 * only at the end of a successful update.
 */
namespace EC3.ImportRSA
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
        /// Slot of diagonal 2, the inclined diagonal leaning towards the second chord bar, in the
        /// roles and angles arrays and in the diagonal selector arrays.
        /// </summary>
        private const short IndexOne = 1;

        /// <summary>
        /// Slot of diagonal 1 in the roles and angles arrays; also the index of the first selected
        /// bar and of the first diagonal.
        /// </summary>
        private const short IndexZero = 0;

        /// <summary>
        /// Slot of the diagonal at right angles to the chord, which is written to the Diag3
        /// section, material and forces.
        /// </summary>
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
        /// Node shared by all selected bars; it is reset to -1 before each search, and that value
        /// is the "not found" test in UpdateConnection.
        /// </summary>
        private int nodeNumber;

        /// <summary>
        /// Number of the first chord bar; set only after a successful update.
        /// </summary>
        private int primaryBarNumber;

        /// <summary>
        /// Number of the right-angle diagonal (slot 2), 0 when there is none; 0 is shown as an
        /// empty string in the results.
        /// </summary>
        private int secondaryBarNumber;

        /// <summary>
        /// Number of the bar in slot 0, 0 when that slot is empty (always so for a lone inclined
        /// diagonal, which is moved to slot 1).
        /// </summary>
        private int diagonal1BarNumber;

        /// <summary>
        /// Number of the bar in slot 1, 0 when that slot is empty.
        /// </summary>
        private int diagonal2BarNumber;

        /// <summary>
        /// Creates a new instance of the class.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TubeTrussConnImport()
        {
            InitializeRuntime();
        }

        /// <summary>
        /// Takes over the selected truss node: its chord, two bars on one line that meet at the
        /// node, and one to three diagonals meeting them there in the same plane. A diagonal at
        /// right angles to the chord is diagonal 3; an inclined one is diagonal 1 when it leans
        /// towards the first chord bar and diagonal 2 when it leans towards the second (the only
        /// inclined one is diagonal 2); the diagonals give the node its type (K, KT, N, X, Y, T).
        /// The sections and materials, the diagonals' angles to the chord and the forces of every
        /// load case at the node are taken over; every problem found is listed instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void UpdateConnection(ProjectData projectData)
        {
            // The results object receives both the error messages and the node and bar numbers
            // shown after a successful import.
            ResultsImport results = (ResultsImport)GetResultsImport(projectData.Element);
            // Two chord bars plus one to three diagonals make three to five bars; a K node is four
            // bars, a KT node five.
            if (selBars.Count < 3 || selBars.Count > 5)
            {
                results.ListErrors.Add((string)GetIncorrectSelectionMessage());
                return;
            }

            // The Robot collection is indexed from 1 up to its count, so the loop starts at 1 and
            // includes the count.
            IRobotCollection selected = barsSrv.GetMany(selBars);
            List<IRobotBar> bars = new List<IRobotBar>();
            for (int index = 1; index <= GetCollectionCount(selected); index++)
            {
                bars.Add((IRobotBar)selected.Get(index));
            }

            // The node is the end that every selected bar has.
            nodeNumber = -1;
            // Any node common to all bars must be an end of the first bar, so only its two ends
            // are tested; if both pass, the end node wins because it is checked last.
            foreach (int candidate in new[] { GetBarStartNode(bars[IndexZero]), GetBarEndNode(bars[IndexZero]) })
            {
                if (bars.All(bar => GetBarStartNode(bar) == candidate || GetBarEndNode(bar) == candidate))
                {
                    nodeNumber = candidate;
                }
            }
            // A kept -1 means no end of the first bar is shared by every other selected bar.
            if (nodeNumber == -1)
            {
                results.ListErrors.Add((string)GetHaveNotCommonNodeMessage());
                return;
            }

            // The direction of each bar away from the node.
            object node = nodesSrv.Get(nodeNumber);
            List<Vector3D> directions = new List<Vector3D>();
            foreach (IRobotBar bar in bars)
            {
                object far = nodesSrv.Get(GetBarStartNode(bar) == nodeNumber ? GetBarEndNode(bar) : GetBarStartNode(bar));
                // Each vector points from the shared node to the bar's far end, so the two chord
                // bars point in opposite directions and meet at about 180 degrees, whichever end
                // of each bar lies at the node.
                directions.Add(new Vector3D(GetNodeX(far) - GetNodeX(node), GetNodeY(far) - GetNodeY(node), GetNodeZ(far) - GetNodeZ(node)));
            }

            int chord1 = -1, chord2 = -1;
            // The first pair in selection order whose angle exceeds 179.5 degrees becomes the
            // chord, and the outer condition stops the search once one is found. Example: (1,0,0)
            // and (-1,0,0) give 180 and match; (1,0,0.01) against (-1,0,0) gives about 179.43 and
            // does not.
            for (int first = 0; first < GetBarListCount(bars) && chord1 == -1; first++)
            {
                for (int second = first + 1; second < GetBarListCount(bars); second++)
                {
                    if (AngleBetween(directions[first], directions[second]) > 180d - Precision)
                    {
                        chord1 = first;
                        chord2 = second;
                        break;
                    }
                }
            }
            if (chord1 == -1)
            {
                results.ListErrors.Add(Resources.Import_No2CollinearBars);
                return;
            }

            // Every bar outside the chord pair is treated as a diagonal; with at least three bars
            // there is at least one.
            List<int> diagonals = Enumerable.Range(0, GetBarListCount(bars)).Where(index => index != chord1 && index != chord2).ToList();
            // Chord section and material are read from the first chord bar only; the second chord
            // bar's labels are never read.
            IRobotBarSectionData chordSection = (IRobotBarSectionData)bars[chord1].GetLabel(IRobotLabelType.I_LT_BAR_SECTION).Data;
            IRobotMaterialData chordMaterial = (IRobotMaterialData)bars[chord1].GetLabel(IRobotLabelType.I_LT_BAR_MATERIAL).Data;
            // The chord checks add messages without returning, so diagonal problems are collected
            // in the same pass before the error count is checked.
            if (!IsHollowSection(GetShapeType(chordSection)))
            {
                results.ListErrors.Add(Resources.Import_IncorrectChordProfile);
            }
            if (GetMaterialType(chordMaterial) != IRobotMaterialType.I_MT_STEEL)
            {
                results.ListErrors.Add(Resources.Import_IncorrectChordMaterial);
            }

            // The plane of the chord and the first diagonal, and on which side of the chord each
            // diagonal lies.
            Vector3D normal = CrossProduct(directions[chord1], directions[diagonals[IndexZero]]);
            // Each slot holds an index into bars, or -1 while that role is empty.
            int[] roles = { -1, -1, -1 };
            // Acute angle of each role's diagonal to the chord line, in degrees, kept in the same
            // slot as its role.
            double[] angles = new double[3];
            // Becomes true once any diagonal lies on the opposite side of the chord from the first
            // diagonal.
            bool otherSide = false;
            foreach (int diagonal in diagonals)
            {
                int number = GetBarNumber(bars[diagonal]);
                // Section and material are read per diagonal so each message can name that
                // diagonal's bar number.
                IRobotBarSectionData section = (IRobotBarSectionData)bars[diagonal].GetLabel(IRobotLabelType.I_LT_BAR_SECTION).Data;
                IRobotMaterialData material = (IRobotMaterialData)bars[diagonal].GetLabel(IRobotLabelType.I_LT_BAR_MATERIAL).Data;
                if (!IsHollowSection(GetShapeType(section)))
                {
                    results.ListErrors.Add((string)Format(GetIncorrectDiagonalProfileMessage(), number));
                }
                if (GetMaterialType(material) != IRobotMaterialType.I_MT_STEEL)
                {
                    results.ListErrors.Add((string)Format(GetIncorrectDiagonalMaterialMessage(), number));
                }

                // The cross product of the chord and a diagonal points one way or the other along
                // the plane normal, so its angle to the normal is near 0 on the first diagonal's
                // side, near 180 on the other, and in between for a bar out of the plane. Example:
                // chord (1,0,0) and first diagonal (1,1,0) give normal (0,0,1); diagonal (1,-1,0)
                // gives (0,0,-1), 180 degrees; diagonal (1,0,1) gives (0,-1,0), 90 degrees, an
                // error.
                double side = AngleBetween(CrossProduct(directions[chord1], directions[diagonal]), normal);
                if (side > Precision && side < 180d - Precision)
                {
                    results.ListErrors.Add((string)GetBarsDontLieOnePlaneMessage());
                    // An out-of-plane diagonal gets no role and no angle, but the loop goes on so
                    // the remaining diagonals are still checked.
                    continue;
                }
                // The first diagonal gives an angle of about 0 to the normal built from itself, so
                // only a later diagonal can set this flag.
                otherSide |= side >= 180d - Precision;

                // Because the chord bars point opposite ways, the two angles add up to about 180
                // and the smaller one is the acute angle to the chord line, at most 90. Example:
                // 60 degrees to the first chord bar and 120 to the second give 60.
                double toChord1 = AngleBetween(directions[diagonal], directions[chord1]);
                double angle = Min(toChord1, AngleBetween(directions[diagonal], directions[chord2]));
                // A diagonal closer than 30 degrees to the chord is reported but still takes a
                // role, so position problems are listed as well.
                if (angle < 30d)
                {
                    results.ListErrors.Add((string)Format(Resources.Import_IncorrectAngleDiagonal, number));
                }
                // Within 0.5 degrees of a right angle the diagonal takes slot 2; otherwise it
                // takes slot 0 when under 90 degrees to the first chord bar and slot 1 when over.
                // Example: 60 gives slot 0, 120 slot 1, 90.3 slot 2.
                int role = Math.Abs(toChord1 - 90d) < Precision ? IndexTwo : toChord1 < 90d ? IndexZero : IndexOne;
                // When two diagonals fall into one role, the later one is reported and dropped and
                // the first one keeps the slot.
                if (roles[role] != -1)
                {
                    results.ListErrors.Add((string)Format(Resources.Import_IncorrectDiagonalPosition, number));
                    continue;
                }
                roles[role] = diagonal;
                angles[role] = angle;
            }

            TubeTrussData.NodeType nodeType = TubeTrussData.NodeType.NodeUnknown;
            bool inclined1 = roles[IndexZero] != -1, inclined2 = roles[IndexOne] != -1, upright = roles[IndexTwo] != -1;
            // Diagonals on both sides make a valid node only with both inclined slots filled and
            // the right-angle slot empty; any other mix stays NodeUnknown.
            if (otherSide)
            {
                // Diagonals on both sides of the chord: a cross of two inclined diagonals.
                nodeType = inclined1 && inclined2 && !upright ? TubeTrussData.NodeType.NodeX : nodeType;
            }
            else if (inclined1 && inclined2)
            {
                nodeType = upright ? TubeTrussData.NodeType.NodeKT : TubeTrussData.NodeType.NodeK;
            }
            else
            {
                // A single inclined diagonal is diagonal 2.
                if (inclined1)
                {
                    // In this branch at most one inclined slot is filled, so a diagonal found in
                    // slot 0 moves with its angle to slot 1 and slot 0 is cleared; the later Diag1
                    // and Q1 writes then skip it.
                    roles[IndexOne] = roles[IndexZero];
                    angles[IndexOne] = angles[IndexZero];
                    roles[IndexZero] = -1;
                }
                // With one inclined diagonal the node is N when a right-angle diagonal is also
                // present and Y when not; with no inclined diagonal it is T.
                nodeType = inclined1 || inclined2 ? (upright ? TubeTrussData.NodeType.NodeN : TubeTrussData.NodeType.NodeY) : TubeTrussData.NodeType.NodeT;
            }
            // Only the both-sides branch can leave NodeUnknown here; this message is formatted
            // with the node number rather than a bar number.
            if (nodeType == TubeTrussData.NodeType.NodeUnknown)
            {
                results.ListErrors.Add((string)Format(Resources.Import_IncorrectDiagonalPosition, nodeNumber));
            }

            // Any message in the list, whether from the chord, the diagonals or the node type,
            // stops the update before the connection data, result numbers or forces are changed.
            if (GetStringCollectionCount(results.ListErrors) > 0)
            {
                return;
            }

            // Connection data of another type is left untouched and no error is added.
            TubeTrussData truss = GetConnData(projectData.Element) as TubeTrussData;
            if (truss == null)
            {
                return;
            }
            // The flag is cleared before the selectors, angles and node type are written and set
            // again only after them, so any new truss writes belong between these two calls.
            SetIsReCalc(truss, false);
            SetSectionIndex(GetChordSection(truss), SectionIndex(projectData, chordSection));
            SetMaterialIndex(GetChordMaterial(truss), MaterialIndex(projectData, chordMaterial));
            // Ordered by role slot, so slot 0 writes Diag1, slot 1 Diag2 and slot 2 Diag3.
            object[] diagonalSections = { GetDiag1Section(truss), GetDiag2Section(truss), GetDiag3Section(truss) };
            object[] diagonalMaterials = { GetDiag1Material(truss), GetDiag2Material(truss), GetDiag3Material(truss) };
            for (int role = IndexZero; role <= IndexTwo; role++)
            {
                // An empty role keeps whatever section and material its selectors already point
                // to.
                if (roles[role] == -1)
                {
                    continue;
                }
                SetSectionIndex(diagonalSections[role], SectionIndex(projectData, (IRobotBarSectionData)bars[roles[role]].GetLabel(IRobotLabelType.I_LT_BAR_SECTION).Data));
                SetMaterialIndex(diagonalMaterials[role], MaterialIndex(projectData, (IRobotMaterialData)bars[roles[role]].GetLabel(IRobotLabelType.I_LT_BAR_MATERIAL).Data));
            }
            // Q1 and Q2 receive the acute angle to the chord; when an inclined role is empty its
            // previous angle is kept.
            if (roles[IndexZero] != -1)
            {
                SetQ1(truss, angles[IndexZero]);
            }
            if (roles[IndexOne] != -1)
            {
                SetQ2(truss, angles[IndexOne]);
            }
            SetNode(truss, nodeType);
            SetIsReCalc(truss, true);

            // In these fields 0 stands for an empty role and becomes an empty string in the
            // results.
            primaryBarNumber = GetBarNumber(bars[chord1]);
            secondaryBarNumber = roles[IndexTwo] == -1 ? 0 : GetBarNumber(bars[roles[IndexTwo]]);
            diagonal1BarNumber = roles[IndexZero] == -1 ? 0 : GetBarNumber(bars[roles[IndexZero]]);
            diagonal2BarNumber = roles[IndexOne] == -1 ? 0 : GetBarNumber(bars[roles[IndexOne]]);
            SetNodeNumber(results, nodeNumber.ToString());
            // Both chord bars are listed, separated by a space: bars 12 and 13 give "12 13".
            SetPrimaryNumber(results, string.Format("{0} {1}", primaryBarNumber, GetBarNumber(bars[chord2])));
            SetSecondaryNumber(results, secondaryBarNumber == 0 ? string.Empty : secondaryBarNumber.ToString());
            results.Diag1Number = diagonal1BarNumber == 0 ? string.Empty : diagonal1BarNumber.ToString();
            SetDiag2Number(results, diagonal2BarNumber == 0 ? string.Empty : diagonal2BarNumber.ToString());

            // The forces of every case at the node: a simple case and a combination give one set,
            // a code combination one set for each of its components.
            TubeTrussLoadCasesList cases = (TubeTrussLoadCasesList)GetTubeTrussCases(projectData.Issue);
            // Earlier force sets are removed, so after the import the list holds only the cases
            // now in the model.
            ClearTubeTrussForces(cases.Cases.Items);
            // Ordered like the five force slots filled below: chord 1, chord 2, then diagonals 1,
            // 2 and 3; null marks an empty role.
            IRobotBar[] members = { bars[chord1], bars[chord2], roles[IndexZero] == -1 ? null : bars[roles[IndexZero]], roles[IndexOne] == -1 ? null : bars[roles[IndexOne]], roles[IndexTwo] == -1 ? null : bars[roles[IndexTwo]] };
            RobotCaseCollection robotCases = casesSrv.GetAll();
            // Robot case collections are indexed from 1 up to their count.
            for (int caseIndex = 1; caseIndex <= GetCaseCollectionCount(robotCases); caseIndex++)
            {
                IRobotCase robotCase = (IRobotCase)robotCases.Get(caseIndex);
                // A code combination supplies its component count; every other case type yields a
                // single force set, read as component 1.
                int components = GetCaseType(robotCase) == IRobotCaseType.I_CT_CODE_COMBINATION ? ((IRobotCodeCombination)robotCase).Components.Count : 1;
                for (int component = 1; component <= components; component++)
                {
                    TubeTrussForces forces = new TubeTrussForces();
                    // Each force set is named before its member forces are filled; CaseName builds
                    // the name.
                    SetForceDataName(forces, CaseName(robotCase, component));
                    object[] memberForces = { GetChord1Forces(forces), GetChord2Forces(forces), GetDiag1Forces(forces), GetDiag2Forces(forces), GetDiag3Forces(forces) };
                    for (int member = 0; member < members.Length; member++)
                    {
                        if (members[member] == null)
                        {
                            continue;
                        }
                        // Relative position along the bar at which the node sits: 0 at its start
                        // and 1 at its end, so forces are always read at the node end.
                        double position = GetBarStartNode(members[member]) == nodeNumber ? 0d : 1d;
                        // Code combinations are read per component; other cases by bar, case
                        // number and position only.
                        RobotBarForceData data = GetCaseType(robotCase) == IRobotCaseType.I_CT_CODE_COMBINATION
                            ? barsForces.ValueEx(GetBarNumber(members[member]), GetCaseNumber(robotCase), component, position)
                            : barsForces.Value(GetBarNumber(members[member]), GetCaseNumber(robotCase), position);
                        // Axial force FX and bending moment MY are stored with their signs
                        // reversed.
                        SetNBarForce(memberForces[member], -GetFX(data));
                        SetMoment(memberForces[member], -GetMY(data));
                    }
                    // The Boolean result of Add is not checked.
                    AddTubeTrussForces(cases, forces);
                }
            }
        }

        /// <summary>
        /// The name of a case's force set: a simple case's name, or a combination's name followed
        /// by the numbers and factors of the cases it adds up (of one component for a code
        /// combination).
        /// </summary>
        private static string CaseName(IRobotCase robotCase, int component)
        {
            // A simple case, or any type other than the two combination types, keeps only its
            // name.
            string name = robotCase.Name;
            switch (GetCaseType(robotCase))
            {
                case IRobotCaseType.I_CT_COMBINATION:
                    IRobotCaseFactorMngr factors = ((IRobotCaseCombination)robotCase).CaseFactors;
                    // Factor managers are indexed from 1, and each factor appends its case number
                    // and factor. Example: COMB1 made of case 1 times 1.35 and case 2 times 1.5
                    // gives "COMB1 1 1.35 2 1.5", the decimal mark following the current culture.
                    for (int index = 1; index <= GetCaseFactorCount(factors); index++)
                    {
                        name = (string)Concat(name, Format(" {0} {1}", GetCaseFactorCaseNumber(factors.Get(index)), factors.Get(index).Factor));
                    }
                    break;
                case IRobotCaseType.I_CT_CODE_COMBINATION:
                    // Components are indexed from 1, the same numbering as the component loop in
                    // UpdateConnection.
                    IRobotCodeCmbComponent part = ((IRobotCodeCombination)robotCase).Components.Get(component);
                    // The component number goes right after the name so the sets of one code
                    // combination differ; component 2 of CCA starts "CCA 2" before its factors.
                    name = (string)Format("{0} {1}", name, component);
                    for (int index = 1; index <= GetCodeCmbComponentCount(part); index++)
                    {
                        name = (string)Concat(name, Format(" {0} {1}", GetCodeCmbFactorCaseNumber(part.Get(index)), GetCodeCmbFactor(part.Get(index))));
                    }
                    break;
            }
            return name;
        }

        /// <summary>
        /// The position of the section in the project's sections: one of the same name, else the
        /// section taken over, added at the end.
        /// </summary>
        private int SectionIndex(ProjectData projectData, IRobotBarSectionData data)
        {
            // The section is built from the Robot data before the search, and is kept only when no
            // existing name matches.
            Section section = CreateNewSectionFromRSA(data);
            object sections = GetSections(projectData.General);
            Collection<Section> items = ((SectionList)sections).Items;
            for (int index = 0; index < GetSectionCollectionCount(items); index++)
            {
                // Matching is by exact, case-sensitive name only; an entry of the same name but
                // different dimensions is reused as it stands.
                if (StringEquals(GetSectionName(items[index]), section.Name))
                {
                    return index;
                }
            }
            // The new section goes at the end, so its index is the new count minus one; three
            // existing sections and no match give index 3.
            items.Add(section);
            return GetSectionCollectionCount(items) - 1;
        }

        /// <summary>
        /// The position of the material in the project's materials, found or added as a section.
        /// </summary>
        private int MaterialIndex(ProjectData projectData, IRobotMaterialData data)
        {
            // Same scheme as SectionIndex: an exact name match reuses the existing index,
            // otherwise the new material is appended and gets count minus one.
            Material material = CreateNewMaterialFromRSA(data);
            Collection<Material> items = ((MaterialList)GetMaterials(projectData.General)).Items;
            for (int index = 0; index < GetMaterialCollectionCount(items); index++)
            {
                if (StringEquals(GetMaterialName(items[index]), material.Name))
                {
                    return index;
                }
            }
            items.Add(material);
            return GetMaterialCollectionCount(items) - 1;
        }

        /// <summary>
        /// Circular and rectangular hollow sections: the tubes a truss node is made of.
        /// </summary>
        private static bool IsHollowSection(IRobotBarSectionShapeType shapeType)
        {
            // Only the round and rectangular tube shape types pass; any other section type fails
            // both the chord and the diagonal checks.
            return shapeType == IRobotBarSectionShapeType.I_BSST_TRON || shapeType == IRobotBarSectionShapeType.I_BSST_TUBE
                || shapeType == IRobotBarSectionShapeType.I_BSST_TREC || shapeType == IRobotBarSectionShapeType.I_BSST_TCAR;
        }

        /// <summary>
        /// Casts to the Robot collection interface; any other object throws InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetCollectionCount(object collection)
        {
            return ((IRobotCollection)collection).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetBarElementStartNode(object barElement)
        {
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
            return Resources.Import_IncorrectSelection;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetHaveNotCommonNodeMessage()
        {
            return Resources.Import_HaveNotCommonNode;
        }

        /// <summary>
        /// Start node number of a bar, used both to find the shared node and to tell whether the
        /// node sits at the bar's start.
        /// </summary>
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
            return ((List<IRobotBar>)list).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetVectorListCount(object list)
        {
            return ((List<Vector3D>)list).Count;
        }

        /// <summary>
        /// Argument order matters: swapping the arguments reverses the result, so the side test
        /// keeps the chord first both for the plane normal and for each diagonal.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Vector3D CrossProduct(Vector3D first, Vector3D second)
        {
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
            System.Runtime.CompilerServices.RuntimeHelpers.InitializeArray((System.Array)array, fieldHandle);
        }

        /// <summary>
        /// Returns degrees from 0 to 180, the unit used by Precision and by the 30 and 90 degree
        /// limits.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double AngleBetween(Vector3D first, Vector3D second)
        {
            return Vector3D.AngleBetween(first, second);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double Min(double first, double second)
        {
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
            return ((IRobotLabel)label).UniqueId;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetIncorrectDiagonalProfileMessage()
        {
            return Resources.Import_IncorrectDiagonalProfile;
        }

        /// <summary>
        /// string.Format throws FormatException when the format refers to more than this one
        /// argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object Format(object format, object arg0)
        {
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
            return ((Collection<string>)collection).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetConnData(object elementData)
        {
            return ((ElementData)elementData).ConnData;
        }

        /// <summary>
        /// Used in a pair around the truss update: false before the values are written, true after.
        /// </summary>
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

        /// <summary>
        /// Points a selector at an entry of the project list, using an index from SectionIndex.
        /// </summary>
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

        /// <summary>
        /// Ordinal comparison: case-sensitive, and two nulls count as equal.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StringEquals(object first, object second)
        {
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

        /// <summary>
        /// Points a selector at an entry of the project list, using an index from MaterialIndex.
        /// </summary>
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

        /// <summary>
        /// Empties the collection in place, so every holder of the same collection sees it empty.
        /// </summary>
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

        /// <summary>
        /// Axial force read from Robot force data; the caller stores it with its sign reversed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetFX(object barForceData)
        {
            return ((IRobotBarForceData)barForceData).FX;
        }

        /// <summary>
        /// Bending moment read from Robot force data; the caller stores it with its sign reversed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetMY(object barForceData)
        {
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

        /// <summary>
        /// Two-argument form used for the case name parts; throws FormatException if the format
        /// needs a third argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object Format(object format, object arg0, object arg1)
        {
            return string.Format((string)format, arg0, arg1);
        }

        /// <summary>
        /// string.Concat treats a null part as an empty string, so a null never breaks the name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object Concat(object first, object second)
        {
            return string.Concat((string)first, (string)second);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetCaseFactorCount(object caseFactorManager)
        {
            return ((IRobotCaseFactorMngr)caseFactorManager).Count;
        }

        /// <summary>
        /// Adds one force set to the case list and passes back the list's Boolean result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AddTubeTrussForces(object loadCasesList, object tubeTrussForces)
        {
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
            PDPHLLHNKJMIDMCAEKLBNDDOBDBNNAPHNCKH.OOLGACIPNHKMMHEGJDGFLKCBAHHMBKHANPGO.SLV0fFIsptsZtjvFft17();
        }
    }
}
