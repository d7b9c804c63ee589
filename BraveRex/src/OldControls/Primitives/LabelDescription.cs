namespace BraveRex.OldControls.Primitives {
    #region

    using System;
    using System.Windows;
    using System.Windows.Media;

    #endregion

    /// <summary>
    ///     Represents a label has description message which is related the each function.
    /// </summary>
    public class LabelDescription {
        /// <summary>
        ///     Occurs when change parameters.
        /// </summary>
        public event EventHandler Changed;

        /// <summary>
        ///     Occurs when change the space used by the label, such as its width or the length of its animation path.
        /// </summary>
        public event EventHandler SpaceChanged;

        /// <summary>
        ///     Gets message to appear from within the label.
        /// </summary>
        public string Text { get; private set; }

        /// <summary>
        ///     Gets start coordinates to appear label with animation.
        /// </summary>
        public Point StartPoint { get; private set; }

        /// <summary>
        ///     Gets end coordinates to appear message.
        /// </summary>
        public Point EndPoint { get; private set; }

        /// <summary>
        ///     Gets shift offset to appear next label.
        /// </summary>
        public ShiftOffset ShiftAlignment { get; protected set; }

        /// <summary>
        ///     Gets horizontal alignment to appear message.
        /// </summary>
        public AlignmentX AlignmentX { get; protected set; }

        /// <summary>
        ///     Gets vertical alignment to appear message.
        /// </summary>
        public AlignmentY AlignmentY { get; protected set; }

        /// <summary>
        ///     Gets temporary horizontal alignment to appear message.
        /// </summary>
        protected internal AlignmentX CurrentAlignmentX { get; protected set; }

        /// <summary>
        ///     Gets temporary vertical alignment to appear message.
        /// </summary>
        protected internal AlignmentY CurrentAlignmentY { get; protected set; }

        /// <summary>
        ///     Gets duration for appearing animation.
        /// </summary>
        public Duration AnimationDuration { get; protected set; }

        /// <summary>
        ///     Gets or sets width of label to calculate collision with other KeyInfo.
        /// </summary>
        public double CurrentWidth {
            get {
                return currentWidth;
            }
            set {
                // Exact double equality suppresses redundant SpaceChanged notifications. Any
                // different value, however small the difference, raises the event.
                if (currentWidth == value) {
                    return;
                }

                currentWidth = value;
                OnSpaceChanged();
            }
        }

        /// <summary>
        ///         Initializes a new instance of the <see cref="LabelDescription" /> class.
        /// </summary>
        /// <param name="text">Message to appear from within the label by a typewriting effect.</param>
        /// <param name="startPoint">Coordinates of start location from which to start animation.</param>
        /// <param name="endPoint">Coordinates of end location from which to start animation.</param>
        /// <param name="alignmentX">Horizontal alignment to appear message.</param>
        /// <param name="alignmentY">Vertical alignment to appear message.</param>
        /// <param name="shiftAlignment">The alignment offset to second line.</param>
        public LabelDescription(string text, Point startPoint, Point endPoint, AlignmentX alignmentX,
            AlignmentY alignmentY, ShiftOffset shiftAlignment = ShiftOffset.Auto) {
            this.Text = text;
            this.StartPoint = startPoint;
            this.EndPoint = endPoint;
            // The constructor sets the baseline length but raises no events, because no handlers
            // can be attached yet.
            var delta = endPoint - startPoint;
            // The squared length is stored rather than the length, which avoids a square root. It
            // is only compared for equality, so the squared value is enough.
            this.lengthSquared = delta.LengthSquared;
            // The declared alignment and the temporary alignment start equal. ResetAlignment later
            // restores the temporary values from AlignmentX and AlignmentY.
            this.CurrentAlignmentX = AlignmentX = alignmentX;
            this.CurrentAlignmentY = AlignmentY = alignmentY;
            this.ShiftAlignment = shiftAlignment;
        }

        /// <summary>
        ///     Edits coordinates and duration for appearing animation.
        /// </summary>
        /// <param name="startPoint">Coordinates of start location from which to start animation.</param>
        /// <param name="endPoint">Coordinates of end location from which to start animation.</param>
        /// <param name="animationDuration">Duration for appearing animation.</param>
        public void Edit(Point startPoint, Point endPoint, Duration animationDuration = default (Duration)) {
            StartPoint = startPoint;
            EndPoint = endPoint;
            AnimationDuration = animationDuration;
            OnChanged();

            // Changed is raised before this comparison, so Edit always notifies Changed, even when
            // the points and duration are unchanged.
            var delta = endPoint - startPoint;
            var chain = delta.LengthSquared;

            // Only a change in the squared length of the start-to-end path raises SpaceChanged.
            // Moving both points by the same offset keeps the length, so only Changed fires. For
            // example, (0,0)->(3,4) and (10,10)->(13,14) both give 25.
            if (lengthSquared == chain) {
                return;
            }

            lengthSquared = chain;
            OnSpaceChanged();
        }

        /// <summary>
        ///     Edits horizontal and vertical alignments currently used.
        /// </summary>
        /// <param name="currentAlignmentX">Horizontal alignment to appear message.</param>
        /// <param name="currentAlignmentY">Vertical alignment to appear message.</param>
        public void EditCurrentAlignment(AlignmentX currentAlignmentX, AlignmentY currentAlignmentY) {
            CurrentAlignmentX = currentAlignmentX;
            CurrentAlignmentY = currentAlignmentY;
            OnChanged();
        }

        /// <summary>
        ///     Resets to specified horizontal and vertical alignments.
        /// </summary>
        public void ResetAlignment() {
            CurrentAlignmentX = AlignmentX;
            CurrentAlignmentY = AlignmentY;
            // Resetting also clears the duration back to default(Duration), not only the
            // alignments.
            AnimationDuration = default (Duration);
            OnChanged();
        }

        /// <summary>
        ///     Edits shift alignment next line.
        /// </summary>
        /// <param name="shiftAlignment">The alignment offset.</param>
        public void EditShiftAlignment(ShiftOffset shiftAlignment) {
            ShiftAlignment = shiftAlignment;
            OnChanged();
        }

        private void OnChanged() {
            // The delegate is copied to a local first, so a handler removed on another thread
            // between the null check and the call cannot cause a NullReferenceException.
            var variable = Changed;

            if (variable == null) {
                return;
            }

            variable(this, new EventArgs());
        }

        private void OnSpaceChanged() {
            // The delegate is copied to a local for the same reason as in OnChanged.
            var variable = SpaceChanged;

            if (variable == null) {
                return;
            }

            variable(this, new EventArgs());
        }

        private double lengthSquared;

        private double currentWidth;
    }
}
