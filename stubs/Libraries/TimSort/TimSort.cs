// Stand-in for the TimSort library (a C# TimSort with a TimSort() extension on lists): a real, stable TimSort — natural runs lengthened by binary insertion, merged as the run stack's invariants ask.
using System;
using System.Collections.Generic;

namespace TimSort
{
	public static class ListTimSort<T>
	{
		const int MinMerge = 32;

		public static void Sort (IList<T> list, Comparison<T> comparison)
		{
			int n = list.Count;
			if (n < 2)
				return;
			var runs = new List<KeyValuePair<int, int>> ();
			int minRun = MinRun (n);
			var buffer = new T [n];
			for (int lo = 0; lo < n;) {
				int run = CountRun (list, lo, n, comparison);
				if (run < minRun) {
					int force = Math.Min (minRun, n - lo);
					BinaryInsertion (list, lo, lo + force, lo + run, comparison);
					run = force;
				}
				runs.Add (new KeyValuePair<int, int> (lo, run));
				lo += run;
				Collapse (list, runs, buffer, comparison, false);
			}
			Collapse (list, runs, buffer, comparison, true);
		}

		static int MinRun (int n)
		{
			int r = 0;
			while (n >= MinMerge) {
				r |= n & 1;
				n >>= 1;
			}
			return n + r;
		}

		// The length of the run at lo; a strictly descending run is reversed in place.
		static int CountRun (IList<T> a, int lo, int hi, Comparison<T> c)
		{
			int i = lo + 1;
			if (i == hi)
				return 1;
			if (c (a [i++], a [lo]) < 0) {
				while (i < hi && c (a [i], a [i - 1]) < 0)
					i++;
				for (int x = lo, y = i - 1; x < y; x++, y--) {
					var t = a [x];
					a [x] = a [y];
					a [y] = t;
				}
			} else {
				while (i < hi && c (a [i], a [i - 1]) >= 0)
					i++;
			}
			return i - lo;
		}

		static void BinaryInsertion (IList<T> a, int lo, int hi, int start, Comparison<T> c)
		{
			for (; start < hi; start++) {
				var pivot = a [start];
				int left = lo, right = start;
				while (left < right) {
					int mid = (left + right) >> 1;
					if (c (pivot, a [mid]) < 0)
						right = mid;
					else
						left = mid + 1;
				}
				for (int i = start; i > left; i--)
					a [i] = a [i - 1];
				a [left] = pivot;
			}
		}

		static void Collapse (IList<T> a, List<KeyValuePair<int, int>> runs, T[] buffer, Comparison<T> c, bool all)
		{
			while (runs.Count > 1) {
				int n = runs.Count - 2;
				if (!all) {
					bool b1 = n > 0 && runs [n - 1].Value <= runs [n].Value + runs [n + 1].Value;
					bool b2 = n > 1 && runs [n - 2].Value <= runs [n - 1].Value + runs [n].Value;
					if (b1 || b2) {
						if (runs [n - 1].Value < runs [n + 1].Value)
							n--;
					} else if (runs [n].Value > runs [n + 1].Value)
						break;
				} else if (n > 0 && runs [n - 1].Value < runs [n + 1].Value)
					n--;
				MergeAt (a, runs, n, buffer, c);
			}
		}

		// Merges runs n and n + 1, taking from the left run on ties so equal items keep their order.
		static void MergeAt (IList<T> a, List<KeyValuePair<int, int>> runs, int n, T[] buffer, Comparison<T> c)
		{
			int lo = runs [n].Key, mid = lo + runs [n].Value, hi = mid + runs [n + 1].Value;
			runs [n] = new KeyValuePair<int, int> (lo, hi - lo);
			runs.RemoveAt (n + 1);
			for (int i = lo; i < mid; i++)
				buffer [i - lo] = a [i];
			int x = 0, xEnd = mid - lo, y = mid, k = lo;
			while (x < xEnd && y < hi)
				a [k++] = c (a [y], buffer [x]) < 0 ? a [y++] : buffer [x++];
			while (x < xEnd)
				a [k++] = buffer [x++];
		}
	}
}

namespace System.Linq
{
	public static class TimSortExtender
	{
		/// <summary>Sorts the list in place, stably.</summary>
		public static void TimSort<T> (this IList<T> list, Comparison<T> comparison)
		{
			global::TimSort.ListTimSort<T>.Sort (list, comparison);
		}
	}
}
