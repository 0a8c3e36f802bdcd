/*
 * Defines clickable text spans that tag kinds of message markup. The base class turns off
 * underlining, colors text with the mention color resource and ignores clicks. When clicked, the
 * username, name, text URL and bot command kinds pass Address, Url or an empty string to
 * BubbleMarkupAction. The bold and italic kinds add that style to the current typeface and draw in
 * black, and the remaining kinds only carry Mention, Address and Url as data.
 */
using Android.Content;
using Android.Graphics;
using Android.Text;
using Android.Text.Style;
using Android.Util; 

namespace Prilafen.Android.Common
{
    public abstract class MentionSpan : ClickableSpan
    {
        public string Mention { get; set; }
        public string Address { get; set; }
        public string Url { get; set; }
        /// <summary>
        /// Default family in normal style, used when the paint has no typeface yet.
        /// </summary>
        protected static readonly Typeface DEFAULT = Typeface.Create((string) null, TypefaceStyle.Normal);
        /// <summary>
        /// Must be set before a clicking subclass is tapped, because those subclasses invoke it
        /// without a null check.
        /// </summary>
        public System.Action<string> BubbleMarkupAction;
        
        public override void UpdateDrawState(TextPaint ds) {
            base.UpdateDrawState(ds);
			ds.UnderlineText = false;
            // Reads the color from the application context's resources on every draw rather than
            // from the widget.
            ds.Color = global::Android.App.Application.Context.Resources.GetColor(Resource.Color.color_mention_foreground);
		}

        public override void OnClick(global::Android.Views.View widget){}
    }
    public class MentionSpanUnknown : MentionSpan { }
    public class MentionSpanUsername : MentionSpan 
    { 
        public override void OnClick(global::Android.Views.View widget)
        { 
            BubbleMarkupAction(Address);
        }
    }

    public class MentionSpanHashtag : MentionSpan { }

    public class MentionSpanBotCommand : MentionSpan 
    { 
        public override void OnClick(global::Android.Views.View widget)
        { 
            // Passes an empty string, so the handler receives no command text from this span.
            BubbleMarkupAction(string.Empty);
        }
    }

    public class MentionSpanUrl : MentionSpan { }

    public class MentionSpanEmail : MentionSpan { }

    public class MentionSpanBold : MentionSpan
    {   
        public override void UpdateDrawState(TextPaint ds)
        {
            base.UpdateDrawState(ds);
            ds.UnderlineText = false;
            // Without this fallback, reading ds.Typeface.Style on the next line would throw for a
            // paint with no typeface.
            if (ds.Typeface == null)
            {
                ds.SetTypeface(DEFAULT);
            }
            // ORing in Bold keeps any style already on the paint, so bold over italic gives bold
            // italic. Black then replaces the mention color set by the base class.
            ds.SetTypeface(Typeface.Create(ds.Typeface, ds.Typeface.Style | TypefaceStyle.Bold));
            ds.Color = Color.Black;
        }

    }

    public class MentionSpanItalic : MentionSpan
    {   
        public override void UpdateDrawState(TextPaint ds)
        { 
            base.UpdateDrawState(ds);
            ds.UnderlineText = false;
            if (ds.Typeface == null)
            {
                ds.SetTypeface(DEFAULT);
            }
            // Uses the same style merge as the bold span, adding Italic instead.
            ds.SetTypeface(Typeface.Create(ds.Typeface, ds.Typeface.Style | TypefaceStyle.Italic));
            ds.Color = Color.Black;
        }

    }

    public class MentionSpanCode : MentionSpan { }

    public class MentionSpanPre : MentionSpan { }

    public class MentionSpanTextUrl : MentionSpan 
    { 
        public override void OnClick(global::Android.Views.View widget)
        { 
            BubbleMarkupAction(Url);
        }
    }

    public class MentionSpanName : MentionSpan 
    { 
        public override void OnClick(global::Android.Views.View widget)
        { 
            BubbleMarkupAction(Address);
        }
    }

    public class InputMentionSpanName : MentionSpan { }
	
}
