/*
 * An ordered, indexable list of StemElement items that belongs to a FooterOrHeader and carries a
 * snap point. Elements are built as text or image elements through StemElement factories bound to
 * this column, or given ready-made and appended or inserted; every add returns the element's
 * index. Lookups scan linearly, by control mark within the column and by entry within the owner to
 * find the column's own position. Inserts and erases shift later positions, so stored indices can
 * go stale.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Collections;

namespace BraveRex.Reporting.rTextSharp
{
    public class ColumnElement : IEnumerable<StemElement>
    {
        public enum Alignment { aTop, aBottom }
        List<StemElement> mElements;
        PointF mSnapPoint;
        FooterOrHeader mOwner;

        /// <summary>
        /// Yields elements in list order; adding or removing elements during enumeration makes the
        /// List enumerator throw InvalidOperationException.
        /// </summary>
        public IEnumerator<StemElement> GetEnumerator()
        {
            foreach (var element in mElements)
            {
                yield return element;
            }
        }
        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
        public StemElement this[int i]
        {
            get { return this.mElements[i]; }
            set { this.mElements[i] = value; }
        }

        public int Count
        {
            get
            {
                return mElements.Count;
            }
        }

        public ColumnElement(FooterOrHeader owner)
        {
            if ((mElements == null))
            {
                mElements = new List<StemElement>();
            }
            // The owner is stored without a null check, and MyNumberIs dereferences it.
            this.mOwner = owner;
        }

        public System.Drawing.PointF SnapPoint
        {
            get
            {
                return mSnapPoint;
            }
            set
            {
                mSnapPoint = value;
            }
        }

        public FooterOrHeader Owner
        {
            get
            {
                return this.mOwner;
            }
        }

        public int AddText(string controlMark, string text)
        {
            StemElement element;
            element = StemElement.CreateTextElement(this, controlMark, text);
            mElements.Add(element);
            return (mElements.Count - 1);
        }

        public int AddImage(string controlMark, string path)
        {
            StemElement element;
            element = StemElement.CreateImageElement(this, controlMark, path);
            mElements.Add(element);
            return (mElements.Count - 1);
        }

        public int AddElement(StemElement element)
        {
            mElements.Add(element);
            return (mElements.Count - 1);
        }

        /// <summary>
        /// Out-of-range positions are clamped rather than rejected: with 3 elements, pos 7 appends
        /// and returns 3, and pos -2 inserts at 0 and returns 0.
        /// </summary>
        public int InsertElement(int pos, StemElement element)
        {
            int temp;
            if ((pos < 0))
            {
                pos = 0;
            }
            if ((pos < mElements.Count))
            {
                mElements.Insert(pos, element);
                temp = pos;
            }
            else
            {
                mElements.Add(element);
                temp = (mElements.Count - 1);
            }
            return temp;
        }

        public int GetElementPositionByControlMark(string controlMark)
        {
            int pos;
            int i;
            pos = -1;
            i = 0;
            // String != compares by value, so the first element with an equal mark wins when marks
            // repeat; an empty list or no match returns -1.
            while (((i < mElements.Count)
                        && ((mElements[i].ControlMark != controlMark))))
            {
                i = (i + 1);
            }
            if ((i < mElements.Count))
            {
                pos = i;
            }
            return pos;
        }

        public int MyNumberIs()
        {
            int i;
            int tempMyPos;
            tempMyPos = -1;
            i = 0;
            // Finds this column's index among the owner's entries; returns -1 when the owner does
            // not list it.
            while (((i < mOwner.Count)
                        && ((mOwner[i] != this))))
            {
                i = (i + 1);
            }
            if ((i < mOwner.Count))
            {
                tempMyPos = i;
            }
            return tempMyPos;
        }

        public void Clear()
        {
            if ((mElements != null))
            {
                mElements.Clear();
            }
        }

        public StemElement EraseElement(int pos)
        {
            StemElement temp;
            if ((mElements == null))
            {
                temp = null;
            }
            else
            {
                // pos must be a valid index or the List throws ArgumentOutOfRangeException; the
                // removed element is returned and later elements shift down by one.
                temp = mElements[pos];
                mElements.RemoveAt(pos);
            }
            return temp;
        }
    }
}
