/*
 * Sets a TextView's text from a message string, swapping emoji for images when that option is on
 * and the text is not null, and overlaying spans for any bubble markups. MarkupEmojiText turns
 * each known markup into a span over its offset and length. Mention spans open a user dialog, bot
 * command spans send the marked text to the current conversation, and URL spans launch a view
 * intent. Bold and italic spans only style the text.
 */
using Android.Content;
using Android.OS;
using Android.App;
using System.Collections.Generic;
using Android.Text;
using Android.Views;
using Android.Widget;

using Prilafen.Android.Common;
using Prilafen.Framework;
using Prilafen.Framework.Bots;

using Service = Prilafen.Framework.Service;

namespace Prilafen.Android
{
	public static partial class PrilafenExtensions
	{
		private static readonly int _emojiSize = -1;

		public static void SetEmojiTextWithMarkup (this TextView view, string information, ListView optionalListView = null, List<BubbleMarkup> bubbleMarkups = null, Activity markupActivity = null, Service markupService = null)
		{
			// The callback passed to replaceEmoji redraws either the whole list (posted to the
			// list's thread) or just this view. Exceptions inside it are swallowed.
			if (Extensions.IOsEmojisEnabled && information != null) {
				var emojiText = Emoji.Emoji.replaceEmoji (
					new Java.Lang.String (information), 
					view.Paint.GetFontMetricsInt(), 
					_emojiSize, 
					() => {
						try {
							if (optionalListView != null) {
								optionalListView.Post (() => { 
									try {
										optionalListView.InvalidateViews();
									}
									catch {}
								});
							}
							else {
								view.Invalidate ();
							}
						}
						catch {}
					});
				
				// Markups are applied to a builder over the emoji-replaced text, using the offsets
				// from the markup entries.
				if (bubbleMarkups != null && bubbleMarkups.Count > 0) {
					var spannableString = new SpannableStringBuilder (emojiText);
					MarkupEmojiText (
						spannableString, 
						bubbleMarkups, 
						markupActivity,
						markupService,
						information);
					
					view.SetText (spannableString, TextView.BufferType.Spannable);
				}

				else {	
					view.SetText (emojiText, TextView.BufferType.Spannable);
				}
			}

			// No emojis. But may still have markup.
			else if (bubbleMarkups != null && bubbleMarkups.Count > 0) {
				var spannableString = new SpannableStringBuilder (information);
				MarkupEmojiText (
					spannableString, 
					bubbleMarkups, 
					markupActivity,
					markupService,
					information);
				
				view.SetText (spannableString, TextView.BufferType.Spannable);
			}

			else {
				// Plain assignment: no emoji and no markup spans.
				view.Text = information;
			}
		}

		static void MarkupEmojiText (SpannableStringBuilder builder, List<BubbleMarkup> bubbleMarkups, Activity markupActivity, Service markupService, string information) 
		{
			// Shared by every mention span: the tapped address opens a user information dialog.
			// Nothing happens if the platform is not initialized or the dialog cannot be created.
			var setting = new System.Action<string> ((address) => {
				if (!Common.AndroidPlatform.Initialized)
					return;

				var ui = UserInformation.CreateDialog (markupActivity, markupService, address);
				if (ui == null) {
					return;
				}

				ui.Show ();
			});

			foreach (BubbleMarkup bubbleMarkup in bubbleMarkups) {
				
				MentionSpan markup = null;
				if (bubbleMarkup is BubbleMarkupMentionUsername) {
					markup = new MentionSpanUsername () {
						Address = bubbleMarkup.Address, 
						BubbleMarkupAction = setting
					};
				}
				else if (bubbleMarkup is BubbleMarkupMentionName) {		
					markup = new MentionSpanName () {
						Address = bubbleMarkup.Address, 
						BubbleMarkupAction = setting
					};
				}
				else if (bubbleMarkup is InputBubbleMarkupMentionName) {		
					markup = new MentionSpanName () {
						Address = bubbleMarkup.Address, 
						BubbleMarkupAction = setting
					};
				}
				else if (bubbleMarkup is BubbleMarkupBotCommand) {
					var action = new System.Action<string> ((ignored) => {
						var prilafen = PrilafenInstance.Prilafen;
						if (prilafen != null) {
							var conv = Conversation.Fetch (prilafen);
							if (conv != null) {
								if (information != null) {
									// Sends the text covered by the markup, taken from the
									// original string. For "hi /help" with offset 3 and length 5,
									// the command is "/help".
									var text = information.Substring (bubbleMarkup.Offset, bubbleMarkup.Length);
									conv.SendBotCommand (text);
								}
							}
						}
					});

					markup = new MentionSpanBotCommand () {
						BubbleMarkupAction = action
					};
				}
				else if (bubbleMarkup is BubbleMarkupBold) {
					markup = new MentionSpanBold ();
				}
				else if (bubbleMarkup is BubbleMarkupItalic) {
					markup = new MentionSpanItalic ();
				}
				else if (bubbleMarkup is BubbleMarkupTextUrl) {
					
					markup = new MentionSpanTextUrl () {
						Url = bubbleMarkup.Url,
						BubbleMarkupAction = new System.Action<string> ((url) => {
							Platform.LaunchViewIntent (url);
						})
					};
				}

				// Markup types not matched above get no span; ExclusiveExclusive keeps the span
				// from growing when text is inserted at either end.
				if (markup != null) {
					builder.SetSpan (
						markup, 
						bubbleMarkup.Offset, 
						bubbleMarkup.Offset + bubbleMarkup.Length,
						SpanTypes.ExclusiveExclusive);
				}
			}
		}
	}
}
