using System;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Util;
using Android.Views.InputMethods;
using Prilafen.Framework;
using Emoji;

namespace Prilafen.Android.Common
{
    /// <summary>
    /// Subclasses EditText allowing emoji in a text input.
    /// </summary>
    public class EmojiEditText : AppCompatEditText
    {
        /// <summary>
        /// Gets the EmojiEditText log tag.
        /// </summary>
        /// <value>The EmojiEditText log tag.</value>
        private const string TAG = "[EmojiEditText]";
        
        /// <summary>
        /// Protected handle, refer to Xamarin for more information about JniHandleOwnership for constructors.
        /// </summary>
        /// <param name="handle"></param>
        /// <param name="transfer"></param>
        protected EmojiEditText(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }
        
        /// <summary>
        /// Creates a new EmojiEditText.
        /// </summary>
        /// <param name="context">Context.</param>
        public EmojiEditText(Context context) : base(context)
        {
            _context = context;
        }

        /// <summary>
        /// Creates a new EmojiEditText with an IAttributeSet.
        /// </summary>
        /// <param name="context">Context.</param>
        /// <param name="attrs">Attrs.</param>
        public EmojiEditText(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            _context = context;
        }

        /// <summary>
        /// Creates a new EmojiEditText with an IAttributeSet and a default style.
        /// </summary>
        /// <param name="context">Context.</param>
        /// <param name="attrs">Attrs.</param>
        /// <param name="defStyle">Def style.</param>
        public EmojiEditText(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            _context = context;
        }

        /// <summary>
        /// The OnCreateInputConnection interface.
        /// </summary>
        public interface IOnCreateInputConnection
        {
            /// <summary>
            /// Raised when an input connection is requested.
            /// </summary>
            /// <param name="originalInputConnection">Original input connection.</param>
            /// <param name="editorInfo">Editor info.</param>
            IInputConnection OnCreateInputConnection(IInputConnection originalInputConnection, EditorInfo editorInfo);
        }
        
        /// <summary>
        /// The _context.
        /// </summary>
        private readonly Context _context;
        
        /// <summary>
        /// The _on create input connection.
        /// </summary>
        private IOnCreateInputConnection _onCreateInputConnection = null;
        
        /// <summary>
        /// Sets on create input connection.
        /// </summary>
        /// <param name="onCreateInputConnection">On create input connection.</param>
        public void SetOnCreateInputConnection(IOnCreateInputConnection onCreateInputConnection)
        {
            _onCreateInputConnection = onCreateInputConnection;
        }

        /// <inheritdoc />
        public override bool OnTextContextMenuItem(int id)
        {
            var clipboard = (ClipboardManager) _context.GetSystemService(Context.ClipboardService);
            // Both paste ids are handled here and never reach the base, so the base paste
            // behaviour is replaced.
            if (id == global::Android.Resource.Id.Paste || id == global::Android.Resource.Id.PasteAsPlainText)
            {
                // Only text clips are inserted. Any other clip is consumed without inserting
                // anything and still returns true.
                if (clipboard != null && clipboard.HasPrimaryClip &&
                    clipboard.PrimaryClipDescription.HasMimeType("text/*"))
                {
                    // Only the first clip item is pasted.
                    var primaryClip = clipboard.PrimaryClip.GetItemAt(0);
                    if (primaryClip != null)
                    {
                        var min = Math.Min(SelectionStart, SelectionEnd);
                        var max = Math.Max(SelectionStart, SelectionEnd);
                        // When emoji replacement is on, the pasted text is rebuilt using this
                        // view's font metrics, so emoji match the text size.
                        var paste = Extensions.IOsEmojisEnabled ? global::Emoji.Emoji.replaceEmoji(primaryClip.TextFormatted, Paint.GetFontMetricsInt(), -1, null) : primaryClip.TextFormatted;
                        EditableText.Replace(min, max, paste);
                    }
                }
                // Selection mode is closed even when nothing was inserted.
                StopTextSelectionMode();
                return true;
            }
            return base.OnTextContextMenuItem(id);
        }

        /// <inheritdoc />
        public override IInputConnection OnCreateInputConnection(EditorInfo editorInfo)
        {
            // The base connection is created first and handed to the listener, which may wrap or
            // replace it.
            var defaultInputConnection = base.OnCreateInputConnection(editorInfo);
            try
            {
                // A missing listener or a null result falls back to the base connection.
                var createdInputConnection = _onCreateInputConnection?.OnCreateInputConnection(defaultInputConnection, editorInfo);
                if (createdInputConnection != null)
                {
                    return createdInputConnection;
                }
            }
            catch (Exception ex)
            {
                Utils.DebugPrint(TAG, $"OnCreateInputConnection exception in OnCreateInputConnection: {ex}");
                // A throwing listener is logged and the base connection is used, so input keeps
                // working.
                return defaultInputConnection;
            }
            return defaultInputConnection;
        }
        
        /// <summary>
        /// Stops the text selection mode.
        /// </summary>
        private void StopTextSelectionMode()
        {
            try
            {
                // API level 23 and above use the text action mode call; earlier levels use the
                // selection action mode call.
                if ((int)Build.VERSION.SdkInt >= 23)
                {
                    Extensions.StopTextActionMode(this);
                }
                else
                {   
                    Extensions.StopSelectionActionMode(this);
                }
            }
            catch (Exception ex)
            {
                // Failures are only logged, so the paste still reports itself as handled.
                Utils.DebugPrint($"Faild to stop selection action mode: {ex}");
            }
        }
    }
}
