using System;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Windows;
using System.Web;
using iTextSharp.text.rtf.document;
using iTextSharp.text.html.simpleparser;

namespace BraveRex.Reporting.rTextSharp
{
    public partial class CallbackParser
    {
        private partial class ElementSettings
        {
            /// <summary>
            /// Write-only: there is no getter, so the stored text can only be read from inside
            /// ElementSettings.
            /// </summary>
            public string Text
            {
                set { NHBBKOOHBINKOBKLGHCEDKLAKBGAEODLDCHF = value; }
            }

            /// <summary>
            /// Index, Width, Height and Leading are nullable, so an unset value stays
            /// distinguishable from an explicit 0.
            /// </summary>
            public int? Index
            {
                get { return NNJKGMHHKKGJPDKICEJNGNGIFEAKMKPNIAHB; }
                set { NNJKGMHHKKGJPDKICEJNGNGIFEAKMKPNIAHB = value; }
            }

            public float? Width
            {
                get { return MALIHCEHMLNKAINCHLOKAJNBBEKCBKDMIGCB; }
                set { MALIHCEHMLNKAINCHLOKAJNBBEKCBKDMIGCB = value; }
            }

            public float? Height
            {
                get { return INEJKELFIFHHHJDJCLJELIDIKFMNNKFCEKPC; }
                set { INEJKELFIFHHHJDJCLJELIDIKFMNNKFCEKPC = value; }
            }

            public float? Leading
            {
                get { return FIJJCHMIPDLMMOIOAAEEBJBKEKCCBPDLDFFC; }
                set { FIJJCHMIPDLMMOIOAAEEBJBKEKCCBPDLDFFC = value; }
            }

            public Font Font
            {
                get { return MOLHLENJFJHHCCJCOGIFLGIPLIMAIEMAKNLF; }
                set { MOLHLENJFJHHCCJCOGIFLGIPLIMAIEMAKNLF = value; }
            }
        }

        /// <summary>
        /// Members take implicit values 0, 1, 2 in declaration order, so inserting or reordering
        /// one changes the numbers of those after it.
        /// </summary>
        public enum eGenerate
        {
            egRTFPreview,
            egRTF,
            egPDF
        }
    }
}
