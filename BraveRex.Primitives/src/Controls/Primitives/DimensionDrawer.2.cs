/*
 * Lays out a collection of dimensions, shares extension lines between them, builds their drawing
 * geometry, and keeps their animation settings in step. Initialize merges equal extension lines
 * into one shared instance each. It then repeats rearrangement passes until no step reports a
 * change, with a cap of 32 passes, builds the geometry and label lookups, and raises Initialized.
 * UpdateLayout reruns those passes on the existing objects and edits their geometry in place. The
 * shared extension-line set and the sorted segment list are filled by Initialize and reused by
 * UpdateLayout and ScalePadding, so Initialize must have run first.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Animation;
using BraveRex.Extensions;

namespace BraveRex.Controls.Primitives {
	/// <summary>
	/// 各図形タイプの描画を定義するクラスです。
	/// </summary>
	public class DimensionDrawer {
		/// <summary>
		/// 寸法端点を描画する
		/// 透明ペンを定義します。
		/// </summary>
		private readonly Pen _geometryPen;

		/// <summary>
		/// 図形のキーバリューペアを格納します。
		/// </summary>
		private readonly List<KeyValuePair<String, Geometry>> _geometryList;

		/// <summary>
		/// 設定する描画対象の寸法を格納します。
		/// </summary>
		private List<AngleDimension> _dimensionSegments;

		/// <summary>
		/// 重複検索用のハッシュセットを表します。
		/// </summary>
		private readonly HashSet<ExtensionLine> _searchHashSet;

		#region 公開イベント
		/// <summary>
		/// 初期化完了イベントを定義します。
		/// </summary>
		public event EventHandler Initialized;
		#endregion

		#region 保護メソッド

		/// <summary>
		/// 初期化完了イベントが発生したときに呼び出されます。
		/// </summary>
		/// <remarks>
		/// このイベントは、引数たちをすべて構成し終えてから初めて発生します。
		/// </remarks>
		protected virtual void OnInitialized() {
			// The null check keeps the raise from failing when nothing is subscribed. The event is
			// raised only as the last step of a completed Initialize.
			if (Initialized != null) {
				Initialized(this, new EventArgs());
			}
		}
		#endregion

		#region 公開プロパティ
		/// <summary>
		/// 寸法の係数の初期化が必要かどうかを取得、設定します。
		/// </summary>
		/// <remarks><c>true</c>を設定すると初期化を行います。</remarks>
		public Boolean isNeedToInitializeDimensions {
			get { return _isNeedToInitializeDimensions; }
			// Setting true runs Initialize at once. Setting false makes later Initialize calls
			// return at once, including the one UpdateLayout falls back to.
			set {
				_isNeedToInitializeDimensions = value;
				if (_isNeedToInitializeDimensions) {
					Initialize();
				}
			}
		}
		private Boolean _isNeedToInitializeDimensions;

		/// <summary>
		/// 寸法のパディングを取得、設定します。
		/// </summary>
		public Double Padding { get; set; }

		/// <summary>
		/// 寸法のパディングの増分を取得、設定します。
		/// </summary>
		public Double ExPadding { get; set; }

		/// <summary>
		/// 寸法の適度のはみ出し幅を取得、設定します。
		/// </summary>
		/// <remark>適度のはみ出し幅を表します。</remark>
		public Double Protuberance { get; set; }


		/// <summary>
		/// アニメーション間隔を取得、設定します。
		/// </summary>
		public Duration Duration {
			get { return _Duration; }
			set {
				_Duration = value;
				// Pushes the value to every dimension and to every shared extension line, so
				// objects that already exist follow the new timing.
				foreach (var dimension in Dimensions) {
					dimension.Duration = value;
				}
				foreach (var dimension in _searchHashSet) {
					dimension.Duration = value;
				}
			}
		}
		private Duration _Duration;

		/// <summary>
		/// アニメーションの補間方法を取得、設定します。
		/// </summary>
		public IEasingFunction EasingFunction {
			get { return _EasingFunction; }
			set {
				_EasingFunction = value;
				foreach (var dimension in Dimensions) {
					dimension.EasingFunction = value;
				}
				foreach (var dimension in _searchHashSet) {
					dimension.EasingFunction = value;
				}
			}
		}
		private IEasingFunction _EasingFunction;

		/// <summary>
		/// 寸法線の集合を取得、設定します。
		/// </summary>
		public ObservableDimensionCollection Dimensions { get; private set; }

		/// <summary>
		/// 寸法図形の集合を取得、設定します。
		/// </summary>
		public ILookup<String, Geometry> Geometries { get; private set; }

		/// <summary>
		/// 寸法値文字列集合を表します。
		/// </summary>
		public ILookup<String, ILabel> Labels { get; private set; }
		#endregion

		#region 公開コンストラクタ
		/// <summary>
		/// クラス <see cref="BraveRex.Controls.Primitives.DimensionDrawer"/> 
		/// のインスタンスを初期化します。
		/// </summary>
		/// <param name="duration">
		/// アニメーションの継続時間を表す<see cref="DimensionDrawer.Duration"/>。
		/// </param>
		/// <param name="easingFunction">
		/// アニメーションの補間方法を表す<see cref="DimensionDrawer.EasingFunction"/>。
		/// </param>
		public DimensionDrawer(Duration duration = default(Duration), IEasingFunction easingFunction = default(IEasingFunction)) {
			// The transparent pen is used only as a hit-test stroke in
			// CorrectDimensionDrawingArea. Its thickness is reset on every call there.
			_geometryPen = new Pen() {
				Brush = Brushes.Transparent,
				StartLineCap = PenLineCap.Flat,
				EndLineCap = PenLineCap.Flat
			};
			_geometryList = new List<KeyValuePair<String, Geometry>>();
			_dimensionSegments = new List<AngleDimension>(0);
			_searchHashSet = new HashSet<ExtensionLine>();
			// The backing field is set directly, so construction does not run Initialize on the
			// still-empty collection.
			_isNeedToInitializeDimensions = true;

			Dimensions = new ObservableDimensionCollection();
			// Only Add notifications matter here. When NewItems is null, every dimension is given
			// the current animation settings. Otherwise only the added ones are updated.
			Dimensions.CollectionChanged += (e, o) => {
				if (o.Action != NotifyCollectionChangedAction.Add) {
					return;
				}
				if (o.NewItems == null) {
					CorrectAnimationDuration(Dimensions);
				} else {
					CorrectAnimationDuration(o.NewItems.OfType<DimensionBase>());
				}
			};

			// Dimensions is still empty at this point, so these setters only store the values.
			Duration = duration;
			EasingFunction = easingFunction;
		}
		#endregion

		#region 公開メソッド
		/// <summary>
		/// 描画に必要な寸法の値の初期化を行います。
		/// </summary>
		/// <remarks>
		/// 全ての値は<see cref="Padding"/>プロパティを基準にしています。
		/// </remarks>
		public void Initialize() {
			if (!isNeedToInitializeDimensions) {
				return;
			}

			_geometryList.Clear();
			_searchHashSet.Clear();

			// 同じ引き出し線を持つ寸法線は一つの引き出し線を共有させる。
			var segments = Dimensions.OfType<AngleDimension>().OrderBy(e => e.Vector.LengthSquared);
			foreach (var dimension in segments) {
				dimension.InitializeDimensionSegment();
				// Add fails when an equal line is already stored. The stored instance then takes
				// this dimension's connection point, and the dimension is repointed to it.
				if (dimension.ExtensionLine1 != null && !_searchHashSet.Add(dimension.ExtensionLine1)) {
					var extensionLine = _searchHashSet.SingleOrDefault(e => e.Equals(dimension.ExtensionLine1));
					extensionLine.ConnectionPoints.Add(dimension.ConnectionPoint1);
					dimension.ExtensionLine1 = extensionLine;
				}
				if (dimension.ExtensionLine2 != null && !_searchHashSet.Add(dimension.ExtensionLine2)) {
					var extensionLine = _searchHashSet.SingleOrDefault(e => e.Equals(dimension.ExtensionLine2));
					extensionLine.ConnectionPoints.Add(dimension.ConnectionPoint2);
					dimension.ExtensionLine2 = extensionLine;
				}
			}
			foreach (var extensionLine in _searchHashSet) {
				extensionLine.InitializeConnectionPoints();
			}

			// Segments of multi-dimension figures are included alongside plain angle dimensions.
			// The list is kept for later UpdateLayout and ScalePadding calls.
			_dimensionSegments = CollectAngleDimensions(Dimensions);
			_dimensionSegments.Sort(CompareByLength);

			var flag = true;
			var totalCount = 0;
			// Each pass ORs together the change flags from extension lines, dimensions, labels and
			// overlap correction. It repeats only while some step moved something, stopping after
			// 32 passes even if the layout is still changing.
			while (flag && totalCount < 32) {
				flag = false;
				// Extension lines with the most connection points are arranged first within each
				// pass.
				foreach (var extensionLine in _searchHashSet.OrderByDescending(e => e.ConnectionPoints.Count)) {
					flag |= extensionLine.RearrangeConnectionPoints(Padding);
				}
				foreach (var dimension in Dimensions) {
					flag |= dimension.RearrangeConnectionPoints(Padding, Protuberance);
				}
				foreach (var dimension in Dimensions) {
					flag |= dimension.RearrangeLabels(Padding);
				}
				flag |= this.CorrectDimensionDrawingArea(_dimensionSegments);
				++totalCount;
			}

			foreach (var dimension in Dimensions) {
				dimension.InitializeGeometries(Protuberance, Padding);
			}
			// Geometry pairs are gathered only after every dimension has built its geometry, and
			// extension-line geometry is added after them.
			foreach (var dimension in Dimensions) {
				dimension.Geometries.Select(e => e).ToList().ForEach(e => _geometryList.Add(e));
			}
			foreach (var extensionLine in _searchHashSet) {
				extensionLine.InitializeGeometries(Protuberance, ExPadding);
			}
			foreach (var extensionLine in _searchHashSet) {
				foreach (var pair in extensionLine.Geometries) {
					_geometryList.Add(pair);
				}
			}

			this.Geometries = _geometryList.GetGeometriesLookup();
			this.Labels = Dimensions.SelectMany(e => e.Labels).ToList().GetLabelsLookup();

			this.OnInitialized();
		}

		/// <summary>
		/// レイアウト状態を更新します。
		/// </summary>
		/// <param name="ProhibitAnibation">
		/// アニメーションの有効状態を表す<see cref="System.Boolean"/>。規定では<c>false</c>。
		/// </param>
		public void UpdateLayout(Boolean ProhibitAnibation = false) {
			// 初期化されていない寸法がある場合は初期化のみを行います。
			if (Dimensions.Any(e => !e.IsInitialized)) {
				this.Initialize();
				return;
			}

			// Connection points are reset before the passes, so rearrangement starts fresh rather
			// than from the previous layout.
			foreach (var extensionLine in _searchHashSet) {
				extensionLine.ResetConnectionPoints();
			}
			_dimensionSegments.Sort(CompareByLength);

			var needToUpdate = true;
			var totalCount = 0;
			while (needToUpdate && totalCount < 32) {
				needToUpdate = false;
				foreach (var extensionLine in _searchHashSet.OrderByDescending(e => e.ConnectionPoints.Count)) {
					needToUpdate |= extensionLine.RearrangeConnectionPoints(Padding);
				}
				// Direct dimensions are arranged at the start of every pass, but this step never
				// sets needToUpdate.
				foreach (var dimension in Dimensions.OfType<DirectDimension>()) {
					dimension.ArrangeConnectionPoints();
				}
				foreach (var dimension in this.Dimensions) {
					needToUpdate |= dimension.RearrangeConnectionPoints(this.Padding, this.Protuberance);
				}
				foreach (var dimension in this.Dimensions) {
					needToUpdate |= dimension.RearrangeLabels(this.Padding);
				}
				needToUpdate |= CorrectDimensionDrawingArea(_dimensionSegments);
				totalCount++;
			}

			// Geometry is edited on the existing objects rather than rebuilt, so Geometries and
			// Labels keep their current lookups.
			foreach (var dimension in this.Dimensions) {
				dimension.EditGeometries(Protuberance, Padding, ProhibitAnibation);
			}
			foreach (var extensionLine in _searchHashSet) {
				extensionLine.EditGeometries(Protuberance, ExPadding);
			}
		}

		/// <summary>
		/// 寸法表示間隔を拡大します。
		/// </summary>
		/// <param name="scale">拡大率を表す<see cref="System.Double"/>。1.1で10%拡大されます。</param>
		public void ScalePadding(Double scale) {
			// Uses the scaled spacing for this call only, for example Padding 10 and scale 1.1
			// give 11. The Padding property stays unchanged, and the change flags are ignored.
			foreach (var dimension in this._searchHashSet) {
				dimension.RearrangeConnectionPoints(Padding * scale);
			}
			foreach (var dimension in Dimensions) {
				// Passes true in the same position as UpdateLayout's ProhibitAnibation.
				dimension.EditGeometries(Protuberance, Padding, true);
			}
			foreach (var dimension in this._searchHashSet) {
				var convertValue = dimension;
				convertValue.EditGeometries(Protuberance, ExPadding);
			}
		}
		#endregion

		#region プライベートメソッド
		/// <summary>
		/// 寸法とその引き出し線にアニメーションの設定を反映します。
		/// </summary>
		/// <param name="dimensions">設定を反映する寸法のコレクション。</param>
		private void CorrectAnimationDuration(IEnumerable<DimensionBase> dimensions) {
			foreach (var dimension in dimensions) {
				dimension.Duration = Duration;
				dimension.EasingFunction = EasingFunction;

				// Only angle dimensions carry extension lines, so other kinds stop after their own
				// settings are applied.
				var segment = dimension as AngleDimension;
				if (segment == null) {
					continue;
				}

				var extensionLine = segment.ExtensionLine1;
				if (extensionLine != null) {
					extensionLine.Duration = Duration;
					extensionLine.EasingFunction = EasingFunction;
				}
				extensionLine = segment.ExtensionLine2;
				if (extensionLine != null) {
					extensionLine.Duration = Duration;
					extensionLine.EasingFunction = EasingFunction;
				}
			}
		}

		/// <summary>
		/// 寸法線分を長さの順に比較します。
		/// </summary>
		private static int CompareByLength(AngleDimension e, AngleDimension o) {
			// The difference of squared lengths is rounded to the nearest integer. Differences
			// under 0.5 therefore compare as equal. For example, 100 and 25 give 75, which sorts
			// the second item first. A difference beyond the Int32 range makes Convert throw.
			return Convert.ToInt32(e.Vector.LengthSquared - o.Vector.LengthSquared);
		}

		/// <summary>
		/// 寸法線の一部である寸法線分を集めます。
		/// </summary>
		/// <param name="dimensions">一部を統合する寸法線のコレクション。</param>
		/// <returns>検索を行い、発見された寸法線分の集合。</returns>
		private static List<AngleDimension> CollectAngleDimensions(ISet<DimensionBase> dimensions) {
			// The capacity is only the top-level count. Segments from multi-dimension figures can
			// make the list grow past it.
			var list = new List<AngleDimension>(dimensions.Count);

			foreach (var dimension in dimensions) {
				if (dimension is AngleDimension) {
					list.Add(dimension as AngleDimension);
					continue;
				} 

				if (dimension is MultiDimension) {
					foreach (var figure in (dimension as MultiDimension).Figures) {
						list.AddRange(figure.Segments);
					}
				}
			}

			return list;
		}

		/// <summary>
		/// サブ寸法線の配置を矯正します。
		/// </summary>
		/// <remarks>
		/// 子要素の配置の矯正のみ行います。
		/// </remarks>
		/// <param name="dimensionSegments">サブ寸法線の格納されたコレクション。</param>
		private Boolean CorrectDimensionDrawingArea(List<AngleDimension> dimensionSegments) {
			// Widens the hit-test stroke just past Padding, for example Padding 10 gives thickness
			// 11. A near miss then counts as an overlap.
			_geometryPen.Thickness = Padding * 1.1;
			Boolean flag = false;

			// The list is sorted shortest first. Each segment is tested against every shorter one,
			// so longer segments are the ones moved and the shortest is never moved here.
			for (var o = 1; o < dimensionSegments.Count; ++o) {
				var dimensionSegment = dimensionSegments[o];

				for (var x = 0; x < o; ++x) {
					// Checks whether this segment's widened stroke contains or crosses the shorter
					// segment's geometry.
					IntersectionDetail detail = ((Geometry)dimensionSegment.Geometry).StrokeContainsWithDetail(_geometryPen, (Geometry)dimensionSegments[x].Geometry);
					switch (detail) {
					case IntersectionDetail.FullyContains:	// 検査対象の図形を完全に含んでいる。
						// Full containment pushes the segment out by a whole Padding, while a
						// crossing pushes it by half. One segment can be pushed several times in
						// one call, once for each shorter segment it hits.
						dimensionSegment.PerformExtension(Padding);
						break;
					case IntersectionDetail.Intersects:		// 交差する
						dimensionSegment.PerformExtension(Padding / 2.0);
						break;
					default:
						// Any other result continues the inner loop, which skips setting the flag.
						// Only an actual push reports a change to the caller's pass loop.
						continue;
					}
					flag = true;
				}
			}
			return flag;
		}
		#endregion
	}
}
