/*
 * Declares six private structs nested in ColBaseCalc, so they can be used only inside that class.
 * Each one groups numbered public fields, nearly all doubles. Because they are value types,
 * assigning one or passing it by value copies every field, and changing that copy leaves the
 * original unchanged. This holds even when the struct is read from a list element or a property. A
 * default instance holds 0.0 in each double.
 */
using System.Windows;

using System.Windows.Media.Media3D;






namespace EC3.Calc
{
    public partial class ColBaseCalc : BaseCalc
    {
        /// <summary>
        /// Holds 25 doubles, so one by-value copy moves 200 bytes. Use ref or in parameters where a
        /// method should read or update the caller's instance.
        /// </summary>
        private struct SectionValues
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

        /// <summary>
        /// Has five doubles, the same layout as LoadValues. The two are still distinct types, so
        /// one can't be assigned to the other without copying field by field.
        /// </summary>
        private struct ForceValues
        {
            public double Value1;
            public double Value2;
            public double Value3;
            public double Value4;
            public double Value5;
        }

        private struct ZoneCheckValues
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
            /// <summary>
            /// A byte, so it holds only 0 through 255. It starts at 0 in a default instance.
            /// </summary>
            public byte Flag;
        }

        private struct ZoneValues
        {
            /// <summary>
            /// This is the only reference-type field among these structs. Copying a ZoneValues
            /// copies the reference, so every copy shares one PlateData object. In a default
            /// instance it is null.
            /// </summary>
            public EC3.Data.PlateData Data;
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

        private struct LoadValues
        {
            public double Value1;
            public double Value2;
            public double Value3;
            public double Value4;
            public double Value5;
        }

        /// <summary>
        /// This is the largest struct here: 33 doubles, or 264 bytes per copy.
        /// </summary>
        private struct ResultValues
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
            public double Value28;
            public double Value29;
            public double Value30;
            public double Value31;
            public double Value32;
            public double Value33;
        }
    }
}
