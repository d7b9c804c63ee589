/*
 * Models one text or image item inside a column, and that column sits inside a further owner that
 * supplies a fallback font. The factory methods set the type first, so the type-gated Text, Path
 * and Font accessors accept their values. Text and image path share one backing string, and the
 * current type decides which accessor exposes it.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.IO;
using System.Drawing;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Font = iTextSharp.text.Font;

namespace BraveRex.Reporting.rTextSharp
{
    public partial class StemElement
    {
        public enum ElementType { etUncertain, etText, etImage }

        private ElementType m_eType;
        private string m_sControlMark;
        private float m_Leading;
        private PointF m_SnapPoint;
        private ColumnElement m_Owner;
        private Font m_Font;
        /// <summary>
        /// Holds the text for text elements and the file path for image elements.
        /// </summary>
        private string m_Text;
        private int m_VAlign;
        private int m_HAlign;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="Owner">Column that owns (aggregates) the element.</param>
        /// <param name="ControlMark"></param>
        public StemElement(ColumnElement Owner, string ControlMark)
        {
            m_Owner = Owner;
            m_eType = ElementType.etUncertain;
            m_sControlMark = ControlMark;
            // Type is still etUncertain at this point, so Font resolves to Owner.Owner.Font; a
            // 10pt owner font gives a leading of 15.
            m_Leading = (Font.Size * 1.5f);
            VAlign = 5;
            HAlign = 1;
        }
        /// <summary>
        /// The chained constructor computes leading before the type is assigned, so a text
        /// element's leading still comes from the owner's font.
        /// </summary>
        public StemElement(ColumnElement Owner, ElementType Type, string ControlMark)
            : this(Owner, ControlMark)
        {
            m_eType = Type;
        }
        public ColumnElement Owner
        {
            get { return m_Owner; }
        }
        public static StemElement CreateTextElement(ColumnElement Owner, string ControlMark, string Text)
        {
            StemElement e = new StemElement(Owner, StemElement.ElementType.etText, ControlMark);
            // This works only because the type is already etText; the setter drops values for any
            // other type.
            e.Text = Text;
            return e;
        }
        public static StemElement CreateTextElement(ColumnElement Owner, string ControlMark, string Text, Font Font)
        {
            StemElement e = StemElement.CreateTextElement(Owner, ControlMark, Text);
            e.Font = Font;
            return e;
        }
        public static StemElement CreateImageElement(ColumnElement Owner, string ControlMark, string Path)
        {
            StemElement e = new StemElement(Owner, StemElement.ElementType.etImage, ControlMark);
            e.Path = Path;
            return e;
        }
        public string Text
        {
            get {return (m_eType == StemElement.ElementType.etText)? m_Text : string.Empty;}
            // The setter silently ignores values unless the type is etText, so set Type first.
            set {if (m_eType != StemElement.ElementType.etText) return; m_Text = value;}
        }
        public string Path
        {
            get {return (m_eType == StemElement.ElementType.etImage)? m_Text : string.Empty;}
            set {if (m_eType == StemElement.ElementType.etImage) m_Text = value;}
        }

        public Font Font
        {
            // Non-text elements fall back to the owner's owner's font, while the setter stores a
            // value for any type.
            get { return (m_eType == ElementType.etText)? m_Font: Owner.Owner.Font; }
            set { m_Font = value; }
        }
        public string ControlMark
        {
            get { return m_sControlMark; }
            set { m_sControlMark = value; }
        }
        public ElementType Type
        {
            get { return m_eType; }
            // Changing the type makes the stored string readable through the other accessor, as
            // Text or Path.
            set { m_eType = value; }
        }
        /// <summary>
        /// Returns this element's zero-based position in its owner by reference comparison, or -1
        /// if the owner does not hold it.
        /// </summary>
        public int MyNumberIs()
        {
            int iRet = -1;
            for (int i = 0; i < Owner.Count; i++)
            {
                if (Owner[i] == this)
                {
                    iRet = i;
                    break;
                }
            }
            return iRet;
        }
        #region Attributes
        public float Leading { get { return m_Leading; } set { m_Leading = value; } }
        public int VAlign { get => m_VAlign; set => m_VAlign = value; }
        public int HAlign { get => m_HAlign; set => m_HAlign = value; }
        public PointF SnapPoint { get => m_SnapPoint; set => m_SnapPoint = value; }
        #endregion
    }
}
