/*
 * Builds a page for exporting a conversation group: the user picks a time range, toggles which
 * media kinds to include, starts or cancels the export, then shares the resulting zip.
 * BuildExportConvo creates all controls and wires handlers that write into one shared options
 * object captured by their closures. Export runs BubbleGroupExport.ExportAsync with a fresh
 * CancellationTokenSource held in a field, so the button handler can cancel it mid-run. The export
 * button's text doubles as its state: export, cancel or cancelling. The page content is built
 * once, in the constructor, after the resource culture is set.
 */
using System;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;
using Prilafen.Android.Forms.ResX;
using Prilafen.Framework;
using Xamarin.Forms;
using static Prilafen.Framework.BubbleGroupExport.Options;
using Time = Prilafen.Framework.BubbleGroupExport.Options.Time;

namespace Prilafen.Android
{
    public class ExportConvo : ContentPage
    {
        private readonly BubbleGroup _group;
        private string _outputLocation;

        private CancellationTokenSource _cancellationToken;


        public ExportConvo(BubbleGroup group)
        {
            // Must run before BuildExportConvo, because every AppResources string read there is
            // resolved in this culture.
            AppResources.Culture = new CultureInfo(Framework.Platform.GetCurrentLocale());
            _group = group;
            Content = BuildExportConvo();
        }

        /// <summary>
        /// Keeps the token source in a field only while the export runs, so the export button's
        /// cancel branch can reach it; it is cleared afterwards, and the cancel branch does nothing
        /// while it is null.
        /// </summary>
        private async Task<BubbleGroupExport.Result> Export(BubbleGroupExport.Options options)
        {
            _cancellationToken = new CancellationTokenSource();

            var result = await BubbleGroupExport.ExportAsync(_group, _cancellationToken, options);
            _cancellationToken = null;
            return result;
        }

        private ScrollView BuildExportConvo()
        {
            // One options object is shared by every handler below. Its media defaults match the
            // initial switch states (images, audio and videos on, files off). ExportTime is only
            // set once the user picks a length, which is why the export button starts disabled.
            var options = new BubbleGroupExport.Options
            {
                ExportImages = true,
                ExportAudio = true,
                ExportVideos = true,
                ExportFiles = false
            };

            // Setup keys used for translations, so that they can be reused later to get export option times.
            string timeHour = AppResources.ExportConvoPastHour;
            string time6Hours = AppResources.ExportConvoPast6Hours;
            string time12Hours = AppResources.ExportConvoPast12Hours;

            string timeDay = AppResources.ExportConvoPastDay;
            string time4Days = AppResources.ExportConvoPast4Days;

            string timeWeek = AppResources.ExportConvoPastWeek;
            string timeTwoWeeks = AppResources.ExportConvoPastTwoWeeks;

            string timePastMonth = AppResources.ExportConvoPastMonth;
            string timePast3Months = AppResources.ExportConvoPast3Months;
            string timePast6Months = AppResources.ExportConvoPast6Months;

            string timePastYear = AppResources.ExportConvoPastYear;
            string timePast2Years = AppResources.ExportConvo2Years;

            string timeMax = AppResources.ExportConvoEverything;


            string exportOptions = AppResources.ExportConvoOptions;
            string exportImagesText = AppResources.ExportConvoImages;
            string exportAudioText = AppResources.ExportConvoAudio;
            string exportVideosText = AppResources.ExportConvoVideos;
            string exportFilesText = AppResources.ExportConvoFiles;

            string exportButtonText = AppResources.ExportConvoExport;

            string exportCancel = AppResources.ExportConvoCancel;
            string exportCancelling = AppResources.ExportConvoCanceling;

            string exportLength = AppResources.ExportConvoExportLength;
            string exportLengthSelect = AppResources.ExportConvoSelectExportLength;

            string exportShareButtonText = AppResources.ExportConvoShare;

            string shareFailed = AppResources.ExportConvoFailed;
            string shareSuccess = AppResources.ExportConvoSuccess;

            // Turns the picker's displayed text back into a Time value by comparing it with the
            // same localized strings used as picker items. Checks run top to bottom, so if two
            // translations were identical the earlier one wins; any unmatched text, including the
            // everything entry, yields Time.All.
            Func<string, Time> getExportOptionTime = name =>
            {
                if (name == timeHour) return Time.OneHour;
                if (name == time6Hours) return Time.SixHours;
                if (name == time12Hours) return Time.TwelveHours;

                if (name == timeDay) return Time.OneDay;
                if (name == time4Days) return Time.FourDays;

                if (name == timeWeek) return Time.OneWeek;
                if (name == timeTwoWeeks) return Time.TwoWeeks;

                if (name == timePastMonth) return Time.OneMonth;
                if (name == timePast3Months) return Time.ThreeMonths;
                if (name == timePast6Months) return Time.SixMonths;

                if (name == timePastYear) return Time.OneYear;
                if (name == timePast2Years) return Time.TwoYears;

                return Time.All;
            };

            // Applied only to the two section headings; the switch labels keep the default size.
            var fontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label));

            var coreLayout = new ScrollView();
            var mainLayout = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                Margin = new Thickness(20, 20, 20, 20),
                Spacing = 20
            };

            // Starts hidden but already running, so making it visible is enough to animate it
            // during an export.
            var activityIndicator = new ActivityIndicator
            {
                IsVisible = false,
                IsRunning = true
            };

            var exportButton = new Button
            {
                IsEnabled = false,
                Text = exportButtonText
            };


            var exportTimeStack = new StackLayout
            {
                Orientation = StackOrientation.Vertical
            };
            var exportTimeLabel = new Label
            {
                Text = exportLength,
                FontSize = fontSize
            };
            // Item order only sets the display order; the mapping above works on the item text,
            // not on its index.
            var exportTimePicker = new Picker
            {
                Title = exportLengthSelect,
                Margin = new Thickness(10, 0, 0, 10),
                Items =
                {
                    timeHour, time6Hours, time12Hours,
                    timeDay, time4Days,
                    timeWeek, timeTwoWeeks,
                    timePastMonth, timePast3Months, timePast6Months,
                    timePastYear, timePast2Years,

                    timeMax
                }
            };
            // Choosing a length writes its Time value into the shared options and enables the
            // export button, which stays enabled from then on.
            exportTimePicker.SelectedIndexChanged += (sender, e) =>
            {
                string selectedItem = exportTimePicker.Items[exportTimePicker.SelectedIndex];
                options.ExportTime = getExportOptionTime(selectedItem);
                exportButton.IsEnabled = true;
            };
            exportTimeStack.Children.Add(exportTimeLabel);
            exportTimeStack.Children.Add(exportTimePicker);

            var layoutOptions = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                Spacing = 15,
                Margin = new Thickness(10, 0, 0, 10)
            };

            // The left margin of -10 cancels the 10 left margin of layoutOptions, so this heading
            // lines up with the length heading while the switch rows stay indented.
            var labelOptions = new Label
            {
                Text = exportOptions,
                Margin = new Thickness(-10, 0, 0, 0),
                FontSize = fontSize,
            };
            layoutOptions.Children.Add(labelOptions);

            var layoutImages = new StackLayout
            {
                Orientation = StackOrientation.Horizontal
            };
            var switchImages = new Switch();
            var labelImage = new Label
            {
                Text = exportImagesText,
                VerticalOptions = LayoutOptions.Center
            };
            layoutImages.Children.Add(switchImages);
            layoutImages.Children.Add(labelImage);
            // The initial state is set before the Toggled handler is attached, so it does not
            // write to options; the default in the options object already agrees.
            switchImages.IsToggled = true;
            switchImages.Toggled += (sender, e) => { options.ExportImages = e.Value; };
            layoutOptions.Children.Add(layoutImages);

            var layoutAudio = new StackLayout
            {
                Orientation = StackOrientation.Horizontal
            };
            var switchAudio = new Switch();
            var labelAudio = new Label
            {
                Text = exportAudioText,
                VerticalOptions = LayoutOptions.Center
            };
            layoutAudio.Children.Add(switchAudio);
            layoutAudio.Children.Add(labelAudio);
            switchAudio.IsToggled = true;
            switchAudio.Toggled += (sender, e) => { options.ExportAudio = e.Value; };
            layoutOptions.Children.Add(layoutAudio);

            var layoutVideos = new StackLayout
            {
                Orientation = StackOrientation.Horizontal
            };
            var switchVideos = new Switch();
            var labelVideo = new Label
            {
                Text = exportVideosText,
                VerticalOptions = LayoutOptions.Center
            };
            layoutVideos.Children.Add(switchVideos);
            layoutVideos.Children.Add(labelVideo);
            switchVideos.IsToggled = true;
            switchVideos.Toggled += (sender, e) => { options.ExportVideos = e.Value; };
            layoutOptions.Children.Add(layoutVideos);

            var layoutFiles = new StackLayout
            {
                Orientation = StackOrientation.Horizontal
            };
            var switchFiles = new Switch();
            var labelFiles = new Label
            {
                Text = exportFilesText,
                VerticalOptions = LayoutOptions.Center
            };
            layoutFiles.Children.Add(switchFiles);
            layoutFiles.Children.Add(labelFiles);
            // Files is the only media kind off by default, matching ExportFiles = false above.
            switchFiles.IsToggled = false;
            switchFiles.Toggled += (sender, e) => { options.ExportFiles = e.Value; };
            layoutOptions.Children.Add(layoutFiles);

            var exportFinishedLayout = new StackLayout
            {
                IsVisible = false,
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.Center
            };
            var exportFinishedText = new Label();
            var exportFinishedShare = new Button
            {
                Text = exportShareButtonText
            };

            // _outputLocation is only set after a successful export, and the share button is
            // hidden after any failure, so this shares the last good zip as a file URI.
            exportFinishedShare.Clicked += (sender, e) =>
            {
                Framework.Platform.ShareContent("application/zip", "file://" + _outputLocation);
            };
            exportFinishedLayout.Children.Add(exportFinishedText);
            exportFinishedLayout.Children.Add(exportFinishedShare);

            mainLayout.Children.Add(exportTimeStack);
            mainLayout.Children.Add(layoutOptions);
            mainLayout.Children.Add(exportButton);
            mainLayout.Children.Add(activityIndicator);
            mainLayout.Children.Add(exportFinishedLayout);

            // The button's text is its state: the export label starts an export, the cancel label
            // requests cancellation, and the cancelling label ignores clicks until the running
            // export returns.
            exportButton.Clicked += async (sender, e) =>
            {
                if (exportButton.Text == exportCancel)
                {
                    // Switching the text to the cancelling label stops repeated taps from calling
                    // Cancel again; the handler waiting on the export restores the controls once
                    // it returns.
                    if (_cancellationToken != null)
                    {
                        exportButton.Text = exportCancelling;
                        _cancellationToken.Cancel();
                    }

                    return;
                }

                if (exportButton.Text == exportCancelling)
                {
                    return;
                }

                /* Disable input */
                exportTimePicker.IsEnabled = false;
                // Inputs are locked so the shared options object cannot change while an export is
                // in progress, and the previous result row is hidden.
                exportFinishedLayout.IsVisible = false;
                switchImages.IsEnabled = false;
                switchAudio.IsEnabled = false;
                switchVideos.IsEnabled = false;
                switchFiles.IsEnabled = false;
                activityIndicator.IsVisible = true;
                // From here the next click takes the cancel branch above.
                exportButton.Text = exportCancel;

                var result = await Export(options);

                /* Enable input*/
                exportButton.Text = exportButtonText;
                // After the export returns, every control is unlocked and the result row is shown
                // whatever the outcome.
                exportTimePicker.IsEnabled = true;
                exportFinishedLayout.IsVisible = true;
                switchImages.IsEnabled = true;
                switchAudio.IsEnabled = true;
                switchVideos.IsEnabled = true;
                switchFiles.IsEnabled = true;
                activityIndicator.IsVisible = false;

                // Success stores the zip path for the share button; any other state shows the
                // failure text in red and hides the share button, leaving the earlier path in
                // place.
                if (result.Case == BubbleGroupExport.Result.State.Success)
                {
                    _outputLocation = result.OutputLocation;
                    // The localized success text carries a [filePath] placeholder; for an output
                    // location of /x/chat.zip, "Saved to [filePath]" becomes "Saved to
                    // /x/chat.zip".
                    exportFinishedText.Text = shareSuccess.Replace("[filePath]", result.OutputLocation);
                    exportFinishedText.TextColor = Color.Green;
                    exportFinishedShare.IsVisible = true;
                }
                else
                {
                    exportFinishedText.Text = shareFailed;
                    exportFinishedText.TextColor = Color.Red;
                    exportFinishedShare.IsVisible = false;
                }
            };


            coreLayout.Content = mainLayout;
            return coreLayout;
        }
    }
}
