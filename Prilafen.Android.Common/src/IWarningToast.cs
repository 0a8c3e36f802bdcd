/*
 * Contract for a warning item that checks a condition, supplies its own view, offers an optional
 * anchored action, and can be destroyed.
 */
using System;

using Android.Views;

namespace Prilafen.Android.Common
{
	public interface IWarningToast
	{
		void Action(View anchor);
		int ActionIcon { get; }
		bool SupportsAction { get; }
		void Update();
		bool Check();
		bool DoAsyncCheck { get; }
		View GetView();
		int Priority { get; }
		string Tag { get; }
		string Color { get; }

		void Destroy();
	}
}
