/*
 * Lays out measurement annotations in WPF: dimension objects and their shared extension lines
 * repeatedly rearrange their connection points, and overlapping segments are pushed apart, until a
 * whole pass reports no change. Only then are geometries rebuilt, animated over the given
 * duration. Padding sets the spacing used for rearranging and for the overlap test, Protuberance
 * and ExPadding are passed on to geometry building, and ScalePadding reruns a single rearrangement
 * at a scaled padding.
 */
#pragma warning disable 1591

namespace BraveRex.OldControls.Primitives
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Runtime.CompilerServices;
	using System.Windows;
	using System.Windows.Media;

	public class DimensionDrawer
	{
		/// <summary>
		/// Transparent pen used only to widen a segment's stroke for hit-testing; FixIntersections
		/// sets its thickness before each use.
		/// </summary>
		private readonly Pen PalettePen                = new Pen {Brush = Brushes.Transparent, StartLineCap = PenLineCap.Round, EndLineCap = PenLineCap.Round};
		private readonly List<KeyValuePair<string, Geometry>>   LabelGeometries        = new List<KeyValuePair<string, Geometry>>();
		/// <summary>
		/// A set, so each extension line is reset and rearranged once per pass even when several
		/// dimensions share it.
		/// </summary>
		private readonly HashSet<ExtensionLine> AllExtensionLines     = new HashSet<ExtensionLine>();
		private List<DimensionSegment> _DimensionSegments;
		private List<DimensionBase> _Dimensions;
		private double _Padding, _ExPadding, _Protuberance;
		private ILookup<string, Geometry> _Geometries;
		private ILookup<string, LabelDescription> _Labels;

		/// <summary>
		/// Flattens dimensions into plain segments: segments are kept as they are, a MultiDimension
		/// contributes the segments of every figure, and any other type is dropped.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		List<DimensionSegment> RegroupDimensions(List<DimensionBase> dimensions)
		{
			var simpleDimensions = new List<DimensionSegment>(dimensions.Count);
			foreach (var dim in dimensions)
			{
				var d = dim as DimensionSegment;
				if (d != null)
					simpleDimensions.Add(d);
				else
				{
					var d2 = dim as MultiDimension;
					if (d2 != null)
						foreach (DimensionFigure m in d2.Figures)
							simpleDimensions.AddRange(m.Segments);
				}
			}
			return simpleDimensions;
		}

		/// <summary>
		/// Tests each unordered pair once (j &lt; i) by stroking the later segment with a pen 1.1 ×
		/// Padding wide. Full containment calls HoldInPlace with Padding, and a partial overlap
		/// calls it with half of it. For example, Padding 10 gives a pen 11 wide and a hold of 10
		/// or 5. Returns true on any hit, so UpdateDimensions runs another pass.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		bool FixIntersections(List<DimensionSegment> simpleDimensions)
		{
			var changed = false;
			PalettePen.Thickness = _Padding * 1.1;
			for (var i = 1; i < simpleDimensions.Count; i++)
			{
				var d0 = simpleDimensions[i];
				for (var j = 0; j < i; j++)
				{
					var d1 = simpleDimensions[j];
					switch (d0.Geometry.StrokeContainsWithDetail(PalettePen, d1.Geometry))
					{
						case IntersectionDetail.FullyContains:
							d0.HoldInPlace(_Padding);
							changed = true;
							break;

						case IntersectionDetail.Intersects:
							d0.HoldInPlace(_Padding/2);
							changed = true;
							break;
					}
				}
			}
			return changed;
		}

		public double Padding
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _Padding; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { _Padding = value; }
		}

		public double ExPadding
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _ExPadding; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { _ExPadding = value; }
		}

		public double Protuberance
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _Protuberance; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { _Protuberance = value; }
		}

		public List<DimensionBase> Dimensions
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _Dimensions; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { _Dimensions = value; }
		}

		public ILookup<string, Geometry> Geometries
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _Geometries; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			private set { _Geometries = value; }
		}

		public ILookup<string, LabelDescription> Labels
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _Labels; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			private set { _Labels = value; }
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void UpdateDimensions(Duration duration)
		{
			foreach (var extensionLine in AllExtensionLines)
				extensionLine.ResetConnectionPoints();

			// Ascending by squared length; the difference is rounded to an int, so lengths whose
			// squares differ by less than 0.5 compare equal.
			_DimensionSegments.Sort((b, c) => Convert.ToInt32(b.Vector.LengthSquared - c.Vector.LengthSquared));

			var updateExtensionLines = true;
			// Repeats until extension lines, dimensions and the overlap check all report no
			// change; extension lines with the most connection points go first.
			while (updateExtensionLines)
			{
				updateExtensionLines = false;
				foreach (var simpleDimension in AllExtensionLines.OrderByDescending(p => p.GetConnectionPoints().Count))
					updateExtensionLines |= simpleDimension.RearrangeConnectionPoints(Padding);

				foreach (var directDimension in Dimensions.OfType<DirectDimension>())
					directDimension.ArrangeConnectionPoints();

				foreach (var dim in Dimensions)
					updateExtensionLines |= dim.RearrangeConnectionPoints(Padding);

				updateExtensionLines |= FixIntersections(_DimensionSegments);
			}

			// Geometries are built only after the layout has settled.
			foreach (var d in Dimensions)
				d.EditGeometries(duration, Protuberance);

			foreach (var b in AllExtensionLines)
				b.EditGeometries(duration, Protuberance, ExPadding);
		}

		/// <summary>
		/// Single pass with no convergence loop; geometries update at once (default Duration), and
		/// extension lines get zero extra padding.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ScalePadding(double scale)
		{
			foreach (var extensionLine in AllExtensionLines)
				extensionLine.RearrangeConnectionPoints(Padding*scale);

			foreach (var dim in Dimensions)
				dim.EditGeometries(default(Duration), Protuberance);

			foreach (var extensionLine in AllExtensionLines)
				extensionLine.EditGeometries(default(Duration), Protuberance, 0);
		}

		/// <summary>
		/// Empties the Dimensions list in place, so a list shared with a caller is emptied too.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Clear()
		{
			LabelGeometries.Clear();
			Dimensions.Clear();
			AllExtensionLines.Clear();
		}
	}
}

#pragma warning restore 1591
