using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;

using BraveRex.Controls.Primitives;

namespace BraveRex.Controls
{
    /// <summary>
    ///  Represents a shape that is a combination of other shapes and contains
    ///  a visualization of <see cref="DimensionBase"/> objects.
    /// </summary>
    public abstract partial class CompositeDimensionableShape : CompositeScalableShape
    {
        /// <summary>
        ///  The protuberance used by the dimension drawer.
        /// </summary>
        private const double dimensionDrawerProtuberance = 4d;

        /// <summary>
        ///  The padding used by the dimension drawer.
        /// </summary>
        private const double dimensionDrawerPadding = 20d;

        /// <summary>
        ///  The label size used by the dimension drawer.
        /// </summary>
        private const double dimensionDrawerLabelSize = 0d;

        /// <summary>
        ///  The drawer container that handles the visual part of <see cref="DimensionBase"/> objects.
        /// </summary>
        protected readonly DimensionDrawer dimensionDrawer;

        /// <summary>
        ///  The pen used for drawing the guidelines.
        /// </summary>
        private readonly Pen dimensionPen;

        /// <summary>
        ///  Gets the pen to draw the dimension parts.
        /// </summary>
        /// <returns>A pen instance to use.</returns>
        protected Pen DimensionPen => dimensionPen.Clone();

        /// <summary>
        ///  Creates a <see cref="DimensionBase"/> instance that automatically manages the associated
        ///  parts (dimension texts in this case) through the provided sets and lists.
        /// </summary>
        /// <typeparam name="T">The type of the dimension to create.</typeparam>
        /// <param name="createDimension">
        ///     A delegate that accepts dimension object parameters and returns an instance.
        ///     Any of the first three arguments may be <see langword="null"/>.
        /// </param>
        /// <param name="initializeLabel">
        ///     A delegate that accepts a <see cref="LabelShapePart"/> object and performs
        ///     initialization on it, just after its creation.
        /// </param>
        /// <param name="dimensions">The associated set of dimensions which the new object should be added to.</param>
        /// <param name="labels">The associated container of label parts which the new object should be added to.</param>
        /// <param name="name">The initial name of the text part.</param>
        /// <param name="pinPoint1">The initial first pin point of the dimension anchored line.</param>
        /// <param name="pinPoint2">The initial second pin point of the dimension anchored line.</param>
        /// <param name="orientation">The initial constant or relative orientation of the dimension anchored line. Optional.</param>
        /// <returns>A dimension object instance of the specified type.</returns>
        protected static T CreateDimension<T>(Func<string, ILabel, PinPoint, PinPoint, Vector?, T> createDimension,
            Action<LabelShapePart> initializeLabel, ISet<DimensionBase> dimensions, ShapePartContainer<LabelShapePart> labels,
            string name, PinPoint pinPoint1, PinPoint pinPoint2, Vector? orientation = null)
            where T : DimensionBase
        {
            // The label takes the same name as the dimension. It is added to labels before any
            // initializer or dimension sees it.
            var label = new LabelShapePart(name);
            // Both initializeLabel and createDimension therefore receive a label that already
            // belongs to the container. If createDimension throws, the label stays in labels and
            // no dimension is added to the set.
            labels.Add(label);
            // A null initializer is allowed and leaves the label as constructed.
            initializeLabel?.Invoke(label);
            // The dimension is built only after initialization, so anything initializeLabel set on
            // the label is already in place when the dimension receives it as ILabel. A null
            // orientation is forwarded unchanged.
            var dimension = createDimension(name, label, pinPoint1, pinPoint2, orientation);
            // ISet.Add ignores a dimension already in the set and returns false. The same instance
            // is still returned to the caller.
            dimensions.Add(dimension);
            return dimension;
        }

        /// <summary>
        ///  Creates a <see cref="DimensionBase"/> instance that automatically manages the associated
        ///  parts (dimension texts in this case) through the provided sets and lists.
        /// </summary>
        /// <typeparam name="T">The type of the dimension to create.</typeparam>
        /// <param name="createDimension">
        ///     A delegate that accepts dimension object parameters and returns an instance.
        ///     Any of the first three arguments may be <see langword="null"/>.
        /// </param>
        /// <param name="initializeLabel">
        ///     A delegate that accepts a <see cref="LabelShapePart"/> object and performs
        ///     initialization on it, just after its creation.
        /// </param>
        /// <param name="dimensions">The associated set of dimensions which the new object should be added to.</param>
        /// <param name="labels">The associated container of label parts which the new object should be added to.</param>
        /// <param name="name">The initial name of the text part.</param>
        /// <param name="pinPoint1">The initial first pin point of the dimension anchored line.</param>
        /// <param name="pinPoint2">The initial second pin point of the dimension anchored line.</param>
        /// <returns>A dimension object instance of the specified type.</returns>
        protected static T CreateRotateableDimension<T>(Func<string, ILabel, PinPoint, PinPoint, bool, T> createDimension,
            Action<LabelShapePart> initializeLabel, ISet<DimensionBase> dimensions, ShapePartContainer<LabelShapePart> labels,
            string name, PinPoint pinPoint1, PinPoint pinPoint2)
            where T : DimensionBase
        {
            // These are the same steps as the label-creating CreateDimension above. Only the
            // trailing argument of the delegate differs.
            var label = new LabelShapePart(name);
            labels.Add(label);
            initializeLabel?.Invoke(label);
            // The boolean is always true here, so every dimension made through this overload is
            // rotateable. A factory such as CreateDimension(string, ILabel, PinPoint, PinPoint,
            // bool) fits this delegate.
            var dimension = createDimension(name, label, pinPoint1, pinPoint2, true);
            dimensions.Add(dimension);
            return dimension;
        }

        /// <summary>
        ///  Creates a <see cref="DimensionBase"/> instance that automatically manages the associated
        ///  parts (dimension texts in this case) through the provided sets and lists.
        /// </summary>
        /// <typeparam name="T">The type of the dimension to create.</typeparam>
        /// <param name="createDimension">
        ///     A delegate that accepts dimension object parameters and returns an instance.
        ///     Any of the first three arguments may be <see langword="null"/>.
        /// </param>
        /// <param name="initializeLabel">
        ///     A delegate that accepts a <see cref="LabelShapePart"/> object and performs
        ///     initialization on it, just after its creation.
        /// </param>
        /// <param name="dimensions">The associated set of dimensions which the new object should be added to.</param>
        /// <param name="labels">The associated container of label parts which the new object should be added to.</param>
        /// <param name="name">The initial name of the text part.</param>
        /// <param name="text">The initial text of the dimension label. Optional.</param>
        /// <param name="pinPoint1">The initial first pin point of the dimension anchored line.</param>
        /// <param name="pinPoint2">The initial second pin point of the dimension anchored line.</param>
        /// <param name="orientation">The initial constant or relative orientation of the dimension anchored line. Optional.</param>
        /// <returns>A dimension object instance of the specified type.</returns>
        protected static T CreateDimension<T>(Func<string, string, ILabel, PinPoint, PinPoint, Vector?, T> createDimension,
            Action<LabelShapePart> initializeLabel, ISet<DimensionBase> dimensions, ShapePartContainer<LabelShapePart> labels,
            string name, string text, PinPoint pinPoint1, PinPoint pinPoint2, Vector? orientation = null)
            where T : DimensionBase
        {
            // These are the same steps as above, with the label text supplied separately from the
            // name.
            var label = new LabelShapePart(name);
            labels.Add(label);
            initializeLabel?.Invoke(label);
            // The argument order matches the factories in this class: name, then text, then label.
            // text is passed as received, null included.
            var dimension = createDimension(name, text, label, pinPoint1, pinPoint2, orientation);
            dimensions.Add(dimension);
            return dimension;
        }

        /// <summary>
        ///  Creates a <see cref="DimensionBase"/> instance that automatically manages the associated
        ///  parts (dimension texts in this case) through the provided sets and lists.
        /// </summary>
        /// <typeparam name="T">The type of the dimension to create.</typeparam>
        /// <param name="createDimension">
        ///     A delegate that accepts dimension object parameters and returns an instance.
        ///     Any of the first three arguments may be <see langword="null"/>.
        /// </param>
        /// <param name="initializeLabel">
        ///     A delegate that accepts a <see cref="LabelShapePart"/> object and performs
        ///     initialization on it, just after its creation.
        /// </param>
        /// <param name="dimensions">The associated set of dimensions which the new object should be added to.</param>
        /// <param name="labels">The associated container of label parts which the new object should be added to.</param>
        /// <param name="name">The initial name of the text part.</param>
        /// <param name="text">The initial text of the dimension label. Optional.</param>
        /// <param name="pinPoint1">The initial first pin point of the dimension anchored line.</param>
        /// <param name="pinPoint2">The initial second pin point of the dimension anchored line.</param>
        /// <param name="orientation">The initial constant or relative orientation of the dimension anchored line. Optional.</param>
        /// <param name="isRotateable">True, if dimension is rotateable; false, otherwise.</param>
        /// <param name="isDirect">True, if dimension is direct; false, otherwise.</param>
        /// <returns>A dimension object instance of the specified type.</returns>
        protected static T CreateDimension<T>(Func<string, string, ILabel, PinPoint, PinPoint, Vector?, bool, bool, T> createDimension,
           Action<LabelShapePart> initializeLabel, ISet<DimensionBase> dimensions, ShapePartContainer<LabelShapePart> labels,
           string name, string text, PinPoint pinPoint1, PinPoint pinPoint2, Vector? orientation, bool isRotateable, bool isDirect)
           where T : DimensionBase
        {
            // These are the same steps as above. Both flags are forwarded unchanged, so the caller
            // alone decides whether the dimension is rotateable and direct.
            var label = new LabelShapePart(name);
            labels.Add(label);
            initializeLabel?.Invoke(label);
            // CreateDirectDimension(string, string, ILabel, PinPoint, PinPoint, Vector?, bool,
            // bool) fits this delegate.
            var dimension = createDimension(name, text, label, pinPoint1, pinPoint2, orientation, isRotateable, isDirect);
            dimensions.Add(dimension);
            return dimension;
        }

        /// <summary>
        ///  Creates a rotateable <see cref="DimensionBase"/> instance and adds it to the provided set.
        /// </summary>
        /// <typeparam name="T">The type of the dimension to create.</typeparam>
        /// <param name="createDimension">
        ///     A delegate that accepts dimension object parameters and returns an instance.
        ///     Any of the first three arguments may be <see langword="null"/>.
        /// </param>
        /// <param name="dimensions">The associated set of dimensions which the new object should be added to.</param>
        /// <param name="name">The initial name of the text part.</param>
        /// <param name="label">The label of the dimension.</param>
        /// <param name="pinPoint1">The initial first pin point of the dimension anchored line.</param>
        /// <param name="pinPoint2">The initial second pin point of the dimension anchored line.</param>
        /// <returns>A dimension object instance of the specified type.</returns>
        protected static T CreateRotateableDimension<T>(Func<string, ILabel, PinPoint, PinPoint, bool, T> createDimension,
            ISet<DimensionBase> dimensions, string name, ILabel label, PinPoint pinPoint1, PinPoint pinPoint2)
            where T : DimensionBase
        {
            // No label is created or registered here. The caller supplies the label and owns it,
            // and only the dimension is added to the set. Rotateability is fixed to true.
            var dimension = createDimension(name, label, pinPoint1, pinPoint2, true);
            dimensions.Add(dimension);
            return dimension;
        }

        /// <summary>
        ///  Creates a <see cref="DimensionBase"/> instance and adds it to the provided set.
        /// </summary>
        /// <typeparam name="T">The type of the dimension to create.</typeparam>
        /// <param name="createDimension">
        ///     A delegate that accepts dimension object parameters and returns an instance.
        ///     Any of the first three arguments may be <see langword="null"/>.
        /// </param>
        /// <param name="dimensions">The associated set of dimensions which the new object should be added to.</param>
        /// <param name="name">The initial name of the text part.</param>
        /// <param name="label">The label of the dimension.</param>
        /// <param name="pinPoint1">The initial first pin point of the dimension anchored line.</param>
        /// <param name="pinPoint2">The initial second pin point of the dimension anchored line.</param>
        /// <param name="orientation">The initial constant or relative orientation of the dimension anchored line. Optional.</param>
        /// <returns>A dimension object instance of the specified type.</returns>
        protected static T CreateDimension<T>(Func<string, ILabel, PinPoint, PinPoint, Vector?, T> createDimension,
            ISet<DimensionBase> dimensions, string name, ILabel label, PinPoint pinPoint1, PinPoint pinPoint2, Vector? orientation = null)
            where T : DimensionBase
        {
            // The caller's label is passed through untouched. When orientation is omitted, the
            // delegate receives null.
            var dimension = createDimension(name, label, pinPoint1, pinPoint2, orientation);
            dimensions.Add(dimension);
            return dimension;
        }

        /// <summary>
        ///  Creates a rotateable <see cref="DimensionBase"/> instance and adds it to the provided set.
        /// </summary>
        /// <typeparam name="T">The type of the dimension to create.</typeparam>
        /// <param name="createDimension">
        ///     A delegate that accepts dimension object parameters and returns an instance.
        ///     Any of the first three arguments may be <see langword="null"/>.
        /// </param>
        /// <param name="dimensions">The associated set of dimensions which the new object should be added to.</param>
        /// <param name="name">The initial name of the text part.</param>
        /// <param name="label">The label of the dimension.</param>
        /// <param name="text">The initial text of the dimension label.</param>
        /// <param name="pinPoint1">The initial first pin point of the dimension anchored line.</param>
        /// <param name="pinPoint2">The initial second pin point of the dimension anchored line.</param>
        /// <returns>A dimension object instance of the specified type.</returns>
        protected static T CreateRotateableDimension<T>(Func<string, string, ILabel, PinPoint, PinPoint, bool, T> createDimension,
            ISet<DimensionBase> dimensions,
            string name, ILabel label, string text, PinPoint pinPoint1, PinPoint pinPoint2)
            where T : DimensionBase
        {
            // The parameter list takes label before text, but the delegate takes text before
            // label, and the swap happens here. Callers pass (label, text) and factories receive
            // (text, label).
            var dimension = createDimension(name, text, label, pinPoint1, pinPoint2, true);
            dimensions.Add(dimension);
            return dimension;
        }

        /// <summary>
        ///  Creates a <see cref="DimensionBase"/> instance and adds it to the provided set.
        /// </summary>
        /// <typeparam name="T">The type of the dimension to create.</typeparam>
        /// <param name="createDimension">
        ///     A delegate that accepts dimension object parameters and returns an instance.
        ///     Any of the first three arguments may be <see langword="null"/>.
        /// </param>
        /// <param name="dimensions">The associated set of dimensions which the new object should be added to.</param>
        /// <param name="name">The initial name of the text part.</param>
        /// <param name="label">The label of the dimension.</param>
        /// <param name="text">The initial text of the dimension label. Optional.</param>
        /// <param name="pinPoint1">The initial first pin point of the dimension anchored line.</param>
        /// <param name="pinPoint2">The initial second pin point of the dimension anchored line.</param>
        /// <param name="orientation">The initial constant or relative orientation of the dimension anchored line. Optional.</param>
        /// <returns>A dimension object instance of the specified type.</returns>
        protected static T CreateDimension<T>(Func<string, string, ILabel, PinPoint, PinPoint, Vector?, T> createDimension,
            ISet<DimensionBase> dimensions,
            string name, ILabel label, string text, PinPoint pinPoint1, PinPoint pinPoint2, Vector? orientation = null)
            where T : DimensionBase
        {
            // This is the same swap between label and text as in the rotateable overload above. A
            // missing orientation reaches the delegate as null.
            var dimension = createDimension(name, text, label, pinPoint1, pinPoint2, orientation);
            dimensions.Add(dimension);
            return dimension;
        }

        /// <summary>
        ///  Creates a <see cref="Dimension"/> instance.
        /// </summary>
        /// <param name="name">The initial name of the text part.</param>
        /// <param name="label">The label of the dimension.</param>
        /// <param name="pinPoint1">The initial first pin point of the dimension anchored line.</param>
        /// <param name="pinPoint2">The initial second pin point of the dimension anchored line.</param>
        /// <param name="isRotateable">True, if dimension is rotateable; false, otherwise.</param>
        /// <returns>A dimension object instance.</returns>
        protected static Dimension CreateDimension(string name, ILabel label, PinPoint pinPoint1, PinPoint pinPoint2, bool isRotateable) =>
            new Dimension(name, label, pinPoint1, pinPoint2, isRotateable);

        /// <summary>
        ///  Creates a <see cref="DirectDimension"/> instance.
        /// </summary>
        /// <param name="name">The initial name of the text part.</param>
        /// <param name="label">The label of the dimension.</param>
        /// <param name="pinPoint1">The initial first pin point of the dimension anchored line.</param>
        /// <param name="pinPoint2">The initial second pin point of the dimension anchored line.</param>
        /// <param name="isRotateable">True, if dimension is rotateable; false, otherwise.</param>
        /// <returns>A dimension object instance.</returns>
        protected static DirectDimension CreateDirectDimension(string name, ILabel label, PinPoint pinPoint1, PinPoint pinPoint2, bool isRotateable) =>
            new DirectDimension(name, label, pinPoint1, pinPoint2, isRotateable);

        /// <summary>
        ///  Creates a <see cref="Dimension"/> instance.
        /// </summary>
        /// <param name="name">The initial name of the text part.</param>
        /// <param name="label">The label of the dimension.</param>
        /// <param name="pinPoint1">The initial first pin point of the dimension anchored line.</param>
        /// <param name="pinPoint2">The initial second pin point of the dimension anchored line.</param>
        /// <param name="orientation">The initial constant or relative orientation of the dimension anchored line.</param>
        /// <returns>A dimension object instance.</returns>
        protected static Dimension CreateDimension(string name, ILabel label, PinPoint pinPoint1, PinPoint pinPoint2, Vector? orientation) =>
            new Dimension(name, label, pinPoint1, pinPoint2, orientation);

        /// <summary>
        ///  Creates a <see cref="DirectDimension"/> instance.
        /// </summary>
        /// <param name="name">The initial name of the text part.</param>
        /// <param name="label">The label of the dimension.</param>
        /// <param name="pinPoint1">The initial first pin point of the dimension anchored line.</param>
        /// <param name="pinPoint2">The initial second pin point of the dimension anchored line.</param>
        /// <param name="orientation">The initial constant or relative orientation of the dimension anchored line.</param>
        /// <returns>A dimension object instance.</returns>
        protected static DirectDimension CreateDirectDimension(string name, ILabel label, PinPoint pinPoint1, PinPoint pinPoint2, Vector? orientation) =>
            new DirectDimension(name, label, pinPoint1, pinPoint2, orientation);

        /// <summary>
        ///  Creates a <see cref="Dimension"/> instance.
        /// </summary>
        /// <param name="name">The initial name of the text part.</param>
        /// <param name="text">The initial text of the dimension label.</param>
        /// <param name="label">The label of the dimension.</param>
        /// <param name="pinPoint1">The initial first pin point of the dimension anchored line.</param>
        /// <param name="pinPoint2">The initial second pin point of the dimension anchored line.</param>
        /// <param name="orientation">The initial constant or relative orientation of the dimension anchored line.</param>
        /// <returns>A dimension object instance.</returns>
        protected static Dimension CreateDimension(string name, string text, ILabel label, PinPoint pinPoint1, PinPoint pinPoint2, Vector? orientation) =>
            new Dimension(name, text, label, pinPoint1, pinPoint2, orientation);

        /// <summary>
        ///  Creates a <see cref="DirectDimension"/> instance.
        /// </summary>
        /// <param name="name">The initial name of the text part.</param>
        /// <param name="text">The initial text of the dimension label.</param>
        /// <param name="label">The label of the dimension.</param>
        /// <param name="pinPoint1">The initial first pin point of the dimension anchored line.</param>
        /// <param name="pinPoint2">The initial second pin point of the dimension anchored line.</param>
        /// <param name="orientation">The initial constant or relative orientation of the dimension anchored line.</param>
        /// <returns>A dimension object instance.</returns>
        protected static DirectDimension CreateDirectDimension(string name, string text, ILabel label, PinPoint pinPoint1, PinPoint pinPoint2, Vector? orientation) =>
            new DirectDimension(name, text, label, pinPoint1, pinPoint2, orientation);

        /// <summary>
        ///  Creates a <see cref="DirectDimension"/> instance.
        /// </summary>
        /// <param name="name">The initial name of the text part.</param>
        /// <param name="text">The initial text of the dimension label.</param>
        /// <param name="label">The label of the dimension.</param>
        /// <param name="pinPoint1">The initial first pin point of the dimension anchored line.</param>
        /// <param name="pinPoint2">The initial second pin point of the dimension anchored line.</param>
        /// <param name="orientation">The initial constant or relative orientation of the dimension anchored line.</param>
        /// <param name="isRotateable">True, if dimension is rotateable; false, otherwise.</param>
        /// <param name="isDirect">True, if dimension is direct; false, otherwise.</param>
        /// <returns>A dimension object instance.</returns>
        protected static DirectDimension CreateDirectDimension(string name, string text, ILabel label, PinPoint pinPoint1, PinPoint pinPoint2,
            Vector? orientation, bool isRotateable, bool isDirect) =>
            new DirectDimension(name, text, label, pinPoint1, pinPoint2, orientation, isRotateable, isDirect);

        /// <summary>
        ///  Creates a <see cref="Dimension"/> instance.
        /// </summary>
        /// <param name="name">The initial name of the text part.</param>
        /// <param name="text">The initial text of the dimension label.</param>
        /// <param name="label">The label of the dimension.</param>
        /// <param name="pinPoint1">The initial first pin point of the dimension anchored line.</param>
        /// <param name="pinPoint2">The initial second pin point of the dimension anchored line.</param>
        /// <param name="isRotateable">True, if dimension is rotateable; false, otherwise.</param>
        /// <returns>A dimension object instance.</returns>
        protected static Dimension CreateDimension(string name, string text, ILabel label, PinPoint pinPoint1, PinPoint pinPoint2, bool isRotateable) =>
            new Dimension(name, text, label, pinPoint1, pinPoint2, isRotateable);

        /// <summary>
        ///  Creates a <see cref="DirectDimension"/> instance.
        /// </summary>
        /// <param name="name">The initial name of the text part.</param>
        /// <param name="text">The initial text of the dimension label.</param>
        /// <param name="label">The label of the dimension.</param>
        /// <param name="pinPoint1">The initial first pin point of the dimension anchored line.</param>
        /// <param name="pinPoint2">The initial second pin point of the dimension anchored line.</param>
        /// <param name="isRotateable">True, if dimension is rotateable; false, otherwise.</param>
        /// <returns>A dimension object instance.</returns>
        protected static DirectDimension CreateDirectDimension(string name, string text, ILabel label, PinPoint pinPoint1, PinPoint pinPoint2, bool isRotateable) =>
            new DirectDimension(name, text, label, pinPoint1, pinPoint2, isRotateable);
    }
}
