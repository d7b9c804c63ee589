using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

using BraveRex.Controls.Primitives;

using Dxf=netDxf;
using DxfEnt=netDxf.Entities;
using DxfTab=netDxf.Tables;

namespace BraveRex.Controls
{
    /// <summary>
    /// Base for shapes that draw dimension lines. It keeps a dimension pen mirrored from its
    /// dependency properties and exports contours, dimensions and labels to DXF, scaled by coeff.
    /// </summary>
    public abstract partial class DimensionableShape : ScalableShape
    {
        #region Constants

        const double DEFAULT_SHAPE_DIMENSIONPROTUBERANCE = 4;

        const double DEFAULT_SHAPE_EXTENSIONLINEPADDING = 20;

        const double DEFAULT_SHAPE_DASHOFFSET = 0;

        #endregion

        #region Fields

        /// <summary>
        /// Коэффициент применения на изображение для расчетов физических размеров чертежа
        /// </summary>
        protected double coeff;

        /// <summary>
        /// Коллекция элементов для отображения линий размера на чертеже.
        /// </summary>
        protected readonly ShapePartContainer<GeometryShapePart> dimensions;

        /// <summary>
        /// Коллекция элементов для отображения текста и размера на чертеже.
        /// </summary>
        protected readonly ShapePartContainer<LabelShapePart> dimensionLabels;

        /// <summary>
        /// Служебный объект для создания размера на чертеже
        /// </summary>
        protected readonly DimensionDrawer dimensionDrawer;

        /// <summary>
        /// Master pen assembled from the DimensionStroke* properties. In this class, parts only
        /// ever receive clones of it through DimensionPen.
        /// </summary>
        private readonly Pen dimensionPen = new Pen();

        #endregion

        #region Properties

        /// <summary>
        /// Перо для отображения линий размера на чертеже.
        /// </summary>
        protected Pen DimensionPen
        {
            // Every caller gets an independent copy, so a part's pen never shares state with the
            // master pen. Changes reach existing parts only when OnDimensionPenChanged assigns new
            // copies.
            get { return dimensionPen.Clone(); }
        }

        /// <summary>
        /// Цвет заливки линий размера на чертеже.
        /// </summary>
        public static readonly DependencyProperty DimensionStrokeProperty = DependencyProperty.Register("DimensionStroke", typeof(Brush), typeof(DimensionableShape), new UIPropertyMetadata(null, OnDimensionStrokePropertyChanged));

        /// <summary>
        /// Свойство зависимости для параметра DimensionStrokeProperty.
        /// </summary>
        private static void OnDimensionStrokePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var viewer = d as DimensionableShape;
            if (viewer != null)
                viewer.OnDimensionStrokeChanged((Brush)e.OldValue, (Brush)e.NewValue);
        }

        /// <summary>
        /// Обработчик события изменения параметра DimensionStroke.
        /// </summary>
        protected virtual void OnDimensionStrokeChanged(Brush oldValue, Brush newValue)
        {
            dimensionPen.Brush = newValue;
            OnDimensionPenChanged();
        }

        /// <summary>
        /// Цвет заливки линий размера на чертеже.
        /// </summary>
        public Brush DimensionStroke
        {
            get { return (Brush)GetValue(DimensionStrokeProperty); }
            set { SetValue(DimensionStrokeProperty, value); }
        }

        /// <summary>
        /// Граница толщины линий размера по оси абсцисс.
        /// </summary>
        public static readonly DependencyProperty DimensionStrokeThicknessProperty = DependencyProperty.Register("DimensionStrokeThickness", typeof(double), typeof(DimensionableShape), new UIPropertyMetadata(0.0, OnDimensionStrokeThicknessPropertyChanged, OnCoerceDimensionStrokeThicknessProperty));

        /// <summary>
        /// Приведение параметра DimensionStrokeThicknessProperty к необходиомоу значению.
        /// </summary>
        private static object OnCoerceDimensionStrokeThicknessProperty(DependencyObject d, object value)
        {
            var viewer = d as DimensionableShape;
            if (viewer != null)
                return viewer.OnCoerceDimensionStrokeThikness((double)value);
            return value;
        }

        /// <summary>
        /// Свойство зависимости для параметра DimensionStrokeThicknessProperty.
        /// </summary>
        private static void OnDimensionStrokeThicknessPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var viewer = d as DimensionableShape;
            if (viewer != null)
                viewer.OnDimensionStrokeThicknessChanged((double)e.OldValue, (double)e.NewValue);
        }

        /// <summary>
        /// Обработчик события изменения приведения параметра DimensionStrokeThickness к необходиомоу значению.
        /// </summary>
        protected virtual object OnCoerceDimensionStrokeThikness(double value)
        {
            // Negative thickness is made positive; for example, -1.5 becomes 1.5.
            return Math.Abs(value.GetValueOrDefault());
        }

        /// <summary>
        /// Обработчик события изменения параметра DimensionStrokeThickness.
        /// </summary>
        protected virtual void OnDimensionStrokeThicknessChanged(double oldValue, double newValue)
        {
            dimensionPen.Thickness = newValue;
            OnDimensionPenChanged();
        }

        /// <summary>
        /// Граница толщины линий размера по оси абсцисс.
        /// </summary>
        public double DimensionStrokeThickness
        {
            get { return (double)GetValue(DimensionStrokeThicknessProperty); }
            set { SetValue(DimensionStrokeThicknessProperty, value); }
        }

        /// <summary>
        /// Тип закрашивания начала линий размера.
        /// </summary>
        public static readonly DependencyProperty DimensionStrokeStartLineCapProperty = DependencyProperty.Register("DimensionStrokeStartLineCap", typeof(PenLineCap), typeof(DimensionableShape), new UIPropertyMetadata(PenLineCap.Flat, OnDimensionStrokeStartLineCapPropertyChanged));

        /// <summary>
        /// Свойство зависимости для параметра DimensionStrokeStartLineCapProperty.
        /// </summary>
        private static void OnDimensionStrokeStartLineCapPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var viewer = d as DimensionableShape;
            if (viewer != null)
                viewer.OnDimensionStrokeStartLineCapChanged((PenLineCap)e.OldValue, (PenLineCap)e.NewValue);
        }

        /// <summary>
        /// Обработчик события изменения параметра DimensionStrokeStartLineCap.
        /// </summary>
        protected virtual void OnDimensionStrokeStartLineCapChanged(PenLineCap oldValue, PenLineCap newValue)
        {
            dimensionPen.StartLineCap = newValue;
            OnDimensionPenChanged();
        }

        /// <summary>
        /// Тип закрашивания начала линий размера.
        /// </summary>
        public PenLineCap DimensionStrokeStartLineCap
        {
            get { return (PenLineCap)GetValue(DimensionStrokeStartLineCapProperty); }
            set { SetValue(DimensionStrokeStartLineCapProperty, value); }
        }

        /// <summary>
        /// Тип закрашивания конца линий размера.
        /// </summary>
        public static readonly DependencyProperty DimensionStrokeEndLineCapProperty = DependencyProperty.Register("DimensionStrokeEndLineCap", typeof(PenLineCap), typeof(DimensionableShape), new UIPropertyMetadata(PenLineCap.Flat, OnDimensionStrokeEndLineCapPropertyChanged));

        /// <summary>
        /// Свойство зависимости для параметра DimensionStrokeEndLineCapProperty.
        /// </summary>
        private static void OnDimensionStrokeEndLineCapPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var viewer = d as DimensionableShape;
            if (viewer != null)
                viewer.OnDimensionStrokeEndLineCapChanged((PenLineCap)e.OldValue, (PenLineCap)e.NewValue);
        }

        /// <summary>
        /// Обработчик события изменения параметра DimensionStrokeEndLineCap.
        /// </summary>
        protected virtual void OnDimensionStrokeEndLineCapChanged(PenLineCap oldValue, PenLineCap newValue)
        {
            dimensionPen.EndLineCap = newValue;
            OnDimensionPenChanged();
        }

        /// <summary>
        /// Тип закрашивания конца линий размера.
        /// </summary>
        public PenLineCap DimensionStrokeEndLineCap
        {
            get { return (PenLineCap)GetValue(DimensionStrokeEndLineCapProperty); }
            set { SetValue(DimensionStrokeEndLineCapProperty, value); }
        }

        /// <summary>
        /// Тип закрашивания углов на линиях размера.
        /// </summary>
        public static readonly DependencyProperty DimensionStrokeLineJoinProperty = DependencyProperty.Register("DimensionStrokeLineJoin", typeof(PenLineJoin), typeof(DimensionableShape), new UIPropertyMetadata(PenLineJoin.Miter, OnDimensionStrokeLineJoinPropertyChanged));

        /// <summary>
        /// Свойство зависимости для параметра DimensionStrokeLineJoinProperty.
        /// </summary>
        private static void OnDimensionStrokeLineJoinPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var viewer = d as DimensionableShape;
            if (viewer != null)
                viewer.OnDimensionStrokeLineJoinChanged((PenLineJoin)e.OldValue, (PenLineJoin)e.NewValue);
        }

        /// <summary>
        /// Обработчик события изменения параметра DimensionStrokeLineJoin.
        /// </summary>
        protected virtual void OnDimensionStrokeLineJoinChanged(PenLineJoin oldValue, PenLineJoin newValue)
        {
            dimensionPen.LineJoin = newValue;
            OnDimensionPenChanged();
        }

        /// <summary>
        /// Тип закрашивания углов на линиях размера.
        /// </summary>
        public PenLineJoin DimensionStrokeLineJoin
        {
            get { return (PenLineJoin)GetValue(DimensionStrokeLineJoinProperty); }
            set { SetValue(DimensionStrokeLineJoinProperty, value); }
        }

        /// <summary>
        /// Граница положения закрашиваемое пробелов на линии размера.
        /// </summary>
        public static readonly DependencyProperty DimensionStrokeMiterLimitProperty = DependencyProperty.Register("DimensionStrokeMiterLimit", typeof(double), typeof(DimensionableShape), new UIPropertyMetadata(4d, OnDimensionStrokeMiterLimitPropertyChanged));

        /// <summary>
        /// Свойство зависимости для параметра DimensionStrokeMiterLimitProperty.
        /// </summary>
        private static void OnDimensionStrokeMiterLimitPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var viewer = d as DimensionableShape;
            if (viewer != null)
                viewer.OnDimensionStrokeMiterLimitChanged((double)e.OldValue, (double)e.NewValue);
        }

        /// <summary>
        /// Обработчик события изменения параметра DimensionStrokeMiterLimit.
        /// </summary>
        protected virtual void OnDimensionStrokeMiterLimitChanged(double oldValue, double newValue)
        {
            dimensionPen.MiterLimit = newValue;
            OnDimensionPenChanged();
        }

        /// <summary>
        /// Граница положения закрашиваемое пробелов на линии размера.
        /// </summary>
        public double DimensionStrokeMiterLimit
        {
            get { return (double)GetValue(DimensionStrokeMiterLimitProperty); }
            set { SetValue(DimensionStrokeMiterLimitProperty, value); }
        }

        /// <summary>
        /// Тип закрашивания пробелов на линиях размера.
        /// </summary>
        public static readonly DependencyProperty DimensionStrokeDashCapProperty = DependencyProperty.Register("DimensionStrokeDashCap", typeof(PenLineCap), typeof(DimensionableShape), new UIPropertyMetadata(PenLineCap.Flat, OnDimensionStrokeDashCapPropertyChanged));

        /// <summary>
        /// Свойство зависимости для параметра DimensionStrokeDashCapProperty.
        /// </summary>
        private static void OnDimensionStrokeDashCapPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var viewer = d as DimensionableShape;
            if (viewer != null)
                viewer.OnDimensionStrokeDashCapChanged((PenLineCap)e.OldValue, (PenLineCap)e.NewValue);
        }

        /// <summary>
        /// Обработчик события изменения параметра DimensionStrokeDashCap.
        /// </summary>
        protected virtual void OnDimensionStrokeDashCapChanged(PenLineCap oldValue, PenLineCap newValue)
        {
            dimensionPen.DashCap = newValue;
            OnDimensionPenChanged();
        }

        /// <summary>
        /// Тип закрашивания пробелов на линиях размера.
        /// </summary>
        public PenLineCap DimensionStrokeDashCap
        {
            get { return (PenLineCap)GetValue(DimensionStrokeDashCapProperty); }
            set { SetValue(DimensionStrokeDashCapProperty, value); }
        }

        /// <summary>
        /// Массив с пробелами на линии размера.
        /// </summary>
        public static readonly DependencyProperty DimensionStrokeDashArrayProperty = DependencyProperty.Register("DimensionStrokeDashArray", typeof(DoubleCollection), typeof(DimensionableShape), new UIPropertyMetadata(null, OnDimensionStrokeDashArrayPropertyChanged));

        /// <summary>
        /// Свойство зависимости для параметра DimensionStrokeDashArrayProperty.
        /// </summary>
        private static void OnDimensionStrokeDashArrayPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var viewer = d as DimensionableShape;
            if (viewer != null)
                viewer.OnDimensionStrokeDashArrayChanged((DoubleCollection)e.OldValue, (DoubleCollection)e.NewValue);
        }

        /// <summary>
        /// Обработчик события изменения параметра DimensionStrokeDashArray.
        /// </summary>
        protected virtual void OnDimensionStrokeDashArrayChanged(DoubleCollection oldValue, DoubleCollection newValue)
        {
            // The dash style is rebuilt from the current DimensionStrokeDashOffset value. An
            // offset set while no dash array exists is therefore applied once an array arrives. A
            // null array removes dashing entirely.
            if (newValue != null)
                dimensionPen.DashStyle = new DashStyle(newValue, DimensionStrokeDashOffset);
            else
                dimensionPen.DashStyle = null;
            OnDimensionPenChanged();
        }

        /// <summary>
        /// Массив с пробелами на линии размера.
        /// </summary>
        public DoubleCollection DimensionStrokeDashArray
        {
            get { return (DoubleCollection)GetValue(DimensionStrokeDashArrayProperty); }
            set { SetValue(DimensionStrokeDashArrayProperty, value); }
        }
        /// <summary>
        /// Смещение закрашивания пробелов на линии размера.
        /// </summary>
        public static readonly DependencyProperty DimensionStrokeDashOffsetProperty = DependencyProperty.Register("DimensionStrokeDashOffset", typeof(double), typeof(DimensionableShape), new UIPropertyMetadata(0d, OnDimensionStrokeDashOffsetPropertyChanged));

        /// <summary>
        /// Свойство зависимости для параметра DimensionStrokeDashOffsetProperty.
        /// </summary>
        private static void OnDimensionStrokeDashOffsetPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var viewer = d as DimensionableShape;
            if (viewer != null)
                viewer.OnDimensionStrokeDashOffsetChanged((double)e.OldValue, (double)e.NewValue);
        }

        /// <summary>
        /// Обработчик события изменения параметра DimensionStrokeDashOffset.
        /// </summary>
        protected virtual void OnDimensionStrokeDashOffsetChanged(double oldValue, double newValue)
        {
            // With no dash array the offset is only kept in the dependency property, and the pen
            // is left undashed.
            var dashStyle = dimensionPen.DashStyle;
            if (dashStyle != null && !dashStyle.IsFrozen)
                dashStyle.Offset = newValue;
            OnDimensionPenChanged();
        }

        /// <summary>
        /// Смещение закрашивания пробелов на линии размера.
        /// </summary>
        public double DimensionStrokeDashOffset
        {
            get { return (double)GetValue(DimensionStrokeDashOffsetProperty); }
            set { SetValue(DimensionStrokeDashOffsetProperty, value); }
        }

        /// <summary>
        /// Величина выступа размерной линии.
        /// </summary>
        public static readonly DependencyProperty DimensionProtuberanceProperty = DependencyProperty.Register("DimensionProtuberance", typeof(double), typeof(DimensionableShape), new UIPropertyMetadata(DEFAULT_SHAPE_DIMENSIONPROTUBERANCE, OnDimensionProtuberancePropertyChanged, OnCoerceDimensionProtuberanceProperty));

        /// <summary>
        /// Приведение параметра DimensionProtuberanceProperty к необходиомоу значению.
        /// </summary>
        private static object OnCoerceDimensionProtuberanceProperty(DependencyObject d, object value)
        {
            var viewer = d as DimensionableShape;
            if (viewer != null)
                return viewer.OnCoerceDimensionProtuberance((double)value);
            return value;
        }

        /// <summary>
        /// Свойство зависимости для параметра DimensionProtuberanceProperty.
        /// </summary>
        private static void OnDimensionProtuberancePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var viewer = d as DimensionableShape;
            if (viewer != null)
                viewer.OnDimensionProtuberanceChanged((double)e.OldValue, (double)e.NewValue);
        }

        /// <summary>
        /// Обработчик события изменения приведения параметра DimensionProtuberance к необходиомоу значению.
        /// </summary>
        protected virtual double OnCoerceDimensionProtuberance(double value)
        {
            // The protrusion is never negative; a value of -4 becomes 4.
            return Math.Abs(value.GetValueOrDefault());
        }

        /// <summary>
        /// Обработчик события изменения параметра DimensionProtuberance.
        /// </summary>
        protected virtual void OnDimensionProtuberanceChanged(double oldValue, double newValue)
        {
            // The pen is not touched because this value only affects how the drawer lays out
            // dimensions.
            dimensionDrawer.Protuberance = newValue;
        }

        /// <summary>
        /// Величина выступа размерной линии.
        /// </summary>
        public double DimensionProtuberance
        {
            get { return (double)GetValue(DimensionProtuberanceProperty); }
            set { SetValue(DimensionProtuberanceProperty, value); }
        }

        /// <summary>
        /// Отступ выносной линии.
        /// </summary>
        public static readonly DependencyProperty ExtensionLinePaddingProperty = DependencyProperty.Register("ExtensionLinePadding", typeof(double), typeof(DimensionableShape), new UIPropertyMetadata(0d, OnExtensionLinePaddingPropertyChanged));

        /// <summary>
        /// Свойство зависимости для параметра ExtensionLinePaddingProperty.
        /// </summary>
        private static void OnExtensionLinePaddingPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var viewer = d as DimensionableShape;
            if (viewer != null)
                viewer.OnExtensionLinePaddingChanged((double)e.OldValue, (double)e.NewValue);
        }

        /// <summary>
        /// Обработчик события изменения параметра ExtensionLinePadding.
        /// </summary>
        protected virtual void OnExtensionLinePaddingChanged(double oldValue, double newValue)
        {
            // Unlike protrusion, the padding is not coerced, so negative values reach the drawer
            // unchanged.
            dimensionDrawer.ExPadding = newValue;
        }

        /// <summary>
        /// Отступ выносной линии.
        /// </summary>
        public double ExtensionLinePadding
        {
            get { return (double)GetValue(ExtensionLinePaddingProperty); }
            set { SetValue(ExtensionLinePaddingProperty, value); }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Обработчик события обновления пера для размерных линий.
        /// </summary>
        protected virtual void OnDimensionPenChanged()
        {
            // Every dimension part gets its own fresh copy of the current pen. Parts added to
            // dimensions later keep whatever pen they were given until the next pen change.
            foreach (var shapePart in dimensions)
                shapePart.Pen = DimensionPen;
        }

        /// <summary>
        /// Получить на основании созданных на схеме объектов класса DimensionableShape данные, экспортируемые в формат DXF.
        /// </summary>
        /// <param name="dxf">Объект для экспорта DXF-файла.</param>
        public virtual void GetGeometriesToDXF(Dxf.DxfDocument dxf, double horizontalOffset = 0)
        {
            // Each container goes to a fixed layer name. Everything is shifted by horizontalOffset
            // in screen units before scaling. No vertical offset is passed, and dimension lines
            // are never exported as dash-dot.
            ContainerToDxf(geometries, dxf, "Contour", horizontalOffset: horizontalOffset);
            ContainerToDxf(dimensions, dxf, "Dimension", horizontalOffset: horizontalOffset);
            TextContainerToDxf(dimensionLabels, dxf, "DimensionTexts", horizontalOffset: horizontalOffset);
            TextContainerToDxf(labels, dxf, "Texts", horizontalOffset: horizontalOffset);
        }

        /// <summary>
        /// Получить примитивы для отображения размерных линий на чертеже.
        /// </summary>
        protected static T CreateDimension<T>(Func<string, ILabel, PinPoint, PinPoint, Vector?, T> createDimension, Action<LabelShapePart> initializeLabel, ISet<DimensionBase> dimensions, ShapePartContainer<LabelShapePart> labels, string name, PinPoint pinPoint1, PinPoint pinPoint2, Vector? orientation = null) where T : DimensionBase
        {
            // The label is added to the label container and initialized before the dimension is
            // created, so the factory always receives a fully set up label. Both share the same
            // name.
            var label = new LabelShapePart(name);
            labels.Add(label);

            if (initializeLabel != null)
                initializeLabel(label);

            var dimension = createDimension(name, label, pinPoint1, pinPoint2, orientation);
            // dimensions is a set, so a dimension already present is not added again. The label
            // added above stays in labels either way.
            dimensions.Add(dimension);

            return dimension;
        }

        /// <summary>
        /// Получить примитивы для отображения размерных линий на чертеже.
        /// </summary>
        protected static T CreateRotateableDimension<T>(Func<string, ILabel, PinPoint, PinPoint, bool, T> createDimension, Action<LabelShapePart> initializeLabel, ISet<DimensionBase> dimensions, ShapePartContainer<LabelShapePart> labels, string name, PinPoint pinPoint1, PinPoint pinPoint2) where T : DimensionBase
        {
            var label = new LabelShapePart(name);
            labels.Add(label);

            if (initializeLabel != null)
                initializeLabel(label);

            // The label of a dimension created here always rotates with the dimension line.
            var dimension = createDimension(name, label, pinPoint1, pinPoint2, true);
            dimensions.Add(dimension);

            return dimension;
        }

        /// <summary>
        /// Получить примитивы для отображения размерных линий на чертеже.
        /// </summary>
        protected static T CreateDimension<T>(Func<string, string, ILabel, PinPoint, PinPoint, Vector?, T> createDimension, Action<LabelShapePart> initializeLabel, ISet<DimensionBase> dimensions, ShapePartContainer<LabelShapePart> labels, string name, string text, PinPoint pinPoint1, PinPoint pinPoint2, Vector? orientation = null) where T : DimensionBase
        {
            var label = new LabelShapePart(name);
            labels.Add(label);

            if (initializeLabel != null)
                initializeLabel(label);

            var dimension = createDimension(name, text, label, pinPoint1, pinPoint2, orientation);
            dimensions.Add(dimension);

            return dimension;
        }

        /// <summary>
        /// Получить примитивы для отображения размерных линий на чертеже.
        /// </summary>
        protected static T CreateDimension<T>(Func<string, string, ILabel, PinPoint, PinPoint, Vector?, bool, bool, T> createDimension, Action<LabelShapePart> initializeLabel, ISet<DimensionBase> dimensions, ShapePartContainer<LabelShapePart> labels, string name, string text, PinPoint pinPoint1, PinPoint pinPoint2, Vector? orientation, bool isRotateable, bool isDirect) where T : DimensionBase
        {
            var label = new LabelShapePart(name);
            labels.Add(label);

            if (initializeLabel != null)
                initializeLabel(label);

            var dimension = createDimension(name, text, label, pinPoint1, pinPoint2, orientation, isRotateable, isDirect);
            dimensions.Add(dimension);

            return dimension;
        }

        /// <summary>
        /// Получить примитивы для отображения размерных линий на чертеже.
        /// </summary>
        protected static T CreateRotateableDimension<T>(Func<string, ILabel, PinPoint, PinPoint, bool, T> createDimension, ISet<DimensionBase> dimensions, string name, ILabel label, PinPoint pinPoint1, PinPoint pinPoint2) where T : DimensionBase
        {
            // The caller supplies the label, which is not added to any label container here.
            var dimension = createDimension(name, label, pinPoint1, pinPoint2, true);
            dimensions.Add(dimension);

            return dimension;
        }

        /// <summary>
        /// Получить примитивы для отображения размерных линий на чертеже.
        /// </summary>
        protected static T CreateDimension<T>(Func<string, ILabel, PinPoint, PinPoint, Vector?, T> createDimension, ISet<DimensionBase> dimensions, string name, ILabel label, PinPoint pinPoint1, PinPoint pinPoint2, Vector? orientation = null) where T : DimensionBase
        {
            var dimension = createDimension(name, label, pinPoint1, pinPoint2, orientation);
            dimensions.Add(dimension);

            return dimension;
        }

        /// <summary>
        /// Получить примитивы для отображения размерных линий на чертеже.
        /// </summary>
        protected static T CreateRotateableDimension<T>(Func<string, string, ILabel, PinPoint, PinPoint, bool, T> createDimension, ISet<DimensionBase> dimensions, string name, ILabel label, string text, PinPoint pinPoint1, PinPoint pinPoint2) where T : DimensionBase
        {
            var dimension = createDimension(name, text, label, pinPoint1, pinPoint2, true);
            dimensions.Add(dimension);

            return dimension;
        }

        /// <summary>
        /// Получить примитивы для отображения размерных линий на чертеже.
        /// </summary>
        protected static T CreateDimension<T>(Func<string, string, ILabel, PinPoint, PinPoint, Vector?, T> createDimension, ISet<DimensionBase> dimensions, string name, ILabel label, string text, PinPoint pinPoint1, PinPoint pinPoint2, Vector? orientation = null) where T : DimensionBase
        {
            var dimension = createDimension(name, text, label, pinPoint1, pinPoint2, orientation);
            dimensions.Add(dimension);

            return dimension;
        }

        /// <summary>
        /// Создаёт и возвращает размерную линию управляемого класса.
        /// </summary>
        /// <param name="name">Имя элемента чертежа.</param>
        /// <param name="label">Подпись размера на чертеже.</param>
        /// <param name="pinPoint1">Начальная точка размерной линии.</param>
        /// <param name="pinPoint2">Конечная точка размерной линии.</param>
        /// <param name="isRotateable">Логическое значение b, указывающее, нужно ли вращать подпись по направлению размерной линии.</param>
        /// <returns>Размерная линия управляемого класса.</returns>
        protected static Dimension CreateDimension(string name, ILabel label, PinPoint pinPoint1, PinPoint pinPoint2, bool isRotateable)
        {
            return new Dimension(name, label, pinPoint1, pinPoint2, isRotateable);
        }

        /// <summary>
        /// Создаёт и возвращает размерную линию управляемого класса.
        /// </summary>
        /// <param name="name">Имя элемента чертежа.</param>
        /// <param name="label">Подпись размера на чертеже.</param>
        /// <param name="pinPoint1">Начальная точка размерной линии.</param>
        /// <param name="pinPoint2">Конечная точка размерной линии.</param>
        /// <param name="isRotateable">Логическое значение b, указывающее, нужно ли вращать подпись по направлению размерной линии.</param>
        /// <returns>Размерная линия управляемого класса.</returns>
        protected static DirectDimension CreateDirectDimension(string name, ILabel label, PinPoint pinPoint1, PinPoint pinPoint2, bool isRotateable)
        {
            return new DirectDimension(name, label, pinPoint1, pinPoint2, isRotateable);
        }

        /// <summary>
        /// Создаёт и возвращает размерную линию управляемого класса.
        /// </summary>
        /// <param name="name">Имя элемента чертежа.</param>
        /// <param name="label">Подпись размера на чертеже.</param>
        /// <param name="pinPoint1">Начальная точка размерной линии.</param>
        /// <param name="pinPoint2">Конечная точка размерной линии.</param>
        /// <param name="orientation">Ориентация размерной линии.</param>
        /// <returns>Размерная линия управляемого класса.</returns>
        protected static Dimension CreateDimension(string name, ILabel label, PinPoint pinPoint1, PinPoint pinPoint2, Vector? orientation)
        {
            return new Dimension(name, label, pinPoint1, pinPoint2, orientation);
        }


        /// <summary>
        /// Создаёт и возвращает размерную линию управляемого класса.
        /// </summary>
        /// <param name="name">Имя элемента чертежа.</param>
        /// <param name="label">Подпись размера на чертеже.</param>
        /// <param name="pinPoint1">Начальная точка размерной линии.</param>
        /// <param name="pinPoint2">Конечная точка размерной линии.</param>
        /// <param name="orientation">Ориентация размерной линии.</param>
        /// <returns>Размерная линия управляемого класса.</returns>
        protected static DirectDimension CreateDirectDimension(string name, ILabel label, PinPoint pinPoint1, PinPoint pinPoint2, Vector? orientation)
        {
            return new DirectDimension(name, label, pinPoint1, pinPoint2, orientation);
        }

        /// <summary>
        /// Создаёт и возвращает размерную линию управляемого класса.
        /// </summary>
        /// <param name="name">Имя элемента чертежа.</param>
        /// <param name="text">Текст на размерной линии.</param>
        /// <param name="label">Подпись размера на чертеже.</param>
        /// <param name="pinPoint1">Начальная точка размерной линии.</param>
        /// <param name="pinPoint2">Конечная точка размерной линии.</param>
        /// <param name="orientation">Ориентация размерной линии.</param>
        /// <returns>Размерная линия управляемого класса.</returns>
        protected static Dimension CreateDimension(string name, string text, ILabel label, PinPoint pinPoint1, PinPoint pinPoint2, Vector? orientation)
        {
            return new Dimension(name, text, label, pinPoint1, pinPoint2, orientation);
        }

        /// <summary>
        /// Создаёт и возвращает размерную линию управляемого класса.
        /// </summary>
        /// <param name="name">Имя элемента чертежа.</param>
        /// <param name="text">Текст на размерной линии.</param>
        /// <param name="label">Подпись размера на чертеже.</param>
        /// <param name="pinPoint1">Начальная точка размерной линии.</param>
        /// <param name="pinPoint2">Конечная точка размерной линии.</param>
        /// <param name="orientation">Ориентация размерной линии.</param>
        /// <returns>Размерная линия управляемого класса.</returns>
        protected static DirectDimension CreateDirectDimension(string name, string text, ILabel label, PinPoint pinPoint1, PinPoint pinPoint2, Vector? orientation)
        {
            return new DirectDimension(name, text, label, pinPoint1, pinPoint2, orientation);
        }

        /// <summary>
        /// Создаёт и возвращает размерную линию управляемого класса.
        /// </summary>
        /// <param name="name">Имя элемента чертежа.</param>
        /// <param name="text">Текст на размерной линии.</param>
        /// <param name="label">Подпись размера на чертеже.</param>
        /// <param name="pinPoint1">Начальная точка размерной линии.</param>
        /// <param name="pinPoint2">Конечная точка размерной линии.</param>
        /// <param name="orientation">Ориентация размерной линии.</param>
        /// <param name="isRotateable">Логическое значение, указывающее, нужно ли вращать подпись по направлению размерной линии..</param>
        /// <param name="isDirect">Логическое значение, указывающее, нужно ли ориентироваться</param>
        /// <returns>Размерная линия управляемого класса.</returns>
        protected static DirectDimension CreateDirectDimension(string name, string text, ILabel label, PinPoint pinPoint1, PinPoint pinPoint2, Vector? orientation, bool isRotateable, bool isDirect)
        {
            return new DirectDimension(name, text, label, pinPoint1, pinPoint2, orientation, isRotateable, isDirect);
        }

        /// <summary>
        /// Создаёт и возвращает размерную линию управляемого класса.
        /// </summary>
        /// <param name="name">Имя элемента чертежа.</param>
        /// <param name="text">Текст на размерной линии.</param>
        /// <param name="label">Подпись размера на чертеже.</param>
        /// <param name="pinPoint1">Начальная точка размерной линии.</param>
        /// <param name="pinPoint2">Конечная точка размерной линии.</param>
        /// <param name="isRotateable">Логическое значение, указывающее, нужно ли вращать подпись по направлению размерной линии.</param>
        /// <returns>Размерная линия управляемого класса.</returns>
        protected static Dimension CreateDimension(string name, string text, ILabel label, PinPoint pinPoint1, PinPoint pinPoint2, bool isRotateable)
        {
            return new Dimension(name, text, label, pinPoint1, pinPoint2, isRotateable);
        }

        /// <summary>
        /// Создаёт и возвращает размерную линию управляемого класса.
        /// </summary>
        /// <param name="name">Имя элемента чертежа.</param>
        /// <param name="text">Текст на размерной линии.</param>
        /// <param name="label">Подпись размера на чертеже</param>
        /// <param name="pinPoint1">Начальная точка размерной линии.</param>
        /// <param name="pinPoint2">Конечная точка размерной линии.</param>
        /// <param name="isRotateable">Логическое значение, указывающее, нужно ли вращать подпись по направлению размерной линии.</param>
        /// <returns>Размерная линия управляемого класса.</returns>
        protected static DirectDimension CreateDirectDimension(string name, string text, ILabel label, PinPoint pinPoint1, PinPoint pinPoint2, bool isRotateable)
        {
            return new DirectDimension(name, text, label, pinPoint1, pinPoint2, isRotateable);
        }

        /// <summary>
        /// Every drawing of every part is exported with that drawing's own pen. A drawing with a
        /// null pen or geometry writes nothing.
        /// </summary>
        protected void ContainerToDxf(ShapePartContainer<GeometryShapePart> container, Dxf.DxfDocument dxf, string layerName, bool isDashDot = false, double horizontalOffset = 0)
        {
            foreach (GeometryShapePart shapePart in container)
            {
                foreach (GeometryDrawing geometryDrawing in shapePart.Drawings)
                    AddGeometryToDxf(geometryDrawing.Geometry, geometryDrawing.Pen, dxf, layerName, isDashDot, horizontalOffset);
            }
        }

        /// <summary>
        /// Parts are dispatched by type. Parts that are neither geometry nor visual parts,
        /// including null entries, are skipped without output.
        /// </summary>
        protected void ContainerToDxf(ShapePartContainer<IShapePart> container, Dxf.DxfDocument dxf, string layerName, bool isDashDot = false, double horizontalOffset = 0)
        {
            foreach (var part in container)
            {
                if (part is GeometryShapePart)
                    GeometryShapePartToDXF(part as GeometryShapePart, dxf, layerName, isDashDot, horizontalOffset);
                else if (part is VisualShapePart)
                    VisualShapePartToDXF(part as VisualShapePart, dxf, layerName, horizontalOffset);
            }
        }

        protected void GeometryShapePartToDXF(GeometryShapePart shapePart, Dxf.DxfDocument dxf, string layerName, bool isDashDot, double horizontalOffset)
        {
            if (shapePart == null)
                return;
            foreach (GeometryDrawing geometryDrawing in shapePart.Drawings)
                AddGeometryToDxf(geometryDrawing.Geometry, geometryDrawing.Pen, dxf, layerName, isDashDot, horizontalOffset);
        }

        /// <summary>
        /// Both labels of a visual part are written with height 6. A null label is skipped.
        /// </summary>
        protected void VisualShapePartToDXF(VisualShapePart shapePart, Dxf.DxfDocument dxf, string layerName, double horizontalOffset)
        {
            if (shapePart == null)
                return;
            AddTextToDxf(shapePart.Label1, dxf, layerName, 6, horizontalOffset);
            AddTextToDxf(shapePart.Label2, dxf, layerName, 6, horizontalOffset);
        }

        /// <summary>
        /// Returns without output when the pen or the geometry is null. verticalOffset is
        /// subtracted from y before the axis flip.
        /// </summary>
        protected void AddGeometryToDxf(Geometry geometry, Pen pen, Dxf.DxfDocument dxf, string layerName, bool isDashDot = false, double horizontalOffset = 0, double verticalOffset = 0)
        {
            if (pen == null)
                return;
            if (geometry == null)
                return;

            // The pen brush must be a SolidColorBrush, because only its RGB colour can be mapped
            // to an ACI colour. Any other brush type throws InvalidCastException, and a null brush
            // throws NullReferenceException.
            Color colors = ((SolidColorBrush)pen.Brush).Color;
            // A new layer object is created for every geometry, keyed only by layerName.
            var layer = new DxfTab.Layer(layerName);

            // The dash-dot line type is set on the layer for every entity, and also set directly
            // on lines.
            if (isDashDot)
                layer.LineType = DxfTab.LineType.DashDot;

            if (geometry is LineGeometry)
            {
                LineGeometry line = geometry as LineGeometry;
                // Screen points map to DXF as X = (x + horizontalOffset) * coeff and Y = -coeff *
                // (y - verticalOffset). The sign flip is needed because WPF y grows downward and
                // DXF y grows upward. For example, with coeff 0.5, x 100, horizontalOffset 20, y
                // 40 and verticalOffset 0, the result is (60, -20).
                var dxfLine = new DxfEnt.Line(new Dxf.Vector3f(
                    (line.StartPoint.X + horizontalOffset) * coeff, -1 * coeff * (line.StartPoint.Y - verticalOffset), 0.0),
                    new Dxf.Vector3f((line.EndPoint.X + horizontalOffset) * coeff, -1 * coeff * (line.EndPoint.Y - verticalOffset), 0.0));
                dxfLine.Layer = layer;
                // The pen thickness is written in screen units and is not multiplied by coeff.
                // This is the same for circles and polylines.
                dxfLine.Thickness = pen.Thickness;
                dxfLine.Color = new Dxf.AciColor(colors.R, colors.G, colors.B);
                if (isDashDot)
                    dxfLine.LineType = DxfTab.LineType.DashDot;
                dxf.AddEntity(dxfLine);
            }
            else if (geometry is EllipseGeometry)
            {
                EllipseGeometry ellipse = geometry as EllipseGeometry;
                // Only RadiusX is used, so any ellipse is written as a circle of that radius times
                // coeff.
                var circle = new DxfEnt.Circle(new Dxf.Vector3f((ellipse.Center.X + horizontalOffset) * coeff, -1 * coeff * (ellipse.Center.Y - verticalOffset), 0.0),
                    ellipse.RadiusX * coeff);
                circle.Layer = layer;
                circle.Color = new Dxf.AciColor(colors.R, colors.G, colors.B);
                circle.Thickness = pen.Thickness;
                dxf.AddEntity(circle);
            }
            else if (geometry is GeometryGroup)
            {
                // Children reuse the parent pen and offsets. Nested groups are handled by the same
                // recursion.
                GeometryGroup group = (GeometryGroup)geometry;

                foreach (Geometry geom in group.Children)
                    AddGeometryToDxf(geom, pen, dxf, layerName, isDashDot, horizontalOffset, verticalOffset);
            }
            else if (geometry is StreamGeometry)
            {
                // Each figure of the outlined geometry becomes its own DXF polyline. The outline
                // of a geometry that encloses no area has no figures, so in that case the geometry
                // is first widened, with the drawing's pen, and then outlined.
                PathGeometry g = geometry.GetOutlinedPathGeometry();
                if (g.Figures.Count == 0)
                    g = geometry.GetWidenedPathGeometry(pen).GetOutlinedPathGeometry();

                var pFigures = g.Figures.GetEnumerator();
                while (pFigures.MoveNext())
                {
                    var pFigure = pFigures.Current;
                    var polyline = new DxfEnt.Polyline();
                    polyline.Layer = layer;
                    polyline.Color = new Dxf.AciColor(colors.R, colors.G, colors.B);
                    polyline.Thickness = pen.Thickness;
                    polyline.Vertexes.Add(new DxfEnt.PolylineVertex((pFigure.StartPoint.X + horizontalOffset) * coeff,
                        -1 * coeff * (pFigure.StartPoint.Y - verticalOffset)));

                    for (int i = 0; i < pFigure.Segments.Count; i++)
                    {
                        var segment = pFigure.Segments[i];

                        if (segment is LineSegment)
                        {
                            LineSegment line = segment as LineSegment;
                            polyline.Vertexes.Add(new DxfEnt.PolylineVertex((line.Point.X + horizontalOffset) * coeff,
                                -1 * coeff * (line.Point.Y - verticalOffset)));
                        }
                        else if (segment is PolyLineSegment)
                        {
                            PolyLineSegment line = segment as PolyLineSegment;
                            foreach (var p in line.Points)
                            {
                                polyline.Vertexes.Add(new DxfEnt.PolylineVertex((p.X + horizontalOffset) * coeff,
                                    -1 * coeff * (p.Y - verticalOffset)));
                            }
                        }
                        else if (segment is PolyBezierSegment)
                        {
                            PolyBezierSegment line = segment as PolyBezierSegment;
                            foreach (var p in line.Points)
                            {
                                polyline.Vertexes.Add(new DxfEnt.PolylineVertex((p.X + horizontalOffset) * coeff,
                                    -1 * coeff * (p.Y - verticalOffset)));
                            }
                        }
                        else if (segment is BezierSegment)
                        {
                            // Both control points and the end point are added as plain vertices,
                            // so the curve is written as its control polygon rather than as
                            // sampled curve points.
                            BezierSegment line = segment as BezierSegment;
                            polyline.Vertexes.Add(new DxfEnt.PolylineVertex((line.Point1.X + horizontalOffset) * coeff,
                                -1 * coeff * (line.Point1.Y - verticalOffset)));
                            polyline.Vertexes.Add(new DxfEnt.PolylineVertex((line.Point2.X + horizontalOffset) * coeff,
                                -1 * coeff * (line.Point2.Y - verticalOffset)));
                            polyline.Vertexes.Add(new DxfEnt.PolylineVertex((line.Point3.X + horizontalOffset) * coeff,
                                -1 * coeff * (line.Point3.Y - verticalOffset)));
                        }
                        else
                        {
                            // Only LineSegment, PolyLineSegment, PolyBezierSegment and
                            // BezierSegment are handled. Any other segment, such as ArcSegment or
                            // QuadraticBezierSegment, throws and stops the whole export.
                            throw new NotImplementedException();
                        }
                    }
                    dxf.AddEntity(polyline);
                }
            }
            else
            {
                // All figures of the outline are joined into one polyline. For each figure this
                // adds the start point plus the points of its first segment, and only when that
                // segment is a PolyLineSegment.
                PathGeometry pathGeometry = geometry.GetOutlinedPathGeometry();
                var polyline = new DxfEnt.Polyline();
                polyline.Layer = layer;
                polyline.Color = new Dxf.AciColor(colors.R, colors.G, colors.B);
                polyline.Thickness = pen.Thickness;

                foreach (PathFigure pFigure in pathGeometry.Figures)
                {
                    polyline.Vertexes.Add(new DxfEnt.PolylineVertex((pFigure.StartPoint.X + horizontalOffset) * coeff,
                        -1 * coeff * (pFigure.StartPoint.Y - verticalOffset)));

                    // A figure with no segments throws at this index. Segments after the first
                    // never reach the output.
                    var segment = pFigure.Segments[0] as PolyLineSegment;
                    if (segment != null)
                    {
                        foreach (var p in segment.Points)
                        {
                            polyline.Vertexes.Add(new DxfEnt.PolylineVertex((p.X + horizontalOffset) * coeff,
                                -1 * coeff * (p.Y - verticalOffset)));
                        }
                    }
                }
                dxf.AddEntity(polyline);
            }
        }

        /// <summary>
        /// Container children that are not LabelShapePart become null after the cast and are
        /// skipped by AddTextToDxf. Every text is written with height 6.
        /// </summary>
        protected void TextContainerToDxf(ShapePartContainer<ILabelShapePart> labelsContainer, Dxf.DxfDocument dxf, string layerName, double horizontalOffset = 0)
        {
            // это не баг, там внутри есть итератор по потомкам, т.е. надо оставить два цикла
            foreach (var label in labelsContainer)
            {
                if (label is LabelContainerShapePart)
                {
                    var container = label as LabelContainerShapePart;
                    foreach (var child in container.Children)
                        AddTextToDxf(child as LabelShapePart, dxf, layerName, 6, horizontalOffset);
                }
                else
                    AddTextToDxf(label as LabelShapePart, dxf, layerName, 6, horizontalOffset);
            }
        }

        protected void TextContainerToDxf(ShapePartContainer<LabelShapePart> labelsContainer, Dxf.DxfDocument dxf, string layerName, double horizontalOffset = 0)
        {
            foreach (var label in labelsContainer)
                AddTextToDxf(label, dxf, layerName, 6, horizontalOffset);
        }

        protected void AddTextToDxf(LabelShapePart label, Dxf.DxfDocument dxf, string layerName, double textHeight, double horizontalOffset = 0)
        {
            if (label == null)
                return;

            double textX;
            double textY;
            Dxf.TextAlignment align;
            DxfTab.Layer layer = new DxfTab.Layer(layerName);
            DxfEnt.Text text;
            textX = (label.StartPoint.X + label.EndPoint.X) / 2;
            // The anchor is the midpoint of the label line, raised by half the text height in
            // screen units. For a label from (10,20) to (50,20) with height 6, the anchor is
            // (30,17). With coeff 1 and no offset it becomes (30,-17) in DXF.
            textY = (label.StartPoint.Y + label.EndPoint.Y) / 2 - textHeight / 2;
            Vector lineSize = label.EndPoint - label.StartPoint;
            // Any vertical extent counts as a non-horizontal label. Its text is moved 3 screen
            // units to the left and right-aligned, so it sits beside the line. A horizontal label
            // is centred above its anchor.
            if (Math.Abs(lineSize.Y) > 0)
            {
                textX -= 3;
                align = Dxf.TextAlignment.MiddleRight;
            }
            else
            {
                align = Dxf.TextAlignment.BottomCenter;
            }

            string txt = FromUnicodeString(label.Text);
            // Only horizontalOffset is applied to text; there is no vertical offset. The text
            // height is passed to DXF without multiplying by coeff, while the position is scaled.
            text = new DxfEnt.Text(txt, new Dxf.Vector3f((textX + horizontalOffset) * coeff, -1 * coeff * textY, 0.0), textHeight);
            text.Alignment = align;
            text.Layer = layer;
            dxf.AddEntity(text);
        }

        /// <summary>
        /// Converts the label text to ASCII-only output. Each char below 127 is kept as it is.
        /// Every other char, including 127, becomes a fixed prefix followed by four uppercase hex
        /// digits of its UTF-16 code unit; for example, code 1046 gives "0416". A surrogate pair is
        /// escaped as two separate units. A null string throws at Length.
        /// </summary>
        private string FromUnicodeString(string str)
        {
            int len = str.Length;
            System.Text.StringBuilder sb = new System.Text.StringBuilder(len);
            for (int i = 0; i < len; i++)
            {
                char c = str[i];
                if (IsASCII(c))
                    sb.Append(c);
                else
                {
                    sb.Append("UNICODE_ESCAPE_PREFIX");
                    sb.Append(((int)c).ToString("X4"));
                }
            }
            return sb.ToString();
        }

        private bool IsASCII(char c)
        {
            return c < 127;
        }

        #endregion
    }
}
