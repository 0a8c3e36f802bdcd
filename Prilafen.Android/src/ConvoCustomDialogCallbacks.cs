/*
 * Adapts delegates to the two dialog callback interfaces, so callers can hand a lambda to a dialog
 * that expects an interface object. Each class stores the delegate when it is built and forwards
 * the callback's arguments to it unchanged.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V7.App;
using Android.Util;
using Android.Views;
using Android.Widget;
using Prilafen.Framework;

using static Prilafen.Android.ConvoCustomBubbleDialog;

namespace Prilafen.Android
{
	public class ConvoCustomBubbleDialogOnBubbleColorsFinished : IOnBubbleColorsFinished
	{
		public Action<BubbleColors> _action;

		public ConvoCustomBubbleDialogOnBubbleColorsFinished(Action<BubbleColors> action)
		{
			_action = action;
		}

		public void Finished(BubbleColors newColors)
		{
			// A null delegate given to the constructor makes this call throw
			// NullReferenceException.
			_action(newColors);
		}
	}

	public class ConvoCustomBackgroundDialogOnBackgroundFinished : ConvoCustomBackgroundDialog.IOnBackgroundFinished
	{
		private event Action<string, int, bool> _action;

		public ConvoCustomBackgroundDialogOnBackgroundFinished(Action<string, int, bool> action)
		{
			_action = action;
		}

		public void FinishedBackground(string file, int color, bool isDefault)
		{
			_action(file, color, isDefault);
		}
	}
}
