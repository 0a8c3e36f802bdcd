/*
 * Provides extension helpers for Android views and data: setting text with emoji replacement and
 * colored markup spans, finding substring positions, calling TextView and View methods by name
 * through JNI, inverting an ImageView's colors, protobuf round trips through byte arrays, and
 * opening content streams on a background task. Both SetEmojiText overloads read the static
 * IOsEmojisEnabled switch and pass replaceEmoji a local Invalidate callback, which redraws either
 * a whole ListView or the single view. The JNI helpers share lazily cached class references and
 * method IDs in static fields, so each lookup happens only on its first call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Text;
using Android.Views;
using Android.Widget;
using Prilafen.Framework; 
using Prilafen.Framework.Bots;
using Emoji;
using Java.Lang;
using ProtoBuf;

namespace Prilafen.Android.Common
{
    public static class Extensions   
    {
        /// <summary>
        /// Passed unchanged as the size argument of every replaceEmoji call in this class.
        /// </summary>
        private static readonly int _emojiSize = -1;
        /// <summary>
        /// Global switch read on every SetEmojiText call; when it is false, or the text is null,
        /// both overloads skip emoji replacement.
        /// </summary>
        public static bool IOsEmojisEnabled { get; set; }
        /// <summary>
        /// Each markup colors the range Offset to Offset+Length with one fixed RGB color, so every
        /// range must lie inside the text, because SetSpan rejects out-of-range positions. With
        /// emojis on, markups are applied only when the list has at least one entry; with emojis
        /// off, any non-null list, even an empty one, takes the span path.
        /// </summary>
        public static void SetEmojiText(this TextView view, string information, ListView optionalListView = null, List<BubbleMarkup> bubbleMarkups = null)
        {
            if (IOsEmojisEnabled && information != null)
            {     
                // Callback given to replaceEmoji to force a redraw. When a ListView is supplied,
                // InvalidateViews is posted to the list's message queue so it runs on the UI
                // thread and refreshes every visible row. All failures here are swallowed, so a
                // redraw problem never escapes into the emoji code.
                void Invalidate()
                {
                    try
                    {
                        if (optionalListView != null)
                        { 
                            optionalListView.Post(() =>
                            {   
                                try
                                {
                                    optionalListView.InvalidateViews();
                                }
                                catch
                                {
                                    // Ignored
                                }
                            });
                        }
                        else
                        {
                            view.Invalidate();
                        }                        
                    }
                    catch
                    {
                        // Ignored
                    }
                }
                // Wraps the string as a Java CharSequence and lets replaceEmoji build the result,
                // sized from the view's current font metrics.
                var delegated = Emoji.Emoji.replaceEmoji((ICharSequence)new Java.Lang.String(information), view.Paint.GetFontMetricsInt(), _emojiSize, Invalidate);
                if (bubbleMarkups != null && bubbleMarkups.Count > 0)
                {
                    // Add bubble markups
                    var spanStuff = new global::Android.Text.SpannableStringBuilder(delegated);
                    // ExclusiveExclusive means text later inserted at either edge of a range is
                    // not colored.
                    foreach (var markup in bubbleMarkups)
                    {
                        spanStuff.SetSpan(new global::Android.Text.Style.ForegroundColorSpan(new Color(44, 124, 184)), markup.Offset, markup.Offset + markup.Length, SpanTypes.ExclusiveExclusive);
                    }
                    // The builder copies any spans already on the replaced text and adds the color
                    // spans on top.
                    view.SetText(spanStuff, TextView.BufferType.Spannable);
                }
                else
                {
                    view.SetText(delegated, TextView.BufferType.Spannable);
                }            
            }
            else if (bubbleMarkups != null)
            {
                // Add bubble markups
                var spanStuff = new global::Android.Text.SpannableStringBuilder(information);
                foreach (var markup in bubbleMarkups)
                {
                    spanStuff.SetSpan(new global::Android.Text.Style.ForegroundColorSpan(new Color(44, 124, 184)), markup.Offset, markup.Offset + markup.Length, SpanTypes.ExclusiveExclusive);
                }
                view.SetText(spanStuff, TextView.BufferType.Spannable); 
            }
            else
            {
                view.Text = information;
            }
        }
     
        /// <summary>
        /// Overload for text that is already a CharSequence, with no markups. Its Invalidate calls
        /// InvalidateViews directly instead of posting it, so the call runs on whatever thread
        /// replaceEmoji invokes the callback from. When emojis are off or the text is null, the
        /// sequence is assigned to TextFormatted as it is.
        /// </summary>
        public static void SetEmojiText(this TextView view, ICharSequence information, ListView optionalListView = null)
        {
            if (IOsEmojisEnabled && information != null)
            {     
                void Invalidate()
                {
                    try
                    {
                        if (optionalListView != null)
                        {
                            optionalListView.InvalidateViews();
                        }
                        else
                        {
                            view.Invalidate();
                        }
                    }
                    catch
                    {
                        // Ignored
                    }
                }
                view.SetText(Emoji.Emoji.replaceEmoji(information, view.Paint.GetFontMetricsInt(), _emojiSize, Invalidate), TextView.BufferType.Spannable);
            }
            else
            {
                view.TextFormatted = information;
            }
        }

        /// <summary>
        /// Returns the start of every non-overlapping ordinal match in ascending order; each search
        /// resumes just past the previous match. Example: "aaaa".AllIndexesOf("aa") finds 0,
        /// resumes at 2, finds 2, resumes at 4, gets -1 and returns [0, 2].
        /// </summary>
        public static List<int> AllIndexesOf(this string str, string value) {
            var indexes = new List<int>();
            for (var index = 0; ; index += value.Length) {
                
                index = str.IndexOf(value, index, StringComparison.Ordinal);
                // IndexOf returns -1 once no match remains at or after index, and this is the only
                // exit from the loop.
                if (index == -1)
                    return indexes;
                indexes.Add(index);
            }
        }
        
        /// <summary>
        /// Holds the TextView class reference. FindClass fills it on the first lookup and returns
        /// the cached value afterward.
        /// </summary>
        private static IntPtr text_view_cached_handle;

        private static IntPtr class_ref_text_view
        {
            get
            {
                return JNIEnv.FindClass("android/widget/TextView", ref text_view_cached_handle);
            }
        }
        
        /// <summary>
        /// Uses the same caching scheme as the TextView reference, for android.view.View.
        /// </summary>
        private static IntPtr view_cached_handle;

        private static IntPtr class_ref_view
        {
            get
            {
                return JNIEnv.FindClass("android/view/View", ref view_cached_handle);
            }
        }

        /// <summary>
        /// A value of zero means the method ID has not been looked up yet; the first
        /// StopSelectionActionMode call fills it.
        /// </summary>
        private static IntPtr view_id_stopSelectionActionMode;

        /// <summary>
        /// Calls TextView's no-argument void method stopSelectionActionMode by name through JNI.
        /// Failures from the lookup or the call are not caught here and reach the caller.
        /// </summary>
        [Register("stopSelectionActionMode", "()V", "")]
        public static void StopSelectionActionMode(this TextView view)
        {
            if (view_id_stopSelectionActionMode == IntPtr.Zero)
                view_id_stopSelectionActionMode = JNIEnv.GetMethodID(class_ref_text_view, "stopSelectionActionMode", "()V");
            JNIEnv.CallVoidMethod(((Java.Lang.Object)view).Handle, view_id_stopSelectionActionMode);
        }
        
        private static IntPtr view_id_stopTextActionMode;

        /// <summary>
        /// Follows the same JNI scheme as StopSelectionActionMode, for stopTextActionMode.
        /// </summary>
        [Register("stopTextActionMode", "()V", "")]
        public static void StopTextActionMode(this TextView view)
        {
            if (view_id_stopTextActionMode == IntPtr.Zero)
                view_id_stopTextActionMode = JNIEnv.GetMethodID(class_ref_text_view, "stopTextActionMode", "()V");
            JNIEnv.CallVoidMethod(((Java.Lang.Object)view).Handle, view_id_stopTextActionMode);
        }
        
        private static IntPtr view_id_setImportantForAutofill;
        /// <summary>
        /// From API level O onward, calls View.setImportantForAutofill through JNI with the int
        /// argument 2; on older versions it does nothing. Any exception from the lookup or the call
        /// is caught and only logged, so callers never see it.
        /// </summary>
        public static void DisableAutoFillIfNeeded(this View view)
        {   
            if (Build.VERSION.SdkInt >= BuildVersionCodes.O)
            {
                try
                {
                    if (view_id_setImportantForAutofill == IntPtr.Zero)
                        view_id_setImportantForAutofill = JNIEnv.GetMethodID(class_ref_view, "setImportantForAutofill", "(I)V");
                    JNIEnv.CallVoidMethod(((Java.Lang.Object)view).Handle, view_id_setImportantForAutofill, new JValue(2)
                    );
                    Utils.DebugPrint("Successfully diabled auto-fill");                    
                }
                catch (System.Exception e)
                {
                    Utils.DebugPrint("Failed to disable auto fill: " + e);
                } 
            }
        }

        /// <summary>
        /// Replaces any existing color filter on the view with the Negative matrix.
        /// </summary>
        public static void InvertColors(this ImageView view)
        {
            view.SetColorFilter(new ColorMatrixColorFilter(Negative));
        }

        /// <summary>
        /// A 4x5 color matrix in row order. Red, green and blue each become 255 minus their value
        /// (red 200 becomes 55), while alpha is only scaled by its own factor, with no offset.
        /// </summary>
        static float[] Negative = {
            -1.0F,     0,     0,    0, 255, // Red
            0, -1.0F,     0,    0, 255, // Green
            0,     0, -1.0F,    0, 255, // Blue
            0,     0,     0, 1.85F,   0 // Alpha
        };
        
        /// <summary>
        /// Writes obj with protobuf-net into a new byte array, so T must be a type protobuf-net can
        /// serialize.
        /// </summary>
        public static byte[] Serialize<T>(this Fragment fragment, T obj)
        {
            using (var ms = new MemoryStream())
            {
                Serializer.Serialize(ms, obj);
                return ms.ToArray();
            }  
        }
        
        /// <summary>
        /// Reverses Serialize by reading a T back from the whole array; a null array makes the
        /// MemoryStream constructor throw.
        /// </summary>
        public static T Deserialize<T>(this Fragment fragment, byte[] array)
        {  
            using (var ms = new MemoryStream(array))
            {
                return Serializer.Deserialize<T>(ms);
            }
        }

        /// <summary>
        /// Runs the blocking OpenInputStream call on a task from Task.Factory.StartNew. Exceptions
        /// it throws surface when the returned task is awaited, and the caller owns the returned
        /// stream.
        /// </summary>
        public static Task<Stream> OpenInputStreamAsync(this ContentResolver resolver, global::Android.Net.Uri uri)
        {
            return Task.Factory.StartNew(() => resolver.OpenInputStream(uri));
        }
    }
}
