/*
 * Shows an emoji panel in place of the soft keyboard under a message box and inserts the chosen
 * emoji into that box. The constructor builds the emoji view inside a placeholder layout. Toggle
 * and Close show or hide it and report the new state through the caller's callback. The EmojiView
 * calls back into onEmojiSelected and onBackspace. A static layout observer measures the soft
 * keyboard's height so the panel can match it, and closes the panel when the soft keyboard
 * appears; the visibility flag and measured heights are static, so every instance shares them.
 */
using System;
using System.IO;

using Android.App;
using Android.Content;
using Android.Widget;
using Android.Views;
using Android.OS;

using System.Collections.Concurrent;
using Android.Content.PM;
using Android.Media;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Views.InputMethods;
using Android.Text;
using Android.Support.V4.View;
using Android.Support.V7.App;
using Java.Interop;
using Android.Preferences;
using Java.Util;
using Android.Text.Style;
using Android.Text.Method;
using UK.CO.Senab.Photoview;
using ProtoBuf;

using Prilafen.Framework;
using Prilafen.Framework.Bubbles;

namespace Prilafen.Android.Common
{
    public class EmojiKeyboard : Emoji.EmojiView.Listener
    {
        static readonly object _recentEmojiIoLock = new object();

        /// <summary>
        /// Becomes true only when the delayed show in Toggle runs. The static observer reads it to
        /// decide Keyboard.Showing.
        /// </summary>
        static bool IsShowing { get; set; }

        static int _smallestKeyboardSize;
        static int _keyboardDefaultHeight;
        /// <summary>
        /// Panel height in pixels. The observer seeds it with the default, then replaces it with
        /// each new soft keyboard height it measures above the minimum.
        /// </summary>
        static int _keyboardHeight;
        /// <summary>
        /// Bottom inset seen on API 21 and later while no keyboard is up. It is subtracted so a
        /// navigation bar is not counted as keyboard height.
        /// </summary>
        static int _androidLNavigationBarHeight;
        /// <summary>
        /// Set once a real keyboard height has been measured. Only after that does closing the
        /// panel bring the soft keyboard back.
        /// </summary>
        static bool _keyboardHeightAdjusted;

        readonly View _keyboardView;
        readonly LinearLayout _keyboardPlaceholder;
        readonly EditText _messageBox;
        readonly Activity _context;
        readonly View _parentLayout;
        readonly Action<bool> _emojiKeyboardAction;

        /// <summary>
        /// Returns whether the panel was open, so a caller can tell whether anything was closed.
        /// </summary>
        public bool Close()
        {
            // Don't close if we're not open
            if (!IsShowing)
                return false;

            IsShowing = false;
            _keyboardPlaceholder.Visibility = ViewStates.Gone;
            _keyboardView.Visibility = ViewStates.Gone;
            _emojiKeyboardAction(false);

            return true;
        }

        void HideKeyboard()
        {
            AndroidUtils.HideKeyboard(_context, _context.Window);
        }

        void ShowKeyboard()
        {
            AndroidUtils.ShowKeyboard(_context, _messageBox);
        }

        /// <summary>
        /// Toggle the Emoji keyboard.
        /// </summary>
        public void Toggle()
        {
            if (!IsShowing)
            {
                // Hide soft keyboard
                HideKeyboard();

                // The panel is laid out 300 ms after the soft keyboard is asked to hide, so the
                // hide request has had time to take effect first.
                _keyboardPlaceholder.PostDelayed(() =>
                {
                    // Width -1 is MATCH_PARENT. The height is the last measured keyboard height,
                    // so the panel fills the space the soft keyboard used.
                    var p = new LinearLayout.LayoutParams(-1, _keyboardHeight);
                    _keyboardPlaceholder.LayoutParameters = p;
                    _keyboardPlaceholder.Visibility = ViewStates.Visible;
                    _keyboardView.Visibility = ViewStates.Visible;

                    // Update view
                    OnEmojiUpdated(null, null);

                    _emojiKeyboardAction(true);
                    IsShowing = true;
                }
                , 300);
            }
            else
            {
                // Close emoji keyboard
                _keyboardPlaceholder.Visibility = ViewStates.Gone;
                _keyboardView.Visibility = ViewStates.Gone;
                _emojiKeyboardAction(false);

                if (_keyboardHeightAdjusted)
                {
                    ShowKeyboard();
                }

                IsShowing = false;
            }
        }

        /// <summary>
        /// Attach emoji buttons to the context's view.
        /// </summary>
        /// <param name="parentLayout">The context's parent layout.</param>
        public EmojiKeyboard(Activity context, View parentLayout, EditText messageBox,
                             LinearLayout keyboardPlaceholer, Action<bool> emojiKeyboardAction)
        {
            _context = context;
            _parentLayout = parentLayout;
            _keyboardPlaceholder = keyboardPlaceholer;
            _emojiKeyboardAction = emojiKeyboardAction;
            _messageBox = messageBox;

            // Stays subscribed until Destroy removes it. Each update then redraws the panel while
            // it is open.
            Emoji.NotificationCenter.Handler += OnEmojiUpdated;

            Emoji.EmojiView v;

            if (AppCompatDelegate.DefaultNightMode == AppCompatDelegate.ModeNightYes)
                v = new Emoji.EmojiView(_context, true);
            else
                v = new Emoji.EmojiView(_context, false);

            v.setListener(this);
            _keyboardView = v;

            // The view starts with the placeholder's visibility, so the two are shown and hidden
            // together.
            _keyboardView.Visibility = _keyboardPlaceholder.Visibility;

            _keyboardPlaceholder.AddView(_keyboardView);

            // Delete old emojis
            try
            {
                // A failure here is only logged, and construction goes on either way.
                string emojiPath = AndroidPlatform.GetOldEmojisPath(context);
                if (Directory.Exists(emojiPath))
                    Directory.Delete(emojiPath, true);
            }
            catch (Exception ex)
            {
                Utils.DebugPrint("Failed to delete old emojis path: " + ex);
            }
        }

        public void OnEmojiUpdated(object sender, string e)
        {
            if (!IsShowing)
                return;

            try
            {
                (_keyboardView as Emoji.EmojiView).invalidateViews();
            }
            catch (Exception ex)
            {
                Utils.DebugPrint("Failed to invalidate emoji keyboard views: " + ex);
            }
        }

        public void Destroy()
        {
            Emoji.NotificationCenter.Handler -= OnEmojiUpdated;
            // The panel goes with the destroyed view.
            IsShowing = false;
        }

        /// <summary>
        /// Register screen height observer to get the keyboard height.
        /// </summary>
        /// <param name="parentLayout">The view to listen for size changes.</param>
        public static void RegisterKeyboardHeightObserver(View parentLayout, Func<EmojiKeyboard> getEmojiKeyboardInstance)
        {

            // Runs on every layout pass of the parent view. Each call to this method adds one more
            // handler.
            parentLayout.ViewTreeObserver.GlobalLayout += (sender, e) =>
            {
                Rect r = new Rect();

                parentLayout.GetWindowVisibleDisplayFrame(r);

                // These sizes are set lazily here because a context is needed to turn 230 and 200
                // into pixels through MediaUtils.GetPixels.
                if (_keyboardDefaultHeight == 0)
                    _keyboardDefaultHeight = MediaUtils.GetPixels(parentLayout.Context, 230);

                if (_keyboardHeight == 0)
                    _keyboardHeight = _keyboardDefaultHeight;

                if (_smallestKeyboardSize == 0)
                    _smallestKeyboardSize = MediaUtils.GetPixels(parentLayout.Context, 200);

                int screenHeight = parentLayout.RootView.Height;
                // diff is how much of the root view is covered at the bottom of the window, by the
                // soft keyboard and any navigation bar.
                int diff = screenHeight - r.Bottom;

                // A learned height taller than half the screen is dropped in favour of the
                // default.
                if (_keyboardDefaultHeight != _keyboardHeight && _keyboardHeight > screenHeight / 2)
                {
                    _keyboardHeight = _keyboardDefaultHeight;
                }

                if ((int)Build.VERSION.SdkInt >= 21)
                {
                    // Example: a 126 px navigation bar with no keyboard gives diff 126, which is
                    // at most the minimum, so 126 is stored. When a keyboard later makes diff 926,
                    // 126 is removed and 800 remains.
                    if (diff <= _smallestKeyboardSize)
                    {
                        _androidLNavigationBarHeight = diff;
                    }

                    if (_androidLNavigationBarHeight != 0)
                        diff -= _androidLNavigationBarHeight;
                }

                // With a panel height of 690, half is 345. diff 0 means no soft keyboard, so
                // Keyboard.Showing follows the panel; diff 800 means the soft keyboard is up. A
                // negative diff changes nothing.
                if (diff >= 0 && diff <= _keyboardHeight / 2)
                {
                    if (IsShowing)
                        Keyboard.Showing = true;
                    else
                        Keyboard.Showing = false;
                }
                else if (diff > _keyboardHeight / 2 && IsShowing)
                {
                    // The soft keyboard has come up over an open panel. When an instance is
                    // returned, Close clears IsShowing, so the check below sets Keyboard.Showing
                    // to true.
                    EmojiKeyboard emojiKeyboard = getEmojiKeyboardInstance();
                    if (emojiKeyboard != null)
                        emojiKeyboard.Close();

                    if (IsShowing)
                        Keyboard.Showing = false;
                    else
                        Keyboard.Showing = true;
                }
                else if (diff > _keyboardHeight / 2)
                {
                    if (IsShowing)
                        Keyboard.Showing = false;
                    else
                        Keyboard.Showing = true;
                }

                // Continuing the example, 800 exceeds the minimum and differs from 690. So 800
                // becomes the panel height and is marked as measured.
                if (diff > _smallestKeyboardSize)
                {
                    if (diff == _keyboardHeight)
                        return;

                    _keyboardHeight = diff;
                    _keyboardHeightAdjusted = true;
                }
            };
        }

        public bool onBackspace()
        {
            // On an empty box, returns false without sending any key.
            if (_messageBox.Length() == 0)
                return false;

            _messageBox.DispatchKeyEvent(new KeyEvent(KeyEventActions.Down, Keycode.Del));
            return true;
        }

        public void onEmojiSelected(string symbol)
        {
            // SelectionEnd is -1 when the box has no cursor, so the insert point is clamped to the
            // start.
            int i = _messageBox.SelectionEnd;

            if (i < 0)
                i = 0;

            try
            {
                // replaceEmoji turns the symbol into text sized from the box's font metrics. The
                // box's whole text is then replaced with the edited content.
                var charSequence = Emoji.Emoji.replaceEmoji(new Java.Lang.String(symbol), _messageBox.Paint.GetFontMetricsInt(), -1, null);
                _messageBox.SetText(_messageBox.EditableText.Insert(i, charSequence), TextView.BufferType.Editable);

                // The cursor moves to just after the inserted text. For example, a two-character
                // sequence inserted at 5 leaves it at 7.
                int j = i + charSequence.Length();
                _messageBox.SetSelection(j, j);
            }
            catch (System.Exception e) { Prilafen.Framework.Utils.DebugPrint($"{e}") ; }
        }
    }
}
