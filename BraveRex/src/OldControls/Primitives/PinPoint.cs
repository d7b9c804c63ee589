/*
 * Wraps a WPF point with a one-shot moved flag: setting Point raises the flag, and CheckWasMoved
 * reads it and then clears it. Equality and hashing use only the current point.
 */
using System;
using System.Windows;

namespace BraveRex.OldControls.Primitives {
    public class PinPoint : IEquatable<PinPoint> {
        private bool isMoved;
        private Point point;
        private Point movedPoint;

        public Point Point {
            get { return this.point; }
            set {
                // Any assignment counts as a move, even one with the same value.
                this.movedPoint = this.point;
                this.point = value;
                this.isMoved = true;
            }
        }

        public PinPoint(Point point) {
            this.point = point;
            this.movedPoint = point;
        }

        /// <summary>
        /// After one move, the first call returns true and the next returns false.
        /// </summary>
        public bool CheckWasMoved() {
            var isOldMoved = this.isMoved;
            this.isMoved = false;
            return isOldMoved;
        }

        public override int GetHashCode() {
            return this.Point.GetHashCode();
        }

        public override bool Equals(object obj) {
            if (!ReferenceEquals(obj, null) && ReferenceEquals(this, obj)) {
                return true;
            }
            // The exact type match keeps a subclass instance from equaling a plain PinPoint.
            if (!ReferenceEquals(obj, null) && !ReferenceEquals(this, obj) && obj.GetType() == this.GetType()) {
                return this.Equals(obj as PinPoint);
            }
            return false;
        }

        public bool Equals(PinPoint other) => !ReferenceEquals(other, null) && this.Point.Equals(other.Point);
    }
}
