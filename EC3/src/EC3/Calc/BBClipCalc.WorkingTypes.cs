/*
 * Declares private value-type records nested in BBClipCalc that hold intermediate numbers, counts
 * and flags for the calculation, with no behaviour of their own. Each one is a struct, so
 * assigning it to a variable or passing it by value copies every field, and a change made to the
 * copy does not reach the source. LayoutData is the one type that groups the others: it holds two
 * counts, four doubles and lists of TripleA, TripleB, ResultGroupB and DetailA entries.
 */
using System.Collections.Generic;
using System.Windows;
using EC3.Calc;

namespace EC3.Calc
{
    /// <summary>
    /// 简单带螺栓的细部节点设计计算书
    /// </summary>
    public partial class BBClipCalc: BaseCalc
    {
        internal partial class CheckState
        {
        }

        /// <summary>
        /// Three doubles, all zero in default(TripleA). It has the same shape as TripleB but is a
        /// separate type, so one cannot be assigned to the other without copying the fields across.
        /// </summary>
        private struct TripleA
        {
            public double First;
            public double Second;
            public double Third;
        }

        /// <summary>
        /// Twelve doubles with the same layout as ResultGroupB, yet the two types are not
        /// interchangeable, so code must use the type that the receiving list or variable declares.
        /// </summary>
        private struct ResultGroupA
        {
            public double Value1;
            public double Value2;
            public double Value3;
            public double Value4;
            public double Value5;
            public double Value6;
            public double Value7;
            public double Value8;
            public double Value9;
            public double Value10;
            public double Value11;
            public double Value12;
        }

        /// <summary>
        /// Holds 27 doubles and 29 bools. A new or default instance starts with every value at zero
        /// and every flag false, so a flag that is never set reads as false rather than as unknown.
        /// </summary>
        private struct CheckSet
        {
            public double Value1;
            public double Value2;
            public double Value3;
            public double Value4;
            public double Value5;
            public double Value6;
            public double Value7;
            public double Value8;
            public double Value9;
            public double Value10;
            public double Value11;
            public double Value12;
            public double Value13;
            public double Value14;
            public double Value15;
            public double Value16;
            public double Value17;
            public double Value18;
            public double Value19;
            public double Value20;
            public double Value21;
            public double Value22;
            public double Value23;
            public double Value24;
            public double Value25;
            public double Value26;
            public double Value27;
            public bool Flag1;
            public bool Flag2;
            public bool Flag3;
            public bool Flag4;
            public bool Flag5;
            public bool Flag6;
            public bool Flag7;
            public bool Flag8;
            public bool Flag9;
            public bool Flag10;
            public bool Flag11;
            public bool Flag12;
            public bool Flag13;
            public bool Flag14;
            public bool Flag15;
            public bool Flag16;
            public bool Flag17;
            public bool Flag18;
            public bool Flag19;
            public bool Flag20;
            public bool Flag21;
            public bool Flag22;
            public bool Flag23;
            public bool Flag24;
            public bool Flag25;
            public bool Flag26;
            public bool Flag27;
            public bool Flag28;
            public bool Flag29;
        }

        /// <summary>
        /// Stored in LayoutData.ResultGroupBList. Reading an element through the list indexer
        /// returns a copy, so changing a field means assigning the modified struct back to the same
        /// index.
        /// </summary>
        private struct ResultGroupB
        {
            public double Value1;
            public double Value2;
            public double Value3;
            public double Value4;
            public double Value5;
            public double Value6;
            public double Value7;
            public double Value8;
            public double Value9;
            public double Value10;
            public double Value11;
            public double Value12;
        }

        private struct DetailA
        {
            public double Value1;
            public double Value2;
            public double Value3;
            public double Value4;
            public double Value5;
            public double Value6;
            public double Value7;
            public double Value8;
            public double Value9;
            public double Value10;
            public double Value11;
            public double Value12;
            public double Value13;
        }

        private struct DetailB
        {
            public double Value1;
            public double Value2;
            public double Value3;
            public double Value4;
            public double Value5;
            public double Value6;
            public double Value7;
            public double Value8;
            public double Value9;
            public double Value10;
            public double Value11;
            public double Value12;
            public double Value13;
            public double Value14;
            public double Value15;
            public double Value16;
            public double Value17;
            public double Value18;
            public double Value19;
            public double Value20;
            public double Value21;
            public double Value22;
            public double Value23;
        }

        /// <summary>
        /// Copying this struct copies the counts and doubles but only the references to the lists,
        /// so two copies share and change the same list objects. In default(LayoutData) all four
        /// lists are null and must be created before Add is called.
        /// </summary>
        private struct LayoutData
        {
            /// <summary>
            /// Count1 and Count2 are separate from the lists' own Count properties, and nothing in
            /// this type keeps them in step, so any code that sets one must keep the other
            /// consistent.
            /// </summary>
            public int Count1;
            public int Count2;
            public double Value1;
            public double Value2;
            public double Value3;
            public double Value4;
            public List<BBClipCalc.TripleA> TripleAList;
            public List<BBClipCalc.TripleB> TripleBList;
            public List<BBClipCalc.ResultGroupB> ResultGroupBList;
            public List<BBClipCalc.DetailA> DetailAList;
        }

        private struct TripleB
        {
            public double First;
            public double Second;
            public double Third;
        }

        /// <summary>
        /// Twenty-five doubles, the widest all-double record here, and it is copied in full on each
        /// assignment or by-value parameter pass.
        /// </summary>
        private struct ResultGroupC
        {
            public double Value1;
            public double Value2;
            public double Value3;
            public double Value4;
            public double Value5;
            public double Value6;
            public double Value7;
            public double Value8;
            public double Value9;
            public double Value10;
            public double Value11;
            public double Value12;
            public double Value13;
            public double Value14;
            public double Value15;
            public double Value16;
            public double Value17;
            public double Value18;
            public double Value19;
            public double Value20;
            public double Value21;
            public double Value22;
            public double Value23;
            public double Value24;
            public double Value25;
        }
    }
}
