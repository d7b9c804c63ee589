/*
 * Builds dimensions for a composite shape. Generic helpers run a caller-chosen factory delegate
 * and store its result in a dimension set. Some of them first create a label for the dimension and
 * register it. The static CreateDimension and CreateDirectDimension factories at the end match
 * these delegate shapes, so a call site passes one of them to choose the concrete dimension type.
 * The helpers then handle label creation and registration. Helpers that take an ILabel reuse the
 * caller's label and leave every label container untouched.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Media;

namespace BraveRex.Controls
{
	[SuppressMessage("Microsoft.Naming", "CA1710:IdentifiersShouldHaveCorrectSuffix")]
	public abstract class CompositeDimensionableShape : CompositeScalableShape
	{
		private const double dimensionPadding = 4d;
		private const double dimensionProtuberance = 20d;
		private const double dimensionOffset = 0d;

		protected readonly Primitives.DimensionDrawer dimensionDrawer;
		private readonly Pen dimensionPen;


		/// <summary>
		/// Each read returns a new modifiable copy of the stored pen, so a caller can change its
		/// brush or thickness without altering the pen that later reads copy from.
		/// </summary>
		protected Pen DimensionPen { get { return dimensionPen.Clone(); } }


		/// <summary>
		/// Creates a label named after the dimension and adds it to labels. It lets initializeLabel
		/// adjust the label, then builds the dimension through the delegate and adds it to
		/// dimensions. ISet.Add ignores an element that is already present, so a dimension equal to
		/// one already in the set is still returned but is not stored twice. A null orientation is
		/// passed to the factory unchanged.
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		protected static T CreateDimension<T>(
			Func<string, Primitives.ILabel, Primitives.PinPoint, Primitives.PinPoint, Vector?, T
		> createDimension,
			Action<Primitives.LabelShapePart> initializeLabel,
			ISet<Primitives.DimensionBase> dimensions,
			ShapePartContainer<Primitives.LabelShapePart> labels,
			string name, Primitives.PinPoint pinPoint1, Primitives.PinPoint pinPoint2, Vector? orientation = null)
			where T : Primitives.DimensionBase
		{
			var label = new Primitives.LabelShapePart(name);
			labels.Add(label);

			// The label is already in its container when the initializer runs; a null initializer
			// leaves the label as constructed.
			if (initializeLabel != null) initializeLabel(label);

			var dimension = createDimension(name, label, pinPoint1, pinPoint2, orientation);
			dimensions.Add(dimension);

			return dimension;
		}

		/// <summary>
		/// Same flow as the label-creating CreateDimension, except that the factory always receives
		/// true for its flag and gets no orientation. Passing CreateDimension(string, ILabel,
		/// PinPoint, PinPoint, bool) as the delegate therefore always yields a rotateable
		/// Dimension.
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		protected static T CreateRotateableDimension<T>(
			Func<string, Primitives.ILabel, Primitives.PinPoint, Primitives.PinPoint, bool, T
		> createDimension,
			Action<Primitives.LabelShapePart> initializeLabel,
			ISet<Primitives.DimensionBase> dimensions,
			ShapePartContainer<Primitives.LabelShapePart> labels,
			string name, Primitives.PinPoint pinPoint1, Primitives.PinPoint pinPoint2)
			where T : Primitives.DimensionBase
		{
			var label = new Primitives.LabelShapePart(name);
			labels.Add(label);

			if (initializeLabel != null) initializeLabel(label);

			var dimension = createDimension(name, label, pinPoint1, pinPoint2, true);
			dimensions.Add(dimension);

			return dimension;
		}

		/// <summary>
		/// Adds a display text next to the name; the new label is still named from name, not from
		/// text.
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		protected static T CreateDimension<T>(
			Func<string, string, Primitives.ILabel, Primitives.PinPoint, Primitives.PinPoint, Vector?, T
		> createDimension,
			Action<Primitives.LabelShapePart> initializeLabel,
			ISet<Primitives.DimensionBase> dimensions,
			ShapePartContainer<Primitives.LabelShapePart> labels,
			string name, string text, Primitives.PinPoint pinPoint1, Primitives.PinPoint pinPoint2, Vector? orientation = null)
			where T : Primitives.DimensionBase
		{
			var label = new Primitives.LabelShapePart(name);
			labels.Add(label);

			if (initializeLabel != null) initializeLabel(label);

			var dimension = createDimension(name, text, label, pinPoint1, pinPoint2, orientation);
			dimensions.Add(dimension);

			return dimension;
		}

		/// <summary>
		/// Full form: orientation, isRotateable and isDirect go straight to the factory. The
		/// eight-argument CreateDirectDimension is the only factory in this class that fits this
		/// delegate.
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		protected static T CreateDimension<T>(
			Func<string, string, Primitives.ILabel, Primitives.PinPoint, Primitives.PinPoint, Vector?, bool, bool, T
		> createDimension,
			Action<Primitives.LabelShapePart> initializeLabel,
			ISet<Primitives.DimensionBase> dimensions,
			ShapePartContainer<Primitives.LabelShapePart> labels,
			string name, string text, Primitives.PinPoint pinPoint1, Primitives.PinPoint pinPoint2,
			Vector? orientation,
			bool isRotateable, bool isDirect)
			where T : Primitives.DimensionBase
		{
			var label = new Primitives.LabelShapePart(name);
			labels.Add(label);

			if (initializeLabel != null) initializeLabel(label);

			var dimension = createDimension(name, text, label, pinPoint1, pinPoint2, orientation, isRotateable, isDirect);
			dimensions.Add(dimension);

			return dimension;
		}

		/// <summary>
		/// Uses a label the caller already owns, so no label container changes and no initializer
		/// runs; the factory again always receives true.
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		protected static T CreateRotateableDimension<T>(
			Func<string, Primitives.ILabel, Primitives.PinPoint, Primitives.PinPoint, bool, T
		> createDimension,
			ISet<Primitives.DimensionBase> dimensions,
			string name, Primitives.ILabel label, Primitives.PinPoint pinPoint1, Primitives.PinPoint pinPoint2)
			where T : Primitives.DimensionBase
		{
			var dimension = createDimension(name, label, pinPoint1, pinPoint2, true);
			dimensions.Add(dimension);

			return dimension;
		}

		/// <summary>
		/// Label-reusing counterpart of the first helper: only the dimensions set gains an entry.
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		protected static T CreateDimension<T>(
			Func<string, Primitives.ILabel, Primitives.PinPoint, Primitives.PinPoint, Vector?, T
		> createDimension,
			ISet<Primitives.DimensionBase> dimensions,
			string name, Primitives.ILabel label, Primitives.PinPoint pinPoint1, Primitives.PinPoint pinPoint2,
			Vector? orientation = null)
			where T : Primitives.DimensionBase
		{
			var dimension = createDimension(name, label, pinPoint1, pinPoint2, orientation);
			dimensions.Add(dimension);

			return dimension;
		}

		/// <summary>
		/// This takes label before text, but the factory receives text and then label, following
		/// the factory signature rather than this parameter list.
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		protected static T CreateRotateableDimension<T>(
			Func<string, string, Primitives.ILabel, Primitives.PinPoint, Primitives.PinPoint, bool, T
		> createDimension,
			ISet<Primitives.DimensionBase> dimensions,
			string name, Primitives.ILabel label, string text, Primitives.PinPoint pinPoint1, Primitives.PinPoint pinPoint2)
			where T : Primitives.DimensionBase
		{
			var dimension = createDimension(name, text, label, pinPoint1, pinPoint2, true);
			dimensions.Add(dimension);

			return dimension;
		}

		/// <summary>
		/// Hands the caller's label and text on as they are, with an optional orientation. Only
		/// dimensions changes.
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		protected static T CreateDimension<T>(
			Func<string, string, Primitives.ILabel, Primitives.PinPoint, Primitives.PinPoint, Vector?, T
		> createDimension,
			ISet<Primitives.DimensionBase> dimensions,
			string name, Primitives.ILabel label, string text, Primitives.PinPoint pinPoint1, Primitives.PinPoint pinPoint2,
			Vector? orientation = null)
			where T : Primitives.DimensionBase
		{
			var dimension = createDimension(name, text, label, pinPoint1, pinPoint2, orientation);
			dimensions.Add(dimension);

			return dimension;
		}

		/// <summary>
		/// These factories only construct a Dimension or DirectDimension and register nothing.
		/// Their signatures fit the createDimension delegates above. For a method group like
		/// CreateDimension, the compiler picks the overload whose last parameter type matches the
		/// delegate: bool for the rotateable helpers, Vector? for the others.
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		protected static Primitives.Dimension CreateDimension(
			string name, Primitives.ILabel label, Primitives.PinPoint pinPoint1, Primitives.PinPoint pinPoint2,
			bool isRotateable)
		{ return new Primitives.Dimension(name, label, pinPoint1, pinPoint2, isRotateable); }

		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		protected static Primitives.DirectDimension CreateDirectDimension(
			string name, Primitives.ILabel label, Primitives.PinPoint pinPoint1, Primitives.PinPoint pinPoint2,
			bool isRotateable)
		{ return new Primitives.DirectDimension(name, label, pinPoint1, pinPoint2, isRotateable); }

		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		protected static Primitives.Dimension CreateDimension(
			string name, Primitives.ILabel label, Primitives.PinPoint pinPoint1, Primitives.PinPoint pinPoint2,
			Vector? orientation)
		{ return new Primitives.Dimension(name, label, pinPoint1, pinPoint2, orientation); }

		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		protected static Primitives.DirectDimension CreateDirectDimension(
			string name, Primitives.ILabel label, Primitives.PinPoint pinPoint1, Primitives.PinPoint pinPoint2,
			Vector? orientation)
		{ return new Primitives.DirectDimension(name, label, pinPoint1, pinPoint2, orientation); }

		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		protected static Primitives.Dimension CreateDimension(
			string name, string text, Primitives.ILabel label, Primitives.PinPoint pinPoint1, Primitives.PinPoint pinPoint2,
			Vector? orientation)
		{ return new Primitives.Dimension(name, text, label, pinPoint1, pinPoint2, orientation); }

		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		protected static Primitives.DirectDimension CreateDirectDimension(
			string name, string text, Primitives.ILabel label, Primitives.PinPoint pinPoint1, Primitives.PinPoint pinPoint2,
			Vector? orientation)
		{ return new Primitives.DirectDimension(name, text, label, pinPoint1, pinPoint2, orientation); }

		/// <summary>
		/// This always constructs a DirectDimension; isDirect is handed to its constructor and does
		/// not pick the type.
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		protected static Primitives.DirectDimension CreateDirectDimension(
			string name, string text, Primitives.ILabel label, Primitives.PinPoint pinPoint1, Primitives.PinPoint pinPoint2,
			Vector? orientation, bool isRotateable, bool isDirect)
		{ return new Primitives.DirectDimension(name, text, label, pinPoint1, pinPoint2, orientation, isRotateable, isDirect); }

		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		protected static Primitives.Dimension CreateDimension(
			string name, string text, Primitives.ILabel label, Primitives.PinPoint pinPoint1, Primitives.PinPoint pinPoint2,
			bool isRotateable)
		{ return new Primitives.Dimension(name, text, label, pinPoint1, pinPoint2, isRotateable); }

		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		protected static Primitives.DirectDimension CreateDirectDimension(
			string name, string text, Primitives.ILabel label, Primitives.PinPoint pinPoint1, Primitives.PinPoint pinPoint2,
			bool isRotateable)
		{ return new Primitives.DirectDimension(name, text, label, pinPoint1, pinPoint2, isRotateable); }
	}
}
