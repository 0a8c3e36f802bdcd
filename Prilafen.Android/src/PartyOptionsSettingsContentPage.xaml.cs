/*
 * Shows and edits the party settings of one BubbleGroup through a service cast to
 * IPartyOptionsSettings. The constructor fills the two pickers and starts an async load. The load
 * asks which options the service can change, fetches current values only for those, and then
 * reveals the matching controls. While it runs, _startup stops the change handlers from writing
 * back. Each handler checks that the service is running, sends the new value through a callback
 * API, and on success tells IPartyOptionsSettingsControls that a reload is needed; failures raise
 * an alert on the main thread.
 */
using System;
using System.Threading.Tasks;
using Prilafen.Android.Forms.ResX;
using Prilafen.Framework;
using Xamarin.Forms;

namespace Prilafen.Android
{
    public partial class PartyOptionsSettingsContentPage : ContentPage
    {
        BubbleGroup _group;
        IPartyOptionsSettings _uiSettings;
        Service _service;
        /// <summary>
        /// Visibility flags are set by GetVisibility, then read by GetCurrentValues to choose which
        /// values to fetch and by SetVisibility to choose which controls to show.
        /// </summary>
        bool _partyTypeVisible;
        bool _addNewMembersVisible;
        bool _allMembersAreAdminsVisible;
        bool _convertToExtendedPartyVisible;
        bool _signMessagesVisible;

        /// <summary>
        /// Last value read from the service for each option. The loaders set all four; the handlers
        /// also set them after a successful write, except for sign messages.
        /// </summary>
        PartyOptionsSettingsPartyType _partyTypeValue;
        PartyOptionsSettingsAddNewMembersRestriction _addNewMembersValue;
        bool _allMembersAreAdminsValue;
        bool _signMessagesValue;

        /// <summary>
        /// True from just before loading starts until values are loaded; the picker and all-admins
        /// handlers return at once while it is set, so control changes made during load send
        /// nothing to the service.
        /// </summary>
        bool _startup;

        public PartyOptionsSettingsContentPage(Service service, BubbleGroup group)
        {
            // Set before InitializeComponent and the Title lookup so every AppResources string on
            // the page resolves in the platform's current locale.
            AppResources.Culture = new System.Globalization.CultureInfo(Framework.Platform.GetCurrentLocale());
            InitializeComponent();
            this.Title = AppResources.PartyOptionsSettingsTitle;
            _service = service;
            _group = group;
            // An 'as' cast: if the service does not implement IPartyOptionsSettings this is null,
            // and every later settings call goes through this field.
            _uiSettings = _service as IPartyOptionsSettings;

            SetupPickers();

            // An async lambda stored as Action runs as async void: it runs synchronously up to its
            // first await, the constructor then returns while the rest continues, and nothing
            // awaits its result.
            Action setValues = async () =>
            {
                // With the service stopped nothing can be queried, so the indicator gives way to
                // the no-settings label and _startup is left true.
                if (!ServiceManager.IsRunning(service))
                {
                    HideActivityIndicator();
                    ShowNoSettingsAvailable();
                    return;
                }

                // Visibility must be known first, because GetCurrentValues fetches only the
                // options whose flag GetVisibility set.
                await GetVisibility();
                await GetCurrentValues();

                HideActivityIndicator();
                // Cleared before SetVisibility shows the controls, so from here on user changes
                // reach the service.
                _startup = false;
                SetVisibility();
            };

            // Both happen before setValues is called, because the lambda may finish before the
            // call returns and its own _startup = false must come after this assignment.
            ShowActivityIndicator();
            _startup = true;
            setValues();
        }

        /// <summary>
        /// Returning true stops the default back navigation; the controls instead finish the host
        /// activity and hand back the reload and exit flags gathered so far.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            DependencyService.Get<IPartyOptionsSettingsControls>().Finish();
            return true;
        }

        void HideActivityIndicator()
        {
            PartyOptionsSettingsActivityIndicator.IsVisible = false;
        }

        void ShowActivityIndicator()
        {
            PartyOptionsSettingsActivityIndicator.IsVisible = true;
        }

        /// <summary>
        /// Item order fixes the index mapping the change handlers use: group type 0 is Public and 1
        /// Private; add-new-members 0 is Admins and 1 Everyone. Reordering these means changing
        /// both handlers.
        /// </summary>
        void SetupPickers()
        {
            // Party Type
            PartyOptionsSettingsGroupTypeSelector.Items.Add(AppResources.PartyOptionsSettingsGroupTypePublic);
            PartyOptionsSettingsGroupTypeSelector.Items.Add(AppResources.PartyOptionsSettingsGroupTypePrivate);

            // Add New Members
            PartyOptionsSettingsAddNewMembersRestrictionSelector.Items.Add(AppResources.PartyOptionsSettingsAddNewMembersRestrictionAdmins);
            PartyOptionsSettingsAddNewMembersRestrictionSelector.Items.Add(AppResources.PartyOptionsSettingsAddNewMembersRestrictionEveryone);
        }

        /// <summary>
        /// Each Can* call is awaited in turn and reports through its callback, which stores the
        /// flag; a flag stays false if its callback never runs.
        /// </summary>
        async Task GetVisibility()
        {
            // Party Type
            await _uiSettings.CanSetPartyType(_group, (result) =>
            {
                _partyTypeVisible = result;
            });

            // Add New Members
            await _uiSettings.CanSetPartyAddNewMembersRestriction(_group, (result) =>
            {
                _addNewMembersVisible = result;
            });

            // All members are admins
            await _uiSettings.CanSetPartyAllMembersAdministratorsRestriction(_group, (result) =>
            {
                _allMembersAreAdminsVisible = result;
            });

            // Convert to extended party
            await _uiSettings.CanConvertToExtendedParty(_group, (result) =>
            {
                _convertToExtendedPartyVisible = result;
            });

            // Sign messages
            if (PrilafenFrameworkMethods.Missing(_service, PrilafenFrameworkMethods.IPartyOptionsSettingsCanSignMessages))
            {
                _signMessagesVisible = false;
            }
            else
            {
                await _uiSettings.CanSignMessages(_group, (result) =>
                {
                    _signMessagesVisible = result;
                });
            }
        }

        /// <summary>
        /// Fetches a value only for a visible option; convert-to-extended-party has no value and
        /// gets no fetch. Each callback caches the value and pushes it into its control.
        /// </summary>
        async Task GetCurrentValues()
        {
            // Party Type
            if (_partyTypeVisible)
            {
                await _uiSettings.GetPartyType(_group, (result) =>
                {
                    _partyTypeValue = result;
                    SetPartyTypeUi(result);
                });
            }

            // Add New Members
            if (_addNewMembersVisible)
            {
                await _uiSettings.GetPartyAddNewMembersRestriction(_group, (result) =>
                {
                    _addNewMembersValue = result;
                    SetPartyAddNewMembersRestrictionUi(result);
                });
            }

            // All members are admins
            if (_allMembersAreAdminsVisible)
            {
                await _uiSettings.GetPartyAllMembersAdmininistratorsRestriction(_group, (result) =>
                {
                    _allMembersAreAdminsValue = result;
                    SetPartyAllMembersAdministratorsRestrictionUi(result);

                    // Removing before adding keeps exactly one subscription even if this callback
                    // runs more than once; the switch is enabled only once its value is known.
                    PartyOptionsSettingsAllMembersAreAdminsSwitch.Toggled -= OnPartyOptionsSettingsAllMembersAreAdminsSwitchToggled;
                    PartyOptionsSettingsAllMembersAreAdminsSwitch.Toggled += OnPartyOptionsSettingsAllMembersAreAdminsSwitchToggled;
                    PartyOptionsSettingsAllMembersAreAdminsSwitch.IsEnabled = true;
                });
            }

            // Sign messages
            if (_signMessagesVisible)
            {
                await _uiSettings.GetSignMessages(_group, (result) =>
                {
                    _signMessagesValue = result;
                    SetSignMessagesUi(result);

                    // Same single-subscription pattern as the all-admins switch.
                    PartyOptionsSettingsSignMessagesSwitch.Toggled -= OnPartyOptionsSettingsSignMessagesSwitchToggled;
                    PartyOptionsSettingsSignMessagesSwitch.Toggled += OnPartyOptionsSettingsSignMessagesSwitchToggled;
                    PartyOptionsSettingsSignMessagesSwitch.IsEnabled = true;
                });
            }
        }

        /// <summary>
        /// Shows the current type through the picker Title rather than SelectedIndex, so loading
        /// raises no selection change. The update is posted to the UI thread whichever thread the
        /// callback ran on.
        /// </summary>
        void SetPartyTypeUi(PartyOptionsSettingsPartyType result)
        {
            switch (result)
            {
                case PartyOptionsSettingsPartyType.Private:
                    {
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            PartyOptionsSettingsGroupTypeSelector.Title = AppResources.PartyOptionsSettingsGroupTypePrivate;
                        });
                        break;
                    }
                case PartyOptionsSettingsPartyType.Public:
                    {
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            PartyOptionsSettingsGroupTypeSelector.Title = AppResources.PartyOptionsSettingsGroupTypePublic;
                        });
                        break;
                    }
                // Any value other than Private or Public raises an error alert and leaves the
                // Title empty.
                default:
                    {
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            DisplayAlert(AppResources.PartyOptionsSettingsError, AppResources.PartyOptionsSettingsErrorDescription, AppResources.PartyOptionsSettingsOk);
                            PartyOptionsSettingsGroupTypeSelector.Title = "";
                        });
                        break;
                    }
            }
        }

        /// <summary>
        /// Same pattern as SetPartyTypeUi, for the add-new-members picker.
        /// </summary>
        void SetPartyAddNewMembersRestrictionUi(PartyOptionsSettingsAddNewMembersRestriction result)
        {
            switch (result)
            {
                case PartyOptionsSettingsAddNewMembersRestriction.Everyone:
                    {
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            PartyOptionsSettingsAddNewMembersRestrictionSelector.Title = AppResources.PartyOptionsSettingsAddNewMembersRestrictionEveryone;
                        });
                        break;
                    }
                case PartyOptionsSettingsAddNewMembersRestriction.Admins:
                    {
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            PartyOptionsSettingsAddNewMembersRestrictionSelector.Title = AppResources.PartyOptionsSettingsAddNewMembersRestrictionAdmins;
                        });
                        break;
                    }
                default:
                    {
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            DisplayAlert(AppResources.PartyOptionsSettingsError, AppResources.PartyOptionsSettingsErrorDescription, AppResources.PartyOptionsSettingsOk);
                            PartyOptionsSettingsAddNewMembersRestrictionSelector.Title = "";
                        });
                        break;
                    }
            }
        }

        /// <summary>
        /// Posted to the main thread, so the IsToggled change can raise Toggled after the handler
        /// is attached; the _startup guard ignores it while loading is under way.
        /// </summary>
        void SetPartyAllMembersAdministratorsRestrictionUi(bool result)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                PartyOptionsSettingsAllMembersAreAdminsSwitch.IsToggled = result;
            });
        }

        /// <summary>
        /// Sets the switch directly on the calling thread, before GetCurrentValues attaches its
        /// Toggled handler.
        /// </summary>
        void SetSignMessagesUi(bool result)
        {
            PartyOptionsSettingsSignMessagesSwitch.IsToggled = result;
        }

        void SetVisibility()
        {
            // The no-settings label depends only on these four flags; the sign-messages flag is
            // not part of the check.
            if (!_partyTypeVisible &&
                !_addNewMembersVisible &&
                !_allMembersAreAdminsVisible &&
                !_convertToExtendedPartyVisible)
            {
                ShowNoSettingsAvailable();
            }

            // Controls are only switched on here; this method hides none of them.
            if (_partyTypeVisible)
            {
                PartyOptionsSettingsGroupTypeLabel.IsVisible = true;
                PartyOptionsSettingsGroupTypeSelector.IsVisible = true;
            }

            if (_addNewMembersVisible)
            {
                PartyOptionsSettingsAddNewMembersRestrictionLabel.IsVisible = true;
                PartyOptionsSettingsAddNewMembersRestrictionSelector.IsVisible = true;
            }

            if (_allMembersAreAdminsVisible)
            {
                PartyOptionsSettingsAllMembersAreAdminsLayout.IsVisible = true;
                PartyOptionsSettingsAllMembersAreAdminsLabel.IsVisible = true;
                PartyOptionsSettingsAllMembersAreAdminsSwitch.IsVisible = true;
            }

            if (_convertToExtendedPartyVisible)
            {
                PartyOptionsSettingsConvertToExtendedParty.IsVisible = true;
            }

            if (_signMessagesVisible)
            {
                PartyOptionsSettingsSignMessagesLayout.IsVisible = true;
            }
        }

        void ShowNoSettingsAvailable()
        {
            PartyOptionsSettingsNotSettingsAvailableLabel.IsVisible = true;
        }

        /// <summary>
        /// Ignores changes during load and alerts if the service is stopped. Otherwise it writes
        /// the chosen restriction; on success it marks a reload for the caller and updates the
        /// cached value.
        /// </summary>
        void OnPartyOptionsSettingsAddNewMembersRestrictionSelectorChanged(object sender, EventArgs e)
        {
            if (_startup)
            {
                return;
            }

            if (!ServiceManager.IsRunning(_service))
            {
                DisplayAlert(AppResources.PartyOptionsSettingsPreferenceUpdateFailedTitle, AppResources.PartyOptionsSettingsPreferenceUpdateFailedServiceNotRunning, AppResources.PartyOptionsSettingsOk);
                return;
            }

            Action<PartyOptionsSettingsAddNewMembersRestriction> updateValue = (restriction) =>
            {
                _uiSettings.SetPartyAddNewMembersRestriction(_group, restriction, (result) =>
                {
                    if (result)
                    {
                        DependencyService.Get<IPartyOptionsSettingsControls>().SetReloadRequired();
                        _addNewMembersValue = restriction;
                    }
                    else
                    {
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            DisplayAlert(AppResources.PartyOptionsSettingsPreferenceUpdateFailedTitle, AppResources.PartyOptionsSettingsPreferenceUpdateFailed, AppResources.PartyOptionsSettingsOk);
                        });
                    }
                });
            };

            // Index 0 maps to Admins, as set up in SetupPickers; any other index, including -1 for
            // no selection, maps to Everyone.
            if (PartyOptionsSettingsAddNewMembersRestrictionSelector.SelectedIndex == 0)
            {
                // Admins
                updateValue(PartyOptionsSettingsAddNewMembersRestriction.Admins);
            }
            else
            {
                // Everyone
                updateValue(PartyOptionsSettingsAddNewMembersRestriction.Everyone);
            }
        }

        /// <summary>
        /// Same flow as the add-new-members handler, applied to the party type.
        /// </summary>
        void OnPartyOptionsSettingsGroupTypeSelectorChanged(object sender, EventArgs e)
        {
            if (_startup)
            {
                return;
            }

            if (!ServiceManager.IsRunning(_service))
            {
                DisplayAlert(AppResources.PartyOptionsSettingsPreferenceUpdateFailedTitle, AppResources.PartyOptionsSettingsPreferenceUpdateFailedServiceNotRunning, AppResources.PartyOptionsSettingsOk);
                return;
            }

            Action<PartyOptionsSettingsPartyType> updateValue = (partyType) =>
            {
                _uiSettings.SetPartyType(_group, partyType, (result) =>
                {
                    if (result)
                    {
                        DependencyService.Get<IPartyOptionsSettingsControls>().SetReloadRequired();
                        _partyTypeValue = partyType;
                    }
                    else
                    {
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            DisplayAlert(AppResources.PartyOptionsSettingsPreferenceUpdateFailedTitle, AppResources.PartyOptionsSettingsPreferenceUpdateFailed, AppResources.PartyOptionsSettingsOk);
                        });
                    }
                });
            };

            // Index 0 is Public; any other index becomes Private.
            if (PartyOptionsSettingsGroupTypeSelector.SelectedIndex == 0)
            {
                // Public
                updateValue(PartyOptionsSettingsPartyType.Public);
            }
            else
            {
                // Private
                updateValue(PartyOptionsSettingsPartyType.Private);
            }
        }

        /// <summary>
        /// Sends the switch's current IsToggled state; on success the cached value is taken from
        /// e.Value of the event.
        /// </summary>
        void OnPartyOptionsSettingsAllMembersAreAdminsSwitchToggled(object sender, ToggledEventArgs e)
        {
            if (_startup)
            {
                return;
            }

            if (!ServiceManager.IsRunning(_service))
            {
                DisplayAlert(AppResources.PartyOptionsSettingsPreferenceUpdateFailedTitle, AppResources.PartyOptionsSettingsPreferenceUpdateFailedServiceNotRunning, AppResources.PartyOptionsSettingsOk);
                return;
            }

            _uiSettings.SetPartyAllMembersAdmininistratorsRestriction(_group, PartyOptionsSettingsAllMembersAreAdminsSwitch.IsToggled, (result) =>
            {
                if (result)
                {
                    DependencyService.Get<IPartyOptionsSettingsControls>().SetReloadRequired();
                    _allMembersAreAdminsValue = e.Value;
                }
                else
                {
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        DisplayAlert(AppResources.PartyOptionsSettingsPreferenceUpdateFailedTitle, AppResources.PartyOptionsSettingsPreferenceUpdateFailed, AppResources.PartyOptionsSettingsOk);
                    });
                }
            });
        }

        /// <summary>
        /// On success sets the exit flag and finishes, so the caller receives ExitPartyOptions true
        /// along with any reload flag already set.
        /// </summary>
        void OnPartyOptionsSettingsConvertToExtendedPartyClicked(object sender, EventArgs e)
        {
            if (!ServiceManager.IsRunning(_service))
            {
                DisplayAlert(AppResources.PartyOptionsSettingsPreferenceUpdateFailedTitle, AppResources.PartyOptionsSettingsPreferenceUpdateFailedServiceNotRunning, AppResources.PartyOptionsSettingsOk);
                return;
            }

            _uiSettings.ConvertToExtendedParty(_group, (result) =>
            {
                if (result)
                {
                    DependencyService.Get<IPartyOptionsSettingsControls>().SetExitPartyOptions();
                    DependencyService.Get<IPartyOptionsSettingsControls>().Finish();
                }
                else
                {
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        DisplayAlert(AppResources.PartyOptionsSettingsErrorExtendedParty, AppResources.PartyOptionsSettingsErrorExtendedPartyDescription, AppResources.PartyOptionsSettingsOk);
                    });
                }
            });
        }

        /// <summary>
        /// Has no _startup check and returns silently when the service lacks the SignMessages
        /// method; on success it neither marks a reload nor updates _signMessagesValue.
        /// </summary>
        void OnPartyOptionsSettingsSignMessagesSwitchToggled(object sender, EventArgs e)
        {
            if (PrilafenFrameworkMethods.Missing(_service, PrilafenFrameworkMethods.IPartyOptionsSettingsSignMessages))
            {
                return;
            }

            if (!ServiceManager.IsRunning(_service))
            {
                DisplayAlert(AppResources.PartyOptionsSettingsPreferenceUpdateFailedTitle, AppResources.PartyOptionsSettingsPreferenceUpdateFailedServiceNotRunning, AppResources.PartyOptionsSettingsOk);
                return;
            }

            _uiSettings.SignMessages(_group, PartyOptionsSettingsSignMessagesSwitch.IsToggled, (result) =>
            {
                if (!result)
                {
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        DisplayAlert(AppResources.PartyOptionsSettingsPreferenceUpdateFailedTitle, AppResources.PartyOptionsSettingsPreferenceUpdateFailed, AppResources.PartyOptionsSettingsOk);
                    });
                }
            });
        }
    }
}
