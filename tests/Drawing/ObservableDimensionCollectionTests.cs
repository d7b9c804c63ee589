/*
 * Checks two bulk operations of ObservableDimensionCollection by recording the CollectionChanged
 * arguments they raise.
 */
using System;
using System.Collections.Specialized;
using System.Windows;
using BraveRex.Controls.Primitives;
using Xunit;

namespace EC3.Tests.Drawing
{
    /// <summary>
    /// A DimensionDrawer holds its dimensions in an ObservableDimensionCollection and follows it
    /// through CollectionChanged.
    /// </summary>
    public class ObservableDimensionCollectionTests
    {
        /// <summary>
        /// A bare ILabel: Shifted ignores subscribers and the rest are plain properties, which is
        /// enough to build a dimension.
        /// </summary>
        class Label : ILabel
        {
            public string Text { get; set; }
            public event EventHandler<LabelShiftedEventArgs> Shifted { add { } remove { } }
            public Point StartPoint { get; set; }
            public Point EndPoint { get; set; }
            public double AreaHeight { get; set; }
            public ShiftDirection ShiftDirection { get; set; }
        }

        /// <summary>
        /// Each dimension spans (0, 0) to (100, 0); only the name differs.
        /// </summary>
        static DimensionBase Dimension(string name)
        {
            return new DirectDimension(name, new Label(), new PinPoint(new Point(0, 0)), new PinPoint(new Point(100, 0)));
        }

        [Fact]
        public void AddRangeReportsOnlyTheAddedDimensions()
        {
            var a = Dimension("a");
            var b = Dimension("b");
            var dimensions = new ObservableDimensionCollection();
            dimensions.Add(a);
            NotifyCollectionChangedEventArgs raised = null;
            // Each event overwrites raised, so after the call it holds the last event's arguments.
            dimensions.CollectionChanged += (sender, e) => raised = e;

            // a is already present, so AddRange still returns true but the event's NewItems lists
            // only b.
            Assert.True(dimensions.AddRange(a, b));

            Assert.Equal(new object[] { b }, raised.NewItems);
        }

        [Fact]
        public void UnionWithAddsAndResets()
        {
            var dimensions = new ObservableDimensionCollection();
            NotifyCollectionChangedAction? raised = null;
            dimensions.CollectionChanged += (sender, e) => raised = e.Action;

            // After UnionWith the last recorded action is Reset, and both dimensions are counted.
            dimensions.UnionWith(new[] { Dimension("a"), Dimension("b") });

            Assert.Equal(2, dimensions.Count);
            Assert.Equal(NotifyCollectionChangedAction.Reset, raised);
        }
    }
}
