/*
 * Binds each position of the conversation list to a row view, picking the layout from the bubble
 * type that GetItemViewType reports and filling it from the bubble at that position. Most cases
 * reuse convertView only when the holder tagged on it has the expected class; otherwise they
 * inflate the layout and cache its child views in a new holder stored under Resource.Id.tagHolder.
 * The message cases also recolor a row when the group or service it was styled for has changed.
 * Transfer, crawl and thumbnail state lives on the bubbles, so a recycled row rejoins running work
 * by repointing progress bars and UpdateConvo callbacks. PostProcessView finishes every row.
 */
using System;
using System.Linq;
using Android.App;
using Android.OS;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Prilafen.Android.Common;
using Android.Content;
using Android.Net;
using System.Globalization;
using Prilafen.Framework;
using System.IO;
using Android.Graphics.Drawables;
using Android.Graphics;
using Android.Animation;
using Android.Views.Animations;
using Prilafen.Framework.Bubbles;
using Thought.vCards;
using Android.Support.V4.App;

namespace Prilafen.Android
{
    public partial class Conversation
    {
        public partial class ConversationAdapter : BaseAdapter<VisualBubble>
        {
            /// <summary>
            /// Called for each position the list draws. convertView is an older row offered for
            /// reuse and may be null, or it may carry a holder of another class. In that second
            /// case the case below drops it and inflates a fresh layout, so a row is never bound
            /// through a holder of the wrong type.
            /// </summary>
            public override View GetView(int position, View convertView, ViewGroup parent)
            {
                // Read once into a local so every branch and every closure created during this
                // call works with the same group. Recolor checks, link preview callbacks, download
                // helpers and quoting all receive this value rather than reading the field again.
                BubbleGroup group = _activeBubbleGroup;
                // The bubble drawn at this position; GetItemViewType reads the same position just
                // below, so both must see the same list contents for the chosen layout to match
                // the bubble's real class.
                VisualBubble item = Bubbles[position];
                // The view type decides which layout and holder class this call uses. Each case
                // still casts item with as, so a bubble whose class does not match its reported
                // type leaves the typed binding skipped rather than throwing at the cast.
                BubbleType myType = (BubbleType)GetItemViewType(position);
                switch (myType)
                {
                    // Incoming text rows: text with markup, an optional link preview fetched on
                    // demand, quoted content and an inline keyboard.
                    case BubbleType.TextBubbleIncoming:
                        {
                            // Starts as the recycled candidate; the loop below replaces it with a
                            // fresh inflation when it is null or carries a holder of another
                            // class.
                            View view = convertView;

                            // Assigned on every path that leaves the loop, so the code after the
                            // loop can use it without a null check.
                            TextBubbleIncomingHolder holder;

                            // Stays null unless SetBubbleColors runs during this call, which
                            // happens on a fresh inflation or after a group or service change.
                            // Link preview texts are recolored only when it has a value, so a row
                            // reused for the same group and service keeps the text colors it was
                            // given when it was last styled.
                            global::Android.Graphics.Color? newColor = null;

                            // Runs at most twice. A null view is inflated and always gets a new
                            // holder, which ends the loop; a recycled view whose tag is not a
                            // TextBubbleIncomingHolder is set to null, so the second pass
                            // inflates.
                            while (true)
                            {
                                if (view == null)
                                {
                                    // The layout is inflated without a parent. The returned root
                                    // is the row itself, and the holder below is built from its
                                    // children.
                                    view = ((Activity)_context.Activity).LayoutInflater.Inflate(Resource.Layout.TextBubbleIncoming, null);

                                    // Every child view is looked up once here so later rebinds of
                                    // this row skip FindViewById. The link preview children are
                                    // found inside the linkPreview container. Group and Service
                                    // record what the colors below were computed for, which the
                                    // recolor check after the loop compares against.
                                    holder = new TextBubbleIncomingHolder
                                    {
                                        ConversationRowBackground = view.FindViewById<RelativeLayout>(Resource.Id.bubbleRowBackground),
                                        MessageSide = view.FindViewById<LinearLayout>(Resource.Id.messageSide),
                                        MessageImage = view.FindViewById<ImageView>(Resource.Id.messageImage),
                                        MessagePane = view.FindViewById<LinearLayout>(Resource.Id.messagePane),
                                        TextPane = view.FindViewById<RelativeLayout>(Resource.Id.textPane),
                                        MessageText = view.FindViewById<TextView>(Resource.Id.messageText),
                                        InfoPane = view.FindViewById<LinearLayout>(Resource.Id.infoPane),
                                        MessageName = view.FindViewById<TextView>(Resource.Id.messageName),
                                        MessageDate = view.FindViewById<TextView>(Resource.Id.messageDate),
                                        MessageService = view.FindViewById<TextView>(Resource.Id.messageService),
                                        MessageServiceColor = view.FindViewById<CircularImageView>(Resource.Id.messageServiceColor),
                                        QuotedContainer = view.FindViewById<RelativeLayout>(Resource.Id.quotedContainer),
                                        QuotedText = view.FindViewById<TextView>(Resource.Id.quotedText),
                                        QuotedVerticalBar = view.FindViewById<LinearLayout>(Resource.Id.quotedVerticalBar),
                                        QuotedMediaIcon = view.FindViewById<ImageView>(Resource.Id.quotedMediaIcon),
                                        QuotedSubtext = view.FindViewById<TextView>(Resource.Id.quotedSubtext),
                                        QuotedThumbnail = view.FindViewById<ImageView>(Resource.Id.quotedThumbnail),
                                        QuotedThumbnailProgress = view.FindViewById<ProgressBar>(Resource.Id.quotedThumbnailProgress),
                                        InlineKeyboardContainer = view.FindViewById<FrameLayout>(Resource.Id.messageInlineKeyboard),
                                        LinkPreviewLayout = view.FindViewById<LinearLayout>(Resource.Id.linkPreview).FindViewById<LinearLayout>(Resource.Id.linkPreviewLayout),
                                        LinkPreviewTitle = view.FindViewById<LinearLayout>(Resource.Id.linkPreview).FindViewById<TextView>(Resource.Id.linkPreviewTitle),
                                        LinkPreviewDescription = view.FindViewById<LinearLayout>(Resource.Id.linkPreview).FindViewById<TextView>(Resource.Id.linkPreviewDescription),
                                        LinkPreviewUrl = view.FindViewById<LinearLayout>(Resource.Id.linkPreview).FindViewById<TextView>(Resource.Id.linkPreviewUrl),
                                        LinkPreviewImage = view.FindViewById<LinearLayout>(Resource.Id.linkPreview).FindViewById<ImageView>(Resource.Id.linkPreviewImage),
                                        Group = group
                                        , Service = item.Service
                                    };

                                    // Styles the new row for this group and bubble; the color it
                                    // returns is kept for the link preview texts further down.
                                    newColor = SetBubbleColors(group, item, holder);

                                    // Stores the holder under a dedicated key, which is what the
                                    // else branch reads back when this row is recycled.
                                    view.SetTag(Resource.Id.tagHolder, holder);
                                }
                                else
                                {
                                    // The as cast gives null when the row has no holder under this
                                    // key or holds a different holder class, which sends the loop
                                    // back to inflation.
                                    holder = view.GetTag(Resource.Id.tagHolder) as TextBubbleIncomingHolder;
                                }

                                if (holder != null)
                                {
                                    break;
                                }
                                // Discards the unusable recycled row so the next pass inflates a
                                // new one.
                                view = null;
                            }

                            // A recycled row keeps the colors it was styled with. For example, a
                            // row last used for a bubble of one service and now given a bubble of
                            // another service, or of another group, is restyled; a row reused for
                            // the same group and service skips SetBubbleColors and leaves newColor
                            // null.
                            if (holder.Group != group || holder.Service != item.Service)
                            {
                                // The holder's record is updated before recoloring so the next
                                // bind of this row compares against the current pair.
                                holder.Group = group;
                                holder.Service = item.Service;

                                newColor = SetBubbleColors(group, item, holder);
                            }


                            // When the item is not a TextBubble, text and link preview binding is
                            // skipped and only the shared helpers after this block run.
                            TextBubble bubble = item as TextBubble;

                            if (bubble != null)
                            {
                                // Only the first URL markup gets a preview. With no markups the
                                // null-conditional yields null and the preview is hidden below.
                                BubbleMarkupUrl urlMarkup = bubble.BubbleMarkups?.OfType<BubbleMarkupUrl>().FirstOrDefault();

                                // Without a connection the preview is hidden and no crawl is
                                // started, even if the markup already holds fetched data.
                                if (urlMarkup != null && HasInternet())
                                {
                                    // The preview starts hidden until a fetch has completed; the
                                    // title check that follows can still make it visible when a
                                    // title is already present.
                                    if (!urlMarkup.HasFetched)
                                    {
                                        holder.LinkPreviewLayout.Visibility = ViewStates.Gone;
                                    }

                                    // A null title means there is nothing to show. The three texts
                                    // are cleared so a recycled row does not keep the preview of
                                    // the bubble it showed before.
                                    if (urlMarkup.Title == null)
                                    {
                                        holder.LinkPreviewLayout.Visibility = ViewStates.Gone;

                                        holder.LinkPreviewTitle.Text = null;
                                        holder.LinkPreviewDescription.Text = null;
                                        holder.LinkPreviewUrl.Text = null;
                                    }
                                    else
                                    {
                                        // With a title the preview is shown, and title,
                                        // description and canonical URL go through the emoji-aware
                                        // setter.
                                        holder.LinkPreviewLayout.Visibility = ViewStates.Visible;
                                        holder.LinkPreviewTitle.SetEmojiText(urlMarkup.Title);
                                        holder.LinkPreviewDescription.SetEmojiText(urlMarkup.Description);
                                        holder.LinkPreviewUrl.SetEmojiText(urlMarkup.CannonicalUrl);

                                        // Recoloring happens only when this call restyled the row;
                                        // otherwise the preview texts keep their earlier colors.
                                        if (newColor != null)
                                        {
                                            holder.LinkPreviewTitle.SetTextColor(newColor.Value);
                                            holder.LinkPreviewUrl.SetTextColor(newColor.Value);
                                            holder.LinkPreviewDescription.SetTextColor(newColor.Value);
                                        }

                                        // The literal "none" marks a preview without an image and
                                        // hides the image view. Any other value, null included,
                                        // leaves the image visible and is handed to
                                        // GenericImageLoader.LoadPreview.
                                        if (urlMarkup.ImageUrl == "none")
                                        {
                                            holder.LinkPreviewImage.Visibility = ViewStates.Gone;
                                        }
                                        else
                                        {
                                            holder.LinkPreviewImage.Visibility = ViewStates.Visible;
                                            GenericImageLoader.LoadPreview(holder.LinkPreviewImage, urlMarkup.ImageUrl);
                                        }


                                        // The URL is read from the markup when the user taps, not
                                        // when the row is bound. It is copied into a local because
                                        // OpenLinkMarkup takes it by ref, so whatever that method
                                        // writes back changes only the local copy, never the
                                        // markup.
                                        Action openAction = () =>
                                        {
                                            string url = urlMarkup.Url;

                                            PrilafenExtensions.OpenLinkMarkup(_context.Activity, ref url);
                                        };

                                        // Both listeners are replaced on each bind that shows a
                                        // preview, so a recycled row opens this bubble's link and
                                        // not the link of the bubble it showed before.
                                        holder.LinkPreviewTitle.SetOnClickListener(new AndroidUtils.ButtonClicked(() => { openAction(); }));
                                        holder.LinkPreviewImage.SetOnClickListener(new AndroidUtils.ButtonClicked(() => { openAction(); }));
                                    }

                                    // A crawl starts only when the markup has a URL, no crawl is
                                    // running, none has finished and fewer than five attempts were
                                    // made. With CrawlAttempts at 4 one more crawl may start; at 5
                                    // none does. The counter is not changed here.
                                    if (urlMarkup.Url != null && !urlMarkup.IsFetching && !urlMarkup.HasFetched && urlMarkup.CrawlAttempts < 5)
                                    {
                                        // Marked before the crawl starts, so the next binds of
                                        // this bubble, for example while scrolling, see IsFetching
                                        // and do not start a second crawl for the same markup.
                                        urlMarkup.IsFetching = true;

                                        // A new crawler per request. The OnPreviewFinishedImpl
                                        // callback holds the markup, this adapter, the group and
                                        // the bubble, so the result lands on the markup object
                                        // rather than on a row that may be recycled by then;
                                        // position and the activity are passed along to
                                        // MakePreview.
                                        new Com.Prilafen.Link.Preview.TextCrawler()
                                           .MakePreview(new OnPreviewFinishedImpl(urlMarkup, this, group, item),
                                          urlMarkup.Url, position, _context.Activity);
                                    }
                                }
                                else
                                {
                                    // No URL markup, or no connection: the preview stays hidden
                                    // for this row.
                                    holder.LinkPreviewLayout.Visibility = ViewStates.Gone;
                                }


                                // The message text is drawn with emoji and the bubble's markups.
                                // The list view and the active group's service are passed in, and
                                // the service is read from the field, not from item.
                                PrilafenExtensions.SetEmojiTextWithMarkup(holder.MessageText, bubble.Message, _context._list, bubble.BubbleMarkups, _context.Activity, _activeBubbleGroup.Service);

                                // The shared link handler lets taps on links inside the text reach
                                // their targets.
                                holder.MessageText.MovementMethod = TextViewLinkHandler.Instance;
                                // Set after MovementMethod, because assigning a movement method on
                                // an Android TextView can make it focusable again. A focusable
                                // child in a list row keeps the row itself from receiving list
                                // clicks, so this order matters.
                                holder.MessageText.Focusable = false;
                                holder.MessageText.SetTextIsSelectable(false);
                            }

                            // Runs for every item of this type, even when it was not a TextBubble,
                            // after the content views have their final visibility.
                            ApplyBubbleContractionProperites(item, group, holder);

                            // Quoted content is filled in after the main text; ScrollToBubble is
                            // handed over so the quote can jump to the bubble it refers to.
                            BubbleQuoted.ApplyBubbleQuotedProperties(_context, item, group, holder, ScrollToBubble, _context._list);

                            // Only text rows get inline keyboard handling; the holder supplies the
                            // InlineKeyboardContainer found at inflation.
                            BubbleKeyboard.ApplyBubbleInlineKeyboardProperties(_context.Activity, _context, group, item, holder);

                            // Every case returns through PostProcessView, which receives the
                            // finished row and its bubble.
                            return PostProcessView(view, item);
                        }
                    // Outgoing text rows follow the incoming text path step for step; their layout
                    // has a status field where the incoming layout has a sender image.
                    case BubbleType.TextBubbleOutgoing:
                        {
                            View view = convertView;

                            TextBubbleOutgoingHolder holder;

                            // As in the incoming case, a value here means this call restyled the
                            // row and the preview texts must take the new color.
                            global::Android.Graphics.Color? newColor = null;

                            // Same two-pass loop: inflate on null, or drop a recycled row whose
                            // holder is not a TextBubbleOutgoingHolder.
                            while (true)
                            {
                                if (view == null)
                                {
                                    view = ((Activity)_context.Activity).LayoutInflater.Inflate(Resource.Layout.TextBubbleOutgoing, null);

                                    // MessageStatus replaces the incoming MessageImage; all other
                                    // lookups, the link preview children included, match the
                                    // incoming text holder.
                                    holder = new TextBubbleOutgoingHolder
                                    {
                                        ConversationRowBackground = view.FindViewById<RelativeLayout>(Resource.Id.bubbleRowBackground),
                                        MessageSide = view.FindViewById<LinearLayout>(Resource.Id.messageSide),
                                        MessageStatus = view.FindViewById<TextView>(Resource.Id.messageStatus),
                                        MessagePane = view.FindViewById<LinearLayout>(Resource.Id.messagePane),
                                        TextPane = view.FindViewById<RelativeLayout>(Resource.Id.textPane),
                                        MessageText = view.FindViewById<TextView>(Resource.Id.messageText),
                                        InfoPane = view.FindViewById<LinearLayout>(Resource.Id.infoPane),
                                        MessageName = view.FindViewById<TextView>(Resource.Id.messageName),
                                        MessageDate = view.FindViewById<TextView>(Resource.Id.messageDate),
                                        MessageService = view.FindViewById<TextView>(Resource.Id.messageService),
                                        MessageServiceColor = view.FindViewById<CircularImageView>(Resource.Id.messageServiceColor),
                                        QuotedContainer = view.FindViewById<RelativeLayout>(Resource.Id.quotedContainer),
                                        QuotedText = view.FindViewById<TextView>(Resource.Id.quotedText),
                                        QuotedVerticalBar = view.FindViewById<LinearLayout>(Resource.Id.quotedVerticalBar),
                                        QuotedMediaIcon = view.FindViewById<ImageView>(Resource.Id.quotedMediaIcon),
                                        QuotedSubtext = view.FindViewById<TextView>(Resource.Id.quotedSubtext),
                                        QuotedThumbnail = view.FindViewById<ImageView>(Resource.Id.quotedThumbnail),
                                        QuotedThumbnailProgress = view.FindViewById<ProgressBar>(Resource.Id.quotedThumbnailProgress),
                                        InlineKeyboardContainer = view.FindViewById<FrameLayout>(Resource.Id.messageInlineKeyboard),
                                        LinkPreviewLayout = view.FindViewById<LinearLayout>(Resource.Id.linkPreview).FindViewById<LinearLayout>(Resource.Id.linkPreviewLayout),
                                        LinkPreviewTitle = view.FindViewById<LinearLayout>(Resource.Id.linkPreview).FindViewById<TextView>(Resource.Id.linkPreviewTitle),
                                        LinkPreviewDescription = view.FindViewById<LinearLayout>(Resource.Id.linkPreview).FindViewById<TextView>(Resource.Id.linkPreviewDescription),
                                        LinkPreviewUrl = view.FindViewById<LinearLayout>(Resource.Id.linkPreview).FindViewById<TextView>(Resource.Id.linkPreviewUrl),
                                        LinkPreviewImage = view.FindViewById<LinearLayout>(Resource.Id.linkPreview).FindViewById<ImageView>(Resource.Id.linkPreviewImage),
                                        Group = group
                                        , Service = item.Service
                                    };

                                    newColor = SetBubbleColors(group, item, holder);

                                    view.SetTag(Resource.Id.tagHolder, holder);
                                }
                                else
                                {
                                    // Null here when the recycled row belongs to another row type,
                                    // which leads to a fresh inflation on the next pass.
                                    holder = view.GetTag(Resource.Id.tagHolder) as TextBubbleOutgoingHolder;
                                }

                                if (holder != null)
                                {
                                    break;
                                }
                                view = null;
                            }

                            // Restyles only when the group or service differs from what the holder
                            // last recorded.
                            if (holder.Group != group || holder.Service != item.Service)
                            {
                                holder.Group = group;
                                holder.Service = item.Service;

                                newColor = SetBubbleColors(group, item, holder);
                            }


                            TextBubble bubble = item as TextBubble;

                            if (bubble != null)
                            {
                                BubbleMarkupUrl urlMarkup = bubble.BubbleMarkups?.OfType<BubbleMarkupUrl>().FirstOrDefault();

                                // The link preview runs only with a URL markup and a connection;
                                // otherwise it is hidden in the else branch.
                                if (urlMarkup != null && HasInternet())
                                {
                                    // Hidden until a fetch completes; a present title still shows
                                    // it in the branch that follows.
                                    if (!urlMarkup.HasFetched)
                                    {
                                        holder.LinkPreviewLayout.Visibility = ViewStates.Gone;
                                    }

                                    // Texts are cleared along with hiding so no earlier preview
                                    // survives in a recycled row.
                                    if (urlMarkup.Title == null)
                                    {
                                        holder.LinkPreviewLayout.Visibility = ViewStates.Gone;

                                        holder.LinkPreviewTitle.Text = null;
                                        holder.LinkPreviewDescription.Text = null;
                                        holder.LinkPreviewUrl.Text = null;
                                    }
                                    else
                                    {
                                        holder.LinkPreviewLayout.Visibility = ViewStates.Visible;
                                        holder.LinkPreviewTitle.SetEmojiText(urlMarkup.Title);
                                        holder.LinkPreviewDescription.SetEmojiText(urlMarkup.Description);
                                        holder.LinkPreviewUrl.SetEmojiText(urlMarkup.CannonicalUrl);

                                        if (newColor != null)
                                        {
                                            holder.LinkPreviewTitle.SetTextColor(newColor.Value);
                                            holder.LinkPreviewUrl.SetTextColor(newColor.Value);
                                            holder.LinkPreviewDescription.SetTextColor(newColor.Value);
                                        }

                                        // "none" hides the preview image; other values, null
                                        // included, go to the loader.
                                        if (urlMarkup.ImageUrl == "none")
                                        {
                                            holder.LinkPreviewImage.Visibility = ViewStates.Gone;
                                        }
                                        else
                                        {
                                            holder.LinkPreviewImage.Visibility = ViewStates.Visible;
                                            GenericImageLoader.LoadPreview(holder.LinkPreviewImage, urlMarkup.ImageUrl);
                                        }

                                        // Reads the URL at tap time and passes a local copy by
                                        // ref, so the markup's own Url is never rewritten by
                                        // OpenLinkMarkup.
                                        Action openAction = () =>
                                        {
                                            string url = urlMarkup.Url;

                                            PrilafenExtensions.OpenLinkMarkup(_context.Activity, ref url);
                                        };

                                        holder.LinkPreviewTitle.SetOnClickListener(new AndroidUtils.ButtonClicked(() => { openAction(); }));
                                        holder.LinkPreviewImage.SetOnClickListener(new AndroidUtils.ButtonClicked(() => { openAction(); }));
                                    }

                                    // Same crawl gate as for incoming text: URL present, not
                                    // fetching, not fetched, fewer than five attempts.
                                    if (urlMarkup.Url != null && !urlMarkup.IsFetching && !urlMarkup.HasFetched && urlMarkup.CrawlAttempts < 5)
                                    {
                                        // Set before MakePreview so binds that happen while the
                                        // crawl runs do not start another one.
                                        urlMarkup.IsFetching = true;

                                        new Com.Prilafen.Link.Preview.TextCrawler()
                                            .MakePreview(new OnPreviewFinishedImpl(urlMarkup, this, group, item),
                                                               urlMarkup.Url, position, _context.Activity);
                                    }
                                }
                                else
                                {
                                    holder.LinkPreviewLayout.Visibility = ViewStates.Gone;
                                }


                                // Markup-aware text with emoji; links inside it become clickable
                                // through the handler set next.
                                PrilafenExtensions.SetEmojiTextWithMarkup(holder.MessageText, bubble.Message, _context._list, bubble.BubbleMarkups, _context.Activity, _activeBubbleGroup.Service);

                                holder.MessageText.MovementMethod = TextViewLinkHandler.Instance;

                                // Kept after the MovementMethod assignment, which can turn
                                // focusability back on; the row needs to stay clickable as a
                                // whole.
                                holder.MessageText.Focusable = false;
                                holder.MessageText.SetTextIsSelectable(false);
                            }

                            // Shared finishing steps, run for every outgoing text row whether or
                            // not the cast succeeded.
                            ApplyBubbleContractionProperites(item, group, holder);

                            BubbleQuoted.ApplyBubbleQuotedProperties(_context, item, group, holder, ScrollToBubble, _context._list);

                            // Inline keyboards are set up for text rows only, incoming and
                            // outgoing alike.
                            BubbleKeyboard.ApplyBubbleInlineKeyboardProperties(_context.Activity, _context, group, item, holder);

                            return PostProcessView(view, item);
                        }
                    // Incoming image rows: still or animated photo, caption, download button or
                    // progress, and rounded clipping for photo-only bubbles.
                    case BubbleType.ImageBubbleIncoming:
                        {
                            View view = convertView;

                            ImageBubbleIncomingHolder holder;

                            // Two-pass loop as in the text cases; image holders carry no link
                            // preview views, so no color value is kept.
                            while (true)
                            {
                                if (view == null)
                                {
                                    view = ((Activity)_context.Activity).LayoutInflater.Inflate(Resource.Layout.ImageBubbleIncoming, null);

                                    // The holder keeps the still ImageView and the
                                    // SimpleDraweeView used for animated images side by side, plus
                                    // the download button and progress bar and the thumbnail
                                    // progress bar that the rounding check reads later.
                                    holder = new ImageBubbleIncomingHolder
                                    {
                                        ConversationRowBackground = view.FindViewById<RelativeLayout>(Resource.Id.bubbleRowBackground),
                                        MessageSide = view.FindViewById<LinearLayout>(Resource.Id.messageSide),
                                        MessageImage = view.FindViewById<ImageView>(Resource.Id.messageImage),
                                        MessagePane = view.FindViewById<LinearLayout>(Resource.Id.messagePane),
                                        TextPane = view.FindViewById<RelativeLayout>(Resource.Id.textPane),
                                        MessagePhoto = view.FindViewById<ImageView>(Resource.Id.messagePhoto),
                                        MessagePhotoAnimated = view.FindViewById<Com.Facebook.Drawee.View.SimpleDraweeView>(Resource.Id.messagePhotoAnimated),
                                        MessagePhotoContainer = view.FindViewById<RelativeLayout>(Resource.Id.messagePhotoContainer),
                                        InfoPane = view.FindViewById<LinearLayout>(Resource.Id.infoPane),
                                        MessageName = view.FindViewById<TextView>(Resource.Id.messageName),
                                        MessageDate = view.FindViewById<TextView>(Resource.Id.messageDate),
                                        MessageService = view.FindViewById<TextView>(Resource.Id.messageService),
                                        MessageServiceColor = view.FindViewById<CircularImageView>(Resource.Id.messageServiceColor),
                                        MessageDownloadDownload = view.FindViewById<Button>(Resource.Id.messageDownloadDownload),
                                        MessageDownloadProgress = view.FindViewById<ProgressBar>(Resource.Id.messageDownloadProgress),
                                        QuotedContainer = view.FindViewById<RelativeLayout>(Resource.Id.quotedContainer),
                                        QuotedVerticalBar = view.FindViewById<LinearLayout>(Resource.Id.quotedVerticalBar),
                                        QuotedText = view.FindViewById<TextView>(Resource.Id.quotedText),
                                        QuotedMediaIcon = view.FindViewById<ImageView>(Resource.Id.quotedMediaIcon),
                                        QuotedSubtext = view.FindViewById<TextView>(Resource.Id.quotedSubtext),
                                        QuotedThumbnail = view.FindViewById<ImageView>(Resource.Id.quotedThumbnail),
                                        MessageThumbnailProgress = view.FindViewById<ProgressBar>(Resource.Id.messageThumbnailProgress),
                                        QuotedThumbnailProgress = view.FindViewById<ProgressBar>(Resource.Id.quotedThumbnailProgress),
                                        MessageCaption = view.FindViewById<TextView>(Resource.Id.messageCaption),
                                        Group = group
                                        , Service = item.Service
                                    };

                                    // The returned color is ignored here, since image rows have no
                                    // link preview texts to tint.
                                    SetBubbleColors(group, item, holder);

                                    view.SetTag(Resource.Id.tagHolder, holder);
                                }
                                else
                                {
                                    // Only an ImageBubbleIncomingHolder lets the recycled row be
                                    // reused.
                                    holder = view.GetTag(Resource.Id.tagHolder) as ImageBubbleIncomingHolder;
                                }

                                if (holder != null)
                                {
                                    break;
                                }
                                view = null;
                            }

                            // Recolors when the row was styled for another group or service.
                            if (holder.Group != group || holder.Service != item.Service)
                            {
                                holder.Group = group;
                                holder.Service = item.Service;

                                SetBubbleColors(group, item, holder);
                            }


                            // When the item is not an ImageBubble, photo, caption and download
                            // binding are all skipped, and the rounding check below works with
                            // whatever visibility the row already had.
                            ImageBubble bubble = item as ImageBubble;

                            if (bubble != null)
                            {
                                // Puts the still photo in front and hides the animated view; it is
                                // called on both branches of the animation check below.
                                Action mediaPhotoSetup = () =>
                                {
                                holder.MessagePhoto.Visibility = ViewStates.Visible;
                                holder.MessagePhotoAnimated.Visibility = ViewStates.Gone;
                            };

                                // Each bind starts from the still photo shown and the animated
                                // view hidden, so a recycled row that last showed an animation
                                // falls back unless this bubble's own animation file is found.
                                holder.MessagePhoto.Visibility = ViewStates.Visible;
                                holder.MessagePhotoAnimated.Visibility = ViewStates.Gone;

                                // Animated bubbles still start on the still photo; the animated
                                // view is shown only when the image is a local path that exists on
                                // disk.
                                if (bubble.IsAnimated)
                                {
                                    mediaPhotoSetup();

                                    // Link-type animated images, or ones whose file is missing,
                                    // stay on the still photo until a local file exists.
                                    if (bubble.ImageType == ImageBubble.Type.Path && bubble.IsAnimated && File.Exists(bubble.ImagePath))
                                    {
                                        holder.MessagePhotoAnimated.Visibility = ViewStates.Visible;
                                        // Shown and raised above the still photo in its container.
                                        holder.MessagePhotoAnimated.BringToFront();

                                        // The animated view is sized from the thumbnail bytes
                                        // before loading, so it takes its final size while the
                                        // file is still being read.
                                        BubbleImageLoader.CalculateAndSetSize(holder.MessagePhotoAnimated, bubble.ThumbnailBytes, true);

                                        // Loads the animation from the file path found to exist
                                        // just above.
                                        ImageLoader.Load(holder.MessagePhotoAnimated, bubble.ImagePath, ImageLoader.LoadType.File);
                                    }
                                }
                                else
                                {
                                    mediaPhotoSetup();
                                }

                                // The photo shows the bubble's thumbnail, or fetches it.
                                new BubbleScope(this, group, bubble, holder).LoadIncomingThumbnail();

                                // A caption shows only when non-empty; it gets the same emoji,
                                // markup and link handling as message text.
                                if (!string.IsNullOrEmpty(bubble.Caption))
                                {
                                    holder.MessageCaption.Visibility = ViewStates.Visible;
                                    PrilafenExtensions.SetEmojiTextWithMarkup(holder.MessageCaption, bubble.Caption, _context._list, bubble.BubbleMarkups, _context.Activity, _activeBubbleGroup.Service);
                                    holder.MessageCaption.MovementMethod = TextViewLinkHandler.Instance;

                                    // Set after the movement method for the same reason as message
                                    // text: the caption must not take focus from the row.
                                    holder.MessageCaption.Focusable = false;
                                    holder.MessageCaption.SetTextIsSelectable(false);
                                }
                                else
                                {
                                    // Hidden when there is no caption, which the rounding check
                                    // below treats as one of its conditions.
                                    holder.MessageCaption.Visibility = ViewStates.Gone;
                                }

                                // For image rows the shared helpers run only when the cast
                                // succeeded.
                                ApplyBubbleContractionProperites(item, group, holder);

                                BubbleQuoted.ApplyBubbleQuotedProperties(_context, item, group, holder, ScrollToBubble, _context._list);
                            }

                            // Download state follows from bubble.Transfer: null means nothing is
                            // running for this bubble, anything else means a transfer already
                            // exists.
                            if (bubble != null)
                            {
                                // No transfer yet: the row offers one only for link images when an
                                // activity is attached and a connection exists.
                                if (bubble.Transfer == null)
                                {
                                    // Link images live remotely; path images need no download, and
                                    // being offline also leads to the hidden-controls branch.
                                    if (bubble.ImageType == ImageBubble.Type.Link && _context != null && _context.Activity != null && HasInternet())
                                    {
                                        // Wraps DownloadMediaBubble so both the automatic and the
                                        // manual route start the same download.
                                        Action download = () =>
                                        {
                                            DownloadMediaBubble(bubble);
                                        };

                                        // With the global AutoDownload setting on and the bubble
                                        // allowing it, the download starts right away during
                                        // binding and the download views are left untouched.
                                        if (Statics.Settings.AutoDownload && bubble.CanAutoDownload())
                                        {
                                            download();
                                        }
                                        else
                                        {
                                            // Manual route: progress is hidden and reset to zero
                                            // so a recycled row shows no old progress, and the
                                            // button starts the download on tap.
                                            holder.MessageDownloadProgress.Visibility = ViewStates.Gone;
                                            holder.MessageDownloadProgress.Progress = 0;
                                            holder.MessageDownloadDownload.Visibility = ViewStates.Visible;
                                            holder.MessageDownloadDownload.SetOnClickListener(new AndroidUtils.ButtonClicked(() => { download(); }));
                                        }
                                    }
                                    else
                                    {
                                        // Nothing to download, or no way to: both controls are
                                        // hidden and the progress is zeroed.
                                        holder.MessageDownloadDownload.Visibility = ViewStates.Gone;
                                        holder.MessageDownloadProgress.Visibility = ViewStates.Gone;
                                        holder.MessageDownloadProgress.Progress = 0;
                                    }
                                }
                                else
                                {
                                    // A transfer exists, so the button goes away and its progress
                                    // bar is shown.
                                    holder.MessageDownloadDownload.Visibility = ViewStates.Gone;
                                    holder.MessageDownloadProgress.Visibility = ViewStates.Visible;

                                    // Only a MediaDownloader is repointed; the progress bar is
                                    // still shown for any other transfer type.
                                    MediaDownloader progress = bubble.Transfer as MediaDownloader;

                                    if (progress != null)
                                    {
                                        // The downloader outlives the row that started it.
                                        // Pointing its callback, context and progress bar at this
                                        // row makes further progress show on the row that now
                                        // displays this bubble.
                                        progress.UpdateConvo = () => { UpdateConvo(); };
                                        progress.Context = _context.Activity;
                                        progress.ProgressBar = holder.MessageDownloadProgress;
                                    }
                                }
                            }

                            // ClipToOutline exists from API level 21, so older devices skip
                            // rounding entirely and keep the layout's default look.
                            if ((int)Build.VERSION.SdkInt >= 21)
                            {
                                // Rounding applies only when the photo is all the bubble shows: no
                                // quote, caption, download controls or thumbnail progress, with
                                // the still photo visible.
                                if (holder.QuotedContainer.Visibility == ViewStates.Gone &&
                                    holder.MessageCaption.Visibility == ViewStates.Gone &&
                                    holder.MessageDownloadDownload.Visibility == ViewStates.Gone &&
                                    holder.MessageDownloadProgress.Visibility == ViewStates.Gone &&
                                    holder.MessageThumbnailProgress.Visibility == ViewStates.Gone &&
                                    holder.MessagePhoto.Visibility == ViewStates.Visible)
                                {
                                    // A black fill with alpha 0 is invisible, but as a background
                                    // it gives the view an outline with corner radius
                                    // GetPixels(20), and ClipToOutline clips the photo to that
                                    // outline.
                                    GradientDrawable drawable = new GradientDrawable();

                                    drawable.SetColor((int)global::Android.Graphics.Color.Black);
                                    drawable.SetAlpha(0);
                                    drawable.SetCornerRadius(GetPixels(20));

                                    // One drawable is shared by the still and the animated view so
                                    // both clip to the same rounded shape.
                                    holder.MessagePhoto.Background = drawable;
                                    holder.MessagePhoto.ClipToOutline = true;

                                    holder.MessagePhotoAnimated.Background = drawable;
                                    holder.MessagePhotoAnimated.ClipToOutline = true;

                                    // Zero padding lets the clipped photo reach the bubble edges.
                                    holder.TextPane.SetPadding(0, 0, 0, 0);
                                }
                                else
                                {
                                    // Any other content drops the background and the clipping on
                                    // the still photo and restores a padding of GetPixels(10) on
                                    // each side, undoing what a recycled row may have had.
                                    holder.MessagePhoto.Background = null;
                                    holder.MessagePhoto.ClipToOutline = false;

                                    holder.MessagePhotoAnimated.Background = null;
                                    holder.MessagePhotoAnimated.ClipToOutline = true;

                                    holder.TextPane.SetPadding(GetPixels(10), GetPixels(10), GetPixels(10), GetPixels(10));
                                }
                            }

                            // Finished row handed to PostProcessView.
                            return PostProcessView(view, item);
                        }
                    // Outgoing image rows add a send status and one layout that groups the
                    // download controls; downloads are offered only once the bubble is delivered
                    // or failed.
                    case BubbleType.ImageBubbleOutgoing:
                        {
                            View view = convertView;

                            ImageBubbleOutgoingHolder holder;

                            // Two-pass loop keyed on ImageBubbleOutgoingHolder.
                            while (true)
                            {
                                if (view == null)
                                {
                                    view = ((Activity)_context.Activity).LayoutInflater.Inflate(Resource.Layout.ImageBubbleOutgoing, null);

                                    // Unlike the incoming holder it has MessageStatus and
                                    // MessageDownloadLayout, the container whose visibility the
                                    // rounding check reads.
                                    holder = new ImageBubbleOutgoingHolder
                                    {
                                        ConversationRowBackground = view.FindViewById<RelativeLayout>(Resource.Id.bubbleRowBackground),
                                        MessageSide = view.FindViewById<LinearLayout>(Resource.Id.messageSide),
                                        MessageImage = view.FindViewById<ImageView>(Resource.Id.messageImage),
                                        MessagePane = view.FindViewById<LinearLayout>(Resource.Id.messagePane),
                                        TextPane = view.FindViewById<RelativeLayout>(Resource.Id.textPane),
                                        MessagePhoto = view.FindViewById<ImageView>(Resource.Id.messagePhoto),
                                        MessagePhotoAnimated = view.FindViewById<Com.Facebook.Drawee.View.SimpleDraweeView>(Resource.Id.messagePhotoAnimated),
                                        MessagePhotoContainer = view.FindViewById<RelativeLayout>(Resource.Id.messagePhotoContainer),
                                        InfoPane = view.FindViewById<LinearLayout>(Resource.Id.infoPane),
                                        MessageName = view.FindViewById<TextView>(Resource.Id.messageName),
                                        MessageDate = view.FindViewById<TextView>(Resource.Id.messageDate),
                                        MessageService = view.FindViewById<TextView>(Resource.Id.messageService),
                                        MessageServiceColor = view.FindViewById<CircularImageView>(Resource.Id.messageServiceColor),
                                        MessageStatus = view.FindViewById<TextView>(Resource.Id.messageStatus),
                                        MessageDownloadDownload = view.FindViewById<Button>(Resource.Id.messageDownloadDownload),
                                        MessageDownloadProgress = view.FindViewById<ProgressBar>(Resource.Id.messageDownloadProgress),
                                        MessageDownloadLayout = view.FindViewById<LinearLayout>(Resource.Id.messageDownloadLayout),
                                        MessageThumbnailProgress = view.FindViewById<ProgressBar>(Resource.Id.messageThumbnailProgress),
                                        QuotedContainer = view.FindViewById<RelativeLayout>(Resource.Id.quotedContainer),
                                        QuotedVerticalBar = view.FindViewById<LinearLayout>(Resource.Id.quotedVerticalBar),
                                        QuotedText = view.FindViewById<TextView>(Resource.Id.quotedText),
                                        QuotedMediaIcon = view.FindViewById<ImageView>(Resource.Id.quotedMediaIcon),
                                        QuotedSubtext = view.FindViewById<TextView>(Resource.Id.quotedSubtext),
                                        QuotedThumbnail = view.FindViewById<ImageView>(Resource.Id.quotedThumbnail),
                                        QuotedThumbnailProgress = view.FindViewById<ProgressBar>(Resource.Id.quotedThumbnailProgress),
                                        MessageCaption = view.FindViewById<TextView>(Resource.Id.messageCaption),
                                        Group = group
                                        , Service = item.Service
                                    };

                                    // The returned color is not used by image rows.
                                    SetBubbleColors(group, item, holder);

                                    view.SetTag(Resource.Id.tagHolder, holder);
                                }
                                else
                                {
                                    holder = view.GetTag(Resource.Id.tagHolder) as ImageBubbleOutgoingHolder;
                                }

                                if (holder != null)
                                {
                                    break;
                                }
                                view = null;
                            }

                            // Restyle only when group or service changed since this holder was
                            // last styled.
                            if (holder.Group != group || holder.Service != item.Service)
                            {
                                holder.Group = group;
                                holder.Service = item.Service;

                                SetBubbleColors(group, item, holder);
                            }


                            // Without an ImageBubble, photo, download and caption binding is
                            // skipped, while the shared helpers below still run.
                            ImageBubble bubble = item as ImageBubble;

                            if (bubble != null)
                            {
                                Action mediaPhotoSetup = () =>
                                {
                                holder.MessagePhoto.Visibility = ViewStates.Visible;
                                holder.MessagePhotoAnimated.Visibility = ViewStates.Gone;
                            };

                                // Reset to the still photo on every bind so an animation left over
                                // in a recycled row does not carry over.
                                holder.MessagePhoto.Visibility = ViewStates.Visible;
                                holder.MessagePhotoAnimated.Visibility = ViewStates.Gone;

                                // Only animated bubbles with an existing local file switch to the
                                // animated view.
                                if (bubble.IsAnimated)
                                {
                                    mediaPhotoSetup();

                                    if (bubble.ImageType == ImageBubble.Type.Path && bubble.IsAnimated && File.Exists(bubble.ImagePath))
                                    {
                                        holder.MessagePhotoAnimated.Visibility = ViewStates.Visible;
                                        holder.MessagePhotoAnimated.BringToFront();

                                        // Sizes the animated view from the thumbnail bytes before
                                        // the file loads.
                                        BubbleImageLoader.CalculateAndSetSize(holder.MessagePhotoAnimated, bubble.ThumbnailBytes, true);

                                        ImageLoader.Load(holder.MessagePhotoAnimated, bubble.ImagePath, ImageLoader.LoadType.File);
                                    }
                                }
                                else
                                {
                                    mediaPhotoSetup();
                                }

                                // The outgoing thumbnail path; the incoming case calls
                                // LoadIncomingThumbnail instead.
                                new BubbleScope(this, group, bubble, holder).LoadOutgoingThumbnail();

                                // Downloads are considered only for delivered or failed bubbles.
                                // Any other status clears bubble.Transfer and hides the download
                                // controls, so a bubble still being sent shows none.
                                if (bubble.Status == Bubble.BubbleStatus.Delivered || bubble.Status == Bubble.BubbleStatus.Failure)
                                {
                                    // Only link images can be downloaded; a delivered path image
                                    // clears its transfer below.
                                    if (bubble.ImageType == ImageBubble.Type.Link)
                                    {
                                        if (bubble.Transfer == null)
                                        {
                                            // Needs an attached activity and a connection;
                                            // otherwise the download layout is hidden.
                                            if (bubble.ImageType == ImageBubble.Type.Link && _context != null && _context.Activity != null && HasInternet())
                                            {
                                                Action download = () =>
                                                {
                                                    DownloadMediaBubble(bubble);
                                                };

                                                // Auto-download starts at once during binding; the
                                                // row's download views are left as they were.
                                                if (Statics.Settings.AutoDownload && bubble.CanAutoDownload())
                                                {
                                                    download();
                                                }
                                                else
                                                {
                                                    // Manual route: the grouped layout and its button
                                                    // are shown, progress hidden, and the button starts
                                                    // the download.
                                                    holder.MessageDownloadLayout.Visibility = ViewStates.Visible;
                                                    holder.MessageDownloadDownload.SetOnClickListener(new AndroidUtils.ButtonClicked(download));
                                                    holder.MessageDownloadDownload.Visibility = ViewStates.Visible;
                                                    holder.MessageDownloadProgress.Visibility = ViewStates.Gone;
                                                }
                                            }
                                            else
                                            {
                                                // Offline or without an activity: no download
                                                // controls.
                                                holder.MessageDownloadLayout.Visibility = ViewStates.Gone;
                                            }
                                        }
                                        else
                                        {
                                            // A transfer exists: the button is hidden and the
                                            // progress bar in the shown layout takes over.
                                            holder.MessageDownloadLayout.Visibility = ViewStates.Visible;
                                            holder.MessageDownloadDownload.Visibility = ViewStates.Gone;
                                            holder.MessageDownloadProgress.Visibility = ViewStates.Visible;

                                            MediaDownloader progress = bubble.Transfer as MediaDownloader;

                                            // A MediaDownloader is pointed at this row's bar and
                                            // update callback so progress continues on the row now
                                            // showing the bubble.
                                            if (progress != null)
                                            {
                                                progress.UpdateConvo = () => { UpdateConvo(); };
                                                progress.Context = _context.Activity;
                                                progress.ProgressBar = holder.MessageDownloadProgress;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Delivered or failed, but not a link image: nothing
                                        // remains to transfer, so the reference is dropped.
                                        bubble.Transfer = null;
                                        holder.MessageDownloadLayout.Visibility = ViewStates.Gone;
                                    }
                                }
                                else
                                {
                                    // Every other status, sending included, clears the transfer
                                    // and hides the controls.
                                    bubble.Transfer = null;
                                    holder.MessageDownloadLayout.Visibility = ViewStates.Gone;
                                }

                                // Caption handling matches the incoming image case: shown with
                                // markup when non-empty, otherwise hidden.
                                if (!string.IsNullOrEmpty(bubble.Caption))
                                {
                                    holder.MessageCaption.Visibility = ViewStates.Visible;
                                    PrilafenExtensions.SetEmojiTextWithMarkup(holder.MessageCaption, bubble.Caption, _context._list, bubble.BubbleMarkups, _context.Activity, _activeBubbleGroup.Service);
                                    holder.MessageCaption.MovementMethod = TextViewLinkHandler.Instance;

                                    // Kept after the movement method so the caption does not take
                                    // focus from the row.
                                    holder.MessageCaption.Focusable = false;
                                    holder.MessageCaption.SetTextIsSelectable(false);
                                }
                                else
                                {
                                    holder.MessageCaption.Visibility = ViewStates.Gone;
                                }
                            }

                            // The shared helpers run after the caption and download views have
                            // their final visibility.
                            ApplyBubbleContractionProperites(item, group, holder);

                            BubbleQuoted.ApplyBubbleQuotedProperties(_context, item, group, holder, ScrollToBubble, _context._list);


                            // Rounding needs API level 21 for ClipToOutline, as in the incoming
                            // case.
                            if ((int)Build.VERSION.SdkInt >= 21)
                            {
                                // Adds a delivered or failed status to the photo-only test. A
                                // bubble still being sent keeps the padded frame and its visible
                                // status.
                                if (holder.QuotedContainer.Visibility == ViewStates.Gone &&
                                    holder.MessageCaption.Visibility == ViewStates.Gone &&
                                    holder.MessageDownloadLayout.Visibility == ViewStates.Gone &&
                                    holder.MessageThumbnailProgress.Visibility == ViewStates.Gone &&
                                    holder.MessagePhoto.Visibility == ViewStates.Visible && ((bubble.Status == Bubble.BubbleStatus.Delivered || bubble.Status == Bubble.BubbleStatus.Failure)))
                                {
                                    // A transparent background with corner radius GetPixels(20)
                                    // supplies the outline the photo is clipped to.
                                    GradientDrawable drawable = new GradientDrawable();

                                    drawable.SetColor((int)global::Android.Graphics.Color.Black);
                                    drawable.SetAlpha(0);
                                    drawable.SetCornerRadius(GetPixels(20));

                                    holder.MessagePhoto.Background = drawable;
                                    holder.MessagePhoto.ClipToOutline = true;

                                    holder.MessagePhotoAnimated.Background = drawable;
                                    holder.MessagePhotoAnimated.ClipToOutline = true;

                                    holder.TextPane.SetPadding(0, 0, 0, 0);

                                    // A rounded photo-only bubble hides the status text.
                                    holder.MessageStatus.Visibility = ViewStates.Gone;
                                }
                                else
                                {
                                    // Otherwise the clipping is removed from the still photo, the
                                    // padding returns to GetPixels(10) on each side, and the
                                    // status is shown again.
                                    holder.MessagePhoto.Background = null;
                                    holder.MessagePhoto.ClipToOutline = false;

                                    holder.MessagePhotoAnimated.Background = null;
                                    holder.MessagePhotoAnimated.ClipToOutline = true;

                                    holder.TextPane.SetPadding(GetPixels(10), GetPixels(10), GetPixels(10), GetPixels(10));

                                    holder.MessageStatus.Visibility = ViewStates.Visible;
                                }
                            }

                            return PostProcessView(view, item);
                        }
                    // Outgoing video rows: a thumbnail, and an upload progress bar while the
                    // bubble is being sent.
                    case BubbleType.VideoBubbleOutgoing:
                        {
                            View view = convertView;

                            VideoBubbleOutgoingHolder holder;

                            // Two-pass loop keyed on VideoBubbleOutgoingHolder.
                            while (true)
                            {
                                if (view == null)
                                {
                                    view = ((Activity)_context.Activity).LayoutInflater.Inflate(Resource.Layout.VideoBubbleOutgoing, null);

                                    holder = new VideoBubbleOutgoingHolder
                                    {
                                        ConversationRowBackground = view.FindViewById<RelativeLayout>(Resource.Id.bubbleRowBackground),
                                        MessageSide = view.FindViewById<LinearLayout>(Resource.Id.messageSide),
                                        MessageImage = view.FindViewById<ImageView>(Resource.Id.messageImage),
                                        MessagePane = view.FindViewById<LinearLayout>(Resource.Id.messagePane),
                                        TextPane = view.FindViewById<RelativeLayout>(Resource.Id.textPane),
                                        MessagePhoto = view.FindViewById<ImageView>(Resource.Id.messagePhoto),
                                        InfoPane = view.FindViewById<LinearLayout>(Resource.Id.infoPane),
                                        MessageName = view.FindViewById<TextView>(Resource.Id.messageName),
                                        MessageDate = view.FindViewById<TextView>(Resource.Id.messageDate),
                                        MessageService = view.FindViewById<TextView>(Resource.Id.messageService),
                                        MessageServiceColor = view.FindViewById<CircularImageView>(Resource.Id.messageServiceColor),
                                        MessageStatus = view.FindViewById<TextView>(Resource.Id.messageStatus),
                                        MessageDownloadProgress = view.FindViewById<ProgressBar>(Resource.Id.messageDownloadProgress),
                                        QuotedContainer = view.FindViewById<RelativeLayout>(Resource.Id.quotedContainer),
                                        QuotedVerticalBar = view.FindViewById<LinearLayout>(Resource.Id.quotedVerticalBar),
                                        QuotedText = view.FindViewById<TextView>(Resource.Id.quotedText),
                                        QuotedMediaIcon = view.FindViewById<ImageView>(Resource.Id.quotedMediaIcon),
                                        QuotedSubtext = view.FindViewById<TextView>(Resource.Id.quotedSubtext),
                                        QuotedThumbnail = view.FindViewById<ImageView>(Resource.Id.quotedThumbnail),
                                        QuotedThumbnailProgress = view.FindViewById<ProgressBar>(Resource.Id.quotedThumbnailProgress),
                                        MessageVideoImageHolder = view.FindViewById<RelativeLayout>(Resource.Id.messageVideoImageHolder),
                                        MessageVideoImage = view.FindViewById<ImageView>(Resource.Id.messageVideoImage),
                                        Group = group
                                        , Service = item.Service
                                    };

                                    SetBubbleColors(group, item, holder);

                                    view.SetTag(Resource.Id.tagHolder, holder);
                                }
                                else
                                {
                                    holder = view.GetTag(Resource.Id.tagHolder) as VideoBubbleOutgoingHolder;
                                }

                                if (holder != null)
                                {
                                    break;
                                }
                                view = null;
                            }

                            // Recolors only after a group or service change.
                            if (holder.Group != group || holder.Service != item.Service)
                            {
                                holder.Group = group;
                                holder.Service = item.Service;

                                SetBubbleColors(group, item, holder);
                            }


                            // When the item is not a VideoBubble, thumbnail and progress binding
                            // are skipped.
                            VideoBubble bubble = item as VideoBubble;

                            if (bubble != null)
                            {
                                // Thumbnail bytes are loaded under a cache key of the bubble ID,
                                // suffixed "-new" when InvalidatedCache is set. For example, ID
                                // "abc" becomes "abc-new", so an image cached earlier under "abc"
                                // is not reused.
                                if (bubble.ThumbnailBytes != null && bubble.ThumbnailBytes.Length > 0)
                                {
                                    BubbleImageLoader.Load(holder.MessagePhoto, bubble.ThumbnailBytes, bubble.ID + (bubble.InvalidatedCache ? "-new" : string.Empty), true);
                                }
                                else
                                {
                                    // Without thumbnail bytes a fixed placeholder drawable is
                                    // shown.
                                    holder.MessagePhoto.SetImageResource(Resource.Drawable.missing_youtube_thumb);
                                }

                                // Upload progress is shown only while the bubble is in progress
                                // and its service reports media progress.
                                if (bubble.Status == Bubble.BubbleStatus.InProgress)
                                {
                                    if (bubble.Service.Information.UsesMediaProgress)
                                    {
                                        holder.MessageDownloadProgress.Visibility = ViewStates.Visible;

                                        MediaUploader mediaUploader;

                                        // The first bind during an upload creates the uploader and
                                        // stores it on the bubble, so later binds find it again
                                        // with its last progress value.
                                        if (bubble.Transfer == null)
                                        {
                                            mediaUploader = new MediaUploader();
                                            bubble.Transfer = mediaUploader;
                                        }
                                        else
                                        {
                                            mediaUploader = bubble.Transfer as MediaUploader;
                                        }

                                        // Restores the last known progress onto this row's bar,
                                        // which matters when the row was recycled.
                                        holder.MessageDownloadProgress.Progress = mediaUploader.Progress;

                                        // The callback is replaced on each bind so it updates the
                                        // holder bound now. It runs the update on the UI thread,
                                        // and it stores the value on the uploader so the next bind
                                        // can restore it.
                                        bubble.Transfer.Progress = (int progress) =>
                                        {
                                            ((Activity)_context.Activity).RunOnUiThread(() =>
                                            {
                                                mediaUploader.Progress = progress;
                                                holder.MessageDownloadProgress.Progress = progress;
                                            });
                                        };
                                    }
                                    else
                                    {
                                        // Services without media progress show no bar.
                                        holder.MessageDownloadProgress.Visibility = ViewStates.Gone;
                                    }
                                }
                                else
                                {
                                    // Once the bubble is no longer in progress the transfer is
                                    // dropped and the bar hidden.
                                    bubble.Transfer = null;
                                    holder.MessageDownloadProgress.Visibility = ViewStates.Gone;
                                }
                            }

                            ApplyBubbleContractionProperites(item, group, holder);

                            BubbleQuoted.ApplyBubbleQuotedProperties(_context, item, group, holder, ScrollToBubble, _context._list);

                            return PostProcessView(view, item);
                        }
                    // Incoming video rows: thumbnail plus a manual download button or the progress
                    // of a running download.
                    case BubbleType.VideoBubbleIncoming:
                        {
                            View view = convertView;

                            VideoBubbleIncomingHolder holder;

                            // Two-pass loop keyed on VideoBubbleIncomingHolder.
                            while (true)
                            {
                                if (view == null)
                                {
                                    view = ((Activity)_context.Activity).LayoutInflater.Inflate(Resource.Layout.VideoBubbleIncoming, null);

                                    holder = new VideoBubbleIncomingHolder
                                    {
                                        ConversationRowBackground = view.FindViewById<RelativeLayout>(Resource.Id.bubbleRowBackground),
                                        MessageSide = view.FindViewById<LinearLayout>(Resource.Id.messageSide),
                                        MessageImage = view.FindViewById<ImageView>(Resource.Id.messageImage),
                                        MessagePane = view.FindViewById<LinearLayout>(Resource.Id.messagePane),
                                        TextPane = view.FindViewById<RelativeLayout>(Resource.Id.textPane),
                                        MessagePhoto = view.FindViewById<ImageView>(Resource.Id.messagePhoto),
                                        InfoPane = view.FindViewById<LinearLayout>(Resource.Id.infoPane),
                                        MessageName = view.FindViewById<TextView>(Resource.Id.messageName),
                                        MessageDate = view.FindViewById<TextView>(Resource.Id.messageDate),
                                        MessageService = view.FindViewById<TextView>(Resource.Id.messageService),
                                        MessageServiceColor = view.FindViewById<CircularImageView>(Resource.Id.messageServiceColor),
                                        MessageDownloadDownload = view.FindViewById<Button>(Resource.Id.messageDownloadDownload),
                                        MessageDownloadProgress = view.FindViewById<ProgressBar>(Resource.Id.messageDownloadProgress),
                                        QuotedContainer = view.FindViewById<RelativeLayout>(Resource.Id.quotedContainer),
                                        QuotedVerticalBar = view.FindViewById<LinearLayout>(Resource.Id.quotedVerticalBar),
                                        QuotedText = view.FindViewById<TextView>(Resource.Id.quotedText),
                                        QuotedMediaIcon = view.FindViewById<ImageView>(Resource.Id.quotedMediaIcon),
                                        QuotedSubtext = view.FindViewById<TextView>(Resource.Id.quotedSubtext),
                                        QuotedThumbnail = view.FindViewById<ImageView>(Resource.Id.quotedThumbnail),
                                        QuotedThumbnailProgress = view.FindViewById<ProgressBar>(Resource.Id.quotedThumbnailProgress),
                                        MessageVideoImageHolder = view.FindViewById<RelativeLayout>(Resource.Id.messageVideoImageHolder),
                                        MessageVideoImage = view.FindViewById<ImageView>(Resource.Id.messageVideoImage),
                                        Group = group
                                        , Service = item.Service
                                    };

                                    SetBubbleColors(group, item, holder);

                                    view.SetTag(Resource.Id.tagHolder, holder);
                                }
                                else
                                {
                                    holder = view.GetTag(Resource.Id.tagHolder) as VideoBubbleIncomingHolder;
                                }

                                if (holder != null)
                                {
                                    break;
                                }
                                view = null;
                            }

                            // Restyles when group or service changed.
                            if (holder.Group != group || holder.Service != item.Service)
                            {
                                holder.Group = group;
                                holder.Service = item.Service;

                                SetBubbleColors(group, item, holder);
                            }


                            VideoBubble bubble = item as VideoBubble;

                            if (bubble != null)
                            {
                                if (bubble.ThumbnailBytes != null && bubble.ThumbnailBytes.Length > 0)
                                {
                                    // Cache key from the bubble ID, with "-new" appended when
                                    // InvalidatedCache is set, so a replaced thumbnail is not
                                    // served from the old cache entry.
                                    BubbleImageLoader.Load(holder.MessagePhoto, bubble.ThumbnailBytes, bubble.ID + (bubble.InvalidatedCache ? "-new" : string.Empty), true);
                                }
                                else
                                {
                                    // Placeholder drawable when no thumbnail bytes exist.
                                    holder.MessagePhoto.SetImageResource(Resource.Drawable.missing_youtube_thumb);
                                }

                                // No transfer yet: incoming video has no auto-download path, so a
                                // link video always gets the button.
                                if (bubble.Transfer == null)
                                {
                                    // Link videos need an attached activity and a connection for
                                    // the button to be offered.
                                    if (bubble.VideoType == VideoBubble.Type.Link && _context != null && _context.Activity != null && HasInternet())
                                    {
                                        Action download = () =>
                                        {
                                            DownloadMediaBubble(bubble);
                                        };

                                        // The button starts DownloadMediaBubble for this bubble,
                                        // and the progress bar stays hidden until a transfer
                                        // exists.
                                        holder.MessageDownloadDownload.SetOnClickListener(new AndroidUtils.ButtonClicked(download));
                                        holder.MessageDownloadDownload.Visibility = ViewStates.Visible;
                                        holder.MessageDownloadProgress.Visibility = ViewStates.Gone;
                                    }
                                    else
                                    {
                                        // Nothing to download or no way to: both controls hidden
                                        // and progress zeroed for the recycled row.
                                        holder.MessageDownloadDownload.Visibility = ViewStates.Gone;
                                        holder.MessageDownloadProgress.Visibility = ViewStates.Gone;
                                        holder.MessageDownloadProgress.Progress = 0;
                                    }
                                }
                                else
                                {
                                    // A transfer is running: the button hides and the bar shows.
                                    holder.MessageDownloadDownload.Visibility = ViewStates.Gone;
                                    holder.MessageDownloadProgress.Visibility = ViewStates.Visible;

                                    MediaDownloader progress = bubble.Transfer as MediaDownloader;

                                    if (progress != null)
                                    {
                                        // Repoints a running MediaDownloader to this row's
                                        // callback, context and bar.
                                        progress.UpdateConvo = () => { UpdateConvo(); };
                                        progress.Context = _context.Activity;
                                        progress.ProgressBar = holder.MessageDownloadProgress;
                                    }
                                }
                            }

                            ApplyBubbleContractionProperites(item, group, holder);

                            BubbleQuoted.ApplyBubbleQuotedProperties(_context, item, group, holder, ScrollToBubble, _context._list);

                            return PostProcessView(view, item);
                        }
                    // Outgoing audio rows switch between player controls, upload progress and
                    // download controls depending on status, audio type and transfer.
                    case BubbleType.AudioBubbleOutgoing:
                        {
                            View view = convertView;

                            AudioBubbleOutgoingHolder holder;

                            // Two-pass loop keyed on AudioBubbleOutgoingHolder.
                            while (true)
                            {
                                if (view == null)
                                {
                                    view = ((Activity)_context.Activity).LayoutInflater.Inflate(Resource.Layout.AudioBubbleOutgoing, null);

                                    holder = new AudioBubbleOutgoingHolder
                                    {
                                        ConversationRowBackground = view.FindViewById<RelativeLayout>(Resource.Id.bubbleRowBackground),
                                        MessageSide = view.FindViewById<LinearLayout>(Resource.Id.messageSide),
                                        MessageImage = view.FindViewById<ImageView>(Resource.Id.messageImage),
                                        MessagePane = view.FindViewById<LinearLayout>(Resource.Id.messagePane),
                                        TextPane = view.FindViewById<RelativeLayout>(Resource.Id.textPane),
                                        InfoPane = view.FindViewById<LinearLayout>(Resource.Id.infoPane),
                                        MessageName = view.FindViewById<TextView>(Resource.Id.messageName),
                                        MessageDate = view.FindViewById<TextView>(Resource.Id.messageDate),
                                        MessageService = view.FindViewById<TextView>(Resource.Id.messageService),
                                        MessageServiceColor = view.FindViewById<CircularImageView>(Resource.Id.messageServiceColor),
                                        MessageDownloadProgress = view.FindViewById<ProgressBar>(Resource.Id.messageDownloadProgress),
                                        MessageControl = view.FindViewById<ImageButton>(Resource.Id.messageControl),
                                        MessageControlSeek = view.FindViewById<SeekBar>(Resource.Id.messageControlSeek),
                                        MessageStatus = view.FindViewById<TextView>(Resource.Id.messageStatus),
                                        MessageUploadProgress = view.FindViewById<ProgressBar>(Resource.Id.messageUploadProgress),
                                        MessageControlContainer = view.FindViewById<LinearLayout>(Resource.Id.messageControlContainer),
                                        MessageControlLayout = view.FindViewById<LinearLayout>(Resource.Id.messageControlLayout),
                                        MessageDownloadDownload = view.FindViewById<ImageButton>(Resource.Id.messageDownloadDownload),
                                        MessageWaveform = view.FindViewById<ImageView>(Resource.Id.messageWaveform),
                                        MessageDownloadLayout = view.FindViewById<LinearLayout>(Resource.Id.messageDownloadLayout),
                                        QuotedContainer = view.FindViewById<RelativeLayout>(Resource.Id.quotedContainer),
                                        QuotedVerticalBar = view.FindViewById<LinearLayout>(Resource.Id.quotedVerticalBar),
                                        QuotedText = view.FindViewById<TextView>(Resource.Id.quotedText),
                                        QuotedMediaIcon = view.FindViewById<ImageView>(Resource.Id.quotedMediaIcon),
                                        QuotedSubtext = view.FindViewById<TextView>(Resource.Id.quotedSubtext),
                                        QuotedThumbnail = view.FindViewById<ImageView>(Resource.Id.quotedThumbnail),
                                        QuotedThumbnailProgress = view.FindViewById<ProgressBar>(Resource.Id.quotedThumbnailProgress),
                                        Group = group
                                        , Service = item.Service
                                    };

                                    // In night mode the icons are inverted once, at inflation. A
                                    // recycled row keeps its inverted icons and is not processed
                                    // again.
                                    if (AppCompatDelegate.DefaultNightMode == AppCompatDelegate.ModeNightYes)
                                    {
                                        holder.MessageDownloadDownload.InvertColors();
                                        holder.MessageControl.InvertColors();
                                        holder.MessageWaveform.InvertColors();
                                    }

                                    SetBubbleColors(group, item, holder);

                                    view.SetTag(Resource.Id.tagHolder, holder);
                                }
                                else
                                {
                                    holder = view.GetTag(Resource.Id.tagHolder) as AudioBubbleOutgoingHolder;
                                }

                                if (holder != null)
                                {
                                    break;
                                }
                                view = null;
                            }

                            // Recolors after a group or service change.
                            if (holder.Group != group || holder.Service != item.Service)
                            {
                                holder.Group = group;
                                holder.Service = item.Service;

                                SetBubbleColors(group, item, holder);
                            }


                            // When the item is not an AudioBubble, the control and transfer
                            // binding is skipped.
                            AudioBubble bubble = item as AudioBubble;

                            if (bubble != null)
                            {
                                // While the bubble is being sent, the controls and seek bar are
                                // shown and the download layout hidden; the upload bar depends on
                                // the service.
                                if (bubble.Status == Bubble.BubbleStatus.InProgress)
                                {
                                    // With media progress the upload bar is shown and the seek
                                    // position reset to zero.
                                    if (bubble.Service.Information.UsesMediaProgress)
                                    {
                                        holder.MessageControlContainer.Visibility = ViewStates.Visible;
                                        holder.MessageControlLayout.Visibility = ViewStates.Visible;
                                        holder.MessageDownloadLayout.Visibility = ViewStates.Gone;
                                        holder.MessageDownloadProgress.Visibility = ViewStates.Gone;
                                        holder.MessageControlSeek.Visibility = ViewStates.Visible;
                                        holder.MessageUploadProgress.Visibility = ViewStates.Visible;

                                        (holder.MessageControlSeek as ProgressBar).Progress = 0;                                        

                                        // The upload bar is zeroed only when a new uploader is
                                        // created; a rebind during an upload leaves the bar's
                                        // value alone.
                                        if (bubble.Transfer == null)
                                        {
                                            holder.MessageUploadProgress.Progress = 0;

                                            bubble.Transfer = new MediaUploader();
                                        }

                                        // Replaced on every bind so progress goes to the holder
                                        // bound now, posted to the UI thread. Unlike the video
                                        // case the value is not stored on the uploader.
                                        bubble.Transfer.Progress = (int progress) =>
                                        {
                                            (_context.Activity).RunOnUiThread(() =>
                                            {
                                                holder.MessageUploadProgress.Progress = progress;
                                            });
                                        };
                                    }
                                    else
                                    {
                                        // Services without media progress show the controls
                                        // without an upload bar.
                                        holder.MessageControlContainer.Visibility = ViewStates.Visible;
                                        holder.MessageControlLayout.Visibility = ViewStates.Visible;
                                        holder.MessageDownloadLayout.Visibility = ViewStates.Gone;
                                        holder.MessageDownloadProgress.Visibility = ViewStates.Gone;
                                        holder.MessageControlSeek.Visibility = ViewStates.Visible;
                                        holder.MessageUploadProgress.Visibility = ViewStates.Gone;
                                    }
                                }
                                else
                                {
                                    // Final state: the transfer is cleared, the player controls
                                    // are shown and RenderRecord drives the control button and
                                    // seek bar, calling UpdateConvo when it reports back.
                                    Action done = () =>
                                    {
                                        bubble.Transfer = null;
                                        holder.MessageControlContainer.Visibility = ViewStates.Visible;
                                        holder.MessageControlLayout.Visibility = ViewStates.Visible;
                                        holder.MessageDownloadLayout.Visibility = ViewStates.Gone;
                                        holder.MessageUploadProgress.Visibility = ViewStates.Gone;
                                        holder.MessageDownloadProgress.Visibility = ViewStates.Gone;
                                        holder.MessageControlSeek.Visibility = ViewStates.Visible;

                                        ConversationAudioPlayerDisplay.RenderRecord(bubble, holder.MessageControl, holder.MessageControlSeek, _context, () =>
                                        {
                                            UpdateConvo();
                                        });
                                    };

                                    // Downloading look: controls and waveform hidden, progress
                                    // shown, and a running MediaDownloader repointed to this row.
                                    Action setDownloading = () =>
                                    {
                                        holder.MessageControlLayout.Visibility = ViewStates.Gone;
                                        holder.MessageDownloadLayout.Visibility = ViewStates.Visible;
                                        holder.MessageDownloadDownload.Visibility = ViewStates.Gone;
                                        holder.MessageWaveform.Visibility = ViewStates.Gone;
                                        holder.MessageDownloadProgress.Visibility = ViewStates.Visible;

                                        MediaDownloader progress = bubble.Transfer as MediaDownloader;

                                        if (progress != null)
                                        {
                                            progress.UpdateConvo = () => { UpdateConvo(); };
                                            progress.Context = _context.Activity;
                                            progress.ProgressBar = holder.MessageDownloadProgress;
                                        }
                                    };

                                    // Manual state: the transfer is cleared, the download layout
                                    // is shown without progress, and its button starts
                                    // DownloadMediaBubble on tap.
                                    Action download = () =>
                                    {
                                        bubble.Transfer = null;
                                        holder.MessageControlContainer.Visibility = ViewStates.Visible;
                                        holder.MessageControlLayout.Visibility = ViewStates.Gone;
                                        holder.MessageDownloadLayout.Visibility = ViewStates.Visible;
                                        holder.MessageDownloadProgress.Visibility = ViewStates.Gone;

                                        holder.MessageDownloadDownload.SetOnClickListener(new AndroidUtils.ButtonClicked(() =>
                                        {
                                            DownloadMediaBubble(bubble);
                                        }));
                                    };

                                    // Saved audio is local, so it goes straight to the player.
                                    if (bubble.AudioType == AudioBubble.Type.Saved)
                                    {
                                        bubble.Transfer = null;
                                        holder.MessageControlContainer.Visibility = ViewStates.Visible;
                                        holder.MessageControlLayout.Visibility = ViewStates.Visible;
                                        holder.MessageDownloadLayout.Visibility = ViewStates.Gone;
                                        holder.MessageUploadProgress.Visibility = ViewStates.Gone;
                                        holder.MessageDownloadProgress.Visibility = ViewStates.Gone;
                                        holder.MessageControlSeek.Visibility = ViewStates.Visible;

                                        ConversationAudioPlayerDisplay.RenderRecord(bubble, holder.MessageControl, holder.MessageControlSeek, _context, () =>
                                        {
                                            UpdateConvo();
                                        });
                                    }
                                    else if (bubble.AudioType == AudioBubble.Type.Unsaved && _context != null && _context.Activity != null && HasInternet())
                                    {
                                        // No transfer: auto-download chooses the downloading look
                                        // through setDownloading, otherwise download() offers the
                                        // manual button.
                                        if (bubble.Transfer == null)
                                        {
                                            if (Statics.Settings.AutoDownload && bubble.CanAutoDownload())
                                            {
                                                setDownloading();
                                            }
                                            else
                                            {
                                                download();
                                            }
                                        }
                                        else
                                        {
                                            // A transfer exists: the same downloading look as
                                            // setDownloading, repointing a running MediaDownloader
                                            // to this row.
                                            holder.MessageControlLayout.Visibility = ViewStates.Gone;
                                            holder.MessageDownloadLayout.Visibility = ViewStates.Visible;
                                            holder.MessageDownloadDownload.Visibility = ViewStates.Gone;
                                            holder.MessageWaveform.Visibility = ViewStates.Gone;
                                            holder.MessageDownloadProgress.Visibility = ViewStates.Visible;

                                            MediaDownloader progress = bubble.Transfer as MediaDownloader;

                                            if (progress != null)
                                            {
                                                progress.UpdateConvo = () => { UpdateConvo(); };
                                                progress.Context = _context.Activity;
                                                progress.ProgressBar = holder.MessageDownloadProgress;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Unsaved audio while offline, or any other audio type,
                                        // lands in the player state through done().
                                        done();
                                    }
                                }
                            }

                            ApplyBubbleContractionProperites(item, group, holder);

                            BubbleQuoted.ApplyBubbleQuotedProperties(_context, item, group, holder, ScrollToBubble, _context._list);

                            return PostProcessView(view, item);
                        }
                    // Incoming audio rows: player controls for saved audio, otherwise a download
                    // button or a running download's progress.
                    case BubbleType.AudioBubbleIncoming:
                        {
                            View view = convertView;

                            AudioBubbleIncomingHolder holder;

                            // Two-pass loop keyed on AudioBubbleIncomingHolder.
                            while (true)
                            {
                                if (view == null)
                                {
                                    view = ((Activity)_context.Activity).LayoutInflater.Inflate(Resource.Layout.AudioBubbleIncoming, null);

                                    holder = new AudioBubbleIncomingHolder
                                    {
                                        ConversationRowBackground = view.FindViewById<RelativeLayout>(Resource.Id.bubbleRowBackground),
                                        MessageSide = view.FindViewById<LinearLayout>(Resource.Id.messageSide),
                                        MessageImage = view.FindViewById<ImageView>(Resource.Id.messageImage),
                                        MessagePane = view.FindViewById<LinearLayout>(Resource.Id.messagePane),
                                        TextPane = view.FindViewById<RelativeLayout>(Resource.Id.textPane),
                                        InfoPane = view.FindViewById<LinearLayout>(Resource.Id.infoPane),
                                        MessageName = view.FindViewById<TextView>(Resource.Id.messageName),
                                        MessageDate = view.FindViewById<TextView>(Resource.Id.messageDate),
                                        MessageService = view.FindViewById<TextView>(Resource.Id.messageService),
                                        MessageServiceColor = view.FindViewById<CircularImageView>(Resource.Id.messageServiceColor),
                                        MessageDownloadProgress = view.FindViewById<ProgressBar>(Resource.Id.messageDownloadProgress),
                                        MessageWaveform = view.FindViewById<ImageView>(Resource.Id.messageWaveform),
                                        MessageDownloadDownload = view.FindViewById<ImageButton>(Resource.Id.messageDownloadDownload),
                                        MessageDownloadLayout = view.FindViewById<LinearLayout>(Resource.Id.messageDownloadLayout),
                                        MessageControl = view.FindViewById<ImageButton>(Resource.Id.messageControl),
                                        MessageControlSeek = view.FindViewById<SeekBar>(Resource.Id.messageControlSeek),
                                        MessageControlLayout = view.FindViewById<LinearLayout>(Resource.Id.messageControlLayout),
                                        QuotedContainer = view.FindViewById<RelativeLayout>(Resource.Id.quotedContainer),
                                        QuotedVerticalBar = view.FindViewById<LinearLayout>(Resource.Id.quotedVerticalBar),
                                        QuotedText = view.FindViewById<TextView>(Resource.Id.quotedText),
                                        QuotedMediaIcon = view.FindViewById<ImageView>(Resource.Id.quotedMediaIcon),
                                        QuotedSubtext = view.FindViewById<TextView>(Resource.Id.quotedSubtext),
                                        QuotedThumbnail = view.FindViewById<ImageView>(Resource.Id.quotedThumbnail),
                                        QuotedThumbnailProgress = view.FindViewById<ProgressBar>(Resource.Id.quotedThumbnailProgress),
                                        Group = group
                                        , Service = item.Service
                                    };

                                    // Night mode inversion is applied once at inflation, like the
                                    // outgoing audio row.
                                    if (AppCompatDelegate.DefaultNightMode == AppCompatDelegate.ModeNightYes)
                                    {
                                        holder.MessageDownloadDownload.InvertColors();
                                        holder.MessageControl.InvertColors();
                                        holder.MessageWaveform.InvertColors();
                                    }

                                    SetBubbleColors(group, item, holder);

                                    view.SetTag(Resource.Id.tagHolder, holder);
                                }
                                else
                                {
                                    holder = view.GetTag(Resource.Id.tagHolder) as AudioBubbleIncomingHolder;
                                }

                                if (holder != null)
                                {
                                    break;
                                }
                                view = null;
                            }

                            // Recolors after a group or service change.
                            if (holder.Group != group || holder.Service != item.Service)
                            {
                                holder.Group = group;
                                holder.Service = item.Service;

                                SetBubbleColors(group, item, holder);
                            }


                            AudioBubble bubble = item as AudioBubble;

                            if (bubble != null)
                            {
                                // All three actions below are built only when no transfer exists;
                                // a running transfer goes to the else branch instead.
                                if (bubble.Transfer == null)
                                {
                                    // Player state without touching the transfer, which is already
                                    // null on this path.
                                    Action done = () =>
                                    {
                                        holder.MessageControlLayout.Visibility = ViewStates.Visible;
                                        holder.MessageDownloadLayout.Visibility = ViewStates.Gone;

                                        ConversationAudioPlayerDisplay.RenderRecord(bubble, holder.MessageControl, holder.MessageControlSeek, _context, () =>
                                        {
                                            UpdateConvo();
                                        });
                                    };

                                    // Downloading look with a MediaDownloader repointed to this
                                    // row's bar and callback.
                                    Action setDownloading = () =>
                                    {
                                        holder.MessageControlLayout.Visibility = ViewStates.Gone;
                                        holder.MessageDownloadLayout.Visibility = ViewStates.Visible;
                                        holder.MessageDownloadDownload.Visibility = ViewStates.Gone;
                                        holder.MessageWaveform.Visibility = ViewStates.Gone;
                                        holder.MessageDownloadProgress.Visibility = ViewStates.Visible;

                                        MediaDownloader progress = bubble.Transfer as MediaDownloader;

                                        if (progress != null)
                                        {
                                            progress.UpdateConvo = () => { UpdateConvo(); };
                                            progress.Context = _context.Activity;
                                            progress.ProgressBar = holder.MessageDownloadProgress;
                                        }
                                    };

                                    // Manual state: transfer cleared, waveform hidden, and the
                                    // download button shown and wired to DownloadMediaBubble.
                                    Action end = () =>
                                    {
                                        bubble.Transfer = null;
                                        holder.MessageControlLayout.Visibility = ViewStates.Gone;
                                        holder.MessageDownloadLayout.Visibility = ViewStates.Visible;
                                        holder.MessageDownloadDownload.Visibility = ViewStates.Visible;
                                        holder.MessageDownloadProgress.Visibility = ViewStates.Gone;
                                        holder.MessageWaveform.Visibility = ViewStates.Gone;

                                        holder.MessageDownloadDownload.SetOnClickListener(new AndroidUtils.ButtonClicked(() =>
                                        {
                                            DownloadMediaBubble(bubble);
                                        }));
                                    };

                                    // Unsaved audio with an activity and a connection:
                                    // auto-download picks the downloading look, otherwise end()
                                    // shows the button.
                                    if (bubble.AudioType == AudioBubble.Type.Unsaved && _context != null && _context.Activity != null && HasInternet())
                                    {
                                        if (Statics.Settings.AutoDownload && bubble.CanAutoDownload())
                                        {
                                            setDownloading();
                                        }
                                        else
                                        {
                                            end();
                                        }
                                    }
                                    else if (bubble.AudioType == AudioBubble.Type.Saved)
                                    {
                                        holder.MessageControlLayout.Visibility = ViewStates.Visible;
                                        holder.MessageDownloadLayout.Visibility = ViewStates.Gone;

                                        ConversationAudioPlayerDisplay.RenderRecord(bubble, holder.MessageControl, holder.MessageControlSeek, _context, () =>
                                        {
                                            UpdateConvo();
                                        });
                                    }
                                    else
                                    {
                                        // Any other case, unsaved while offline included, falls
                                        // back to the player through done().
                                        done();
                                    }
                                }
                                else
                                {
                                    // A transfer exists: controls and waveform hidden, progress
                                    // shown, and the downloader repointed if it is a
                                    // MediaDownloader.
                                    holder.MessageControlLayout.Visibility = ViewStates.Gone;
                                    holder.MessageDownloadLayout.Visibility = ViewStates.Visible;
                                    holder.MessageDownloadDownload.Visibility = ViewStates.Gone;
                                    holder.MessageWaveform.Visibility = ViewStates.Gone;
                                    holder.MessageDownloadProgress.Visibility = ViewStates.Visible;

                                    MediaDownloader progress = bubble.Transfer as MediaDownloader;

                                    if (progress != null)
                                    {
                                        progress.UpdateConvo = () => { UpdateConvo(); };
                                        progress.Context = _context.Activity;
                                        progress.ProgressBar = holder.MessageDownloadProgress;
                                    }
                                }
                            }

                            ApplyBubbleContractionProperites(item, group, holder);

                            BubbleQuoted.ApplyBubbleQuotedProperties(_context, item, group, holder, ScrollToBubble, _context._list);

                            return PostProcessView(view, item);
                        }
                    // Outgoing location rows: a map thumbnail that is downloaded when missing,
                    // retried after a failure, and an optional place name.
                    case BubbleType.LocationBubbleOutgoing:
                        {
                            View view = convertView;

                            LocationBubbleOutgoingHolder holder;

                            // Two-pass loop keyed on LocationBubbleOutgoingHolder.
                            while (true)
                            {
                                if (view == null)
                                {
                                    view = ((Activity)_context.Activity).LayoutInflater.Inflate(Resource.Layout.LocationBubbleOutgoing, null);

                                    holder = new LocationBubbleOutgoingHolder
                                    {
                                        ConversationRowBackground = view.FindViewById<RelativeLayout>(Resource.Id.bubbleRowBackground),
                                        MessageSide = view.FindViewById<LinearLayout>(Resource.Id.messageSide),
                                        MessageImage = view.FindViewById<ImageView>(Resource.Id.messageImage),
                                        MessagePane = view.FindViewById<LinearLayout>(Resource.Id.messagePane),
                                        TextPane = view.FindViewById<RelativeLayout>(Resource.Id.textPane),
                                        MessagePhoto = view.FindViewById<ImageView>(Resource.Id.messagePhoto),
                                        InfoPane = view.FindViewById<LinearLayout>(Resource.Id.infoPane),
                                        MessageName = view.FindViewById<TextView>(Resource.Id.messageName),
                                        MessageDate = view.FindViewById<TextView>(Resource.Id.messageDate),
                                        MessageService = view.FindViewById<TextView>(Resource.Id.messageService),
                                        MessageServiceColor = view.FindViewById<CircularImageView>(Resource.Id.messageServiceColor),
                                        MessageStatus = view.FindViewById<TextView>(Resource.Id.messageStatus),
                                        LocationPane = view.FindViewById<LinearLayout>(Resource.Id.locationPane),
                                        MessageLocation = view.FindViewById<TextView>(Resource.Id.messageLocation),
                                        MessageThumbnailProgressBar = view.FindViewById<ProgressBar>(Resource.Id.messageThumbnailProgress),
                                        QuotedContainer = view.FindViewById<RelativeLayout>(Resource.Id.quotedContainer),
                                        QuotedVerticalBar = view.FindViewById<LinearLayout>(Resource.Id.quotedVerticalBar),
                                        QuotedText = view.FindViewById<TextView>(Resource.Id.quotedText),
                                        QuotedMediaIcon = view.FindViewById<ImageView>(Resource.Id.quotedMediaIcon),
                                        QuotedSubtext = view.FindViewById<TextView>(Resource.Id.quotedSubtext),
                                        QuotedThumbnail = view.FindViewById<ImageView>(Resource.Id.quotedThumbnail),
                                        QuotedThumbnailProgress = view.FindViewById<ProgressBar>(Resource.Id.quotedThumbnailProgress),
                                        Group = group
                                        , Service = item.Service
                                    };

                                    SetBubbleColors(group, item, holder);

                                    view.SetTag(Resource.Id.tagHolder, holder);
                                }
                                else
                                {
                                    holder = view.GetTag(Resource.Id.tagHolder) as LocationBubbleOutgoingHolder;
                                }

                                if (holder != null)
                                {
                                    break;
                                }
                                view = null;
                            }

                            // Recolors after a group or service change.
                            if (holder.Group != group || holder.Service != item.Service)
                            {
                                holder.Group = group;
                                holder.Service = item.Service;

                                SetBubbleColors(group, item, holder);
                            }


                            LocationBubble bubble = item as LocationBubble;

                            if (bubble != null)
                            {
                                // Existing thumbnail bytes are loaded under the bubble ID, with
                                // "-new" when the cache was invalidated, and the spinner is
                                // hidden.
                                if (bubble.Thumbnail != null && bubble.Thumbnail.Length > 0)
                                {
                                    BubbleImageLoader.Load(holder.MessagePhoto, bubble.Thumbnail, bubble.ID + (bubble.InvalidatedCache ? "-new" : string.Empty), true);
                                    holder.MessagePhoto.Visibility = ViewStates.Visible;
                                    holder.MessageThumbnailProgressBar.Visibility = ViewStates.Gone;
                                }
                                else
                                {
                                    // Without bytes the photo view is sized through
                                    // SetImageViewSize before any image exists, so the placeholder
                                    // or spinner sits in a frame of that size.
                                    BubbleImageLoader.SetImageViewSize(holder.MessagePhoto, GetPixels(200), 200, 250);

                                    // No thumbnail transfer is running: either show the failure
                                    // state and schedule a retry, or start a new download.
                                    if (bubble.ThumbnailTransfer == null)
                                    {
                                        // After a failed download the resend drawable takes the
                                        // place of the thumbnail.
                                        if (bubble.ThumbnailDownloadFailed)
                                        {
                                            holder.MessagePhoto.SetImageResource(Resource.Drawable.resend);
                                            holder.MessagePhoto.Visibility = ViewStates.Visible;
                                            holder.MessageThumbnailProgressBar.Visibility = ViewStates.Gone;

                                            // At most one retry timer per bubble ID is kept in
                                            // _thumbnailRetryTimers, so repeated binds of a failed
                                            // bubble do not stack timers.
                                            if (!_thumbnailRetryTimers.ContainsKey(bubble.ID))
                                            {
                                                // Fires after 5000 ms. AutoReset false makes it fire
                                                // once, and System.Timers raises Elapsed on a thread
                                                // pool thread, not the UI thread.
                                                System.Timers.Timer myTimer = new System.Timers.Timer(5000);
                                                myTimer.Elapsed += (sender, e) => _ThumbnailTimerElapsed(sender, e, bubble);
                                                myTimer.AutoReset = false;

                                                _thumbnailRetryTimers[bubble.ID] = myTimer;

                                                myTimer.Start();
                                            }
                                        }
                                        else
                                        {
                                            // Starts a ThumbnailDownloader stored on the bubble,
                                            // so later binds see it and only repoint it. The photo
                                            // is made Invisible rather than Gone so it keeps its
                                            // space while the spinner shows.
                                            bubble.ThumbnailTransfer = new ThumbnailDownloader(bubble, group, _context.Activity, false, () => { UpdateConvo(); }, this);

                                            holder.MessagePhoto.Visibility = ViewStates.Invisible;
                                            holder.MessageThumbnailProgressBar.Visibility = ViewStates.Visible;

                                            bubble.ThumbnailTransfer.Start();
                                        }
                                    }
                                    else
                                    {
                                        // A download is already running: keep the spinner and
                                        // point the downloader at the current activity and update
                                        // callback.
                                        holder.MessagePhoto.Visibility = ViewStates.Invisible;
                                        holder.MessageThumbnailProgressBar.Visibility = ViewStates.Visible;

                                        ThumbnailDownloader transfer = bubble.ThumbnailTransfer as ThumbnailDownloader;

                                        if (transfer != null)
                                        {
                                            transfer.Context = _context.Activity;
                                            transfer.UpdateConvo = () => { UpdateConvo(); };
                                        }
                                    }
                                }


                                // A named location shows the pane with the name; without a name
                                // the whole pane is hidden.
                                if (!string.IsNullOrEmpty(bubble.Name))
                                {
                                    holder.LocationPane.Visibility = ViewStates.Visible;
                                    holder.MessageLocation.Visibility = ViewStates.Visible;
                                    holder.MessageLocation.Text = bubble.Name;
                                }
                                else
                                {
                                    holder.LocationPane.Visibility = ViewStates.Gone;
                                    holder.MessageLocation.Visibility = ViewStates.Gone;
                                }
                            }

                            ApplyBubbleContractionProperites(item, group, holder);

                            BubbleQuoted.ApplyBubbleQuotedProperties(_context, item, group, holder, ScrollToBubble, _context._list);

                            return PostProcessView(view, item);
                        }
                    // Incoming location rows share the thumbnail logic of the outgoing ones but
                    // always show a label, using a default string when the name is empty.
                    case BubbleType.LocationBubbleIncoming:
                        {
                            View view = convertView;

                            LocationBubbleIncomingHolder holder;

                            // Two-pass loop keyed on LocationBubbleIncomingHolder.
                            while (true)
                            {
                                if (view == null)
                                {
                                    view = ((Activity)_context.Activity).LayoutInflater.Inflate(Resource.Layout.LocationBubbleIncoming, null);

                                    holder = new LocationBubbleIncomingHolder
                                    {
                                        ConversationRowBackground = view.FindViewById<RelativeLayout>(Resource.Id.bubbleRowBackground),
                                        MessageSide = view.FindViewById<LinearLayout>(Resource.Id.messageSide),
                                        MessageImage = view.FindViewById<ImageView>(Resource.Id.messageImage),
                                        MessagePane = view.FindViewById<LinearLayout>(Resource.Id.messagePane),
                                        TextPane = view.FindViewById<RelativeLayout>(Resource.Id.textPane),
                                        MessagePhoto = view.FindViewById<ImageView>(Resource.Id.messagePhoto),
                                        InfoPane = view.FindViewById<LinearLayout>(Resource.Id.infoPane),
                                        MessageName = view.FindViewById<TextView>(Resource.Id.messageName),
                                        MessageDate = view.FindViewById<TextView>(Resource.Id.messageDate),
                                        MessageService = view.FindViewById<TextView>(Resource.Id.messageService),
                                        MessageServiceColor = view.FindViewById<CircularImageView>(Resource.Id.messageServiceColor),
                                        LocationPane = view.FindViewById<LinearLayout>(Resource.Id.locationPane),
                                        MessageLocation = view.FindViewById<TextView>(Resource.Id.messageLocation),
                                        MessageThumbnailProgressBar = view.FindViewById<ProgressBar>(Resource.Id.messageThumbnailProgress),
                                        QuotedContainer = view.FindViewById<RelativeLayout>(Resource.Id.quotedContainer),
                                        QuotedVerticalBar = view.FindViewById<LinearLayout>(Resource.Id.quotedVerticalBar),
                                        QuotedText = view.FindViewById<TextView>(Resource.Id.quotedText),
                                        QuotedMediaIcon = view.FindViewById<ImageView>(Resource.Id.quotedMediaIcon),
                                        QuotedSubtext = view.FindViewById<TextView>(Resource.Id.quotedSubtext),
                                        QuotedThumbnail = view.FindViewById<ImageView>(Resource.Id.quotedThumbnail),
                                        QuotedThumbnailProgress = view.FindViewById<ProgressBar>(Resource.Id.quotedThumbnailProgress),
                                        Group = group
                                        , Service = item.Service
                                    };

                                    SetBubbleColors(group, item, holder);

                                    view.SetTag(Resource.Id.tagHolder, holder);
                                }
                                else
                                {
                                    holder = view.GetTag(Resource.Id.tagHolder) as LocationBubbleIncomingHolder;
                                }

                                if (holder != null)
                                {
                                    break;
                                }
                                view = null;
                            }

                            // Recolors after a group or service change.
                            if (holder.Group != group || holder.Service != item.Service)
                            {
                                holder.Group = group;
                                holder.Service = item.Service;

                                SetBubbleColors(group, item, holder);
                            }


                            LocationBubble bubble = item as LocationBubble;

                            if (bubble != null)
                            {
                                // Cached or stored bytes load directly under the bubble ID key,
                                // with "-new" for an invalidated cache.
                                if (bubble.Thumbnail != null && bubble.Thumbnail.Length > 0)
                                {
                                    BubbleImageLoader.Load(holder.MessagePhoto, bubble.Thumbnail, bubble.ID + (bubble.InvalidatedCache ? "-new" : string.Empty), true);
                                    holder.MessageThumbnailProgressBar.Visibility = ViewStates.Gone;
                                    holder.MessagePhoto.Visibility = ViewStates.Visible;
                                }
                                else
                                {
                                    // The empty photo view is sized before the thumbnail exists.
                                    BubbleImageLoader.SetImageViewSize(holder.MessagePhoto, GetPixels(200), 200, 250);

                                    if (bubble.ThumbnailTransfer == null)
                                    {
                                        if (bubble.ThumbnailDownloadFailed)
                                        {
                                            holder.MessagePhoto.SetImageResource(Resource.Drawable.resend);
                                            holder.MessagePhoto.Visibility = ViewStates.Visible;
                                            holder.MessageThumbnailProgressBar.Visibility = ViewStates.Gone;

                                            // One five-second, one-shot retry timer per bubble ID;
                                            // the map keeps a second bind from adding another.
                                            if (!_thumbnailRetryTimers.ContainsKey(bubble.ID))
                                            {
                                                System.Timers.Timer myTimer = new System.Timers.Timer(5000);
                                                myTimer.Elapsed += (sender, e) => _ThumbnailTimerElapsed(sender, e, bubble);
                                                myTimer.AutoReset = false;

                                                _thumbnailRetryTimers[bubble.ID] = myTimer;

                                                myTimer.Start();
                                            }
                                        }
                                        else
                                        {
                                            // New download stored on the bubble; the photo stays
                                            // Invisible, keeping its space, while the spinner
                                            // runs.
                                            bubble.ThumbnailTransfer = new ThumbnailDownloader(bubble, group, _context.Activity, false, () => { UpdateConvo(); }, this);

                                            holder.MessagePhoto.Visibility = ViewStates.Invisible;
                                            holder.MessageThumbnailProgressBar.Visibility = ViewStates.Visible;

                                            bubble.ThumbnailTransfer.Start();
                                        }
                                    }
                                    else
                                    {
                                        // Running download: spinner kept, downloader repointed to
                                        // this activity and callback.
                                        holder.MessagePhoto.Visibility = ViewStates.Invisible;
                                        holder.MessageThumbnailProgressBar.Visibility = ViewStates.Visible;

                                        ThumbnailDownloader transfer = bubble.ThumbnailTransfer as ThumbnailDownloader;

                                        if (transfer != null)
                                        {
                                            transfer.Context = _context.Activity;
                                            transfer.UpdateConvo = () => { UpdateConvo(); };
                                        }
                                    }
                                }

                                // Empty names fall back to the Location string resource rather
                                // than hiding the label, unlike the outgoing row.
                                if (!string.IsNullOrEmpty(bubble.Name))
                                {
                                    holder.MessageLocation.Text = bubble.Name;
                                }
                                else
                                {
                                    holder.MessageLocation.SetText(Resource.String.Location);
                                }

                                // The shared helpers run only when the cast succeeded.
                                ApplyBubbleContractionProperites(item, group, holder);

                                BubbleQuoted.ApplyBubbleQuotedProperties(_context, item, group, holder, ScrollToBubble, _context._list);
                            }

                            return PostProcessView(view, item);
                        }
                    // Outgoing contact rows show the contact's name, or a default string when it
                    // is blank.
                    case BubbleType.ContactBubbleOutgoing:
                        {
                            View view = convertView;

                            ContactBubbleOutgoingHolder holder;

                            // Two-pass loop keyed on ContactBubbleOutgoingHolder.
                            while (true)
                            {
                                if (view == null)
                                {
                                    view = ((Activity)_context.Activity).LayoutInflater.Inflate(Resource.Layout.ContactBubbleOutgoing, null);

                                    holder = new ContactBubbleOutgoingHolder
                                    {
                                        ConversationRowBackground = view.FindViewById<RelativeLayout>(Resource.Id.bubbleRowBackground),
                                        MessageSide = view.FindViewById<LinearLayout>(Resource.Id.messageSide),
                                        MessageImage = view.FindViewById<ImageView>(Resource.Id.messageImage),
                                        MessagePane = view.FindViewById<LinearLayout>(Resource.Id.messagePane),
                                        TextPane = view.FindViewById<RelativeLayout>(Resource.Id.textPane),
                                        ContactName = view.FindViewById<TextView>(Resource.Id.contactName),
                                        InfoPane = view.FindViewById<LinearLayout>(Resource.Id.infoPane),
                                        MessageName = view.FindViewById<TextView>(Resource.Id.messageName),
                                        MessageDate = view.FindViewById<TextView>(Resource.Id.messageDate),
                                        MessageService = view.FindViewById<TextView>(Resource.Id.messageService),
                                        MessageServiceColor = view.FindViewById<CircularImageView>(Resource.Id.messageServiceColor),
                                        MessageStatus = view.FindViewById<TextView>(Resource.Id.messageStatus),
                                        QuotedContainer = view.FindViewById<RelativeLayout>(Resource.Id.quotedContainer),
                                        QuotedVerticalBar = view.FindViewById<LinearLayout>(Resource.Id.quotedVerticalBar),
                                        QuotedText = view.FindViewById<TextView>(Resource.Id.quotedText),
                                        QuotedMediaIcon = view.FindViewById<ImageView>(Resource.Id.quotedMediaIcon),
                                        QuotedSubtext = view.FindViewById<TextView>(Resource.Id.quotedSubtext),
                                        QuotedThumbnail = view.FindViewById<ImageView>(Resource.Id.quotedThumbnail),
                                        QuotedThumbnailProgress = view.FindViewById<ProgressBar>(Resource.Id.quotedThumbnailProgress),
                                        ContactIcon = view.FindViewById<ImageView>(Resource.Id.contactIcon),
                                        Group = group
                                        , Service = item.Service
                                    };

                                    // The contact icon is inverted once, at inflation, in night
                                    // mode.
                                    if (AppCompatDelegate.DefaultNightMode == AppCompatDelegate.ModeNightYes)
                                    {
                                        holder.ContactIcon.InvertColors();
                                    }

                                    SetBubbleColors(group, item, holder);

                                    view.SetTag(Resource.Id.tagHolder, holder);
                                }
                                else
                                {
                                    holder = view.GetTag(Resource.Id.tagHolder) as ContactBubbleOutgoingHolder;
                                }

                                if (holder != null)
                                {
                                    break;
                                }
                                view = null;
                            }

                            // Recolors after a group or service change.
                            if (holder.Group != group || holder.Service != item.Service)
                            {
                                holder.Group = group;
                                holder.Service = item.Service;

                                SetBubbleColors(group, item, holder);
                            }


                            ContactBubble bubble = item as ContactBubble;

                            if (bubble != null)
                            {
                                // A name of only whitespace counts as blank. For example "  "
                                // shows the Contact string resource instead.
                                if (!string.IsNullOrWhiteSpace(bubble.Name))
                                {
                                    holder.ContactName.Text = bubble.Name;
                                }
                                else
                                {
                                    holder.ContactName.SetText(Resource.String.Contact);
                                }

                                // The shared helpers run only for a real ContactBubble.
                                ApplyBubbleContractionProperites(item, group, holder);

                                BubbleQuoted.ApplyBubbleQuotedProperties(_context, item, group, holder, ScrollToBubble, _context._list);
                            }

                            return PostProcessView(view, item);
                        }
                    // Incoming contact rows mirror the outgoing ones without a status field.
                    case BubbleType.ContactBubbleIncoming:
                        {
                            View view = convertView;

                            ContactBubbleIncomingHolder holder;

                            // Two-pass loop keyed on ContactBubbleIncomingHolder.
                            while (true)
                            {
                                if (view == null)
                                {
                                    view = ((Activity)_context.Activity).LayoutInflater.Inflate(Resource.Layout.ContactBubbleIncoming, null);

                                    holder = new ContactBubbleIncomingHolder
                                    {
                                        ConversationRowBackground = view.FindViewById<RelativeLayout>(Resource.Id.bubbleRowBackground),
                                        MessageSide = view.FindViewById<LinearLayout>(Resource.Id.messageSide),
                                        MessageImage = view.FindViewById<ImageView>(Resource.Id.messageImage),
                                        MessagePane = view.FindViewById<LinearLayout>(Resource.Id.messagePane),
                                        TextPane = view.FindViewById<RelativeLayout>(Resource.Id.textPane),
                                        InfoPane = view.FindViewById<LinearLayout>(Resource.Id.infoPane),
                                        MessageName = view.FindViewById<TextView>(Resource.Id.messageName),
                                        MessageDate = view.FindViewById<TextView>(Resource.Id.messageDate),
                                        MessageService = view.FindViewById<TextView>(Resource.Id.messageService),
                                        MessageServiceColor = view.FindViewById<CircularImageView>(Resource.Id.messageServiceColor),
                                        ContactName = view.FindViewById<TextView>(Resource.Id.contactName),
                                        QuotedContainer = view.FindViewById<RelativeLayout>(Resource.Id.quotedContainer),
                                        QuotedVerticalBar = view.FindViewById<LinearLayout>(Resource.Id.quotedVerticalBar),
                                        QuotedText = view.FindViewById<TextView>(Resource.Id.quotedText),
                                        QuotedMediaIcon = view.FindViewById<ImageView>(Resource.Id.quotedMediaIcon),
                                        QuotedSubtext = view.FindViewById<TextView>(Resource.Id.quotedSubtext),
                                        QuotedThumbnail = view.FindViewById<ImageView>(Resource.Id.quotedThumbnail),
                                        QuotedThumbnailProgress = view.FindViewById<ProgressBar>(Resource.Id.quotedThumbnailProgress),
                                        ContactIcon = view.FindViewById<ImageView>(Resource.Id.contactIcon),
                                        Group = group
                                        , Service = item.Service
                                    };

                                    // Night mode inverts the contact icon once per inflated row.
                                    if (AppCompatDelegate.DefaultNightMode == AppCompatDelegate.ModeNightYes)
                                    {
                                        holder.ContactIcon.InvertColors();
                                    }

                                    SetBubbleColors(group, item, holder);

                                    view.SetTag(Resource.Id.tagHolder, holder);
                                }
                                else
                                {
                                    holder = view.GetTag(Resource.Id.tagHolder) as ContactBubbleIncomingHolder;
                                }

                                if (holder != null)
                                {
                                    break;
                                }
                                view = null;
                            }

                            // Recolors after a group or service change.
                            if (holder.Group != group || holder.Service != item.Service)
                            {
                                holder.Group = group;
                                holder.Service = item.Service;

                                SetBubbleColors(group, item, holder);
                            }


                            ContactBubble bubble = item as ContactBubble;

                            if (bubble != null)
                            {
                                // Whitespace-only names fall back to the Contact string.
                                if (!string.IsNullOrWhiteSpace(bubble.Name))
                                {
                                    holder.ContactName.Text = bubble.Name;
                                }
                                else
                                {
                                    holder.ContactName.SetText(Resource.String.Contact);
                                }

                                ApplyBubbleContractionProperites(item, group, holder);

                                BubbleQuoted.ApplyBubbleQuotedProperties(_context, item, group, holder, ScrollToBubble, _context._list);
                            }

                            return PostProcessView(view, item);
                        }
                    // Outgoing file rows: the file name plus download or upload controls depending
                    // on status, path type and transfer.
                    case BubbleType.FileBubbleOutgoing:
                        {
                            View view = convertView;

                            FileBubbleOutgoingHolder holder;

                            // Two-pass loop keyed on FileBubbleOutgoingHolder.
                            while (true)
                            {
                                if (view == null)
                                {
                                    view = ((Activity)_context.Activity).LayoutInflater.Inflate(Resource.Layout.FileBubbleOutgoing, null);

                                    holder = new FileBubbleOutgoingHolder
                                    {
                                        ConversationRowBackground = view.FindViewById<RelativeLayout>(Resource.Id.bubbleRowBackground),
                                        MessageSide = view.FindViewById<LinearLayout>(Resource.Id.messageSide),
                                        MessageImage = view.FindViewById<ImageView>(Resource.Id.messageImage),
                                        MessagePane = view.FindViewById<LinearLayout>(Resource.Id.messagePane),
                                        TextPane = view.FindViewById<RelativeLayout>(Resource.Id.textPane),
                                        MessageFileName = view.FindViewById<TextView>(Resource.Id.messageFilename),
                                        InfoPane = view.FindViewById<LinearLayout>(Resource.Id.infoPane),
                                        MessageName = view.FindViewById<TextView>(Resource.Id.messageName),
                                        MessageDate = view.FindViewById<TextView>(Resource.Id.messageDate),
                                        MessageService = view.FindViewById<TextView>(Resource.Id.messageService),
                                        MessageServiceColor = view.FindViewById<CircularImageView>(Resource.Id.messageServiceColor),
                                        MessageStatus = view.FindViewById<TextView>(Resource.Id.messageStatus),
                                        MessageDownloadLayout = view.FindViewById<LinearLayout>(Resource.Id.messageDownloadLayout),
                                        MessageDownloadDownload = view.FindViewById<Button>(Resource.Id.messageDownloadDownload),
                                        MessageDownloadProgress = view.FindViewById<ProgressBar>(Resource.Id.messageDownloadProgress),
                                        MessageCollectionsIcon = view.FindViewById<ImageView>(Resource.Id.messageCollectionsIcon),
                                        QuotedContainer = view.FindViewById<RelativeLayout>(Resource.Id.quotedContainer),
                                        QuotedVerticalBar = view.FindViewById<LinearLayout>(Resource.Id.quotedVerticalBar),
                                        QuotedText = view.FindViewById<TextView>(Resource.Id.quotedText),
                                        QuotedMediaIcon = view.FindViewById<ImageView>(Resource.Id.quotedMediaIcon),
                                        QuotedSubtext = view.FindViewById<TextView>(Resource.Id.quotedSubtext),
                                        QuotedThumbnail = view.FindViewById<ImageView>(Resource.Id.quotedThumbnail),
                                        QuotedThumbnailProgress = view.FindViewById<ProgressBar>(Resource.Id.quotedThumbnailProgress),
                                        Group = group
                                        , Service = item.Service
                                    };

                                    // The collections icon is inverted once at inflation in night
                                    // mode.
                                    if (AppCompatDelegate.DefaultNightMode == AppCompatDelegate.ModeNightYes)
                                    {
                                        holder.MessageCollectionsIcon.InvertColors();
                                    }

                                    SetBubbleColors(group, item, holder);

                                    view.SetTag(Resource.Id.tagHolder, holder);
                                }
                                else
                                {
                                    holder = view.GetTag(Resource.Id.tagHolder) as FileBubbleOutgoingHolder;
                                }

                                if (holder != null)
                                {
                                    break;
                                }
                                view = null;
                            }

                            // Recolors after a group or service change.
                            if (holder.Group != group || holder.Service != item.Service)
                            {
                                holder.Group = group;
                                holder.Service = item.Service;

                                SetBubbleColors(group, item, holder);
                            }


                            FileBubble bubble = item as FileBubble;

                            if (bubble != null)
                            {
                                // Repoints a MediaDownloader on the bubble to this row's callback,
                                // context and bar; any other transfer type is left untouched.
                                Action setDownloading = () =>
                                {
                                    MediaDownloader progress = bubble.Transfer as MediaDownloader;

                                    if (progress != null)
                                    {
                                        progress.UpdateConvo = () => { UpdateConvo(); };
                                        progress.Context = _context.Activity;
                                        progress.ProgressBar = holder.MessageDownloadProgress;
                                    }
                                };

                                // Transfer controls apply while the bubble is in progress, or once
                                // it is delivered or failed but only for a linked file. For
                                // example, a delivered local file goes to the else branch and
                                // shows no controls.
                                if (bubble.Status == Bubble.BubbleStatus.InProgress || ((bubble.Status == Bubble.BubbleStatus.Delivered || bubble.Status == Bubble.BubbleStatus.Failure) && bubble.PathType == FileBubble.Type.Linked))
                                {
                                    // No transfer yet: linked files get a download button when
                                    // online, and local files get an upload bar when the service
                                    // reports media progress.
                                    if (bubble.Transfer == null)
                                    {
                                        // Linked files need an attached activity and a connection
                                        // for the button to appear.
                                        if (bubble.PathType == FileBubble.Type.Linked && _context != null && _context.Activity != null && HasInternet())
                                        {
                                            Action download = () =>
                                            {
                                                DownloadMediaBubble(bubble);
                                            };

                                            holder.MessageDownloadLayout.Visibility = ViewStates.Visible;
                                            holder.MessageDownloadDownload.SetOnClickListener(new AndroidUtils.ButtonClicked(download));
                                            holder.MessageDownloadDownload.Visibility = ViewStates.Visible;
                                            holder.MessageDownloadProgress.Visibility = ViewStates.Gone;
                                        }
                                        else if (bubble.PathType == FileBubble.Type.Local)
                                        {
                                            // A local file in progress shows an upload bar only
                                            // for services that report media progress.
                                            if (bubble.Service.Information.UsesMediaProgress)
                                            {
                                                holder.MessageDownloadLayout.Visibility = ViewStates.Visible;
                                                holder.MessageDownloadDownload.Visibility = ViewStates.Gone;
                                                holder.MessageDownloadProgress.Visibility = ViewStates.Visible;

                                                // A MediaUploader is created and stored on the
                                                // bubble so later binds find an existing transfer.
                                                if (bubble.Transfer == null)
                                                {
                                                    bubble.Transfer = new MediaUploader();
                                                }

                                                setDownloading();
                                            }
                                            else
                                            {
                                                // No media progress from the service: no controls.
                                                holder.MessageDownloadLayout.Visibility = ViewStates.Gone;
                                            }
                                        }
                                        else
                                        {
                                            // Linked while offline, or another path type: no
                                            // controls.
                                            holder.MessageDownloadLayout.Visibility = ViewStates.Gone;
                                        }
                                    }
                                    else
                                    {
                                        // A transfer exists: the button is hidden and the bar
                                        // shown, then a MediaDownloader is pointed at this row.
                                        holder.MessageDownloadLayout.Visibility = ViewStates.Visible;
                                        holder.MessageDownloadDownload.Visibility = ViewStates.Gone;
                                        holder.MessageDownloadProgress.Visibility = ViewStates.Visible;

                                        MediaDownloader progress = bubble.Transfer as MediaDownloader;

                                        if (progress != null)
                                        {
                                            progress.UpdateConvo = () => { UpdateConvo(); };
                                            progress.Context = _context.Activity;
                                            progress.ProgressBar = holder.MessageDownloadProgress;
                                        }

                                        setDownloading();
                                    }
                                }
                                else
                                {
                                    // Any other status or path combination drops the transfer and
                                    // hides the controls.
                                    bubble.Transfer = null;
                                    holder.MessageDownloadLayout.Visibility = ViewStates.Gone;
                                }

                                // A nameless video file is labeled with the Video string; any
                                // other file shows its FileName as stored, even when that is
                                // blank.
                                if (string.IsNullOrWhiteSpace(bubble.FileName) && MediaUtils.IsVideoMimeType(bubble.MimeType))
                                {
                                    holder.MessageFileName.Text = _context.Resources.GetString(Resource.String.Video);
                                }
                                else
                                {
                                    holder.MessageFileName.Text = bubble.FileName;
                                }

                                ApplyBubbleContractionProperites(item, group, holder);

                                BubbleQuoted.ApplyBubbleQuotedProperties(_context, item, group, holder, ScrollToBubble, _context._list);
                            }

                            return PostProcessView(view, item);
                        }
                    // Incoming file rows offer downloads only for linked files.
                    case BubbleType.FileBubbleIncoming:
                        {
                            View view = convertView;

                            FileBubbleIncomingHolder holder;

                            // Two-pass loop keyed on FileBubbleIncomingHolder.
                            while (true)
                            {
                                if (view == null)
                                {
                                    view = ((Activity)_context.Activity).LayoutInflater.Inflate(Resource.Layout.FileBubbleIncoming, null);

                                    holder = new FileBubbleIncomingHolder
                                    {
                                        ConversationRowBackground = view.FindViewById<RelativeLayout>(Resource.Id.bubbleRowBackground),
                                        MessageSide = view.FindViewById<LinearLayout>(Resource.Id.messageSide),
                                        MessageImage = view.FindViewById<ImageView>(Resource.Id.messageImage),
                                        MessagePane = view.FindViewById<LinearLayout>(Resource.Id.messagePane),
                                        TextPane = view.FindViewById<RelativeLayout>(Resource.Id.textPane),
                                        MessageFileName = view.FindViewById<TextView>(Resource.Id.messageFilename),
                                        InfoPane = view.FindViewById<LinearLayout>(Resource.Id.infoPane),
                                        MessageName = view.FindViewById<TextView>(Resource.Id.messageName),
                                        MessageDate = view.FindViewById<TextView>(Resource.Id.messageDate),
                                        MessageService = view.FindViewById<TextView>(Resource.Id.messageService),
                                        MessageServiceColor = view.FindViewById<CircularImageView>(Resource.Id.messageServiceColor),
                                        MessageStatus = view.FindViewById<TextView>(Resource.Id.messageStatus),
                                        MessageDownloadLayout = view.FindViewById<LinearLayout>(Resource.Id.messageDownloadLayout),
                                        MessageDownloadDownload = view.FindViewById<Button>(Resource.Id.messageDownloadDownload),
                                        MessageDownloadProgress = view.FindViewById<ProgressBar>(Resource.Id.messageDownloadProgress),
                                        MessageCollectionsIcon = view.FindViewById<ImageView>(Resource.Id.messageCollectionsIcon),
                                        QuotedContainer = view.FindViewById<RelativeLayout>(Resource.Id.quotedContainer),
                                        QuotedVerticalBar = view.FindViewById<LinearLayout>(Resource.Id.quotedVerticalBar),
                                        QuotedText = view.FindViewById<TextView>(Resource.Id.quotedText),
                                        QuotedMediaIcon = view.FindViewById<ImageView>(Resource.Id.quotedMediaIcon),
                                        QuotedSubtext = view.FindViewById<TextView>(Resource.Id.quotedSubtext),
                                        QuotedThumbnail = view.FindViewById<ImageView>(Resource.Id.quotedThumbnail),
                                        QuotedThumbnailProgress = view.FindViewById<ProgressBar>(Resource.Id.quotedThumbnailProgress),
                                        Group = group
                                        , Service = item.Service
                                    };

                                    // The collections icon is inverted once at inflation in night
                                    // mode.
                                    if (AppCompatDelegate.DefaultNightMode == AppCompatDelegate.ModeNightYes)
                                    {
                                        holder.MessageCollectionsIcon.InvertColors();
                                    }

                                    SetBubbleColors(group, item, holder);

                                    view.SetTag(Resource.Id.tagHolder, holder);
                                }
                                else
                                {
                                    holder = view.GetTag(Resource.Id.tagHolder) as FileBubbleIncomingHolder;
                                }

                                if (holder != null)
                                {
                                    break;
                                }
                                view = null;
                            }

                            // Recolors after a group or service change.
                            if (holder.Group != group || holder.Service != item.Service)
                            {
                                holder.Group = group;
                                holder.Service = item.Service;

                                SetBubbleColors(group, item, holder);
                            }


                            FileBubble bubble = item as FileBubble;

                            if (bubble != null)
                            {
                                // Local incoming files need no transfer: the else branch clears it
                                // and hides the controls.
                                if (bubble.PathType == FileBubble.Type.Linked)
                                {
                                    // No transfer yet: offer the button when an activity is
                                    // attached and a connection exists.
                                    if (bubble.Transfer == null)
                                    {
                                        if (bubble.PathType == FileBubble.Type.Linked && _context != null && _context.Activity != null && HasInternet())
                                        {
                                            Action download = () =>
                                            {
                                                DownloadMediaBubble(bubble);
                                            };

                                            // The download button starts DownloadMediaBubble;
                                            // progress stays hidden until a transfer exists.
                                            holder.MessageDownloadLayout.Visibility = ViewStates.Visible;
                                            holder.MessageDownloadDownload.SetOnClickListener(new AndroidUtils.ButtonClicked(download));
                                            holder.MessageDownloadDownload.Visibility = ViewStates.Visible;
                                            holder.MessageDownloadProgress.Visibility = ViewStates.Gone;
                                        }
                                        else
                                        {
                                            holder.MessageDownloadLayout.Visibility = ViewStates.Gone;
                                        }
                                    }
                                    else
                                    {
                                        // A download is running: progress shown and a
                                        // MediaDownloader pointed at this row's bar and callback.
                                        holder.MessageDownloadLayout.Visibility = ViewStates.Visible;
                                        holder.MessageDownloadDownload.Visibility = ViewStates.Gone;
                                        holder.MessageDownloadProgress.Visibility = ViewStates.Visible;

                                        MediaDownloader progress = bubble.Transfer as MediaDownloader;

                                        if (progress != null)
                                        {
                                            progress.UpdateConvo = () => { UpdateConvo(); };
                                            progress.Context = _context.Activity;
                                            progress.ProgressBar = holder.MessageDownloadProgress;
                                        }
                                    }
                                }
                                else
                                {
                                    bubble.Transfer = null;
                                    holder.MessageDownloadLayout.Visibility = ViewStates.Gone;
                                }

                                // Blank names of video files show the Video string; otherwise the
                                // stored name is shown.
                                if (string.IsNullOrWhiteSpace(bubble.FileName) && MediaUtils.IsVideoMimeType(bubble.MimeType))
                                {
                                    holder.MessageFileName.Text = _context.Resources.GetString(Resource.String.Video);
                                }
                                else
                                {
                                    holder.MessageFileName.Text = bubble.FileName;
                                }

                                ApplyBubbleContractionProperites(item, group, holder);

                                BubbleQuoted.ApplyBubbleQuotedProperties(_context, item, group, holder, ScrollToBubble, _context._list);
                            }

                            return PostProcessView(view, item);
                        }
                    // A placeholder row: any convertView is returned as it is, otherwise the dummy
                    // layout is inflated, and nothing is bound.
                    case BubbleType.NewBubble:
                        {
                            View view = convertView ?? ((Activity)_context.Activity).LayoutInflater.Inflate(Resource.Layout.DummyBubble, null);

                            return PostProcessView(view, item);
                        }
                    // Deleted bubbles share the dummy layout and are bound with no data either.
                    case BubbleType.DeletedBubble:
                        {
                            View view = convertView ?? ((Activity)_context.Activity).LayoutInflater.Inflate(Resource.Layout.DummyBubble, null);

                            return PostProcessView(view, item);
                        }
                    // Unread marker row showing how many messages are unread.
                    case BubbleType.UnreadIndicator:
                        {
                            View view = convertView;

                            UnreadIndicatorHolder holder;

                            // Two-pass loop; the holder keeps only the text view.
                            while (true)
                            {
                                if (view == null)
                                {
                                    view = ((Activity)_context.Activity).LayoutInflater.Inflate(Resource.Layout.UnreadIndicator, null);

                                    holder = new UnreadIndicatorHolder
                                    {
                                        UnreadMessages = view.FindViewById<TextView>(Resource.Id.unreadMessages)
                                    };

                                    view.SetTag(Resource.Id.tagHolder, holder);
                                }
                                else
                                {
                                    holder = view.GetTag(Resource.Id.tagHolder) as UnreadIndicatorHolder;
                                }

                                if (holder != null)
                                {
                                    break;
                                }
                                view = null;
                            }

                            // Chooses the plural string only above one. With _unreadMessages at 3
                            // the plural text is used; at 1, and also at 0, the singular one.
                            int indicatorId = _unreadMessages > 1 ? Resource.String.ConversationUnreadMessages : Resource.String.ConversationUnreadMessage;

                            // Every "[count]" placeholder in the chosen string is replaced with
                            // the count formatted under the invariant culture, so the digits do
                            // not depend on the device locale.
                            holder.UnreadMessages.Text = _context.Resources.GetString(indicatorId).Replace("[count]", _unreadMessages.ToString(CultureInfo.InvariantCulture));

                            return PostProcessView(view, item);
                        }
                    // Day separator row showing the date of the item's time.
                    case BubbleType.NewDayBubble:
                        {
                            View view = convertView;
                            NewDayHolder holder;

                            // Two-pass loop keyed on NewDayHolder.
                            while (true)
                            {
                                if (view == null)
                                {
                                    view = ((Activity)_context.Activity).LayoutInflater.Inflate(Resource.Layout.NewDayBubble, null);

                                    holder = new NewDayHolder
                                    {
                                        MessageTime = view.FindViewById<TextView>(Resource.Id.messageDate)
                                    };

                                    view.SetTag(Resource.Id.tagHolder, holder);
                                }
                                else
                                {
                                    holder = view.GetTag(Resource.Id.tagHolder) as NewDayHolder;
                                }

                                if (holder != null)
                                {
                                    break;
                                }
                                view = null;
                            }

                            // Time.GetDayDisplayTime turns the item's time into the day label.
                            holder.MessageTime.Text = global::Prilafen.Framework.Time.GetDayDisplayTime(item.Time);
                            // Unlike message texts, this label may take focus.
                            holder.MessageTime.Focusable = true;

                            return PostProcessView(view, item);
                        }
                    // Group information rows; the text is built from the participant named by the
                    // information bubble.
                    case BubbleType.PartyInformationBubble:
                        {
                            // May be null when the item is not a PartyInformationBubble; it is
                            // passed on as it is.
                            PartyInformationBubble informationbubble = item as PartyInformationBubble;

                            View view = convertView;
                            PartyInformationHolder holder;

                            // Two-pass loop keyed on PartyInformationHolder.
                            while (true)
                            {
                                if (view == null)
                                {
                                    view = ((Activity)_context.Activity).LayoutInflater.Inflate(Resource.Layout.PartyInformationBubble, null);

                                    holder = new PartyInformationHolder
                                    {
                                        MessageText = view.FindViewById<TextView>(Resource.Id.messageText)
                                    };

                                    view.SetTag(Resource.Id.tagHolder, holder);
                                    // Vertical padding of GetPixels(5) is set only at inflation;
                                    // recycled rows keep it.
                                    view.SetPadding(GetPixels(0), GetPixels(5), GetPixels(0), GetPixels(5));
                                }
                                else
                                {
                                    holder = view.GetTag(Resource.Id.tagHolder) as PartyInformationHolder;
                                }

                                if (holder != null)
                                {
                                    break;
                                }
                                view = null;
                            }

                            // Writes the text for this information bubble, resolving the
                            // participant name through the group.
                            SetPartyInformationBubbleParticipantName(group, informationbubble, holder.MessageText);

                            holder.MessageText.Focusable = true;

                            // Colors follow the conversation background; the party holder goes in
                            // the last argument slot and the solo slot is null.
                            SetBubbleColorsBasedOnBackground(group, null, null, holder);

                            return PostProcessView(view, item);
                        }
                    // Single information rows: the message shown in bold.
                    case BubbleType.SoloInformationBubble:
                        {
                            SoloInformationBubble informationbubble = item as SoloInformationBubble;

                            View view = convertView;
                            SoloInformationHolder holder;

                            // Two-pass loop keyed on SoloInformationHolder.
                            while (true)
                            {
                                if (view == null)
                                {
                                    view = ((Activity)_context.Activity).LayoutInflater.Inflate(Resource.Layout.SoloInformationBubble, null);

                                    holder = new SoloInformationHolder
                                    {
                                        MessageText = view.FindViewById<TextView>(Resource.Id.messageText)
                                    };

                                    view.SetTag(Resource.Id.tagHolder, holder);
                                    // Vertical padding is added once at inflation, as in the party
                                    // information row.
                                    view.SetPadding(GetPixels(0), GetPixels(5), GetPixels(0), GetPixels(5));
                                }
                                else
                                {
                                    holder = view.GetTag(Resource.Id.tagHolder) as SoloInformationHolder;
                                }

                                if (holder != null)
                                {
                                    break;
                                }
                                view = null;
                            }

                            // A non-blank message is wrapped in b tags and parsed by
                            // Html.FromHtml, so the whole text renders bold; the result is cast to
                            // ICharSequence for SetEmojiText.
                            if (!string.IsNullOrWhiteSpace(informationbubble.Message))
                            {
                                holder.MessageText.SetEmojiText((Java.Lang.ICharSequence)global::Android.Text.Html.FromHtml("<b>" + informationbubble.Message + "</b>"), _context._list);
                            }
                            else
                            {
                                // Blank messages clear the text so a recycled row shows nothing
                                // old.
                                holder.MessageText.SetEmojiText(string.Empty, _context._list);
                            }

                            holder.MessageText.Focusable = true;

                            // Background-based colors with the solo holder in the third slot.
                            SetBubbleColorsBasedOnBackground(group, null, holder, null);

                            return PostProcessView(view, item);
                        }
                    // Read receipt row: one small avatar per participant time in ReadTimes, laid
                    // out in a flow.
                    case BubbleType.PartyReadContainer:
                        {
                            PartyReadContainer container = item as PartyReadContainer;

                            View view = convertView;

                            PartyReadContainerHolder holder;

                            // Two-pass loop; the holder is empty and serves only to mark the
                            // view's row type.
                            while (true)
                            {
                                if (view == null)
                                {
                                    view = ((Activity)_context.Activity).LayoutInflater.Inflate(Resource.Layout.PartyReadContainerLayout, null);

                                    holder = new PartyReadContainerHolder();

                                    view.SetTag(Resource.Id.tagHolder, holder);
                                }
                                else
                                {
                                    holder = view.GetTag(Resource.Id.tagHolder) as PartyReadContainerHolder;
                                }

                                if (holder != null)
                                {
                                    break;
                                }
                                view = null;
                            }

                            // The inflated root of this layout is used as the FlowLayout itself.
                            FlowLayout flow = view as FlowLayout;

                            flow.HorizontalSpacing = GetPixels(5);
                            flow.VerticalSpacing = GetPixels(5);

                            // All avatars are removed and rebuilt on every bind, so a recycled row
                            // never shows the readers of another container.
                            flow.RemoveAllViews();

                            foreach (var readTime in container.ReadTimes)
                            {
                                // Each avatar is created on the application context and gets an
                                // anchor for its participant address through
                                // Tooltip.PersistAnchor.
                                ImageView imageView = new ImageView(_context.Activity.ApplicationContext);
                                Tooltip.PersistAnchor(readTime.ParticipantAddress, imageView);

                                // Tapping an avatar collects the image bubbles of the list that
                                // this participant has read, and opens the read describer only
                                // when at least one exists; _openedMedia is attached to its OnOpen
                                // event.
                                imageView.SetOnClickListener(new AndroidUtils.ButtonClicked(() =>
                                {
                                    var readers = _bubbles.Those<ImageBubble>();

                                    readers = readers.Where(x => x.ReadTimes.Any(y => y.ParticipantAddress == readTime.ParticipantAddress));

                                    if (readers.Count() > 0)
                                    {
                                        ConversationMedia.ReadDescriber.ShowInstance(_context.Activity).Setup(readTime.ParticipantAddress, readers).OnOpen += _openedMedia;
                                    }
                                }));

                                // Fixed 30 by 30 avatar, scaled to fit inside.
                                FlowLayout.LayoutParams param = new FlowLayout.LayoutParams(GetPixels(30), GetPixels(30));

                                imageView.LayoutParameters = param;

                                imageView.SetScaleType(ImageView.ScaleType.FitCenter);

                                // The singleton address stands for the whole conversation, so it
                                // shows the group photo instead of a participant photo.
                                if (readTime.ParticipantAddress != PrilafenReadTime.SingletonPartyParticipantAddress)
                                {
                                    MediaUtils.SetImageViewWithParticipantPhoto(group, readTime.ParticipantAddress, _context.Activity, imageView);
                                }
                                else
                                {
                                    MediaUtils.SetImageViewWithBubbleGroupPhoto(group, _context.Activity, imageView);
                                }

                                // A pending animation stored on the read time plays once; clearing
                                // Tag afterwards keeps later binds from replaying it.
                                if (readTime.Tag != null)
                                {
                                    Animation animation = readTime.Tag as Animation;
                                    imageView.StartAnimation(animation);
                                    readTime.Tag = null;
                                }

                                flow.AddView(imageView);
                            }

                            return PostProcessView(view, item);
                        }
                    // Typing row: one avatar with an animated indicator per pending action,
                    // rebuilt on every bind.
                    case BubbleType.TypingPane:
                        {
                            View view = convertView;

                            TypingPaneHolder holder;

                            // Two-pass loop; the empty holder only marks the row type.
                            while (true)
                            {
                                if (view == null)
                                {
                                    view = ((Activity)_context.Activity).LayoutInflater.Inflate(Resource.Layout.TypingPaneLayout, null);

                                    holder = new TypingPaneHolder();

                                    view.SetTag(Resource.Id.tagHolder, holder);
                                }
                                else
                                {
                                    holder = view.GetTag(Resource.Id.tagHolder) as TypingPaneHolder;
                                }

                                if (holder != null)
                                {
                                    break;
                                }
                                view = null;
                            }

                            FlowLayout flow = view as FlowLayout;

                            // Old action views are dropped so the row reflects only the current
                            // actions.
                            flow.RemoveAllViews();

                            bool added = false;

                            // Pattern match on the item: without a TypingPane or its action list,
                            // nothing is added and the placeholder below is used.
                            if (item is TypingPane typingPane && typingPane.SendBubbleActions != null)
                            {
                                // Photos are resolved against the primary group returned by
                                // BubbleGroupManager.GetPrimary, not against the group itself.
                                BubbleGroup primary = BubbleGroupManager.GetPrimary(group);

                                // Lock actions are skipped; every other action gets its own avatar
                                // cell.
                                foreach (SendBubbleAction action in typingPane.SendBubbleActions.Where(x => x.Type != SendBubbleAction.ActionType.Lock))
                                {
                                    LinearLayout actionLayout = new LinearLayout(_context.Prilafen.ApplicationContext);

                                    actionLayout.Orientation = global::Android.Widget.Orientation.Horizontal;

                                    // Outer cell 55 by 35 with GetPixels(5) padding on all sides
                                    // but the right, wrapping a 50 by 25 colored strip that holds
                                    // a 25 by 25 avatar and a 15 by 15 indicator.
                                    actionLayout.LayoutParameters = new FlowLayout.LayoutParams(GetPixels(55), GetPixels(35));
                                    actionLayout.SetPadding(GetPixels(5), GetPixels(5), 0, GetPixels(5));

                                    LinearLayout actionWrap = new LinearLayout(_context.Prilafen.ApplicationContext);

                                    // The strip color comes from the dark or light resource
                                    // according to night mode.
                                    if (AppCompatDelegate.DefaultNightMode == AppCompatDelegate.ModeNightYes)
                                    {
                                        actionWrap.SetBackgroundColor(_context.Resources.GetColor(Resource.Color.actionWrapColorDark));
                                    }
                                    else
                                    {
                                        actionWrap.SetBackgroundColor(_context.Resources.GetColor(Resource.Color.actionWrapColor));
                                    }

                                    actionWrap.Orientation = global::Android.Widget.Orientation.Horizontal;

                                    actionWrap.LayoutParameters = new FlowLayout.LayoutParams(GetPixels(50), GetPixels(25));

                                    ImageView addressImageView = new ImageView(_context.Prilafen.ApplicationContext);

                                    addressImageView.LayoutParameters = new LinearLayout.LayoutParams(GetPixels(25), GetPixels(25));

                                    addressImageView.SetScaleType(ImageView.ScaleType.CenterInside);

                                    ImageView statusImageView = new ImageView(_context.Prilafen.ApplicationContext);

                                    if (AppCompatDelegate.DefaultNightMode == AppCompatDelegate.ModeNightYes)
                                    {
                                        statusImageView.InvertColors();
                                    }

                                    LinearLayout.LayoutParams layoutParams = new LinearLayout.LayoutParams(GetPixels(15), GetPixels(15));

                                    // Status actions get the dots drawable aligned to the bottom
                                    // of the strip; any other type that passed the filter gets
                                    // lock_animation, centered vertically.
                                    if (action.Type == SendBubbleAction.ActionType.Status)
                                    {
                                        layoutParams.Gravity = GravityFlags.Bottom;
                                    }
                                    else
                                    {
                                        layoutParams.Gravity = GravityFlags.CenterVertical;
                                    }

                                    layoutParams.LeftMargin = GetPixels(5);

                                    statusImageView.LayoutParameters = layoutParams;

                                    statusImageView.SetScaleType(ImageView.ScaleType.FitCenter);

                                    if (action.Type == SendBubbleAction.ActionType.Status)
                                    {
                                        statusImageView.SetImageResource(Resource.Drawable.dots);
                                    }
                                    else
                                    {
                                        statusImageView.SetImageResource(Resource.Drawable.lock_animation);
                                    }

                                    // The views are assembled and added before the photo is set
                                    // and the animation started.
                                    actionWrap.AddView(addressImageView);
                                    actionWrap.AddView(statusImageView);
                                    actionLayout.AddView(actionWrap);
                                    flow.AddView(actionLayout);

                                    AnimationDrawable animationDrawable;

                                    added = true;

                                    // In a party the avatar is the photo of the acting
                                    // participant; otherwise it is the conversation's photo.
                                    if (primary.IsParty)
                                    {
                                        MediaUtils.SetImageViewWithParticipantPhoto(primary, action.Address, _context.Prilafen, addressImageView);
                                    }
                                    else
                                    {
                                        MediaUtils.SetImageViewWithBubbleGroupPhoto(primary, _context.Prilafen, addressImageView);
                                    }

                                    // When the indicator is an AnimationDrawable it is given the
                                    // image view as callback, made visible with the restart flag
                                    // so it begins at the first frame, and started.
                                    if ((animationDrawable = statusImageView.Drawable as AnimationDrawable) != null)
                                    {
                                        animationDrawable.Callback = statusImageView;

                                        animationDrawable.SetVisible(true, true);

                                        animationDrawable.Start();
                                    }
                                }
                            }

                            // With no action shown, a 10 by 10 empty image keeps at least one
                            // child in the flow.
                            if (!added)
                            {
                                ImageView newView = new ImageView(_context.Prilafen.ApplicationContext);

                                newView.LayoutParameters = new FlowLayout.LayoutParams(GetPixels(10), GetPixels(10));

                                flow.AddView(newView);
                            }

                            return PostProcessView(view, item);
                        }
                    // Incoming sticker rows; the holder records no group or service and the row is
                    // not recolored.
                    case BubbleType.StickerBubbleIncoming:
                        {
                            View view = convertView;

                            StickerBubbleIncomingHolder holder;

                            // Two-pass loop keyed on StickerBubbleIncomingHolder.
                            while (true)
                            {
                                if (view == null)
                                {
                                    view = ((Activity)_context.Activity).LayoutInflater.Inflate(Resource.Layout.StickerBubbleIncoming, null);

                                    holder = new StickerBubbleIncomingHolder
                                    {
                                        MessageSide = view.FindViewById<LinearLayout>(Resource.Id.messageSide),
                                        MessageImage = view.FindViewById<ImageView>(Resource.Id.messageImage),
                                        MessagePane = view.FindViewById<LinearLayout>(Resource.Id.messagePane),
                                        TextPane = view.FindViewById<RelativeLayout>(Resource.Id.textPane),
                                        InfoPane = view.FindViewById<LinearLayout>(Resource.Id.infoPane),
                                        MessageName = view.FindViewById<TextView>(Resource.Id.messageName),
                                        MessageDate = view.FindViewById<TextView>(Resource.Id.messageDate),
                                        MessageService = view.FindViewById<TextView>(Resource.Id.messageService),
                                        MessageServiceColor = view.FindViewById<CircularImageView>(Resource.Id.messageServiceColor),
                                        MessageViewPort = view.FindViewById<Com.Facebook.Drawee.View.SimpleDraweeView>(Resource.Id.messageViewPort),
                                        QuotedContainer = view.FindViewById<RelativeLayout>(Resource.Id.quotedContainer),
                                        QuotedVerticalBar = view.FindViewById<LinearLayout>(Resource.Id.quotedVerticalBar),
                                        QuotedText = view.FindViewById<TextView>(Resource.Id.quotedText),
                                        QuotedMediaIcon = view.FindViewById<ImageView>(Resource.Id.quotedMediaIcon),
                                        QuotedSubtext = view.FindViewById<TextView>(Resource.Id.quotedSubtext),
                                        QuotedThumbnail = view.FindViewById<ImageView>(Resource.Id.quotedThumbnail),
                                        QuotedThumbnailProgress = view.FindViewById<ProgressBar>(Resource.Id.quotedThumbnailProgress),
                                        MessageThumbnailProgress = view.FindViewById<ProgressBar>(Resource.Id.messageThumbnailProgress),
                                        MessageStatus = view.FindViewById<TextView>(Resource.Id.messageStatus)
                                    };

                                    view.SetTag(Resource.Id.tagHolder, holder);
                                }
                                else
                                {
                                    holder = view.GetTag(Resource.Id.tagHolder) as StickerBubbleIncomingHolder;
                                }

                                if (holder != null)
                                {
                                    break;
                                }
                                view = null;
                            }

                            // LoadSticker gets the bubble through an as cast, so a non-sticker
                            // item arrives as null; it fills the view port and manages the
                            // thumbnail spinner and status.
                            LoadSticker(item as StickerBubble, holder.MessageViewPort, group, holder.MessageThumbnailProgress, holder.MessageStatus);

                            ApplyBubbleContractionProperites(item, group, holder);

                            BubbleQuoted.ApplyBubbleQuotedProperties(_context, item, group, holder, ScrollToBubble, _context._list);

                            return PostProcessView(view, item);
                        }
                    // Outgoing sticker rows follow the incoming sticker path.
                    case BubbleType.StickerBubbleOutgoing:
                        {
                            View view = convertView;

                            StickerBubbleOutgoingHolder holder;

                            // Two-pass loop keyed on StickerBubbleOutgoingHolder.
                            while (true)
                            {
                                if (view == null)
                                {
                                    view = ((Activity)_context.Activity).LayoutInflater.Inflate(Resource.Layout.StickerBubbleOutgoing, null);

                                    holder = new StickerBubbleOutgoingHolder
                                    {
                                        MessageSide = view.FindViewById<LinearLayout>(Resource.Id.messageSide),
                                        MessageImage = view.FindViewById<ImageView>(Resource.Id.messageImage),
                                        MessagePane = view.FindViewById<LinearLayout>(Resource.Id.messagePane),
                                        TextPane = view.FindViewById<RelativeLayout>(Resource.Id.textPane),
                                        InfoPane = view.FindViewById<LinearLayout>(Resource.Id.infoPane),
                                        MessageName = view.FindViewById<TextView>(Resource.Id.messageName),
                                        MessageDate = view.FindViewById<TextView>(Resource.Id.messageDate),
                                        MessageService = view.FindViewById<TextView>(Resource.Id.messageService),
                                        MessageServiceColor = view.FindViewById<CircularImageView>(Resource.Id.messageServiceColor),
                                        MessageStatus = view.FindViewById<TextView>(Resource.Id.messageStatus),
                                        MessageViewPort = view.FindViewById<Com.Facebook.Drawee.View.SimpleDraweeView>(Resource.Id.messageViewPort),
                                        QuotedContainer = view.FindViewById<RelativeLayout>(Resource.Id.quotedContainer),
                                        QuotedVerticalBar = view.FindViewById<LinearLayout>(Resource.Id.quotedVerticalBar),
                                        QuotedText = view.FindViewById<TextView>(Resource.Id.quotedText),
                                        QuotedMediaIcon = view.FindViewById<ImageView>(Resource.Id.quotedMediaIcon),
                                        QuotedSubtext = view.FindViewById<TextView>(Resource.Id.quotedSubtext),
                                        QuotedThumbnail = view.FindViewById<ImageView>(Resource.Id.quotedThumbnail),
                                        QuotedThumbnailProgress = view.FindViewById<ProgressBar>(Resource.Id.quotedThumbnailProgress),
                                        MessageThumbnailProgress = view.FindViewById<ProgressBar>(Resource.Id.messageThumbnailProgress)
                                    };

                                    view.SetTag(Resource.Id.tagHolder, holder);
                                }
                                else
                                {
                                    holder = view.GetTag(Resource.Id.tagHolder) as StickerBubbleOutgoingHolder;
                                }

                                if (holder != null)
                                {
                                    break;
                                }
                                view = null;
                            }

                            // The same LoadSticker call as incoming, with the outgoing holder's
                            // view port, spinner and status.
                            LoadSticker(item as StickerBubble, holder.MessageViewPort, group, holder.MessageThumbnailProgress, holder.MessageStatus);

                            ApplyBubbleContractionProperites(item, group, holder);

                            BubbleQuoted.ApplyBubbleQuotedProperties(_context, item, group, holder, ScrollToBubble, _context._list);

                            return PostProcessView(view, item);
                        }
                    // Any type not handled above gets the empty holder layout, reused from
                    // convertView when one is offered, with nothing bound.
                    default:
                        {
                            View view = convertView ?? ((Activity)_context.Activity).LayoutInflater.Inflate(Resource.Layout.EmptyBubbleHolder, null);

                            return PostProcessView(view, item);
                        }
                }
            }
        }
    }
}
