/*
 * Holds the numeric and flag data that BCFCalc's calculations work with, in seven nested types
 * that are all private and so usable only inside BCFCalc. RowData, ComponentValues and CheckData
 * are structs, which are copied whole on assignment or when passed by value. GroupResults,
 * ResistanceData, BoltRow and ValueTriple are classes, so every holder of a reference sees the
 * same instance. The only behaviour is in the BoltRow and ValueTriple constructors, which copy
 * their arguments into fields.
 */
using EC3.Data;
using System;
using System.Collections.Generic;

namespace EC3.Calc
{
    public partial class BCFCalc : BaseCalc
    {
        /// <summary>
        /// As a mutable struct, a RowData read from a list or array is a copy, so changing its
        /// fields does not update the stored element unless the copy is written back. A default
        /// RowData has every double at 0 and every flag false.
        /// </summary>
        private struct RowData
        {
            public double Position;

            public double Value1;

            public double Value2;

            public double Value3;

            public double Value4;

            public double Value5;

            public bool Flag1;

            public bool Flag2;

            public bool Flag3;

            public bool IsActive;

            public double Value6;

            public double Value7;

            public bool Flag4;

            public BCFCalc.RowPosition Kind;

            public double Value8;

            public double Value9;
        }
        
        /// <summary>
        /// All eight fields default to 0 in a new or default instance, so an unset component reads
        /// as zero rather than failing.
        /// </summary>
        private struct ComponentValues
        {
            public double Value1;

            public double Value2;

            public double Value3;

            public double Value4;

            public double Value5;

            public double Value6;

            public double Value7;

            public double Value8;
        }
        
        /// <summary>
        /// Being a class, one GroupResults can be filled in step by step by several callers that
        /// share the same reference.
        /// </summary>
        private class GroupResults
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

            public double Resistance;

            public double Value11;

            public double Value12;

            public double Value13;

            public double Value14;

            /// <summary>
            /// Each list starts empty rather than null, so Add and iteration work without any
            /// setup, and each GroupResults instance gets its own four lists.
            /// </summary>
            public List<GroupCapacityRow> Groups1 = new List<GroupCapacityRow>();

            public List<GroupCapacityRow> Groups2 = new List<GroupCapacityRow>();

            public List<GroupCapacityRow> Groups3 = new List<GroupCapacityRow>();

            public List<GroupCapacityRow> Groups4 = new List<GroupCapacityRow>();

            public double Value15;

            public double Value16;

            public double Value17;

            public double Value18;

            public double Value19;

            public double Value20;

            public double Value21;
        }
        
        private class ResistanceData
        {
            public double Value1;

            public double Value2;

            public double Value3;

            public double Value4;

            public double Value5;

            public double Value6;

            public double Resistance;

            public double Value7;

            public double Value8;
        }
        
        /// <summary>
        /// The only constructor takes every field, so a BoltRow cannot be created without all seven
        /// values.
        /// </summary>
        private class BoltRow
        {
            public int Index;

            public double Value1;

            public double Value2;

            public double Value3;

            public double Position;

            public double Value4;

            public bool IsActive;

            /// <summary>
            /// Parameter order differs from field order: isActive comes first, and position sits
            /// between value3 and value4, so positional calls must follow this list.
            /// </summary>
            public BoltRow(bool isActive, int index, double value1, double value2, double value3, double position, double value4)
            {
                IsActive = isActive;
                Index = index;
                Value1 = value1;
                Value2 = value2;
                Value3 = value3;
                Position = position;
                Value4 = value4;
            }
        }
        
        /// <summary>
        /// A reference type, so changes made through one reference are visible to every other
        /// holder of the same instance.
        /// </summary>
        private class ValueTriple
        {
            public double First;

            public double Second;

            public double Third;

            public ValueTriple(double first, double second, double third)
            {
                First = first;
                Second = second;
                Third = third;
            }
        }
        
        /// <summary>
        /// With fifteen doubles and fifteen flags, this struct is copied in full whenever it is
        /// assigned or passed by value. A default instance has every number at 0 and every flag
        /// false.
        /// </summary>
        private struct CheckData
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
        }
        
    }
    
}
