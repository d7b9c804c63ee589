/*
 * Gives a WPF scalable shape dimension lines and exports the shape to DXF. Dependency properties
 * mirror their values into one private pen or into the dimension drawer, and every pen change
 * hands a fresh clone of that pen to each dimension part. Static helpers create an optional label,
 * build a Dimension or DirectDimension through a factory delegate, and register the result in a
 * caller's set. The export path walks the contour, dimension and label containers and writes
 * lines, circles, polylines and text into a netDxf document. Each WPF point is shifted, scaled by
 * coeff and flipped on Y, and text is escaped to characters below 0x7F.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows;
using System.Windows.Media;
using BraveRex.Controls.Primitives;
using netDxf;
using netDxf.Entities;
using netDxf.Tables;

namespace BraveRex.Controls
{
	/// <summary>
	/// Базовый класс для фигуры, которая имеет размерные линии.
	/// </summary>
	public abstract class DimensionableShape : ScalableShape
	{
		#region Поля

		const Double DefaultExtensionLinePaddingValue = 4, DefaultDimensionProtuberanceValue = 20, MinimumDimensionProtuberance = 0;

		/// <summary>
		/// Коэффициент для перевода в координаты DXF.
		/// </summary>
		protected double coeff;

		/// <summary>
		/// Пишира для отрисовки размерных линий.
		/// </summary>
		readonly Pen dimensionPen;

		/// <summary>
		/// Коллекция размерных линий.
		/// </summary>
		protected readonly ShapePartContainer<GeometryShapePart> dimensions;

		/// <summary>
		/// Коллекция размерных надписей.
		/// </summary>
		protected readonly ShapePartContainer<LabelShapePart> dimensionLabels;

		/// <summary>
		/// Реализует отрисовку размерных линий.
		/// </summary>
		protected readonly DimensionDrawer dimensionDrawer;

		#endregion

		#region Конструкторы

		#endregion

		#region Метаданные зависимостей

		#region Кисть для отрисовки размерных линий
		/// <summary>
		/// Brush of the dimension pen. The default is null, so dimension lines carry no brush until
		/// one is set. The change callback copies the brush into the shared pen and then
		/// republishes the pen to every dimension part.
		/// </summary>
		public static readonly DependencyProperty DimensionStrokeProperty = DependencyProperty.Register("DimensionStroke", typeof(Brush), typeof(DimensionableShape), new UIPropertyMetadata(null, OnDimensionStrokePropertyChanged));
		/// <summary>
		/// Возвращает копию пиши для отрисовки размерных линий.
		/// </summary>
		protected Pen DimensionPen
		{
			// Freezable.Clone makes a deep copy, so each caller gets an independent pen. Edits to
			// dimensionPen never reach pens already handed out; they appear only after
			// OnDimensionPenChanged hands out new clones.
			get { return dimensionPen.Clone(); }
		}

		/// <summary>
		/// Every static callback in this file follows one pattern: cast the owner, drop the call if
		/// it is not a DimensionableShape, and forward typed old and new values to a virtual
		/// instance method that subclasses may override.
		/// </summary>
		static void OnDimensionStrokePropertyChanged(DependencyObject e, DependencyPropertyChangedEventArgs o)
		{
			var shape = e as DimensionableShape;
			if(shape != null)
				shape.OnDimensionStrokeChanged(o.OldValue as Brush, o.NewValue as Brush);
		}

		protected virtual void OnDimensionStrokeChanged(Brush oldValue, Brush newValue)
		{
			// The brush is assigned before the refresh so that the clones handed out carry the new
			// brush. An override that skips either step leaves the dimension parts with the old
			// brush.
			dimensionPen.Brush = newValue;
			OnDimensionPenChanged();
		}

		public Brush DimensionStroke
		{
			get { return (Brush)GetValue(DimensionStrokeProperty); }
			set { SetValue(DimensionStrokeProperty, value); }
		}
		#endregion

		#region Толщина линии для размерных линий
		/// <summary>
		/// The default thickness is 0.0, so dimension lines have zero width until a thickness is
		/// set. Coercion runs before the change callback, so the pen only ever receives the coerced
		/// value.
		/// </summary>
		public static readonly DependencyProperty DimensionStrokeThicknessProperty = DependencyProperty.Register("DimensionStrokeThickness", typeof(Double), typeof(DimensionableShape), new UIPropertyMetadata(0.0, OnDimensionStrokeThicknessPropertyChanged, OnCoerceDimensionStrokeThicknessPropertyChanged));

		static object OnCoerceDimensionStrokeThicknessPropertyChanged(DependencyObject e, object o)
		{
			var shape = e as DimensionableShape;
			if(shape != null)
				return shape.OnCoerceDimensionStrokeThikness((double)o);
			return o;
		}

		/// <summary>
		/// The value passes through Math.Abs, so the stored thickness is never negative. A negative
		/// input is turned into its positive counterpart rather than rejected.
		/// </summary>
		protected virtual object OnCoerceDimensionStrokeThikness(double value)
		{
			return Math.Abs(value.GetValueOrDefault());
		}

		static void OnDimensionStrokeThicknessPropertyChanged(DependencyObject e, DependencyPropertyChangedEventArgs o)
		{
			var shape = e as DimensionableShape;
			if(shape != null)
				shape.OnDimensionStrokeThicknessChanged((double)o.OldValue, (double)o.NewValue);
		}

		protected virtual void OnDimensionStrokeThicknessChanged(double oldValue, double newValue)
		{
			// A thickness change reaches all dimension parts only through the
			// OnDimensionPenChanged call that follows.
			dimensionPen.Thickness = newValue;
			OnDimensionPenChanged();
		}

		public Double DimensionStrokeThickness
		{
			get { return (double)GetValue(DimensionStrokeThicknessProperty); }
			set { SetValue(DimensionStrokeThicknessProperty, value); }
		}
		#endregion

		#region Форма концов линий для размерных линий
		/// <summary>
		/// The start cap, end cap, line join, miter limit and dash cap properties below each copy
		/// one value onto dimensionPen and then refresh the parts. None of them touch
		/// dimensionDrawer.
		/// </summary>
		public static readonly DependencyProperty DimensionStrokeStartLineCapProperty = DependencyProperty.Register("DimensionStrokeStartLineCap", typeof(PenLineCap), typeof(DimensionableShape), new UIPropertyMetadata(default(PenLineCap), OnDimensionStrokeStartLineCapPropertyChanged));
		static void OnDimensionStrokeStartLineCapPropertyChanged(DependencyObject e, DependencyPropertyChangedEventArgs o)
		{
			var shape = e as DimensionableShape;
			if(shape != null)
				shape.OnDimensionStrokeStartLineCapChanged((PenLineCap)o.OldValue, (PenLineCap)o.NewValue);
		}

		protected virtual void OnDimensionStrokeStartLineCapChanged(PenLineCap oldValue, PenLineCap newValue)
		{
			dimensionPen.StartLineCap = newValue;
			OnDimensionPenChanged();
		}

		public PenLineCap DimensionStrokeStartLineCap
		{
			get { return (PenLineCap)GetValue(DimensionStrokeStartLineCapProperty); }
			set { SetValue(DimensionStrokeStartLineCapProperty, value); }
		}
		#endregion

		#region Форма концов линий для размерных линий
		public static readonly DependencyProperty DimensionStrokeEndLineCapProperty = DependencyProperty.Register("DimensionStrokeEndLineCap", typeof(PenLineCap), typeof(DimensionableShape), new UIPropertyMetadata(default(PenLineCap), OnDimensionStrokeEndLineCapPropertyChanged));
		static void OnDimensionStrokeEndLineCapPropertyChanged(DependencyObject e, DependencyPropertyChangedEventArgs o)
		{
			var shape = e as DimensionableShape;
			if(shape != null)
				shape.OnDimensionStrokeEndLineCapChanged((PenLineCap)o.OldValue, (PenLineCap)o.NewValue);
		}

		protected virtual void OnDimensionStrokeEndLineCapChanged(PenLineCap oldValue, PenLineCap newValue)
		{
			dimensionPen.EndLineCap = newValue;
			OnDimensionPenChanged();
		}

		public PenLineCap DimensionStrokeEndLineCap
		{
			get { return (PenLineCap)GetValue(DimensionStrokeEndLineCapProperty); }
			set { SetValue(DimensionStrokeEndLineCapProperty, value); }
		}
		#endregion

		#region Форма углов пересечения линий для размерных линий
		public static readonly DependencyProperty DimensionStrokeLineJoinProperty = DependencyProperty.Register("DimensionStrokeLineJoin", typeof(PenLineJoin), typeof(DimensionableShape), new UIPropertyMetadata(default(PenLineJoin), OnDimensionStrokeLineJoinPropertyChanged));
		static void OnDimensionStrokeLineJoinPropertyChanged(DependencyObject e, DependencyPropertyChangedEventArgs o)
		{
			var shape = e as DimensionableShape;
			if(shape != null)
				shape.OnDimensionStrokeLineJoinChanged((PenLineJoin)o.OldValue, (PenLineJoin)o.NewValue);
		}

		protected virtual void OnDimensionStrokeLineJoinChanged(PenLineJoin oldValue, PenLineJoin newValue)
		{
			dimensionPen.LineJoin = newValue;
			OnDimensionPenChanged();
		}

		public PenLineJoin DimensionStrokeLineJoin
		{
			get { return (PenLineJoin)GetValue(DimensionStrokeLineJoinProperty); }
			set { SetValue(DimensionStrokeLineJoinProperty, value); }
		}
		#endregion

		#region Предельное значение увеличения толщины пера для размерных линий
		public static readonly DependencyProperty DimensionStrokeMiterLimitProperty = DependencyProperty.Register("DimensionStrokeMiterLimit", typeof(Double), typeof(DimensionableShape), new UIPropertyMetadata(4.0, OnDimensionStrokeMiterLimitPropertyChanged));
		static void OnDimensionStrokeMiterLimitPropertyChanged(DependencyObject e, DependencyPropertyChangedEventArgs o)
		{
			var shape = e as DimensionableShape;
			if(shape != null)
				shape.OnDimensionStrokeMiterLimitChanged((double)o.OldValue, (double)o.NewValue);
		}

		protected virtual void OnDimensionStrokeMiterLimitChanged(double oldValue, double newValue)
		{
			dimensionPen.MiterLimit = newValue;
			OnDimensionPenChanged();
		}

		public Double DimensionStrokeMiterLimit
		{
			get { return (double)GetValue(DimensionStrokeMiterLimitProperty); }
			set { SetValue(DimensionStrokeMiterLimitProperty, value); }
		}
		#endregion

		#region Фиpма концов штpихов пунктиpной линии для размерных линий
		public static readonly DependencyProperty DimensionStrokeDashCapProperty = DependencyProperty.Register("DimensionStrokeDashCap", typeof(PenLineCap), typeof(DimensionableShape), new UIPropertyMetadata(default(PenLineCap), OnDimensionStrokeDashCapPropertyChanged));
		static void OnDimensionStrokeDashCapPropertyChanged(DependencyObject e, DependencyPropertyChangedEventArgs o)
		{
			var shape = e as DimensionableShape;
			if(shape != null)
				shape.OnDimensionStrokeDashCapChanged((PenLineCap)o.OldValue, (PenLineCap)o.NewValue);
		}

		protected virtual void OnDimensionStrokeDashCapChanged(PenLineCap oldValue, PenLineCap newValue)
		{
			dimensionPen.DashCap = newValue;
			OnDimensionPenChanged();
		}

		public PenLineCap DimensionStrokeDashCap
		{
			get { return (PenLineCap)GetValue(DimensionStrokeDashCapProperty); }
			set { SetValue(DimensionStrokeDashCapProperty, value); }
		}
		#endregion

		#region Стиль штрихов пунктирной линии для размерных линий
		/// <summary>
		/// The dash array and the dash offset together make up one DashStyle on the pen. A null
		/// array removes dashing altogether.
		/// </summary>
		public static readonly DependencyProperty DimensionStrokeDashArrayProperty = DependencyProperty.Register("DimensionStrokeDashArray", typeof(DoubleCollection), typeof(DimensionableShape), new UIPropertyMetadata(null, OnDimensionStrokeDashArrayPunctuatedLinePropertyChanged));
		static void OnDimensionStrokeDashArrayPunctuatedLinePropertyChanged(DependencyObject e, DependencyPropertyChangedEventArgs o)
		{
			var shape = e as DimensionableShape;
			if(shape != null)
				shape.OnDimensionStrokeDashArrayChanged((DoubleCollection)o.OldValue, (DoubleCollection)o.NewValue);
		}

		protected virtual void OnDimensionStrokeDashArrayChanged(DoubleCollection oldValue, DoubleCollection newValue)
		{
			// A new DashStyle is built from the current DimensionStrokeDashOffset, so an offset
			// set earlier, while no array existed, takes effect here. Example: set offset 2 first,
			// then the array {4, 2}; the pen gets a DashStyle with that array and offset 2.
			if(newValue == null)
				dimensionPen.DashStyle = null;
			else
				dimensionPen.DashStyle = new DashStyle(newValue, DimensionStrokeDashOffset);
			OnDimensionPenChanged();
		}

		public DoubleCollection DimensionStrokeDashArray
		{
			get { return (DoubleCollection)GetValue(DimensionStrokeDashArrayProperty); }
			set { SetValue(DimensionStrokeDashArrayProperty, value); }
		}
		#endregion

		#region Смещение штриховой линии для размерной линии
		public static readonly DependencyProperty DimensionStrokeDashOffsetProperty = DependencyProperty.Register("DimensionStrokeDashOffset", typeof(Double), typeof(DimensionableShape), new UIPropertyMetadata(0.0, OnDimensionStrokeDashOffsetPropertyChanged));
		static void OnDimensionStrokeDashOffsetPropertyChanged(DependencyObject e, DependencyPropertyChangedEventArgs o)
		{
			var shape = e as DimensionableShape;
			if(shape != null)
				shape.OnDimensionStrokeDashOffsetChanged((double)o.OldValue, (double)o.NewValue);
		}

		protected virtual void OnDimensionStrokeDashOffsetChanged(double oldValue, double newValue)
		{
			// Only an existing, unfrozen DashStyle is changed in place. With no DashStyle, the
			// offset lives only in the property until a dash array is set. A frozen DashStyle
			// keeps its old offset.
			var dashStyle = dimensionPen.DashStyle;
			if(dashStyle != null && !dashStyle.IsFrozen)
				dashStyle.Offset = newValue;
			OnDimensionPenChanged();
		}

		public Double DimensionStrokeDashOffset
		{
			get { return (double)GetValue(DimensionStrokeDashOffsetProperty); }
			set { SetValue(DimensionStrokeDashOffsetProperty, value); }
		}
		#endregion

		#region Величина вылета размерных линий
		/// <summary>
		/// The default is 4.0. The value is coerced to be non-negative and is passed to
		/// dimensionDrawer, not to the pen.
		/// </summary>
		public static readonly DependencyProperty DimensionProtuberanceProperty =
			DependencyProperty.Register("DimensionProtuberance",
										typeof(Double),
										typeof(DimensionableShape),
										new UIPropertyMetadata(4.0,
															   OnDimensionProtuberancePropertyChanged,
															   OnCoerceDimensionProtuberancePropertyChanged));

		static object OnCoerceDimensionProtuberancePropertyChanged(DependencyObject e, object o)
		{
			var shape = e as DimensionableShape;
			if(shape != null)
				return shape.OnCoerceDimensionProtuberance((Double)o);
			return o;
		}

		protected virtual double OnCoerceDimensionProtuberance(double value)
		{
			// Same Math.Abs rule as the thickness coercion, but returned as a double.
			return Math.Abs(value.GetValueOrDefault());
		}

		static void OnDimensionProtuberancePropertyChanged(DependencyObject e, DependencyPropertyChangedEventArgs o)
		{
			var shape = e as DimensionableShape;
			if(shape != null)
				shape.OnDimensionProtuberanceChanged((Double)o.OldValue, (Double)o.NewValue);
		}

		protected virtual void OnDimensionProtuberanceChanged(double oldValue, double newValue)
		{
			// Only the drawer setting changes here; the pens of the dimension parts are left as
			// they are.
			dimensionDrawer.Protuberance = newValue;
		}

		public Double DimensionProtuberance
		{
			get { return (Double)GetValue(DimensionProtuberanceProperty); }
			set { SetValue(DimensionProtuberanceProperty, value); }
		}
		#endregion

		#region Отступ выносных линий для размерных линий
		/// <summary>
		/// Unlike the protuberance, the padding has no coercion callback, so a negative value
		/// reaches dimensionDrawer.ExPadding unchanged. The default is 0.0.
		/// </summary>
		public static readonly DependencyProperty ExtensionLinePaddingProperty =
			DependencyProperty.Register("ExtensionLinePadding",
										typeof(Double),
										typeof(DimensionableShape),
										new UIPropertyMetadata(0.0, OnExtensionLinePaddingPropertyChanged));

		static void OnExtensionLinePaddingPropertyChanged(DependencyObject e, DependencyPropertyChangedEventArgs o)
		{
			var shape = e as DimensionableShape;
			if(shape != null)
				shape.OnExtensionLinePaddingChanged((Double)o.OldValue, (Double)o.NewValue);
		}

		protected virtual void OnExtensionLinePaddingChanged(double oldValue, double newValue)
		{
			dimensionDrawer.ExPadding = newValue;
		}

		public Double ExtensionLinePadding
		{
			get { return (double)GetValue(ExtensionLinePaddingProperty); }
			set { SetValue(ExtensionLinePaddingProperty, value); }
		}
		#endregion
		#endregion

		#region Реализация обновления

		/// <summary>
		/// Реализует обновление пера размерных линии для всех размерных линий фигуры.
		/// </summary>
		protected virtual void OnDimensionPenChanged()
		{
			// Each pass of the loop reads DimensionPen again, so each part receives its own clone
			// and no two parts share a pen object. An empty container leaves nothing to do.
			foreach(var dimension in dimensions)
			{
				dimension.Pen = DimensionPen;
			}
		}
		#endregion

		#region Реализация экспорта в DXF

		/// <summary>
		/// Writes four layers in a fixed order: contour geometry, dimension geometry, plain labels,
		/// then dimension labels. All four use the same horizontal offset, and none is drawn
		/// dash-dot.
		/// </summary>
		public virtual void GetGeometriesToDXF(DxfDocument dxf, double horizontalOffset = 0.0)
		{
			ContainerToDxf(geometries, dxf, "CONTOUR", false, horizontalOffset);
			ContainerToDxf(dimensions, dxf, "DIMENSION", false, horizontalOffset);
			TextContainerToDxf(labels, dxf, "LABEL", horizontalOffset);
			TextContainerToDxf(dimensionLabels, dxf, "DIMENSION_LABEL", horizontalOffset);
		}
		#endregion

		#region Вспомогательные методы для создания размерных линий

		/// <summary>
		/// The label is created and added to the label container first, then the optional
		/// initializeLabel callback configures it; a null callback skips that step. Only then is
		/// the dimension built through the factory and added to the set. Because the target is an
		/// ISet, adding the same dimension object twice leaves a single entry.
		/// </summary>
		protected static T CreateDimension<T>(Func<string, ILabel, PinPoint, PinPoint, Vector?, T> createDimension, Action<LabelShapePart> initializeLabel, ISet<DimensionBase> dimensions, ShapePartContainer<LabelShapePart> labels, string name, PinPoint pinPoint1, PinPoint pinPoint2, Vector? orientation = null)
			where T : DimensionBase
		{
			var label = new LabelShapePart(name);
			labels.Add(label);
			if(initializeLabel != null)
				initializeLabel(label);

			var result = createDimension(name, label, pinPoint1, pinPoint2, orientation);
			dimensions.Add(result);
			return result;
		}

		/// <summary>
		/// Same sequence as above, except the factory always receives true for its boolean
		/// argument. The Dimension and DirectDimension factories below pass that argument on as
		/// isRotateable.
		/// </summary>
		protected static T CreateRotateableDimension<T>(Func<string, ILabel, PinPoint, PinPoint, bool, T> createDimension, Action<LabelShapePart> initializeLabel, ISet<DimensionBase> dimensions, ShapePartContainer<LabelShapePart> labels, string name, PinPoint pinPoint1, PinPoint pinPoint2)
			where T : DimensionBase
		{
			var label = new LabelShapePart(name);
			labels.Add(label);
			if(initializeLabel != null)
				initializeLabel(label);

			var result = createDimension(name, label, pinPoint1, pinPoint2, true);
			dimensions.Add(result);
			return result;
		}

		/// <summary>
		/// Variant whose factory also receives a text string, placed between name and label. The
		/// label container and the set are filled the same way as above.
		/// </summary>
		protected static T CreateDimension<T>(Func<string, string, ILabel, PinPoint, PinPoint, Vector?, T> createDimension, Action<LabelShapePart> initializeLabel, ISet<DimensionBase> dimensions, ShapePartContainer<LabelShapePart> labels, string name, string text, PinPoint pinPoint1, PinPoint pinPoint2, Vector? orientation = null)
			where T : DimensionBase
		{
			var label = new LabelShapePart(name);
			labels.Add(label);
			if(initializeLabel != null)
				initializeLabel(label);

			var result = createDimension(name, text, label, pinPoint1, pinPoint2, orientation);
			dimensions.Add(result);
			return result;
		}

		/// <summary>
		/// Forwards orientation and both flags unchanged. Its delegate shape matches only the
		/// eight-argument CreateDirectDimension below.
		/// </summary>
		protected static T CreateDimension<T>(Func<string, string, ILabel, PinPoint, PinPoint, Vector?, bool, bool, T> createDimension, Action<LabelShapePart> initializeLabel, ISet<DimensionBase> dimensions, ShapePartContainer<LabelShapePart> labels, string name, string text, PinPoint pinPoint1, PinPoint pinPoint2, Vector? orientation, bool isRotateable, bool isDirect)
			where T : DimensionBase
		{
			var label = new LabelShapePart(name);
			labels.Add(label);
			if(initializeLabel != null)
				initializeLabel(label);

			var result = createDimension(name, text, label, pinPoint1, pinPoint2, orientation, isRotateable, isDirect);
			dimensions.Add(result);
			return result;
		}

		/// <summary>
		/// The overloads from here on take an existing label and create none, so the caller must
		/// register that label in a container itself.
		/// </summary>
		protected static T CreateRotateableDimension<T>(Func<string, ILabel, PinPoint, PinPoint, bool, T> createDimension, ISet<DimensionBase> dimensions, string name, ILabel label, PinPoint pinPoint1, PinPoint pinPoint2)
			where T : DimensionBase
		{
			var result = createDimension(name, label, pinPoint1, pinPoint2, true);
			dimensions.Add(result);
			return result;
		}

		protected static T CreateDimension<T>(Func<string, ILabel, PinPoint, PinPoint, Vector?, T> createDimension, ISet<DimensionBase> dimensions, string name, ILabel label, PinPoint pinPoint1, PinPoint pinPoint2, Vector? orientation = null)
			where T : DimensionBase
		{
			var result = createDimension(name, label, pinPoint1, pinPoint2, orientation);
			dimensions.Add(result);
			return result;
		}

		/// <summary>
		/// The parameter order here puts label before text, while the factory receives text before
		/// label; the method swaps them when calling the factory.
		/// </summary>
		protected static T CreateRotateableDimension<T>(Func<string, string, ILabel, PinPoint, PinPoint, bool, T> createDimension, ISet<DimensionBase> dimensions, string name, ILabel label, string text, PinPoint pinPoint1, PinPoint pinPoint2)
			where T : DimensionBase
		{
			var result = createDimension(name, text, label, pinPoint1, pinPoint2, true);
			dimensions.Add(result);
			return result;
		}

		protected static T CreateDimension<T>(Func<string, string, ILabel, PinPoint, PinPoint, Vector?, T> createDimension, ISet<DimensionBase> dimensions, string name, ILabel label, string text, PinPoint pinPoint1, PinPoint pinPoint2, Vector? orientation = null)
				where T : DimensionBase
		{
			var result = createDimension(name, text, label, pinPoint1, pinPoint2, orientation);
			dimensions.Add(result);
			return result;
		}

		/// <summary>
		/// The factories below are plain constructor wrappers whose signatures fit the Func
		/// parameters of the helpers above. This lets them be passed as method groups; for example,
		/// CreateRotateableDimension(CreateDimension, ...) picks this bool overload.
		/// </summary>
		protected static Dimension CreateDimension(string name, ILabel label, PinPoint pinPoint1, PinPoint pinPoint2, bool isRotateable)
		{
			return new Dimension(name, label, pinPoint1, pinPoint2, isRotateable);
		}

		protected static DirectDimension CreateDirectDimension(string name, ILabel label, PinPoint pinPoint1, PinPoint pinPoint2, bool isRotateable)
		{
			return new DirectDimension(name, label, pinPoint1, pinPoint2, isRotateable);
		}

		/// <summary>
		/// Overloads taking Vector? match the orientation delegates. A null orientation goes
		/// straight to the constructor.
		/// </summary>
		protected static Dimension CreateDimension(string name, ILabel label, PinPoint pinPoint1, PinPoint pinPoint2, Vector? orientation)
		{
			return new Dimension(name, label, pinPoint1, pinPoint2, orientation);
		}

		protected static DirectDimension CreateDirectDimension(string name, ILabel label, PinPoint pinPoint1, PinPoint pinPoint2, Vector? orientation)
		{
			return new DirectDimension(name, label, pinPoint1, pinPoint2, orientation);
		}

		protected static Dimension CreateDimension(string name, string text, ILabel label, PinPoint pinPoint1, PinPoint pinPoint2, Vector? orientation)
		{
			return new Dimension(name, text, label, pinPoint1, pinPoint2, orientation);
		}

		protected static DirectDimension CreateDirectDimension(string name, string text, ILabel label, PinPoint pinPoint1, PinPoint pinPoint2, Vector? orientation)
		{
			return new DirectDimension(name, text, label, pinPoint1, pinPoint2, orientation);
		}

		/// <summary>
		/// Only DirectDimension is given a factory that takes both isRotateable and isDirect.
		/// </summary>
		protected static DirectDimension CreateDirectDimension(string name, string text, ILabel label, PinPoint pinPoint1, PinPoint pinPoint2, Vector? orientation, bool isRotateable, bool isDirect)
		{
			return new DirectDimension(name, text, label, pinPoint1, pinPoint2, orientation, isRotateable, isDirect);
		}

		protected static Dimension CreateDimension(string name, string text, ILabel label, PinPoint pinPoint1, PinPoint pinPoint2, bool isRotateable)
		{
			return new Dimension(name, text, label, pinPoint1, pinPoint2, isRotateable);
		}

		protected static DirectDimension CreateDirectDimension(string name, string text, ILabel label, PinPoint pinPoint1, PinPoint pinPoint2, bool isRotateable)
		{
			return new DirectDimension(name, text, label, pinPoint1, pinPoint2, isRotateable);
		}

		#endregion

		#region Реализация экспорта в в DXF

		/// <summary>
		/// Записывает фигуры в DXF документ.
		/// </summary>
		/// <param name="container">Контейнер фигур для записи.</param>
		/// <param name="dxf">DXF документ.</param>
		/// <param name="layerName">Имя группы в DXF.</param>
		/// <param name="isDashDot">True для штриховой линии.</param>
		/// <param name="horizontalOffset">Смещение по горизонтали.</param>
		protected void ContainerToDxf(ShapePartContainer<GeometryShapePart> container, DxfDocument dxf, string layerName, bool isDashDot = false, double horizontalOffset = 0.0)
		{
			// Every drawing of every part is exported with its own geometry and pen. One layer
			// name and one dash flag apply to all of them.
			foreach(var shapePart in container)
			{
				foreach(var drawing in shapePart.Drawings)
				{
					AddGeometryToDxf(drawing.Geometry, drawing.Pen, dxf, layerName, isDashDot, horizontalOffset);
				}
			}
		}

		/// <summary>
		/// Записывает фигуры в DXF документ.
		/// </summary>
		/// <param name="container">Контейнер фигур для записи.</param>
		/// <param name="dxf">DXF документ.</param>
		/// <param name="layerName">Имя группы в DXF.</param>
		/// <param name="isDashDot">True для штриховой линии.</param>
		/// <param name="horizontalOffset">Смещение по горизонтали.</param>
		protected void ContainerToDxf(ShapePartContainer<IShapePart> container, DxfDocument dxf, string layerName, bool isDashDot = false, double horizontalOffset = 0.0)
		{
			foreach(var shapePart in container)
			{
				// Dispatches on the runtime type. Geometry parts export their drawings, visual
				// parts export only their two labels, and any other part type is skipped without
				// error.
				if(shapePart is GeometryShapePart)
					GeometryShapePartToDXF(shapePart as GeometryShapePart, dxf, layerName, isDashDot, horizontalOffset);
				else if(shapePart is VisualShapePart)
					VisualShapePartToDXF(shapePart as VisualShapePart, dxf, layerName, horizontalOffset);
			}
		}

		/// <summary>
		/// Часть фигуры GeometryShapePart .
		/// </summary>
		/// <param name="shapePart">Часть фигуры.</param>
		/// <param name="dxf">Документ формата DXF.</param>
		/// <param name="layerName">Слой.</param>
		/// <param name="isDashDot">Штриховая линия.</param>
		/// <param name="horizontalOffset">Содвиг главной фигуры на чертеже</param>
		protected void GeometryShapePartToDXF(GeometryShapePart shapePart, DxfDocument dxf, string layerName, bool isDashDot, double horizontalOffset)
		{
			// The null guard covers callers that pass the result of an as-cast.
			if(shapePart == null)
				return;
			foreach(var geometryDrawing in shapePart.Drawings)
			{
				AddGeometryToDxf(geometryDrawing.Geometry, geometryDrawing.Pen, dxf, layerName, isDashDot, horizontalOffset);
			}
		}

		/// <summary>
		/// Часть фигуры VisualToDXF.
		/// </summary>
		/// <param name="shapePart">Часть фигуры.</param>
		/// <param name="dxf">Документ формата DXF.</param>
		/// <param name="layerName">Слой.</param>
		/// <param name="horizontalOffset">Содвиг главной фигуры на чертеже</param>
		protected void VisualShapePartToDXF(VisualShapePart shapePart, DxfDocument dxf, string layerName, double horizontalOffset)
		{
			if(shapePart == null)
				return;

			// These are direct casts, so a label that is not a LabelShapePart throws
			// InvalidCastException. A null label casts to null and is then skipped by
			// AddTextToDxf. The text height is fixed at 6.
			AddTextToDxf((LabelShapePart)shapePart.Label1, dxf, layerName, 6, horizontalOffset);
			AddTextToDxf((LabelShapePart)shapePart.Label2, dxf, layerName, 6, horizontalOffset);
		}

		/// <summary>
		/// Добавление объекта в файл DXF из объекта Geometry.
		/// </summary>
		/// <param name="geometry">Объект класса Geometry из которого, будет создаваться объект в файле.</param>
		/// <param name="pen">Объект класса Pen , его толщину и цвет нужно перенести в файл.</param>
		/// <param name="dxf">Документ формата DXF.</param>
		/// <param name="layerName">Слой.</param>
		/// <param name="isDashDot">Штриховая линия.</param>
		/// <param name="horizontalOffset">Смещение деталей по горизонтали.</param>
		/// <param name="verticalOffset">Смещение деталей по вертикали.</param>
		protected void AddGeometryToDxf(Geometry geometry, Pen pen, DxfDocument dxf, string layerName, bool isDashDot = false, double horizontalOffset = 0.0, double verticalOffset = 0.0)
		{
			// Nothing is written when either the pen or the geometry is null.
			if(pen == null || geometry == null)
				return;

			// The pen brush must be a SolidColorBrush; any other brush type makes this cast throw.
			// Its RGB channels become each entity's AciColor, and alpha is dropped.
			var color = ((SolidColorBrush)pen.Brush).Color;

			// A new Layer with the given name is built on each call and assigned to the entities
			// made from this geometry. The dash-dot flag sets the line type on this layer, and the
			// line branch also sets it on the line itself.
			var layer = new Layer(layerName);

			if(isDashDot)
				layer.LineType = LineType.DashDot;

			if(geometry is LineGeometry)
			{
				var lineGeometry = geometry as LineGeometry;
				// The coordinate mapping used throughout is X' = (X + horizontalOffset) * coeff
				// and Y' = -coeff * (Y - verticalOffset). This flips WPF's downward Y axis to
				// DXF's upward one. Example: with coeff 0.5, horizontalOffset 10 and
				// verticalOffset 0, the point (20, 30) becomes (15, -15).
				var line = new Line(new Vector3f(((lineGeometry.StartPoint.X + horizontalOffset) * coeff), -1 * coeff * (lineGeometry.StartPoint.Y - verticalOffset), 0), new Vector3f((lineGeometry.EndPoint.X + horizontalOffset) * coeff, -1 * coeff * (lineGeometry.EndPoint.Y - verticalOffset), 0));
				// Pen thickness is copied as it is, without the coeff scaling applied to
				// coordinates.
				line.Thickness = pen.Thickness;

				line.Layer = layer;
				line.Color = new AciColor(color.R, color.G, color.B);

				if(isDashDot)
					line.LineType = LineType.DashDot;

				dxf.AddEntity(line);
			}

			else if(geometry is EllipseGeometry)
			{
				var ellipseGeometry = geometry as EllipseGeometry;

				// Only RadiusX is read, so an EllipseGeometry is written as a circle whose radius
				// is RadiusX times coeff; RadiusY is not exported.
				var circle = new Circle(new Vector3f((ellipseGeometry.Center.X + horizontalOffset) * coeff, -1 * coeff * (ellipseGeometry.Center.Y - verticalOffset), 0), ellipseGeometry.RadiusX * coeff);
				circle.Layer = layer;
				circle.Color = new AciColor(color.R, color.G, color.B);

				circle.Thickness = pen.Thickness;

				dxf.AddEntity(circle);
				return;
			}
			else if(geometry is GeometryGroup)
			{
				// Children are exported recursively with the parent's pen, layer name, dash flag
				// and offsets. Nested groups therefore flatten into separate entities.
				var geometryGroup = (GeometryGroup)geometry;

				foreach(var item in geometryGroup.Children)
					AddGeometryToDxf(item, pen, dxf, layerName, isDashDot, horizontalOffset, verticalOffset);

				return;
			}
			else if(geometry is StreamGeometry)
			{
				// The outline comes from the filled area of the geometry. When that yields no
				// figures, for example for a path that encloses no area, the geometry is first
				// widened by the pen so that its outline has figures.
				var path = (PathGeometry)geometry.GetOutlinedPathGeometry();

				if(path.Figures.Count == 0)
					path = (PathGeometry)geometry.GetWidenedPathGeometry(pen).GetOutlinedPathGeometry();

				foreach(var pf in (path.Figures))
				{
					// Each figure becomes its own polyline, starting at the figure's StartPoint,
					// so a geometry with several figures yields several entities.
					var polyline = new Polyline();
					polyline.Layer = layer;
					polyline.Color = new AciColor(color.R, color.G, color.B);
					polyline.Thickness = pen.Thickness;
					polyline.Vertexes.Add(new PolylineVertex((((pf.StartPoint.X + horizontalOffset) * coeff)), (-1 * coeff * (pf.StartPoint.Y - verticalOffset))));

					for(var j = 0; j < pf.Segments.Count; j++)
					{
						var segment = pf.Segments[j];

						// Segments only contribute their points, in order, and curves are not
						// sampled, so Bezier control points become vertices too. Example: a
						// BezierSegment adds Point1, Point2 and Point3 as three vertices. Any
						// other segment type, such as ArcSegment, reaches the final else and
						// throws NotImplementedException, which ends the export.
						if(segment is LineSegment)
						{
							var ls = segment as LineSegment;
							polyline.Vertexes.Add(new PolylineVertex((((ls.Point.X + horizontalOffset) * coeff)), (-1 * coeff * (ls.Point.Y - verticalOffset))));
						}
						else if(segment is PolyLineSegment)
						{
							var pls = segment as PolyLineSegment;
							foreach(var pt in (pls.Points))
								polyline.Vertexes.Add(new PolylineVertex(((pt.X + horizontalOffset) * coeff), (-1 * coeff * (pt.Y - verticalOffset))));
						}
						else if(segment is PolyBezierSegment)
						{
							var pbs = segment as PolyBezierSegment;
							foreach(var pt in (pbs.Points))
								polyline.Vertexes.Add(new PolylineVertex(((pt.X + horizontalOffset) * coeff), (-1 * coeff * (pt.Y - verticalOffset))));
						}
						else if(segment is BezierSegment)
						{
							var bs = segment as BezierSegment;
							polyline.Vertexes.Add(new PolylineVertex(((bs.Point1.X + horizontalOffset) * coeff), (-1 * coeff * (bs.Point1.Y - verticalOffset))));
							polyline.Vertexes.Add(new PolylineVertex(((bs.Point2.X + horizontalOffset) * coeff), (-1 * coeff * (bs.Point2.Y - verticalOffset))));
							polyline.Vertexes.Add(new PolylineVertex(((bs.Point3.X + horizontalOffset) * coeff), (-1 * coeff * (bs.Point3.Y - verticalOffset))));

						}
						else
							throw new NotImplementedException();
					}

					dxf.AddEntity(polyline);
				}
				return;
			}
			else
			{
				// Every other geometry, such as a RectangleGeometry or a PathGeometry, is merged
				// into a single polyline. Each figure adds its StartPoint, plus the points of its
				// first segment when that segment is a PolyLineSegment. A figure with a different
				// first segment adds only its StartPoint.
				var path = (PathGeometry)geometry.GetOutlinedPathGeometry();

				var polyline = new Polyline();
				polyline.Layer = layer;
				polyline.Color = new AciColor(color.R, color.G, color.B);

				polyline.Thickness = pen.Thickness;

				foreach(var figure in path.Figures)
				{
					polyline.Vertexes.Add(new PolylineVertex((((figure.StartPoint.X + horizontalOffset) * coeff)), (-1 * coeff * (figure.StartPoint.Y - verticalOffset))));

					var seg = figure.Segments[0] as PolyLineSegment;
					if(seg != null)
					{
						foreach(var p in (seg.Points))
							polyline.Vertexes.Add(new PolylineVertex(((p.X + horizontalOffset) * coeff), (-1 * coeff * (p.Y - verticalOffset))));
					}
				}

				dxf.AddEntity(polyline);
			}
		}

		/// <summary>
		/// Записывает надписи в DXF документ, раскрывая контейнеры надписей.
		/// </summary>
		/// <param name="labelsContainer">Контейнер надписей для записи.</param>
		/// <param name="dxf">DXF документ.</param>
		/// <param name="layerName">Имя группы в DXF.</param>
		/// <param name="horizontalOffset">Смещение по горизонтали.</param>
		protected void TextContainerToDxf(ShapePartContainer<ILabelShapePart> labelsContainer, DxfDocument dxf, string layerName, double horizontalOffset = 0.0)
		{
			// Container parts are expanded one level and their children exported. A child that is
			// not a LabelShapePart becomes null through the as-cast and is skipped by
			// AddTextToDxf's null check.
			foreach(ILabelShapePart labelPart in labelsContainer)
			{
				if(labelPart is LabelContainerShapePart)
				{
					var labelContainer = labelPart as LabelContainerShapePart;
					foreach(ILabelShapePart child in labelContainer.Children)
						AddTextToDxf(child as LabelShapePart, dxf, layerName, 6, horizontalOffset);
					continue;
				}
				AddTextToDxf(labelPart as LabelShapePart, dxf, layerName, 6, horizontalOffset);
			}
		}

		/// <summary>
		/// Записывает надписи в DXF документ.
		/// </summary>
		/// <param name="labelsContainer">Контейнер надписей для записи.</param>
		/// <param name="dxf">DXF документ.</param>
		/// <param name="layerName">Имя группы в DXF.</param>
		/// <param name="horizontalOffset">Смещение по горизонтали.</param>
		protected void TextContainerToDxf(ShapePartContainer<LabelShapePart> labelsContainer, DxfDocument dxf, string layerName, double horizontalOffset = 0.0)
		{
			foreach(var label in labelsContainer)
			{
				// Every label is exported with the fixed text height of 6.
				AddTextToDxf(label, dxf, layerName, 6, horizontalOffset);
			}
		}

		/// <summary>
		/// Добавляет текст в файл DXF для записи одного кадра.
		/// </summary>
		/// <param name="label">Aдрес в оперативной памяти для текста который нужно перенести в файл.</param>
		/// <param name="dxf">Документ формата DXF.</param>
		/// <param name="layerName">Слой.</param>
		/// <param name="textHeight">Высота текста перенесённого в файл.</param>
		/// <param name="horizontalOffset">Содвиг главной фигуры на чертеже</param>
		protected void AddTextToDxf(LabelShapePart label, DxfDocument dxf, string layerName, double textHeight, double horizontalOffset = 0.0)
		{
			if(label == null)
				return;
			netDxf.TextAlignment alignment;

			// The text is read through a cast to string and escaped before it is placed.
			string content = EscapeText((string)label.Text);

			// The anchor is the midpoint of StartPoint and EndPoint. Its Y is reduced by half the
			// text height before the axis flip.
			var x = (label.StartPoint.X + label.EndPoint.X) / 2;

			var y = (label.StartPoint.Y + label.EndPoint.Y) / 2 - (textHeight / 2);

			var tempVector = label.EndPoint - label.StartPoint;

			// Any non-zero Y in the label's direction, however small, selects MiddleRight and
			// moves X left by 3 units; only an exactly horizontal label gets BottomCenter. Example
			// with height 6: StartPoint (0, 10) and EndPoint (40, 10) give x 20, y 7 and
			// BottomCenter. StartPoint (0, 0) and EndPoint (0, 40) give x -3, y 17 and
			// MiddleRight.
			if(Math.Abs(tempVector.Y) > 0)
			{
				alignment = netDxf.TextAlignment.MiddleRight;
				x -= 3;

			}
			else
			{
				alignment = netDxf.TextAlignment.BottomCenter;
			}

			// Uses the same mapping as the geometry export, but verticalOffset is not applied and
			// textHeight is passed without coeff scaling. With coeff 0.5 and no offset, the
			// horizontal example above lands at (10, -3.5).
			var text = new Text(content, new Vector3f((x + horizontalOffset) * coeff, -1 * coeff * (y), 0), textHeight)
			{
				Alignment = alignment,
				Layer = new Layer(layerName)
			};
			dxf.AddEntity(text);
		}

		/// <summary>
		/// Заменяет символы, не принадлежащие основной таблице кодов, их шестнадцатеричными кодами.
		/// </summary>
		/// <param name="text">Исходный текст.</param>
		/// <returns>Текст для записи в DXF.</returns>
		string EscapeText(string text)
		{
			// Builds the output one UTF-16 unit at a time. Units below 0x7F are copied as they
			// are; every other unit becomes '?' followed by its code in uppercase hex, without
			// padding. Example: 'é' (0xE9) becomes ?E9 and 'Ж' (0x416) becomes ?416. The DEL
			// character 0x7F itself is escaped as ?7F, and each half of a surrogate pair is
			// escaped separately.
			var length = text.Length;

			var result = new StringBuilder(length);

			for(var i = 0; i < length; i++)
			{
				var source = text[i];

				if(IsBasicChar(source))
				{
					result.Append(source);
					continue;
				}

				result.Append("?");
				result.Append(((int)source).ToString("X"));
			}

			return result.ToString();
		}

		#region Методы совместимости
		/// <summary>
		/// Проверяет, принадлежит ли кодовый символ основной таблице кодов.
		/// </summary>
		/// <param name="content">Кодовый символ.</param>
		/// <returns><lang cref="true" />, если кодовый символ принадлежит основной таблице кодов, иначе <lang cref="false" />.</returns>
		bool IsBasicChar(char content) => content < '\x007f';
		#endregion
		#endregion
	}
}
