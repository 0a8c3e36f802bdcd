// Stand-in for the Emoji library (a C# port of Telegram's emoji support, namespace Emoji): the emoji panel offers a few emoji and a backspace key to its listener; emoji stay text, as no emoji images are drawn here.
using System;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Text;
using Android.Widget;
using Java.Lang;

namespace Emoji
{
	public static class Emoji
	{
		/// <summary>A spannable copy of the text, with its spans; the emoji are left as characters, so invalidate is never needed and not called.</summary>
		public static ICharSequence replaceEmoji (ICharSequence cs, Paint.FontMetricsInt fontMetrics, int size, Action invalidate)
		{
			return cs == null ? null : new SpannableString (cs);
		}
	}

	/// <summary>Raised when emoji images finish loading; they never load here.</summary>
	public static class NotificationCenter
	{
#pragma warning disable 0067
		public static event EventHandler<string> Handler;
#pragma warning restore 0067
	}

	[Register ("emoji/EmojiView", DoNotGenerateAcw = true)]
	public class EmojiView : LinearLayout
	{
		static readonly string[] symbols = { "\U0001F600", "\U0001F602", "\U0001F60D", "\U0001F44D", "\U0001F64F", "\u2764" };
		Listener listener;

		public EmojiView (Context context, bool darkTheme) : base (context)
		{
			foreach (var s in symbols) {
				var symbol = s;
				var key = new TextView (context) { Text = symbol, Clickable = true };
				key.Click += (sender, e) => { if (listener != null) listener.onEmojiSelected (symbol); };
				AddView (key);
			}
			var backspace = new TextView (context) { Text = "\u232B", Clickable = true };
			backspace.Click += (sender, e) => { if (listener != null) listener.onBackspace (); };
			AddView (backspace);
		}

		public void setListener (Listener value) { listener = value; }
		public void invalidateViews () { Invalidate (); }

		public interface Listener
		{
			bool onBackspace ();
			void onEmojiSelected (string symbol);
		}
	}
}
