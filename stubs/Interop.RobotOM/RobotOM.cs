// Stand-in for the COM API (RobotOM) of the structural analysis program whose model EC3's import
// (004: ImportRSA, ImportStructRSA) reads. The program is a host reached through COM and isn't
// rebuilt: this stand-in holds the project that the program would have open (nodes, bars with their
// section and material labels, supports, load cases and combinations, the selection, and for each
// simple case the forces at both ends of the bars and the support reactions), which a test fills
// through the Create/Set members below. It answers what the import asks from that model: local axes
// from the bar's nodes, forces along a bar between its end forces, combinations from their case
// factors. Every connection to the program (CreateObject("Robot.RobotApplication")) reaches the one
// open project.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace RobotOM
{
    /// <summary>
    /// Keeps in memory the model that the import reads through the program's COM API. A test builds
    /// nodes, bars, labels, cases and end results with the Create, Set and New members, and the
    /// import reads them back through the interfaces. The structure owns its node, bar, case and
    /// result servers; bars and result servers look back into it to find nodes and cases. Results
    /// can be stored at any time, but reading one looks up its case by number and throws where that
    /// case was never created. Every RobotApplication shares one static project, and New replaces
    /// its structure, which drops everything created before.
    /// </summary>
    public enum IRobotProjectType { I_PT_FRAME_2D, I_PT_TRUSS_2D, I_PT_GRILLAGE, I_PT_FRAME_3D, I_PT_TRUSS_3D, I_PT_PLATE, I_PT_SHELL, I_PT_BUILDING }

    public enum IRobotObjectType { I_OT_NODE, I_OT_BAR }

    public enum IRobotLabelType { I_LT_NODE_SUPPORT, I_LT_BAR_SECTION, I_LT_BAR_MATERIAL }

    public enum IRobotMaterialType { I_MT_STEEL, I_MT_CONCRETE, I_MT_OTHER }

    public enum IRobotCaseType { I_CT_SIMPLE, I_CT_COMBINATION, I_CT_CODE_COMBINATION, I_CT_MOBILE }

    public enum IRobotBarSectionShapeType
    {
        I_BSST_UNKNOWN, I_BSST_HEA, I_BSST_HEAA, I_BSST_HEB, I_BSST_HEC, I_BSST_HEM, I_BSST_HER, I_BSST_HHEA, I_BSST_HHEB,
        I_BSST_HHEM, I_BSST_IIPE, I_BSST_IPE, I_BSST_IPEA, I_BSST_IPEO, I_BSST_IPER, I_BSST_IPEV, I_BSST_IPN, I_BSST_ISYM,
        I_BSST_MHEA, I_BSST_MHEB, I_BSST_MHEM, I_BSST_MIPE, I_BSST_PRS, I_BSST_RECT, I_BSST_TCAR, I_BSST_TREC, I_BSST_TRND,
        I_BSST_TRON, I_BSST_TUBE
    }

    public enum IRobotBarSectionDataValue
    {
        I_BSDV_D, I_BSDV_BF, I_BSDV_TW, I_BSDV_TF, I_BSDV_RA, I_BSDV_RI, I_BSDV_AX, I_BSDV_AY, I_BSDV_AZ, I_BSDV_IX, I_BSDV_IY,
        I_BSDV_IZ, I_BSDV_VY, I_BSDV_VPY, I_BSDV_VZ, I_BSDV_VPZ, I_BSDV_GAMMA, I_BSDV_IOMEGA
    }

    /// <summary>The program: the project open in it.</summary>
    [ProgId("Robot.RobotApplication")]
    public class RobotApplication
    {
        private static readonly RobotProject project = new RobotProject();

        public RobotApplication()
        {
            // A fixed value in this stub, where the program reports the version that is installed.
            Version = 14;
        }

        public double Version { get; set; }

        public RobotProject Project { get { return project; } }
    }

    public class RobotProject
    {
        public RobotProject()
        {
            Structure = new RobotStructure();
        }

        /// <summary>1 while a project is open, 0 otherwise.</summary>
        public int IsActive { get; set; }

        public IRobotProjectType Type { get; set; }

        public RobotStructure Structure { get; private set; }

        /// <summary>Opens an empty project of the given type in place of the one open.</summary>
        public void New(IRobotProjectType type)
        {
            Structure = new RobotStructure();
            Type = type;
            IsActive = 1;
        }
    }

    public class RobotStructure
    {
        public RobotStructure()
        {
            Nodes = new RobotNodeServer(this);
            Bars = new RobotBarServer(this);
            Cases = new RobotCaseServer();
            Results = new RobotResultServer(this);
            Selections = new RobotSelectionFactory();
        }

        public IRobotNodeServer Nodes { get; private set; }

        public IRobotBarServer Bars { get; private set; }

        public IRobotCaseServer Cases { get; private set; }

        public RobotResultServer Results { get; private set; }

        public RobotSelectionFactory Selections { get; private set; }
    }

    /// <summary>A 1-based list, as the program's collections are.</summary>
    public interface IRobotCollection
    {
        int Count { get; }

        object Get(int index);
    }

    public interface IRobotCaseCollection : IRobotCollection
    {
    }

    public class RobotCollection : IRobotCollection
    {
        private readonly IList<object> items;

        internal RobotCollection(IEnumerable<object> items)
        {
            this.items = items.ToList();
        }

        public int Count { get { return items.Count; } }

        public object Get(int index) { return items[index - 1]; }
    }

    public class RobotCaseCollection : RobotCollection, IRobotCaseCollection
    {
        internal RobotCaseCollection(IEnumerable<object> items)
            : base(items)
        {
        }
    }

    /// <summary>A selection of object numbers.</summary>
    public class RobotSelection
    {
        private readonly List<int> numbers = new List<int>();

        public int Count { get { return numbers.Count; } }

        public int Get(int index) { return numbers[index - 1]; }

        public void AddOne(int number) { numbers.Add(number); }

        public void Clear() { numbers.Clear(); }
    }

    public class RobotSelectionFactory
    {
        private readonly Dictionary<IRobotObjectType, RobotSelection> selections = new Dictionary<IRobotObjectType, RobotSelection>();

        /// <summary>The objects of the given type that the user has selected in the program.</summary>
        public RobotSelection Get(IRobotObjectType type)
        {
            if (!selections.ContainsKey(type))
                selections[type] = new RobotSelection();
            return selections[type];
        }
    }

    public interface IRobotLabel
    {
        IRobotLabelType Type { get; }

        string Name { get; }

        int UniqueId { get; }

        object Data { get; }
    }

    /// <summary>A label is known by its type and name: the bars that carry one share its id.</summary>
    public class RobotLabel : IRobotLabel
    {
        private static readonly Dictionary<Tuple<IRobotLabelType, string>, int> ids = new Dictionary<Tuple<IRobotLabelType, string>, int>();

        public RobotLabel(IRobotLabelType type, string name, object data)
        {
            Type = type;
            Name = name;
            Data = data;
            int id;
            if (!ids.TryGetValue(Tuple.Create(type, name), out id))
                ids[Tuple.Create(type, name)] = id = ids.Count + 1;
            UniqueId = id;
        }

        public IRobotLabelType Type { get; private set; }

        public string Name { get; private set; }

        public int UniqueId { get; private set; }

        public object Data { get; private set; }
    }

    public interface IRobotBarSectionData
    {
        string Name { get; }

        IRobotBarSectionShapeType ShapeType { get; }

        double GetValue(IRobotBarSectionDataValue value);
    }

    public class RobotBarSectionData : IRobotBarSectionData
    {
        private readonly Dictionary<IRobotBarSectionDataValue, double> values = new Dictionary<IRobotBarSectionDataValue, double>();

        public string Name { get; set; }

        public IRobotBarSectionShapeType ShapeType { get; set; }

        public double GetValue(IRobotBarSectionDataValue value)
        {
            double result;
            return values.TryGetValue(value, out result) ? result : 0;
        }

        public void SetValue(IRobotBarSectionDataValue value, double data) { values[value] = data; }
    }

    public interface IRobotMaterialData
    {
        string Name { get; }

        string SecondName { get; }

        IRobotMaterialType Type { get; }

        double E { get; }

        double NU { get; }

        double Kirchoff { get; }

        double RO { get; }

        double RE { get; }

        double RT { get; }
    }

    public class RobotMaterialData : IRobotMaterialData
    {
        public string Name { get; set; }

        public string SecondName { get; set; }

        public IRobotMaterialType Type { get; set; }

        public double E { get; set; }

        public double NU { get; set; }

        public double Kirchoff { get; set; }

        public double RO { get; set; }

        public double RE { get; set; }

        public double RT { get; set; }
    }

    public interface IRobotNode
    {
        int Number { get; }

        double X { get; }

        double Y { get; }

        double Z { get; }

        int HasLabel(IRobotLabelType type);

        object GetCalcSupport();
    }

    public class RobotNode : IRobotNode
    {
        internal readonly Dictionary<IRobotLabelType, IRobotLabel> Labels = new Dictionary<IRobotLabelType, IRobotLabel>();

        public int Number { get; internal set; }

        public double X { get; internal set; }

        public double Y { get; internal set; }

        public double Z { get; internal set; }

        public int HasLabel(IRobotLabelType type) { return Labels.ContainsKey(type) ? 1 : 0; }

        public void SetLabel(IRobotLabelType type, IRobotLabel label) { Labels[type] = label; }

        /// <summary>The node's support label, or null where the node has no support.</summary>
        public object GetCalcSupport()
        {
            IRobotLabel support;
            return Labels.TryGetValue(IRobotLabelType.I_LT_NODE_SUPPORT, out support) ? support : null;
        }
    }

    public interface IRobotBarElement
    {
        int Number { get; }

        int StartNode { get; }

        int EndNode { get; }
    }

    public interface IRobotBar : IRobotBarElement
    {
        IRobotLabel GetLabel(IRobotLabelType type);

        void GetLocalMtx(out double xX, out double xY, out double xZ, out double yX, out double yY, out double yZ, out double zX, out double zY, out double zZ);
    }

    public class RobotBar : IRobotBar
    {
        private readonly Dictionary<IRobotLabelType, IRobotLabel> labels = new Dictionary<IRobotLabelType, IRobotLabel>();
        private readonly RobotNodeServer nodes;

        internal RobotBar(RobotNodeServer nodes)
        {
            this.nodes = nodes;
        }

        public int Number { get; internal set; }

        public int StartNode { get; internal set; }

        public int EndNode { get; internal set; }

        /// <summary>The bar's rotation about its axis, in degrees.</summary>
        public double Gamma { get; set; }

        /// <summary>The distance between the bar's nodes.</summary>
        public double Length
        {
            get
            {
                IRobotNode start = (IRobotNode)nodes.Get(StartNode), end = (IRobotNode)nodes.Get(EndNode);
                return Math.Sqrt(Math.Pow(end.X - start.X, 2) + Math.Pow(end.Y - start.Y, 2) + Math.Pow(end.Z - start.Z, 2));
            }
        }

        public IRobotLabel GetLabel(IRobotLabelType type)
        {
            IRobotLabel label;
            return labels.TryGetValue(type, out label) ? label : null;
        }

        public void SetLabel(IRobotLabelType type, IRobotLabel label) { labels[type] = label; }

        /// <summary>
        /// The local axes: x from the start node to the end node; y horizontal (the global Y axis
        /// for a vertical bar) and z completing the right-handed frame, both turned about x by
        /// Gamma.
        /// </summary>
        public void GetLocalMtx(out double xX, out double xY, out double xZ, out double yX, out double yY, out double yZ, out double zX, out double zY, out double zZ)
        {
            IRobotNode start = (IRobotNode)nodes.Get(StartNode), end = (IRobotNode)nodes.Get(EndNode);
            double[] x = Normalize(new[] { end.X - start.X, end.Y - start.Y, end.Z - start.Z });
            double[] y = Math.Abs(x[0]) < 1e-9 && Math.Abs(x[1]) < 1e-9 ? new[] { 0d, 1d, 0d } : Normalize(Cross(new[] { 0d, 0d, 1d }, x));
            double[] z = Cross(x, y);
            double angle = Gamma * Math.PI / 180, cos = Math.Cos(angle), sin = Math.Sin(angle);
            double[] yTurned = { cos * y[0] + sin * z[0], cos * y[1] + sin * z[1], cos * y[2] + sin * z[2] };
            double[] zTurned = Cross(x, yTurned);
            xX = x[0]; xY = x[1]; xZ = x[2];
            yX = yTurned[0]; yY = yTurned[1]; yZ = yTurned[2];
            zX = zTurned[0]; zY = zTurned[1]; zZ = zTurned[2];
        }

        private static double[] Cross(double[] a, double[] b)
        {
            return new[] { a[1] * b[2] - a[2] * b[1], a[2] * b[0] - a[0] * b[2], a[0] * b[1] - a[1] * b[0] };
        }

        private static double[] Normalize(double[] v)
        {
            double length = Math.Sqrt(v[0] * v[0] + v[1] * v[1] + v[2] * v[2]);
            return new[] { v[0] / length, v[1] / length, v[2] / length };
        }
    }

    public interface IRobotNodeServer
    {
        object Get(int number);

        /// <summary>The bars that meet at the given nodes (numbers separated by spaces).</summary>
        RobotSelection GetConnectedBars(string nodes);
    }

    public class RobotNodeServer : IRobotNodeServer
    {
        private readonly Dictionary<int, RobotNode> nodes = new Dictionary<int, RobotNode>();
        private readonly RobotStructure structure;

        internal RobotNodeServer(RobotStructure structure)
        {
            this.structure = structure;
        }

        public object Get(int number) { return nodes[number]; }

        public RobotNode Create(int number, double x, double y, double z)
        {
            return nodes[number] = new RobotNode { Number = number, X = x, Y = y, Z = z };
        }

        public RobotSelection GetConnectedBars(string nodeNumbers)
        {
            HashSet<int> wanted = new HashSet<int>(nodeNumbers.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(int.Parse));
            RobotSelection selection = new RobotSelection();
            foreach (RobotBar bar in ((RobotBarServer)structure.Bars).All)
                if (wanted.Contains(bar.StartNode) || wanted.Contains(bar.EndNode))
                    selection.AddOne(bar.Number);
            return selection;
        }
    }

    public interface IRobotBarServer
    {
        object Get(int number);

        IRobotCollection GetMany(RobotSelection selection);
    }

    public class RobotBarServer : IRobotBarServer
    {
        private readonly Dictionary<int, RobotBar> bars = new Dictionary<int, RobotBar>();
        private readonly RobotStructure structure;

        internal RobotBarServer(RobotStructure structure)
        {
            this.structure = structure;
        }

        internal IEnumerable<RobotBar> All { get { return bars.Values; } }

        public object Get(int number) { return bars[number]; }

        public IRobotCollection GetMany(RobotSelection selection)
        {
            return new RobotCollection(Enumerable.Range(1, selection.Count).Select(index => (object)bars[selection.Get(index)]));
        }

        public RobotBar Create(int number, int startNode, int endNode)
        {
            return bars[number] = new RobotBar((RobotNodeServer)structure.Nodes) { Number = number, StartNode = startNode, EndNode = endNode };
        }
    }

    public interface IRobotCase
    {
        int Number { get; }

        string Name { get; }

        IRobotCaseType Type { get; }
    }

    public interface IRobotCaseFactor
    {
        int CaseNumber { get; }

        double Factor { get; }
    }

    public interface IRobotCodeCmbFactor
    {
        int CaseNumber { get; }

        double Factor { get; }
    }

    public class RobotCaseFactor : IRobotCaseFactor, IRobotCodeCmbFactor
    {
        public RobotCaseFactor(int caseNumber, double factor)
        {
            CaseNumber = caseNumber;
            Factor = factor;
        }

        public int CaseNumber { get; private set; }

        public double Factor { get; private set; }
    }

    public interface IRobotCaseFactorMngr
    {
        int Count { get; }

        IRobotCaseFactor Get(int index);
    }

    public interface IRobotCodeCmbComponent
    {
        int Count { get; }

        IRobotCodeCmbFactor Get(int index);
    }

    /// <summary>A list of case factors: a combination's, or one component of a code combination.</summary>
    public class RobotCaseFactors : IRobotCaseFactorMngr, IRobotCodeCmbComponent
    {
        internal readonly List<RobotCaseFactor> Factors = new List<RobotCaseFactor>();

        public int Count { get { return Factors.Count; } }

        public void New(int caseNumber, double factor) { Factors.Add(new RobotCaseFactor(caseNumber, factor)); }

        IRobotCaseFactor IRobotCaseFactorMngr.Get(int index) { return Factors[index - 1]; }

        IRobotCodeCmbFactor IRobotCodeCmbComponent.Get(int index) { return Factors[index - 1]; }
    }

    public interface IRobotCodeCmbComponentMngr
    {
        int Count { get; }

        IRobotCodeCmbComponent Get(int index);
    }

    public interface IRobotCaseCombination : IRobotCase
    {
        IRobotCaseFactorMngr CaseFactors { get; }
    }

    public interface IRobotCodeCombination : IRobotCase
    {
        IRobotCodeCmbComponentMngr Components { get; }
    }

    /// <summary>A load case: simple, a combination of simple cases, or a code combination of components.</summary>
    public class RobotCase : IRobotCaseCombination, IRobotCodeCombination, IRobotCodeCmbComponentMngr
    {
        internal readonly List<RobotCaseFactors> Parts = new List<RobotCaseFactors>();

        public RobotCase(int number, string name, IRobotCaseType type)
        {
            Number = number;
            Name = name;
            Type = type;
            if (type == IRobotCaseType.I_CT_COMBINATION)
                Parts.Add(new RobotCaseFactors());
        }

        public int Number { get; private set; }

        public string Name { get; private set; }

        public IRobotCaseType Type { get; private set; }

        public IRobotCaseFactorMngr CaseFactors { get { return Parts[0]; } }

        public IRobotCodeCmbComponentMngr Components { get { return this; } }

        int IRobotCodeCmbComponentMngr.Count { get { return Parts.Count; } }

        IRobotCodeCmbComponent IRobotCodeCmbComponentMngr.Get(int index) { return Parts[index - 1]; }

        /// <summary>A combination's case factors, or a new component of a code combination.</summary>
        public RobotCaseFactors AddFactors()
        {
            if (Type == IRobotCaseType.I_CT_CODE_COMBINATION)
                Parts.Add(new RobotCaseFactors());
            return Parts[Parts.Count - 1];
        }
    }

    public interface IRobotCaseServer
    {
        RobotCaseCollection GetAll();
    }

    public class RobotCaseServer : IRobotCaseServer
    {
        internal readonly List<RobotCase> Cases = new List<RobotCase>();

        public RobotCaseCollection GetAll() { return new RobotCaseCollection(Cases.Cast<object>()); }

        public RobotCase Create(int number, string name, IRobotCaseType type)
        {
            RobotCase loadCase = new RobotCase(number, name, type);
            Cases.Add(loadCase);
            return loadCase;
        }
    }

    public interface IRobotBarForceData
    {
        double FX { get; }

        double FY { get; }

        double FZ { get; }

        double MX { get; }

        double MY { get; }

        double MZ { get; }
    }

    /// <summary>Forces and moments: at a bar's section, or of a support's reaction.</summary>
    public class RobotBarForceData : IRobotBarForceData
    {
        public RobotBarForceData(double fx, double fy, double fz, double mx, double my, double mz)
        {
            FX = fx; FY = fy; FZ = fz; MX = mx; MY = my; MZ = mz;
        }

        public double FX { get; private set; }

        public double FY { get; private set; }

        public double FZ { get; private set; }

        public double MX { get; private set; }

        public double MY { get; private set; }

        public double MZ { get; private set; }

        internal RobotBarForceData Add(RobotBarForceData other, double factor)
        {
            return new RobotBarForceData(FX + factor * other.FX, FY + factor * other.FY, FZ + factor * other.FZ, MX + factor * other.MX, MY + factor * other.MY, MZ + factor * other.MZ);
        }
    }

    public class RobotReactionData : RobotBarForceData
    {
        public RobotReactionData(double fx, double fy, double fz, double mx, double my, double mz)
            : base(fx, fy, fz, mx, my, mz)
        {
        }
    }

    public class RobotResultServer
    {
        internal RobotResultServer(RobotStructure structure)
        {
            Bars = new RobotBarResultServer(structure);
            Nodes = new RobotNodeResultServer(structure);
        }

        /// <summary>1 once the project is calculated, 0 otherwise.</summary>
        public int Available { get; set; }

        public RobotBarResultServer Bars { get; private set; }

        public RobotNodeResultServer Nodes { get; private set; }
    }

    public class RobotBarResultServer
    {
        internal RobotBarResultServer(RobotStructure structure)
        {
            Forces = new RobotBarForceServer(structure);
        }

        public IRobotBarForceServer Forces { get; private set; }
    }

    public class RobotNodeResultServer
    {
        internal RobotNodeResultServer(RobotStructure structure)
        {
            Reactions = new RobotReactionServer(structure);
        }

        public IRobotReactionServer Reactions { get; private set; }
    }

    public interface IRobotBarForceServer
    {
        /// <summary>The forces of a case at a relative position along the bar (0 start, 1 end).</summary>
        RobotBarForceData Value(int bar, int loadCase, double position);

        /// <summary>The same for one component of a code combination.</summary>
        RobotBarForceData ValueEx(int bar, int loadCase, int component, double position);
    }

    public interface IRobotReactionServer
    {
        RobotReactionData Value(int node, int loadCase);

        RobotReactionData ValueEx(int node, int loadCase, int component);
    }

    /// <summary>Results of the simple cases, and of combinations as the sums of their factored cases.</summary>
    public abstract class RobotCaseResults<TKey>
    {
        private readonly Dictionary<Tuple<TKey, int>, RobotBarForceData[]> results = new Dictionary<Tuple<TKey, int>, RobotBarForceData[]>();
        private readonly RobotStructure structure;

        internal RobotCaseResults(RobotStructure structure)
        {
            this.structure = structure;
        }

        protected void Store(TKey key, int loadCase, params RobotBarForceData[] values)
        {
            results[Tuple.Create(key, loadCase)] = values;
        }

        protected RobotBarForceData[] Get(TKey key, int loadCase, int component)
        {
            RobotCase found = ((RobotCaseServer)structure.Cases).Cases.First(item => item.Number == loadCase);
            if (found.Type == IRobotCaseType.I_CT_SIMPLE)
                return results[Tuple.Create(key, loadCase)];
            RobotBarForceData[] sum = null;
            foreach (RobotCaseFactor factor in found.Parts[component - 1].Factors)
            {
                RobotBarForceData[] part = Get(key, factor.CaseNumber, 1);
                sum = sum == null ? part.Select(value => new RobotBarForceData(0, 0, 0, 0, 0, 0).Add(value, factor.Factor)).ToArray() : sum.Select((value, index) => value.Add(part[index], factor.Factor)).ToArray();
            }
            return sum;
        }
    }

    public class RobotBarForceServer : RobotCaseResults<int>, IRobotBarForceServer
    {
        internal RobotBarForceServer(RobotStructure structure)
            : base(structure)
        {
        }

        /// <summary>The forces of a simple case at the start and at the end of a bar.</summary>
        public void Set(int bar, int loadCase, RobotBarForceData start, RobotBarForceData end)
        {
            Store(bar, loadCase, start, end);
        }

        public RobotBarForceData Value(int bar, int loadCase, double position)
        {
            return ValueEx(bar, loadCase, 1, position);
        }

        public RobotBarForceData ValueEx(int bar, int loadCase, int component, double position)
        {
            RobotBarForceData[] ends = Get(bar, loadCase, component);
            // Forces are interpolated linearly between the two stored end values. For example,
            // position 0.25 between an FX of 10 at the start and 30 at the end gives 0.75 × 10 +
            // 0.25 × 30 = 15. The program takes these forces from its analysis, so under loads
            // along a bar they need not vary linearly.
            return new RobotBarForceData(0, 0, 0, 0, 0, 0).Add(ends[0], 1 - position).Add(ends[1], position);
        }
    }

    public class RobotReactionServer : RobotCaseResults<int>, IRobotReactionServer
    {
        internal RobotReactionServer(RobotStructure structure)
            : base(structure)
        {
        }

        /// <summary>The reaction of a support node in a simple case.</summary>
        public void Set(int node, int loadCase, RobotBarForceData reaction)
        {
            Store(node, loadCase, reaction);
        }

        public RobotReactionData Value(int node, int loadCase)
        {
            return ValueEx(node, loadCase, 1);
        }

        public RobotReactionData ValueEx(int node, int loadCase, int component)
        {
            RobotBarForceData reaction = Get(node, loadCase, component)[0];
            return new RobotReactionData(reaction.FX, reaction.FY, reaction.FZ, reaction.MX, reaction.MY, reaction.MZ);
        }
    }
}
