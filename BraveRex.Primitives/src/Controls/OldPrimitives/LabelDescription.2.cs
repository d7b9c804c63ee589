/*
 * Holds a text label laid along a segment from a start point to an end point, with a configured
 * alignment and a current alignment that can diverge from it. Every edit raises Changed.
 * SpaceChanged fires only when the segment's squared length or the current width actually changes,
 * which separates redraw notices from re-measure notices. Edit raises Changed before SpaceChanged.
 */
using System;
using System.Windows;
using System.Windows.Media;

namespace BraveRex.Controls.OldPrimitives
{
    public class LabelDescription
    {
        public LabelDescription(string text, Point startPoint, Point endPoint, AlignmentX alignmentX, AlignmentY alignmentY, ShiftOffset shiftAlignment = ShiftOffset.Auto)
        {
            Text = text;
            StartPoint = startPoint;
            EndPoint = endPoint;
            // The current alignment starts equal to the configured one, and ResetAlignment later
            // restores it from these values.
            CurrentAlignmentX = AlignmentX = alignmentX;
            CurrentAlignmentY = AlignmentY = alignmentY;
            ShiftAlignment = shiftAlignment;
            // The squared length is cached so Edit can detect a change in available space without
            // a square root; for example, (0,0) to (3,4) gives 25.
            lengthSquared = (endPoint - startPoint).LengthSquared;
        }

        public event EventHandler Changed;

        public event EventHandler SpaceChanged;

        private double lengthSquared;

        private double currentWidth;
        public double CurrentWidth
        {
            get { return currentWidth; }
            set
            {
                // Assigning the same width again raises no event.
                if (currentWidth != value)
                {
                    currentWidth = value;
                    OnSpaceChanged();
                }
            }
        }

        public string Text { get; private set; }

        public Point StartPoint { get; private set; }

        public Point EndPoint { get; private set; }

        public ShiftOffset ShiftAlignment { get; protected set; }

        public AlignmentX AlignmentX { get; protected set; }

        public AlignmentY AlignmentY { get; protected set; }

        protected internal AlignmentX CurrentAlignmentX { get; protected set; }

        protected internal AlignmentY CurrentAlignmentY { get; protected set; }

        public Duration AnimationDuration { get; protected set; }

        public void Edit(Point startPoint, Point endPoint, Duration animationDuration = new Duration())
        {
            StartPoint = startPoint;
            EndPoint = endPoint;
            AnimationDuration = animationDuration;
            OnChanged();
            var newLengthSquared = (endPoint - startPoint).LengthSquared;
            // A move that keeps the length, such as (0,0)-(3,4) to (1,1)-(4,5), raises only
            // Changed.
            if (lengthSquared != newLengthSquared)
            {
                lengthSquared = newLengthSquared;
                OnSpaceChanged();
            }
        }

        public void EditCurrentAlignment(AlignmentX currentAlignmentX, AlignmentY currentAlignmentY)
        {
            CurrentAlignmentX = currentAlignmentX;
            CurrentAlignmentY = currentAlignmentY;
            OnChanged();
        }

        public void ResetAlignment()
        {
            CurrentAlignmentX = AlignmentX;
            CurrentAlignmentY = AlignmentY;
            // Restores the default Duration, the same value Edit gets when no duration is passed.
            AnimationDuration = new Duration();
            OnChanged();
        }

        public void EditShiftAlignment(ShiftOffset shiftAlignment)
        {
            ShiftAlignment = shiftAlignment;
            OnChanged();
        }

        private void OnChanged()
        {
            // The handler is copied to a local first, so an unsubscribe between the null check and
            // the call cannot leave a null delegate to invoke.
            var changed = Changed;
            if (changed != null)
            {
                changed(this, new EventArgs());
            }
        }

        private void OnSpaceChanged()
        {
            var spaceChanged = SpaceChanged;
            if (spaceChanged != null)
            {
                spaceChanged(this, new EventArgs());
            }
        }
    }
}
