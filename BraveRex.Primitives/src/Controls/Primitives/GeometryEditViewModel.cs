/*
 * Maintains an editable polyline that starts at a pin, runs through an ordered set of connection
 * points, and continues past the last point along a fixed direction vector. UpdateConnectionPoints
 * merges points that lack a link, and SmoothLinkPoints and ResetConnectionPoints reposition the
 * points. CloneGeometry builds fresh segments and a name-keyed geometry list from the current
 * positions, and MoveGeometry later animates those same segments. HelperLines and the tail segment
 * are the state the two share, so CloneGeometry must run first and the point set must stay the
 * same between the calls.
 */
using BraveRex.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace BraveRex.Controls.Primitives
{
	public partial class ExtensionLine : IEquatable<ExtensionLine>
	{
		/// <summary>
		/// Animation length passed to every edit MoveGeometry makes.
		/// </summary>
		private Duration duration;

		protected internal Duration Duration
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return duration; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { duration = value; }
		}

		/// <summary>
		/// Easing used only for the connection points' own edits in MoveGeometry; the segment edits
		/// there pass null instead.
		/// </summary>
		private IEasingFunction easingFunction;

		protected internal IEasingFunction EasingFunction
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return easingFunction; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { easingFunction = value; }
		}

		/// <summary>
		/// Rebuilt by each CloneGeometry call; the same name can appear in more than one entry.
		/// </summary>
		public IEnumerable<KeyValuePair<string, Geometry>> Geometries
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return geometries; }
		}

		/// <summary>
		/// Kept in VectorPairComparer order, and every walk in this class follows that order, so
		/// each point's segment starts at the point before it, or at the pin for the first point.
		/// </summary>
		private SortedSet<ConnectionPoint> connectionPoints;

		internal SortedSet<ConnectionPoint> ConnectionPoints
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return connectionPoints; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			private set { connectionPoints = value; }
		}

		private PinPoint pin;

		public PinPoint Pin
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return pin; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			private set { pin = value; }
		}

		private Vector sourceDelta;

		public Vector SourceDelta
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return sourceDelta; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal set
			{
				// Only a source line's direction may change after construction; the constructor
				// writes the field directly so non-source lines still get their initial value.
				if (!isSource)
					throw new InvalidOperationException();

				sourceDelta = value;
			}
		}

		private Geometry geometry;

		public Geometry Geometry
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return geometry; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			private set { geometry = value; }
		}

		/// <summary>
		/// Maps each connection point to the segment that ends at it, so MoveGeometry can find and
		/// animate the segment CloneGeometry created.
		/// </summary>
		protected readonly Dictionary<ConnectionPoint, LineGeometry> HelperLines;
		private readonly List<KeyValuePair<string, Geometry>> geometries;
		private readonly bool isSource;
		/// <summary>
		/// Segment from the last connection point onward along SourceDelta; it is created by
		/// CloneGeometry and animated by MoveGeometry.
		/// </summary>
		private LineGeometry tailLine;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal ExtensionLine(PinPoint pin, Vector sourceDelta, bool isSource)
		{
			HelperLines = new Dictionary<ConnectionPoint, LineGeometry>();
			geometries = new List<KeyValuePair<string, Geometry>>();
			Pin = pin;
			this.sourceDelta = sourceDelta;
			this.isSource = isSource;
			ConnectionPoints = new SortedSet<ConnectionPoint>(new Internal.VectorPairComparer());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void CloneGeometry(double length, double offset = 0d)
		{
			// Clearing both collections drops the old segments, so later MoveGeometry calls
			// animate only the segments built here.
			geometries.Clear();
			HelperLines.Clear();
			var startPoint = Pin.Point;
			var points = ConnectionPoints.ToList();
			for (var i = 0; i < points.Count; i++)
			{
				var point = points[i];
				point.Initialize(length);
				var helperLine = new LineGeometry(startPoint, point.Point);
				HelperLines.Add(point, helperLine);
				if (point.Incoming != null)
				{
					geometries.Add(new KeyValuePair<string, Geometry>(point.Incoming.Name, helperLine));
					geometries.Add(new KeyValuePair<string, Geometry>(point.Incoming.Name, point.Geometry));
				}
				if (point.Outgoing != null)
				{
					geometries.Add(new KeyValuePair<string, Geometry>(point.Outgoing.Name, helperLine));
					geometries.Add(new KeyValuePair<string, Geometry>(point.Outgoing.Name, point.Geometry));
				}
				for (var j = i; j < points.Count; j++)
				{
					if (point.Incoming != null)
						geometries.Add(new KeyValuePair<string, Geometry>(point.Incoming.Name, point.Geometry));
					if (point.Outgoing != null)
						geometries.Add(new KeyValuePair<string, Geometry>(point.Outgoing.Name, point.Geometry));
				}
				for (var j = 0; j < points.Count; j++)
				{
					if (point.Incoming != null)
						geometries.Add(new KeyValuePair<string, Geometry>(point.Incoming.Name, helperLine));
					if (point.Outgoing != null)
						geometries.Add(new KeyValuePair<string, Geometry>(point.Outgoing.Name, helperLine));
				}
				// The next segment starts where this one ends, which chains the segments from the
				// pin through each point in set order.
				startPoint = point.Point;
			}

			// First throws on an empty set, so at least one connection point is needed. The first
			// segment's start shifts along the direction by offset, so offset 5 with SourceDelta
			// (1,0) moves a start at (0,0) to (5,0).
			var firstLine = HelperLines[points.First()];
			firstLine.StartPoint = firstLine.StartPoint + SourceDelta * offset;
			// With length 10 and SourceDelta (0,1), a last point at (3,4) gives a tail ending at
			// (3,14).
			var endPoint = startPoint + SourceDelta * length;
			tailLine = new LineGeometry(startPoint, endPoint);

			var lastPoint = points.Last();
			if (lastPoint.Incoming != null)
				geometries.Add(new KeyValuePair<string, Geometry>(lastPoint.Incoming.Name, tailLine));
			if (lastPoint.Outgoing != null)
				geometries.Add(new KeyValuePair<string, Geometry>(lastPoint.Outgoing.Name, tailLine));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void MoveGeometry(double length, double offset = 0d)
		{
			using (var enumerator = ConnectionPoints.GetEnumerator())
			{
				// With no points there are no segments to move, so nothing is animated.
				if (!enumerator.MoveNext())
					return;

				var previous = enumerator.Current;
				// The dictionary lookup throws for any point added since the last CloneGeometry.
				// The start uses the same offset shift CloneGeometry applied.
				GeometryAnimationExtensions.Edit(HelperLines[previous], Pin.Point + SourceDelta * offset, previous.Point, Duration, null);
				previous.Edit(length, Duration, EasingFunction);

				while (enumerator.MoveNext())
				{
					var current = enumerator.Current;
					GeometryAnimationExtensions.Edit(HelperLines[current], previous.Point, current.Point, Duration, null);
					current.Edit(length, Duration, EasingFunction);
					previous = current;
				}

				// Recomputes the tail end from the last point, the same way CloneGeometry does.
				var endPoint = previous.Point + SourceDelta * length;
				GeometryAnimationExtensions.Edit(tailLine, previous.Point, endPoint, Duration, null);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void UpdateConnectionPoints()
		{
			// Both lists are copies in reverse set order, so removing and adding points in the
			// loop below does not disturb them.
			var withoutIncoming = GetPointsWithoutIncoming();
			var withoutOutgoing = GetPointsWithoutOutgoing();
			var count = Math.Min(withoutIncoming.Count, withoutOutgoing.Count);
			// Pairs are matched by index, and surplus entries in the longer list are left alone.
			// With [A, B] lacking incoming and [C] lacking outgoing, only A and C merge.
			for (var i = 0; i < count; i++)
			{
				var start = withoutIncoming[i];
				var end = withoutOutgoing[i];
				ConnectionPoints.Remove(start);
				ConnectionPoints.Remove(end);

				// The merged point sits at start's position and joins end's incoming link to
				// start's outgoing link.
				var merged = new ConnectionPoint(start.Point, 3d);
				merged.Incoming = end.Incoming;
				merged.Outgoing = start.Outgoing;

				ConnectionPoints.Add(merged);
				// Both links are repointed so they refer to the merged point rather than the
				// removed ones.
				merged.Incoming.ConnectionPoint2 = merged;
				merged.Outgoing.ConnectionPoint1 = merged;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool SmoothLinkPoints(double length)
		{
			var changed = false;
			// Comparing squared lengths avoids a square root.
			var minimumLengthSquared = length * length;
			using (var enumerator = ConnectionPoints.GetEnumerator())
			{
				if (!enumerator.MoveNext())
					return false;

				var previous = enumerator.Current;
				var delta = previous.Point - Pin.Point;
				// A point stays where it is only if it lies exactly along SourceDelta, after
				// rounding, and at least length away. With pin (0,0), SourceDelta (1,0) and length
				// 10, a point at (4,0) moves to (10,0).
				if (VectorExtensions.Round(VectorExtensions.Normalise(delta), BraveRex.Constants.RoundFactor) != SourceDelta
					|| MathExtensions.Round(delta.LengthSquared, BraveRex.Constants.RoundFactor) < minimumLengthSquared)
				{
					previous.Point = Pin.Point + SourceDelta * length;
					changed = true;
				}

				while (enumerator.MoveNext())
				{
					var current = enumerator.Current;
					delta = current.Point - previous.Point;
					if (VectorExtensions.Round(VectorExtensions.Normalise(delta), BraveRex.Constants.RoundFactor) != SourceDelta
						|| MathExtensions.Round(delta.LengthSquared, BraveRex.Constants.RoundFactor) < minimumLengthSquared)
					{
						// Later points are checked against the already-moved previous point, so
						// one snap can cascade down the chain.
						current.Point = previous.Point + SourceDelta * length;
						changed = true;
					}
					previous = current;
				}
			}
			return changed;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void ResetConnectionPoints()
		{
			// Collapses every point onto the pin.
			foreach (var point in ConnectionPoints)
				point.Point = Pin.Point;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private List<ConnectionPoint> GetPointsWithoutIncoming()
		{
			return ConnectionPoints.Where(HasNoIncoming).Reverse().ToList();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private List<ConnectionPoint> GetPointsWithoutOutgoing()
		{
			return ConnectionPoints.Where(HasNoOutgoing).Reverse().ToList();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int GetHashCode()
		{
			// X's hash fills the upper 32 bits. The uint cast below keeps a negative Y hash from
			// overwriting those upper bits.
			UInt64 hashCode = (UInt64)SourceDelta.X.GetHashCode();
			hashCode <<= 32;
			hashCode |= (uint)SourceDelta.Y.GetHashCode();
			return hashCode.GetHashCode() ^ Pin.GetHashCode() ^ isSource.GetHashCode();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override Boolean Equals(object obj)
		{
			if (object.ReferenceEquals(obj, null))
				return false;
			if (object.ReferenceEquals(this, obj))
				return true;
			// Requiring the exact type means a subclass instance never equals a base instance.
			if (GetType() != obj.GetType())
				return false;
			return Equals(obj as ExtensionLine);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Boolean Equals(ExtensionLine that)
		{
			// A source edit state never equals another through this overload. Both overloads
			// return true for the same instance.
			if (object.ReferenceEquals(this, that))
				return true;
			if (isSource)
				return false;
			if (that.isSource)
				return false;
			// The pin is compared by reference, not by its own equality.
			if (!object.ReferenceEquals(Pin, that.Pin))
				return false;
			return SourceDelta == that.SourceDelta;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool HasNoIncoming(ConnectionPoint point)
		{
			return point.Incoming == null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool HasNoOutgoing(ConnectionPoint point)
		{
			return point.Outgoing == null;
		}
	}
}
