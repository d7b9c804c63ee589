using System.Windows;
using System.Windows.Controls;

namespace BraveRex.Controls
{
	public class ScalableUserControl : UserControl
	{
		/// <summary>
		/// Default 1.0 means unscaled; no validation or coercion is registered, so zero, negative
		/// or NaN values are stored as given.
		/// </summary>
		public static readonly DependencyProperty ScaleProperty =
			DependencyProperty.Register("Scale", typeof(double), typeof(ScalableUserControl), new UIPropertyMetadata(1.0));

		public static readonly DependencyProperty PixelScaleProperty =
			DependencyProperty.Register("PixelScale", typeof(double), typeof(ScalableUserControl), new UIPropertyMetadata(1.0));

		public double Scale
		{
			// The cast assumes the stored value is a double, which Register's type enforces.
			get { return (double)GetValue(ScaleProperty); }
			set { SetValue(ScaleProperty, value); }
		}
		public double PixelScale
		{
			get { return (double)GetValue(PixelScaleProperty); }
			set { SetValue(PixelScaleProperty, value); }
		}
	}
}
