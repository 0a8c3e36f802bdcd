/*
 * Hosts a Xamarin.Forms export page for one conversation group inside an Android activity. The
 * group id arrives as the intent extra BubbleGroupId and is looked up through BubbleGroupManager.
 * The activity finishes at once when the intent has no extras or no group matches. Otherwise it
 * initializes Forms and loads an application whose main page wraps ExportConvo in a navigation
 * page.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;
using Prilafen.Framework;
using Prilafen.Framework.Bubbles;

namespace Prilafen.Android
{
    /// <summary>
    /// Declaring orientation and screen-size changes as handled stops Android from recreating the
    /// activity on rotation, so OnCreate and its group lookup run once per launch.
    /// </summary>
    [Activity(Theme = "@style/Prilafen.XamarinFormsBootstrapper", ConfigurationChanges = global::Android.Content.PM.ConfigChanges.Orientation | global::Android.Content.PM.ConfigChanges.ScreenSize)]
    public class ExportConvoBootstrapper : Xamarin.Forms.Platform.Android.FormsAppCompatActivity
    {
        private class ExportConvoPage : Xamarin.Forms.Application
        {
            public ExportConvoPage(Context c, BubbleGroup group)
            {
                MainPage = new Xamarin.Forms.NavigationPage(new ExportConvo(group) { Title = c.GetString(Resource.String.conversation_export) });
            }
        }

        private BubbleGroup _group;


        protected override void OnCreate(Bundle savedInstanceState)
        {
            // Both layouts are assigned before base.OnCreate so they are already set when the
            // Forms activity initializes.
            ToolbarResource = Resource.Layout.toolbar;
            TabLayoutResource = Resource.Layout.tabs;

            base.OnCreate(savedInstanceState);

            if (this.Intent.Extras == null)
            {
                this.Finish();
                return;
            }

            var groupId = this.Intent.GetStringExtra("BubbleGroupId");
            // The id is removed from the intent after being read, so the extra is consumed by this
            // launch.
            this.Intent.RemoveExtra("BubbleGroupId");
            _group = BubbleGroupManager.Find(groupId);

            if (_group == null)
            {
                this.Finish();
                return;
            }

            // Forms.Init has to run before LoadApplication builds the Forms application and its
            // pages.
            Xamarin.Forms.Forms.Init(this, savedInstanceState);
            LoadApplication(new ExportConvoPage(this, _group));
        }

    }
}
