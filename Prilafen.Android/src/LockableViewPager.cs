/*
 * A ViewPager that can block swiping in two independent ways. IsPagerDisabled makes CanScroll
 * report scrollable content under every touch, so the pager's own drag handling gives way. The
 * swipe direction filters touch events before the base pager sees them: the X of each press is
 * remembered and moves that go the blocked way are rejected. OnTouchEvent and
 * OnInterceptTouchEvent share that filter, so a blocked move is neither intercepted nor handled by
 * the pager.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;

using Android.Support.V4.View;

using Prilafen.Framework;

namespace Prilafen.Android
{
	public class LockableViewPager : ViewPager
	{
        public enum SwipeDirection
        {
            All,
            Left,
            Right,
            None
        };

		/// <summary>
		/// X of the last Down event; moves are compared against it, not against the previous move.
		/// </summary>
		private float _initialXValue;
        private SwipeDirection _direction;

		public LockableViewPager(Context context) : base(context)
		{
			Initialize ();
		}

		public LockableViewPager(Context context, IAttributeSet attrs) : base(context, attrs)
        {
			Initialize ();
		}

		public LockableViewPager(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
			// Used when a managed peer is created for an existing Java object; it also runs
			// Initialize so the direction starts as All.
			Initialize ();
		}

		private void Initialize()
		{
			_direction = SwipeDirection.All;
		}

		public bool IsPagerDisabled
		{
			get;
			set;
		}
		
		protected override bool CanScroll (View vValue, bool checkV, int dx, int xValue, int yValue)
		{
			if (IsPagerDisabled)
			{
				return true;
			} 
			
			return base.CanScroll (vValue, checkV, dx, xValue, yValue);
		}

		public override bool OnTouchEvent(MotionEvent e)	
        {
			// The && short-circuits, so a blocked event never reaches the base pager and is
			// reported as not consumed.
			return IsSwipeAllowed (e) && base.OnTouchEvent (e);
		}

		public override bool OnInterceptTouchEvent(MotionEvent ev)
		{
			return IsSwipeAllowed (ev) && base.OnInterceptTouchEvent (ev);
		}

		private bool IsSwipeAllowed(MotionEvent e)
		{
			if (_direction == SwipeDirection.All)
			{
				return true;
			}

			if (_direction == SwipeDirection.None) 
			{
				//disable any swipe
				return false;
			}

			// Direction is measured from the press point: with Right, a Down at 100 then a Move to
			// 140 gives diffX 40 and is rejected, as is every later move right of 100.
			if (e.Action == MotionEventActions.Down) 
			{
				_initialXValue = e.GetX ();
				return true;
			}

			if (e.Action == MotionEventActions.Move) 
			{
                try
                {
                    float diffX = e.GetX() - _initialXValue;
                    if (diffX > 0 && _direction == SwipeDirection.Right)
                    {
                        // swipe from left to right detected
                        return false;
                    }
                    if (diffX < 0 && _direction == SwipeDirection.Left)
                    {
                        // swipe from right to left detected
                        return false;
                    }
                }
                catch (Exception e2)
                {
                    Utils.DebugPrint("LockableViewPager failed swiping: " + e2.ToString());
                }
			}

			// Up, Cancel, other actions and moves in the allowed direction pass through; a diffX
			// of exactly 0 is allowed.
			return true;
		}

        /// <summary>
        /// Takes effect on the next touch event; switched to Left or Right mid-gesture, moves are
        /// compared with the X of the last recorded press.
        /// </summary>
        public void SetAllowedSwipeDirection(SwipeDirection direction)
        {
            _direction = direction;
        }
	}
}
