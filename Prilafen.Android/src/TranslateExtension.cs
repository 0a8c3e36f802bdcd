/*
 * Lets XAML give a resource key as Text and receive the localized string from the app's resource
 * file in its place. The culture comes from the platform locale on iOS and Android; elsewhere it
 * stays null and ResourceManager falls back to the current UI culture.
 */
using System.Resources;
using Prilafen.Framework;
using Microsoft.AppCenter.Analytics;
using System;
using System.Globalization;
using System.Reflection;
using Prilafen.Android.Forms.ResX;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Prilafen.Android
{
    [ContentProperty(nameof(Text))]
    public class TranslateExtension : IMarkupExtension
    {
        private readonly CultureInfo ci;
        private const string ResourceId = "Prilafen.Android.Forms.ResX.AppResources";

        public TranslateExtension()
        {
            if (Device.RuntimePlatform == Device.iOS || Device.RuntimePlatform == Device.Android)
            {
                ci = new CultureInfo(Platform.GetCurrentLocale());
            }
        }

        /// <summary>
        /// Built once on first lookup and shared by every instance.
        /// </summary>
        private static readonly Lazy<ResourceManager> ResMgr =
            new Lazy<ResourceManager>(() =>
                new ResourceManager(ResourceId, typeof(TranslateExtension).GetTypeInfo().Assembly));

        public string Text { get; set; }

        public object ProvideValue(IServiceProvider serviceProvider)
        {
            // A null key yields an empty string without a lookup.
            if (Text == null)
                return "";

            var translation = ResMgr.Value.GetString(Text, ci);
            if (translation == null)
            {
                translation = Text; // returns the key, which GETS DISPLAYED TO THE USER
            }

            return translation;
        }
    }
}
