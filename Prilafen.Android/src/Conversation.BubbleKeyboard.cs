/*
 * Static helpers that build bot keyboards from a bubble's keyboard markup and show or hide them. A
 * custom keyboard goes into the conversation's shared container with a switch button, while an
 * inline keyboard goes into the container of a single bubble's view holder. Both paths clear their
 * container, place a new vertical LinearLayout in it, and pass the button rows and the delegate to
 * SetKeyboardView to fill it. Markup is applied only when the sending group's address matches the
 * bubble's address.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Support.V7.Widget;
using Android.Util;
using Android.Views;
using Android.Widget;
using Android.Webkit;
using Prilafen.Android.Common;
using Prilafen.Framework;
using Prilafen.Framework.Bots;
using Prilafen.Framework.Text;
using Prilafen.Framework.Bubbles;
using Debug = Android.OS.Debug;
using Message = Prilafen.Framework.Bubbles.Message;

namespace Prilafen.Android
{
    public partial class Conversation
    {
        public partial class BubbleKeyboard
        {
            /// <summary>
            /// Shows the custom keyboard; the switch button then carries the keyboard icon.
            /// </summary>
            public static void ShowCustomKeyboard(Conversation conversation)
            {
                conversation._botCustomKeyboardContainer.Visibility = ViewStates.Visible;

                conversation._botSwitchKeyboardIcon.SetImageResource(Resource.Drawable.ic_keyboard_24dp);

                conversation._botSwitchKeyboard.Visibility = ViewStates.Visible;
            }

            /// <summary>
            /// When displayBotSwitchKeyboard is true the switch button stays visible with the apps
            /// icon, so the user can bring the keyboard back; when false, both the keyboard and the
            /// switch button disappear.
            /// </summary>
            public static void HideCustomKeyboard(Conversation conversation, bool displayBotSwitchKeyboard)
            {
                conversation._botCustomKeyboardContainer.Visibility = ViewStates.Gone;

                if (displayBotSwitchKeyboard)
                {
                    conversation._botSwitchKeyboardIcon.SetImageResource(Resource.Drawable.ic_apps_24dp);

                    conversation._botSwitchKeyboard.Visibility = ViewStates.Visible;
                }
                else
                {
                    conversation._botSwitchKeyboard.Visibility = ViewStates.Gone;
                }
            }

            /// <summary>
            /// A null bubble is a no-op. Force-reply markup only adds a quote preview and leaves
            /// any custom keyboard as it is.
            /// </summary>
            public static void ApplyBubbleCustomKeyboardProperties(Activity context,
                IBubbleKeyboardDelegate bubbleKeyboardDelegate,
                BubbleGroup activeBubbleGroup, VisualBubble visualBubble, Conversation conversation)
            {
                if (visualBubble == null)
                {
                    return;
                }

                if (visualBubble.KeyboardMarkup is KeyboardMarkupForceReply)
                {
                    var bubbleQuoted = new BubbleQuoted(activeBubbleGroup, visualBubble);

                    conversation.AddPreviewQuote(bubbleQuoted);

                    return;
                }
                // if it's not so, we are dealing with a custom keyboard (bot).
                else if (visualBubble.KeyboardMarkup is KeyboardCustomMarkup custom)
                {
                    // Custom markup from a bubble whose address differs from the sending group's
                    // address is ignored, and the current keyboard state is left unchanged.
                    if (BubbleGroupManager.GetSending(activeBubbleGroup).Address != visualBubble.Address)
                    {
                        return;
                    }

                    var customKeyboardButtonRows = (visualBubble.KeyboardMarkup as KeyboardCustomMarkup).Rows;
                    // Empty or missing rows hide the keyboard and its switch button entirely.
                    if (customKeyboardButtonRows == null || customKeyboardButtonRows.Count == 0)
                    {
                        HideCustomKeyboard(conversation, false);

                        return;
                    }

                    // The container is emptied first so buttons from a previous bubble do not
                    // stack up under the new ones.
                    conversation._botCustomKeyboardContainer.RemoveAllViews();

                    LinearLayout root = new LinearLayout(context);
                    root.Orientation = Orientation.Vertical;

                    SetKeyboardView(root, bubbleKeyboardDelegate, activeBubbleGroup,
                        visualBubble, customKeyboardButtonRows);

                    conversation._botCustomKeyboardContainer.AddView(root,
                        LayoutHelper.CreateLinear(LayoutHelper.MATCH_PARENT, LayoutHelper.WRAP_CONTENT,
                            0, 0, 0, 0));

                    ShowCustomKeyboard(conversation);
                }
                else
                {
                    // Special bubbles, as the adapter decides, leave the keyboard untouched; any
                    // other bubble without keyboard markup hides it.
                    if (conversation.ConvoAdapter.IsSpecialBubble(visualBubble))
                    {
                        return;
                    }

                    HideCustomKeyboard(conversation, false);
                }
            }

            /// <summary>
            /// Every early return hides the holder's inline container, so a holder that earlier
            /// showed buttons does not keep them for a bubble without a usable inline keyboard.
            /// </summary>
            public static void ApplyBubbleInlineKeyboardProperties(Activity context,
                IBubbleKeyboardDelegate bubbleKeyboardDelegate,
                BubbleGroup activeBubbleGroup, VisualBubble visualBubble, ConversationAdapter.BubbleInfo bubbleHolder)
            {
                if (visualBubble.KeyboardMarkup == null)
                {
                    bubbleHolder.InlineKeyboardContainer.Visibility = ViewStates.Gone;

                    return;
                }

                // Bubbles whose address differs from the sending group have the container hidden,
                // so no inline buttons are built for them.
                if (BubbleGroupManager.GetSending(activeBubbleGroup).Address != visualBubble.Address)
                {
                    bubbleHolder.InlineKeyboardContainer.Visibility = ViewStates.Gone;

                    return;
                }

                // Markup of any other type, such as custom or force reply, is not drawn inline.
                var inline = visualBubble.KeyboardMarkup as KeyboardInlineMarkup;
                if (inline == null)
                {
                    bubbleHolder.InlineKeyboardContainer.Visibility = ViewStates.Gone;

                    return;
                }

                var inlineKeyboardButtonRows = inline.Rows;
                if (inlineKeyboardButtonRows == null || inlineKeyboardButtonRows.Count == 0)
                {
                    bubbleHolder.InlineKeyboardContainer.Visibility = ViewStates.Gone;

                    return;
                }

                // Old buttons are removed before the rebuilt layout is added and the container is
                // made visible.
                bubbleHolder.InlineKeyboardContainer.RemoveAllViews();

                LinearLayout root = new LinearLayout(context);
                root.Orientation = Orientation.Vertical;

                SetKeyboardView(root, bubbleKeyboardDelegate, activeBubbleGroup,
                    visualBubble, inlineKeyboardButtonRows);

                bubbleHolder.InlineKeyboardContainer.AddView(root,
                    LayoutHelper.CreateLinear(LayoutHelper.MATCH_PARENT, LayoutHelper.WRAP_CONTENT,
                        0, 0, 0, 0));

                bubbleHolder.InlineKeyboardContainer.Visibility = ViewStates.Visible;
            }
        }
    }
}
