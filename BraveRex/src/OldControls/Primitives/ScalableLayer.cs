/*
 * Scales a visual layer's drawing by two dependency properties. GeometriesScale drives one shared
 * ScaleTransform that is attached to the fill and stroke brushes, and it multiplies pen thickness
 * when the StrokeThikness flag is set. LabelsScale drives a second shared transform that is used
 * by label transform groups and foreground brushes, and it scales label padding and width. The
 * ScaleMode flags pick which brushes get a transform. A mode change or a brush change reassigns
 * RelativeTransform and then recomputes pen thickness. The class also acts as a value converter
 * that returns the reciprocal of its input.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;

using BraveRex.Extensions;
using BraveRex.Controls.OldPrimitives;

namespace BraveRex.OldControls.Primitives
{
	public class ScalableLayer : VisualLayer, IValueConverter
	{
		private const double DefaultScale = 1d;

		#region Dependency Properties

		/// <summary>
		/// Shared by every fill and stroke brush it is assigned to, so changing its scale in place
		/// updates all of them at once without reassigning.
		/// </summary>
		private readonly ScaleTransform _geometriesScaleTransform;

		public static readonly DependencyProperty GeometriesScaleProperty = DependencyProperty.Register(
			"GeometriesScale",
			typeof(double),
			typeof(ScalableLayer),
			new FrameworkPropertyMetadata(
				1.0,
				FrameworkPropertyMetadataOptions.AffectsRender,
				(b, e) => (b as ScalableLayer)?.OnGeometriesScaleChanged((double)e.OldValue, (double)e.NewValue),
				(b, value) => (b as ScalableLayer)?.OnCoerceGeometriesScale((double)value) ?? value
			)
		);

		/// <summary>
		/// Масштаб снимка. По умолчанию равен 1.
		/// </summary>
		public double GeometriesScale
		{
			get { return (double)GetValue(GeometriesScaleProperty); }
			set { SetValue(GeometriesScaleProperty, value); }
		}

		protected virtual object OnCoerceGeometriesScale(double value)
		{
			// Returning UnsetValue from a coerce callback makes WPF keep the previous value:
			// setting -2 while the value is 1.5 leaves it at 1.5. Zero is accepted.
			return value < 0 ? DependencyProperty.UnsetValue : value;
		}

		protected virtual void OnGeometriesScaleChanged(double oldValue, double newValue)
		{
			// Both axes get the same value, and then pen thickness is recomputed, because
			// ScaleThikness reads GeometriesScale when the StrokeThikness flag is set.
			_geometriesScaleTransform.ScaleX =
			_geometriesScaleTransform.ScaleY = newValue;
			ScaleStrokeThikness();
		}

		/// <summary>
		/// Shared by the transform group of each label and by foreground brushes, so a LabelsScale
		/// change reaches all of them through this one instance.
		/// </summary>
		private readonly ScaleTransform _layerScaleTransform;

		public static readonly DependencyProperty LabelsScaleProperty = DependencyProperty.Register(
			"LabelsScale",
			typeof(double),
			typeof(ScalableLayer),
			new FrameworkPropertyMetadata(
				1.0,
				FrameworkPropertyMetadataOptions.AffectsRender,
				(b, e) => (b as ScalableLayer)?.OnLabelsScaleChanged((double)e.OldValue, (double)e.NewValue),
				(b, value) => (b as ScalableLayer)?.OnCoerceLabelsScale((double)value) ?? value
			)
		);

		/// <summary>
		/// Масштаб слоя. По умолчанию равен 1.
		/// </summary>
		public double LabelsScale
		{
			get { return (double)GetValue(LabelsScaleProperty); }
			set { SetValue(LabelsScaleProperty, value); }
		}

		protected virtual object OnCoerceLabelsScale(double value)
		{
			// Same rule as the geometry scale: a negative value is rejected and the previous value
			// is kept.
			return value < 0 ? DependencyProperty.UnsetValue : value;
		}

		protected virtual void OnLabelsScaleChanged(double oldValue, double newValue)
		{
			_layerScaleTransform.ScaleX = newValue;
			_layerScaleTransform.ScaleY = newValue;

			// Label width depends on LabelsScale through GetLabelWidth, so it has to be refreshed
			// after the transform changes.
			UpdateLabelWidth();
		}

		public static readonly DependencyProperty ScaleModeProperty = DependencyProperty.Register(
			"ScaleMode",
			typeof(ScaleMode),
			typeof(ScalableLayer),
			new UIPropertyMetadata(ScaleMode.None, (b, e) => (b as ScalableLayer)?.OnScaleModeChanged((ScaleMode)e.OldValue, (ScaleMode)e.NewValue))
		);

		/// <summary>
		/// Режимы масштабирования объектов слоя. По умолчанию равен ScaleMode.None.
		/// </summary>
		public ScaleMode ScaleMode
		{
			get { return (ScaleMode)GetValue(ScaleModeProperty); }
			set { SetValue(ScaleModeProperty, value); }
		}

		protected virtual void OnScaleModeChanged(ScaleMode oldValue, ScaleMode newValue)
		{
			ProcessModeChanges(newValue);
		}

		#endregion

		protected override void OnStrokeThiknessChanged(double oldValue, double newValue)
		{
			ScaleStrokeThikness();
		}

		protected override void OnStrokeChanged(Brush oldValue, Brush newValue)
		{
			// Only the normal stroke brush is re-evaluated here; the hovered stroke is updated
			// only on a ScaleMode change.
			ProcessStrokeModeChanges(ScaleMode);
		}

		protected override void OnFillChanged(Brush oldValue, Brush newValue)
		{
			// The brush transform is assigned before the base handler runs.
			ProcessFillModeChanges(ScaleMode);
			base.OnFillChanged(oldValue, newValue);
		}

		protected override double ScaleThikness(double thikness)
		{
			// Example: base thickness 2 with GeometriesScale 1.5 and the StrokeThikness flag set
			// gives 3; without the flag it stays 2.
			return ((ScaleMode & ScaleMode.StrokeThikness) == 0)
				? base.ScaleThikness(thikness)
				: base.ScaleThikness(thikness)*GeometriesScale;
		}

		protected override TransformGroup GetLabelTransform()
		{
			// A new group is built on each call, but its scale child is the shared label
			// transform; the rotate and translate children start as identity and belong to this
			// label only.
			var transformGroup = new TransformGroup();
			transformGroup.Children.Add(_layerScaleTransform);
			transformGroup.Children.Add(new RotateTransform());
			transformGroup.Children.Add(new TranslateTransform());
			return transformGroup;
		}

		protected override Point CalculatePosition(AlignmentX alignmentX, AlignmentY alignmentY, Vector direction, Point start, Point end)
		{
			Point position;
			// The padding offset is multiplied by the label scale, so labels move further from the
			// line ends as they grow.
			double scale = LabelsScale;
			switch(alignmentX)
			{
				case AlignmentX.Left :
					position = start + (LabelPadding*direction.Normalise()*scale);
					break;

				case AlignmentX.Right :
					position = end - (LabelPadding*direction.Normalise()*scale);
					break;

				default :
					// Any horizontal alignment other than Left or Right places the label at the
					// midpoint, for example start (0,0) and end (10,0) give (5,0).
					position = start + ((end - start)/2);
					break;
			}

			switch(alignmentY)
			{
				case AlignmentY.Top :
					// Shifts the position sideways along the direction rotated by
					// VisualLayer.rotate90; a centre vertical alignment leaves it unchanged.
					position = position - VisualLayer.rotate90.Transform(LabelPadding*direction.Normalise()*scale);
					break;

				case AlignmentY.Bottom :
					position = position + VisualLayer.rotate90.Transform(LabelPadding*direction.Normalise()*scale);
					break;
			}
			return position;
		}

		protected override double GetLabelWidth(DrawingGroup drawingGroup)
		{
			// Example: a base width of 40 with LabelsScale 2 gives 80.
			return base.GetLabelWidth(drawingGroup)*LabelsScale;
		}

		private void ProcessModeChanges(ScaleMode value)
		{
			ProcessForegroundModeChanges(value);
			ProcessHoveredForegroundModeChanges(value);
			ProcessFillModeChanges(value);
			ProcessHoveredFillModeChanges(value);
			ProcessStrokeModeChanges(value);
			ProcessHoveredStrokeModeChanges(value);

			// Runs after the brush updates so that pen thickness matches the new StrokeThikness
			// flag.
			ScaleStrokeThikness();
		}

		private void ProcessForegroundModeChanges(ScaleMode value)
		{
			// A null brush has nothing to transform and is skipped; the same rule holds for every
			// brush below.
			if(Foreground == null)
			{
				return;
			}

			bool hasNot = (value & ScaleMode.Foreground) == 0;

			if(hasNot)
			{
				Foreground.RelativeTransform = null;
			}
			else
			{
				// Foreground brushes follow the label scale, while fill and stroke follow the
				// geometry scale.
				Foreground.RelativeTransform = _layerScaleTransform;
			}
		}

		private void ProcessHoveredForegroundModeChanges(ScaleMode value)
		{
			bool hasNot = (value & ScaleMode.Foreground) == 0;

			if(HoveredForeground == null)
			{
				return;
			}

			if(hasNot)
			{
				HoveredForeground.RelativeTransform = null;
			}
			else
			{
				HoveredForeground.RelativeTransform = _layerScaleTransform;
			}
		}

		private void ProcessFillModeChanges(ScaleMode value)
		{
			if(Fill == null)
			{
				return;
			}

			bool hasNot = (value & ScaleMode.Fill) == 0;

			if(hasNot)
			{
				Fill.RelativeTransform = null;
			}
			else
			{
				Fill.RelativeTransform = _geometriesScaleTransform;
			}
		}

		private void ProcessHoveredFillModeChanges(ScaleMode value)
		{
			if(HoveredFill == null)
			{
				return;
			}
			bool hasNot = (value & ScaleMode.Fill) == 0;

			if(!hasNot)
			{
				HoveredFill.RelativeTransform = _geometriesScaleTransform;
			}
			else
			{
				HoveredFill.RelativeTransform = null;
			}
		}

		private void ProcessStrokeModeChanges(ScaleMode value)
		{
			if(Stroke == null)
			{
				return;
			}

			bool hasNot = (value & ScaleMode.Stroke) == 0;

			if(hasNot)
			{
				Stroke.RelativeTransform = null;
			}
			else
			{
				Stroke.RelativeTransform = _geometriesScaleTransform;
			}
		}

		private void ProcessHoveredStrokeModeChanges(ScaleMode value)
		{
			if(HoveredStroke == null)
			{
				return;
			}

			bool hasNot = (value & ScaleMode.Stroke) == 0;

			if(!hasNot)
			{
				HoveredStroke.RelativeTransform = _geometriesScaleTransform;
			}
			else
			{
				HoveredStroke.RelativeTransform = null;
			}
		}

		protected virtual void ScaleStrokeThikness()
		{
			// Rounded to DimensionBase.Precision digits, and then written to every pen in _pens
			// and to the hover pen, so all strokes share one thickness.
			double pendThikness = Math.Round(ScaleThikness(StrokeThickness), DimensionBase.Precision);
			foreach(Pen pen in _pens.Values)
			{
				pen.Thickness = pendThikness;
			}

			hoverPen.Thickness = pendThikness;
		}

		object IValueConverter.Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			// Convert and ConvertBack both return the reciprocal, so 2 becomes 0.5 in either
			// direction. A value of 0 gives positive infinity, and a non-double value fails on the
			// cast.
			return Inverse((double)value);
		}

		object IValueConverter.ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			return Inverse((double)value);
		}

		private static double Inverse(double value)
		{
			return 1/value;
		}
	}
}
