/*
 * Sizes the cells of a grid so that each row of items fills the width while keeping each item's
 * shape. PrepareLayout asks SizeForItem for every item, guesses a row count from the summed shapes
 * and splits the items into contiguous rows with a linear partition
 * (GetLinearPartitionForSequence, built on GetLinearPartitionTable). It then gives each item a
 * span count and, in some cases, marks the last item of each row. The results are kept in _rows,
 * _itemSpans and _itemsToRow. The public queries call CheckLayout first, so the layout is worked
 * out again whenever the item count or the width changes.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Support.V7.Widget;
using Android.Util;
using Prilafen.Android.Common;
using Prilafen.Framework;

namespace Prilafen.Android
{
	public class ExtendedGridLayoutManager : GridLayoutManager
	{
		#region Fields
		/// <summary>
		/// One list per row, holding each item's rounded width-to-height ratio times 100 rather
		/// than item indices; only the list sizes are used after partitioning.
		/// </summary>
		private List<List<int>> _rows;
		/// <summary>
		/// Width used for the last PrepareLayout; CheckLayout compares it with Width to detect a
		/// resize.
		/// </summary>
		private int _calculatedWidth;
		#endregion

		public ExtendedGridLayoutManager (Context context, int spanCount) : base (context, spanCount)
		{
		}

		public override bool SupportsPredictiveItemAnimations ()
		{
			return false;
		}

		/// <summary>
		/// Item index to span count; every item from 0 to GetFlowItemCount() - 1 gets an entry on
		/// each PrepareLayout.
		/// </summary>
		private SparseArray<int> _itemSpans = new SparseArray<int> ();
		/// <summary>
		/// Item index to row index, filled only for items that took the leftover spans of their
		/// row; IsLastInRow tests membership only.
		/// </summary>
		private SparseArray<int> _itemsToRow = new SparseArray<int> ();

		public class Size
		{
			public float Width;
			public float Height;

			public Size ()
			{
			}

			public Size (float width, float height)
			{
				Width = width;
				Height = height;
			}
		}

		private void PrepareLayout (float viewPortAvailableSize)
		{
			_itemSpans.Clear ();
			_itemsToRow.Clear ();
			var maxItemHeight = AndroidUtils.DpToPx (100f);
			float ratioSum = 0;
			var count = GetFlowItemCount ();
			var ratios = new int[count];
			for (int a = 0; a < count; a++) {
				
				var size = SizeForItem (a);
				// Adds up each item's width at a fixed height. If that height is 300 px and the
				// items are 100x100, 100x100, 100x100 and 200x100, ratioSum is 300+300+300+600 =
				// 1500. On a 1080 px viewport that rounds to 1 row; the Math.Max keeps at least
				// one row.
				ratioSum += size.Width / size.Height * maxItemHeight;
				ratios [a] = (int)Math.Round (size.Width / size.Height * 100);
			}
			int numberOfRows = (int)Math.Max (Math.Round (ratioSum / viewPortAvailableSize), 1);
			_rows = GetLinearPartitionForSequence (ratios, numberOfRows);

			int start = 0;
			for (int a = 0; a < _rows.Count; a++) {
				var row = _rows [a];
				float ratio = 0;
				for (int b = start, count2 = start + row.Count; b < count2; b++) {
					var size = SizeForItem (b);
					ratio += size.Width / size.Height;
				}
				var preferredWidth = viewPortAvailableSize;
				// A lone row with one or two items is shrunk to a third or two thirds of the
				// width, so a few items do not stretch across the whole grid.
				if (_rows.Count == 1 && a == _rows.Count - 1) {
					if (row.Count < 2) {
						preferredWidth = (float)Math.Floor (viewPortAvailableSize / 3);
					} else if (row.Count < 3) {
						preferredWidth = (float)Math.Floor (viewPortAvailableSize * 2 / 3);
					}
				}
				int availableSpanCount = SpanCount;
				for (int b = start, count2 = start + row.Count; b < count2; b++) {
					var size = SizeForItem (b);
					// Scales the row's combined ratio to preferredWidth. With ratios 1 and 2 (sum
					// 3) and 1080 px, the widths are 360 and 720.
					var currentItemWidth = (int)Math.Round (preferredWidth / ratio * (size.Width / size.Height));
					int spanCount;
					// count here is the total item count, not the row size. With 3 or more items,
					// the last item of each row takes whatever spans remain. With 12 spans,
					// 360/1080*12 gives 4 for the first item and the last gets the other 8. This
					// absorbs truncation. With fewer than 3 items, every span is computed and
					// truncated.
					if (count < 3 || b != count2 - 1) {
						spanCount = (int)((currentItemWidth / viewPortAvailableSize) * SpanCount);
						availableSpanCount -= spanCount;
					} else {
						_itemsToRow.Put (b, a);
						spanCount = availableSpanCount;
					}
					_itemSpans.Put (b, spanCount);
				}
				start += row.Count;
			}
		}

		/// <summary>
		/// Linear partition by dynamic programming: split sequence into numPartitions contiguous
		/// groups, keeping the largest group sum as small as possible. costs holds the costs (row =
		/// item, column = partitions - 1), and column 0 holds prefix sums. The returned dividers
		/// holds the chosen divider for each item &gt;= 1 and partition count &gt;= 2. The caller
		/// ensures length &gt;= 2 and numPartitions &gt;= 2.
		/// </summary>
		private int[] GetLinearPartitionTable (int[] sequence, int numPartitions)
		{
			int a;
			int length = sequence.Length;
			int[] costs = new int[length * numPartitions];
			int[] dividers = new int[(length - 1) * (numPartitions - 1)];
			for (a = 0; a < length; a++) {
				// Column 0 becomes prefix sums: [100,100,200] gives 100, 200, 400.
				costs [a * numPartitions] = sequence [a] + ((a != 0) ? costs [(a - 1) * numPartitions] : 0);
			}
			for (a = 0; a < numPartitions; a++) {
				// With only the first item, any partition count costs sequence[0]; this also
				// rewrites costs[0] with the same value.
				costs [a] = sequence [0];
			}
			for (a = 1; a < length; a++) {
				for (int i = 1; i < numPartitions; i++) {
					int bestCost = 0;
					int bestDivider = int.MaxValue;
					for (int j = 0; j < a; j++) {
						// Cost of ending the previous group at j: the larger of the best cost for
						// items 0..j in i groups and the sum of items j+1..a, taken from the
						// prefix sums. For [100,100,200] and two groups, a=2 gives 300 at j=0 and
						// 200 at j=1, so the divider is 1.
						int val = Math.Max (costs [j * numPartitions + i - 1], costs [a * numPartitions] - costs [j * numPartitions]);
						// j == 0 seeds the search; the strict < keeps the earliest j when costs
						// tie.
						if (j == 0 || val < bestCost) {
							bestCost = val;
							bestDivider = j;
						}
					}
					costs [a * numPartitions + i] = bestCost;
					dividers [(a - 1) * (numPartitions - 1) + i - 1] = bestDivider;
				}
			}
			return dividers;
		}

		private List<List<int>> GetLinearPartitionForSequence (int[] sequence, int numberOfPartitions)
		{
			int last = sequence.Length;
			int divider = numberOfPartitions;
			if (divider <= 0) {
				return new List<List<int>> ();
			}
			// With at least as many partitions as items, or a single item, each item becomes its
			// own group.
			if (divider >= last || last == 1) {
				var singles = new List<List<int>> ();
				for (int j = 0; j < sequence.Length; j++) {
					var single = new List<int> (1);
					single.Add (sequence [j]);
					singles.Add (single);
				}
				return singles;
			}
			int[] dividers = GetLinearPartitionTable (sequence, numberOfPartitions);
			int k = numberOfPartitions - 1;
			// divider becomes a column index into dividers (partitions - 2), and last the index of
			// the final item. The loop walks the table backwards and prepends one group per
			// divider.
			divider -= 2;
			last--;
			var groups = new List<List<int>> ();
			while (divider >= 0) {
				// When the walk reaches the first item early, an empty group is inserted so the
				// group count still matches.
				if (last < 1) {
					groups.Insert (0, new List<int> ());
				} else {
					var group = new List<int> ();
					// For [100,100,200] in two groups, the divider is 1, so this group is [200]
					// and last becomes 1. The code after the loop then prepends [100,100].
					for (int j = dividers [(last - 1) * k + divider] + 1; j <= last; j++) {
						group.Add (sequence [j]);
					}
					groups.Insert (0, group);
					last = dividers [(last - 1) * k + divider];
				}
				divider--;
			}
			var first = new List<int> ();
			for (int l = 0; l <= last; l++) {
				first.Add (sequence [l]);
			}
			groups.Insert (0, first);
			return groups;
		}

		private Size SizeForItem (int i)
		{
			var size = GetSizeForItem (i);
			// Zero sizes fall back to 100, which avoids dividing by zero in the ratio math.
			if (size.Width == 0f) {
				size.Width = 100f;
			}
			if (size.Height == 0f) {
				size.Height = 100f;
			}
			var ratio = size.Width / size.Height;
			// Shapes wider than 4:1 or taller than 1:5 become squares of the larger side, so
			// 500x100 turns into 500x500.
			if (ratio > 4 || ratio < 0.2f) {
				size.Height = size.Width = Math.Max (size.Width, size.Height);
			}
			return size;
		}

		protected virtual Size GetSizeForItem (int i)
		{
			return new Size (100f, 100f);
		}

		private void CheckLayout ()
		{
			// _itemSpans holds exactly one entry per item after a layout, so a size mismatch means
			// items were added or removed.
			if (_itemSpans.Size () != GetFlowItemCount () || _calculatedWidth != Width) {
				_calculatedWidth = Width; 
				PrepareLayout (Width);
			}
		}

		public int GetSpanSizeForItem (int i)
		{
			CheckLayout ();
			return _itemSpans.Get (i);
		}

		public int GetRowsCount (int width)
		{
			// Lays out with the caller's width only when no layout has been made yet.
			// _calculatedWidth is left unchanged, so the next CheckLayout can still compute the
			// layout again.
			if (_rows == null)
				PrepareLayout (width);
			if (_rows == null)
				return 0;
			return _rows.Count;
		}

		public bool IsLastInRow (int i)
		{
			CheckLayout ();
			return _itemsToRow.IndexOfKey (i) >= 0;
		}

		public bool IsFirstRow (int i)
		{
			CheckLayout ();
			// Only the size of the first row matters, because rows are contiguous from item 0.
			return (_rows != null && _rows.Count != 0 && i < _rows [0].Count);
		}

		protected virtual int GetFlowItemCount ()
		{
			// Subclasses can override this to lay out fewer items than the adapter holds; every
			// lookup in this class uses this count.
			return ItemCount;
		}
	}
}
