/*
 * Provides the pressed-state background for the "add" row and AddService, a Service subclass that
 * stands for that row. The Services page appends it to its list, and the settings activity passes
 * it to LaunchPluginSettings. GetIcon is the only override that returns normally; every other
 * override throws NotSupportedException. Any code that initializes, connects, authenticates, sends
 * or queries bubble groups on this object gets an exception.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Support.V7.App;
using Prilafen.Framework;
using Prilafen.Framework.Bubbles;
using Prilafen.Android.Common;

namespace Prilafen.Android
{
    public partial class Settings
    {
        /// <summary>
        /// Builds the background for the "add" row. It shows the theme's selectable drawable when
        /// the row is pressed, selected or focused, and a solid color otherwise: primaryDark in
        /// night mode, primary in day mode. The Services page passes in the drawable it reads from
        /// the theme's SelectableItemBackground attribute.
        /// </summary>
        public static StateListDrawable BuildAddServiceDrawable(Drawable selectableItem, Context context)
        {
            ColorDrawable primaryDrawable = null;
            if (AppCompatDelegate.DefaultNightMode == AppCompatDelegate.ModeNightYes)
            {
                primaryDrawable = new ColorDrawable(context.Resources.GetColor(Resource.Color.primaryDark));
            }
            else
                primaryDrawable = new ColorDrawable(context.Resources.GetColor(Resource.Color.primary));

			var newStateListDrawable = new StateListDrawable();
			// A StateListDrawable uses the first entry whose states match, in the order added. The
			// three single-state entries are checked first. The last entry requires all three
			// states to be absent, so a plain row shows the primary color and a pressed row,
			// matching the first entry, shows the selectable drawable.
			newStateListDrawable.AddState(new int[] { global::Android.Resource.Attribute.StatePressed }, selectableItem);
			newStateListDrawable.AddState(new int[] { global::Android.Resource.Attribute.StateSelected }, selectableItem);
			newStateListDrawable.AddState(new int[] { global::Android.Resource.Attribute.StateFocused }, selectableItem);
			newStateListDrawable.AddState(new int[] { -global::Android.Resource.Attribute.StatePressed, -global::Android.Resource.Attribute.StateSelected, -global::Android.Resource.Attribute.StateFocused }, primaryDrawable);

			return newStateListDrawable;
        }

        /// <summary>
        /// The attribute gives the placeholder an empty service name. The Services page never shows
        /// that name: Bind puts a string resource in its place, and the list sort keys on the
        /// AddService type rather than the name.
        /// </summary>
        [ServiceInfo("", false, false, false, false, false, typeof(PrilafenSettings), ServiceInfo.ProcedureType.ConnectAuthenticate, new Type[] { typeof(TextBubble) })]
        public class AddService : Service
        {
            // Lifecycle overrides (Initialize, InitializeDefault, Authenticate, Deauthenticate,
            // Connect, Disconnect) all throw, so the placeholder can't be brought up like a real
            // service.
            public override bool Initialize(PrilafenSettings settings)
            {
                throw new NotSupportedException();
            }

            public override bool InitializeDefault()
            {
                throw new NotSupportedException();
            }

            public override bool Authenticate(WakeLock wakeLock)
            {
                throw new NotSupportedException();
            }

            public override void Deauthenticate()
            {
                throw new NotSupportedException();
            }

            public override void Connect(WakeLock wakeLock)
            {
                throw new NotSupportedException();
            }

            public override void Disconnect()
            {
                throw new NotSupportedException();
            }

            // Returns the same embedded string whatever large is. The Services page then tints the
            // row icon with accentDark.
            public override string GetIcon(bool large)
            {
                return "iVBORw0KGgoAAAANSUhEUgAAAJAAAACQCAYAAADnRuK4AAAABmJLR0QAAAAAAAD5Q7t/AAAACXBI\nWXMAAABIAAAASABGyWs+AAAACXZwQWcAAACQAAAAkAB59SFQAAAIt0lEQVR42u3dT4xX1RXA8e9p\nOm1S2NBBq3ZQuyAhpnGhQRwpDsxCM1Jm0xAWEmsqXZm41nZtXejWjYFFk3Ej6ULwTyI60MAolMjC\nhSFxURUqVpjOokBSJuF08e6QYSpl3n333vP+nE/Ccnj3nnNy7/29d9994JxzzjnnnHPOOeecc845\n51w/iXUDLKjqOuBBYCNwP3AfcA8wGv6tAUaAteFPLgOLwBVgPvz7BvgK+BL4AvhMRBas+1baIApI\nVR8AdgCTwGZgQ6ZLnQNOA7PAURH53LrvufWygFT1TmAXVcHsAO42asoF4ChVQR0Wke+sY5NabwpI\nVX8MTANPA09RTUFtsgi8B7wJHBKR/1g3KIXOF5Cqbgb2AbuBddbtWaUF4CCwX0ROWzdmkFR1QlWP\naPcdUdUJ63gOhqpOqeqcddYzmFPVKev41tWZKUxVtwCvAw9btyWzT4HnReSUdUNW4wfWDbgdVR1V\n1TeAj+l/8RD6+LGqvqGqo9aNuZ3WjkCqKsBzwCvAeuv2GLkEvAQcEBG1bsz3aWUBqeq9wAywzbot\nLXEc2CsiX1s3ZKXWTWGquhM4gxfPctuAMyE2rdKaAlLVEVV9FThM9TzK3WwUOKyqr6pqa26StmIK\nU9Uxqhtrj1q3pSNOArtF5Lx1Q8wLSFU3AR+Q7wFnX50DnhCRs5aNMJ3Cwr2dE3jxxNgAnAgxNGNW\nQOGu60f4eqeJUeAjyzvYJgWkqnuAt6k2brlm1gBvh5gWV3wNpKq/Bv4C/Miiwz12DfiNiLxT8qJF\nCyjM17PAT0ped0CuApMln6MVKyCttpUeA+4odc2BughsL7WdtkgBhfs8nwBjJa7nOA+Ml7hPlH0R\nHe6avoUXT0ljwFsl7liX+BX2MjBe4DruZuNUsc8q6xQWfnEdyn0dd0sKTOf8ZZYtsWFLxhn8RqG1\neeChXFtBskxhYTPYDF48bTAKzIScJJdrDfQ7fD9Pm2yjyklyyasy7OM9y3C3obbVJWCTiMyn/E9z\njEBD3sPcZuupcpNU0hFIVR8F5mjRTsdVB0KkVixUtZWb3G/jOrBVRE6m+g+TFVBYpJ2iOv2icwZS\nQFCdHrIl1VseKUeKKTpaPAOzmSpXSaQsoD+Uj4WLlCxXSQpIVbcDW62i4WrbGnLWWKoR6I92sXCR\nkuSs8SJaq/N5/mYdjcaBGM4ierlHmp5PlGIE2mcdBRetce4ajUBaHSt3ge6cDHbrQAxzBFoA7m5y\n3F7TEWiaHhTPgK2jymG0pgW01zoCrrFGOYyewlT1DuAftO801LhADHMKg+r02J+LyMWYP24yAk3T\nk+IZuBEaTGNNCmjSuucumehcNpnCLgB3Wfc8lQFPYQDfikjUaf5RI1B4SbA3xeO4K+S0ttgpbId1\nj11yUTmNLaDt1r11yW2P+aPYAnrEurcuuaic1l5Eq+pPqd416pWBL6KXjIrIv+r8QcwI9EvrXrps\nauc2poA2WvfSZVM7tzEF9AvrXrpsaufWC8gtVzu3P4y4yM8selZ3kdv19hgt0mvnNmYE8gMT+qt2\nbmMKyM847K/auY0poLXWvXTZ1M5tTAF17r13t2q1cxtzJ9rkDmzbFtG5dSXOPpq4RmIK6N/WjXbZ\n1M5tTAFdt+6ly6Z2bmMK6LJ1L102tXMbU0BRr3+4Tqid25gC6t1eIHdD7dzGPAv7p0XPcv+s9Q1l\nQERuY0agv1v30mVTO7deQG65IgX0hXUvXTa1c+ub6pcC4WsgKLGpPlwgy5dfnKmv6xYPxD8L6/yZ\niO5/ROU0toCOWffWJXcs5o9iC+iodW9dclE59eNdlgIx7EV02eNdglnrXrtkonPpBeSgQS79kM2l\nQAx3CrM5ZDNc8H3r3rvG3o8tHmi+J3rGuveusUY59E8dLAVimFOY7acOwoUPWkfBRTvYpHggzWs9\n+62j4KI1zl3jAgrfm/rQOhKutg+bfisM0r1Y+LJxMFx9SXKW8rPfJ+jwd1MHtoieE5FfpfiPUr7a\n/CejYLj6kuUq5QgkwCk6+u34AY1Ap4EtIpKk/clGoNCgF/BXn9vsOvBCquKBxKdziMhJ4EDpqKSg\nNVm3N9KBkKNkkp+5o6qjwFlgfamouFW5BGwSkaQvRCQ/Hyg08MVSUXGr9mLq4oEMIxDcWFD/FdiW\nOypuVY4DEynXPkuyHRunqvcCZ/Bjga3NAw+JSJZXsbIdcRca/CzQ1QVnHyjwbK7igcxnJIrIO8Br\nOa/h/q/XQg6yyX7yqaqOUK2HxnNfy93kE6p1z2LOixQ5OldVx0KHxkpcz3EeGBeR87kvVOSY39CR\nJ/Hj8Uq4CDxZonig4DnRIvI5sAu4WuqaA3QV2BViXUTRg8ZF5BSwB7hW8roDcQ3YE2JcTPGT6sOv\ngmeo3kdyaSwCz+T+xfV9zL4/oapTVBvy11i1oSeuALtFxOQdPdMPmKjqFuBd/G51rHlgZ+lpaznz\nzpri73/00w8+Pa+h9gy4fQGj/M2cdYY2q4Vc04MTN9NN0WqSmKhW1x+vXMFBh1gCdBdP9bs/uCf7\n5aS7FVZp/+rzGeJcLaC1a9dKzOYm5sZm2r2GzC9tMsb0Ejh3OZNJAN9aSJvp2CUe9bqPtGlXbXvE\nZuNcKLVsw7pEd+OIR9nBTsz0nzvUAAAAAElFTkSuQmCC";
            }

            // Message processing and sending also throw.
            public override IEnumerable<Bubble> ProcessBubbles()
            {
                throw new NotSupportedException();
            }

            public override void SendBubble(Bubble b)
            {
                throw new NotSupportedException();
            }

            public override bool BubbleGroupComparer(string first, string second)
            {
                throw new NotSupportedException();
            }

            // These are plain methods returning Task, not async ones. They throw synchronously at
            // the call instead of handing back a faulted task, so a caller sees the exception
            // before it can await.
            public override Task GetBubbleGroupLegibleId(BubbleGroup group, Action<string> result)
            {
                throw new NotSupportedException();
            }

            public override Task GetBubbleGroupName(BubbleGroup group, Action<string> result)
            {
                throw new NotSupportedException();
            }

            public override Task GetBubbleGroupPhoto(BubbleGroup group, Action<PrilafenThumbnail> result)
            {
                throw new NotSupportedException();
            }

            public override Task GetBubbleGroupPartyParticipants(BubbleGroup group, Action<PrilafenParticipant[]> result)
            {
                throw new NotSupportedException();
            }

            public override Task GetBubbleGroupUnknownPartyParticipant(BubbleGroup group, string unknownPartyParticipant, Action<PrilafenParticipant> result)
            {
                throw new NotSupportedException();
            }

            public override Task GetBubbleGroupPartyParticipantPhoto(PrilafenParticipant participant, Action<PrilafenThumbnail> result)
            {
                throw new NotSupportedException();
            }

            public override Task GetBubbleGroupLastOnline(BubbleGroup group, Action<long> result)
            {
                throw new NotSupportedException();
            }
        }
	}
}
