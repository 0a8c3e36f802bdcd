/*
 * Shows the Services tab: registered services plus the "add" placeholder, in a collapsible list
 * built with the Categories helper. SetData turns each service into an Item paired with the
 * widget's IItem. Each messaging service becomes its own top-level row, and all media services are
 * grouped under one Media category, sorted by name with the Media category and then the "add" row
 * last. ItemDelegates fills each row with its status line, overflow menu and click action. While
 * the fragment is resumed, a background thread asks the adapter to redraw once a second so the
 * status lines follow service state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Com.Prilafen.Categories;
using Com.Github.Clans.Fab;
using Prilafen.Framework;
using Prilafen.Android.Common;
using Object = Java.Lang.Object;
using Fragment = Android.Support.V4.App.Fragment;
using AlertDialog = Android.Support.V7.App.AlertDialog;
using PopupMenu = Android.Widget.PopupMenu;

namespace Prilafen.Android
{
	public partial class Settings
	{
		class Services : Fragment
		{
			RecyclerView _servicesView;
			FloatingActionMenu _fabMenu;
			/// <summary>
			/// Top-level rows in display order, each pairing the app-side Item with its widget
			/// IItem. DeleteItem finds a row by the IItem reference.
			/// </summary>
			List<Tuple<Item, IItem>> _categoryTuples;
			/// <summary>
			/// True until the first OnResume and again after each OnPause; the refresh loop stops
			/// when it sees true.
			/// </summary>
			bool _stopUpdate = true;
			/// <summary>
			/// Raised by each OnResume; a refresh loop keeps running only while it equals the value
			/// taken when that loop started.
			/// </summary>
			int _updateGeneration;

            Settings Settings => Activity as Settings;

			/// <summary>
			/// Icon setter for the Media category row: the media icon tinted with a fixed color by
			/// multiply.
			/// </summary>
			Action<ImageView> GetSetMediaCategoryThumbnail()
			{
				return (ImageView imageView) =>
				{
					global::Android.Graphics.PorterDuffColorFilter filter = new global::Android.Graphics.PorterDuffColorFilter(global::Android.Graphics.Color.ParseColor("#1565C0"), global::Android.Graphics.PorterDuff.Mode.Multiply);
					imageView.SetColorFilter(filter);
					imageView.SetImageResource(Resource.Drawable.ic_media_category);
				};
			}

			string GetMediaCategoryName()
			{
				return Resources.GetString(Resource.String.services_category_media);
			}

            void SetData()
            {
                // Each service, plus the placeholder, becomes an Item: Media when its ServiceInfo
                // type is Media, Messaging otherwise. The null-conditional reads keep a service
                // without Information in Messaging with a null name. Sorting by Genre puts
                // Messaging (0) ahead of Media (1), and the icon is loaded only when a row binds.
                var services = ServiceManager.RegisteredNoUnified.Concat(new[] { Settings._addService }).Select(service => new Item { Service = service, Genre = service.Information?.Type == ServiceInfo.ServiceType.Media ? Item.GenreType.Media : Item.GenreType.Messaging, Name = service.Information?.ServiceName, Thumbnail = imageView => MediaUtils.SetServiceIconSync(imageView, service, MediaUtils.ServiceIconSize.Large) }).ToList().OrderBy(x => x.Genre).ToList();
				_categoryTuples = new List<Tuple<Item, IItem>>();

                foreach (var group in services.GroupBy(x => x.Genre))
                {
                    if (group.Key == Item.GenreType.Messaging)
                    {
                        foreach (var item in group)
                        {
                            // A messaging service is a category with an empty child list, so it
                            // appears as a top-level row with nothing to expand.
                            var adequateCategory = Com.Prilafen.Categories.Helper.CreateCategory(new ItemData(new ItemDelegates(this, item)), new List<IItem>());
                            _categoryTuples.Add(Tuple.Create(item, adequateCategory));
                        }
                    }
                    else
                    {
                        var children = new List<IItem>();

                        foreach (var item in group)
                        {
                            var adequateItem = Com.Prilafen.Categories.Helper.CreateItem(new ItemData(new ItemDelegates(this, item)));
                            children.Add(adequateItem);
                        }

                        // The Media category row has no Service; it holds the media services as
                        // children.
                        var category = new Item { IsCategory = true, Name = GetMediaCategoryName(), Genre = group.Key, Thumbnail = GetSetMediaCategoryThumbnail() };
                        var adequateMediaCategory = Com.Prilafen.Categories.Helper.CreateCategory(new ItemData(new ItemDelegates(this, category)), children);

                        _categoryTuples.Add(Tuple.Create(category, adequateMediaCategory));
                    }
                }

                // Sort keys: the placeholder sorts by "Zzzzzzzzzzzz", the Media category by
                // "Zzzzzzzzzzzy", and everything else by its name. For services "Beta" and "Alpha"
                // the order is Alpha, Beta, Media, then the "add" row.
                _categoryTuples = _categoryTuples.OrderBy(x => x.Item1.Service is AddService ? "Zzzzzzzzzzzz" : (x.Item1.IsCategory ? "Zzzzzzzzzzzy" : x.Item1.Name)).ToList();
			}

			/// <summary>
			/// Every row is reset to collapsed before a new adapter is built, so the arrow images
			/// match the fresh widget, which starts collapsed. Category and item rows use the same
			/// layout.
			/// </summary>
			void SetAdapter()
			{
				foreach (var tuple in _categoryTuples)
					tuple.Item1.IsCollapsed = true;

            	var data = new CategoriesAdapterData(Resource.Layout.Settings_Services_Item, Resource.Layout.Settings_Services_Item);
                var adapter = new Com.Prilafen.Categories.Helper.Adapter(_categoryTuples.Select(x => x.Item2).ToList(), data);

				adapter.Set(_servicesView);
			}

			/// <summary>
			/// Matches by IItem reference. When found, the row is dropped and the whole adapter
			/// rebuilt, which also collapses every row again.
			/// </summary>
			void DeleteItem(IItem item)
			{
				var found = _categoryTuples.FirstOrDefault(x => x.Item2 == item);

				if (found != null)
				{
					_categoryTuples.Remove(found);
					SetAdapter();
				}
			}

			public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
			{
				base.OnCreateView(inflater, container, savedInstanceState);

				var view = inflater.Inflate(Resource.Layout.Settings_Services, container, false);

				_servicesView = view.FindViewById<RecyclerView>(Resource.Id.stServicesListRecyclerView);

				var layoutManager = new LinearLayoutManager(Activity);

				_servicesView.SetLayoutManager(layoutManager);

				SetData();
				SetAdapter();

				RegisterForContextMenu(_servicesView);

				// The floating menu closes when touched outside. Its two mini buttons, plugin
				// update check and help, each close the menu after their action.
				_fabMenu = view.FindViewById<FloatingActionMenu>(Resource.Id.stServicesFabMenu);
				_fabMenu.SetClosedOnTouchOutside(true);
				_fabMenu.MenuIconView.SetImageResource(Resource.Drawable.fab_add);

				_fabMenu.SetMenuButtonHideAnimation(global::Android.Views.Animations.AnimationUtils.LoadAnimation(Activity, Resource.Animation.fab_scale_down));
				_fabMenu.SetMenuButtonShowAnimation(global::Android.Views.Animations.AnimationUtils.LoadAnimation(Activity, Resource.Animation.fab_scale_up));
				_fabMenu.SetMenuButtonColorNormalResId(Resource.Color.accent);
				_fabMenu.SetMenuButtonColorPressedResId(Resource.Color.accent_pressed);
				_fabMenu.SetMenuButtonColorRippleResId(Resource.Color.accent_ripple);

				if (AppCompatDelegate.DefaultNightMode == AppCompatDelegate.ModeNightYes)
				{
					_fabMenu.SetPrilafenBackgroundDrawable(Resources.GetDrawable(Resource.Drawable.fab_main_shadow_night_mode));
				}
				else
					_fabMenu.SetPrilafenBackgroundDrawable(Resources.GetDrawable(Resource.Drawable.fab_main_shadow));
				var plugins = new FloatingActionButton(Activity) { LabelText = Resources.GetString(Resource.String.services_fab_plugins), ButtonSize = FloatingActionButton.SizeMini };
				plugins.SetImageResource(Resource.Drawable.fab_plugins);
				plugins.Click += delegate
				{
					PluginUpdates.ManualCheck(Activity);
					_fabMenu.Close(true);
				};
				_fabMenu.AddMenuButton(plugins);

				var help = new FloatingActionButton(Activity) { LabelText = Resources.GetString(Resource.String.services_fab_help), ButtonSize = FloatingActionButton.SizeMini };
				help.SetImageResource(Resource.Drawable.fab_help);
				help.Click += delegate
				{
                    // If the help screen can't be started, a short error toast is shown instead.
                    try
                    {
                        StartActivity(new Intent(Activity, typeof(HelpAndFeedback)));
                    }
                    catch (Exception)
                    {
						Toast.MakeText(Activity, Activity.Resources.GetString(Resource.String.toast_unknown_error), ToastLength.Short).Show();
                    }

					_fabMenu.Close(true);
				};
				_fabMenu.AddMenuButton(help);

				plugins.ColorNormal = Activity.Resources.GetColor(Resource.Color.accent);
				plugins.ColorPressed = Activity.Resources.GetColor(Resource.Color.accent_pressed);
				help.ColorNormal = Activity.Resources.GetColor(Resource.Color.accent);
				help.ColorPressed = Activity.Resources.GetColor(Resource.Color.accent_pressed);

				return view;
			}

			public override void OnResume()
			{
				base.OnResume();

				// The flag is cleared before the thread starts, and each loop keeps its own
				// generation so an older loop ends once a newer one has been started.
				_stopUpdate = false;
				var generation = ++_updateGeneration;
				// The activity is captured on the UI thread, so the loop posts redraws to the
				// activity the fragment had when it resumed. For example, resume (generation 1),
				// pause, then resume (generation 2): loop 1 ends at its next check even though the
				// flag is false again.
				var activity = Activity;

				new Thread(new ThreadStart(() =>
				{
					while (!_stopUpdate && generation == _updateGeneration)
					{
						activity.RunOnUiThread(() =>
						{
							var adapter = _servicesView.GetAdapter();

							if (adapter != null)
								adapter.NotifyDataSetChanged();
						});

						Thread.Sleep(1000);
					}
				})).Start();
			}

			public override void OnPause()
			{
				base.OnPause();
				_stopUpdate = true;
			}

			public override void OnActivityResult(int requestCode, int resultCode, Intent data)
			{
				base.OnActivityResult(requestCode, resultCode, data);

				// 3003 is the code used when the "add" row opens plugin settings with this
				// fragment. Any result rebuilds the list so newly registered services appear.
				if (requestCode == 3003)
				{
					SetData();
					SetAdapter();
				}
			}

			/// <summary>
			/// One instance per Item connects that item to the Categories widget. Construct finds
			/// the row's views, and Bind fills them and sets the listeners, so Construct must come
			/// first. Contract and Expand do nothing, so the collapsed state is kept in the Item by
			/// the click handler instead.
			/// </summary>
			class ItemDelegates : Object, ItemData.IDelegates
			{
				readonly Item _item;
				readonly Services _services;

				/// <summary>
				/// Menu ids used both when adding popup entries and in the click switch.
				/// </summary>
				const int PLUGIN_PAUSE_OPTION = 1;
				const int PLUGIN_REMOVE_OPTION = 2;
				const int PLUGIN_UNINSTALL_OPTION = 3;
				const int PLUGIN_PERSONALIZE_OPTION = 4;
				const int PLUGIN_START_OPTION = 5;
				const int PLUGIN_CHANGELOG_OPTION = 6;
				const int PLUGIN_SETTINGS_OPTION = 7;

				TextView _name;
				TextView _errorMessage;
				RelativeLayout _button;
				RelativeLayout _overflow;
				ImageView _overflowImage;
				ImageView _icon;

				public ItemDelegates(Services services, Item item)
				{
					_services = services;
					_item = item;
				}

				public void Bind(IItem iItem, ItemData.IDispatchClick dispatchClick)
				{
                    // The placeholder shows a multi-line "add plugin" string in place of its empty
                    // name.
                    if (_item.Service is AddService)
                    {
                        _name.Text = _services.Activity.Resources.GetString(Resource.String.service_add_plugin_multiline);
                    }
				    else
				    {
                        _name.Text = _item.Name;
                    }

					// No status line appears for categories, media services or the placeholder.
					// For a messaging service the first matching state wins in the order listed.
					// For example, a service that is both expired and running shows the orange
					// expired text, because that check comes before running.
					if (_item.IsCategory || _item.Genre == Item.GenreType.Media || _item.Service is AddService)
						_errorMessage.Visibility = ViewStates.Gone;
					else
					{
						_errorMessage.Visibility = ViewStates.Visible;

						if (ServiceManager.IsConnectionFailed(_item.Service))
						{
							_errorMessage.SetTextColor(Color.Orange);
							_errorMessage.SetText(Resource.String.service_connection_failed);
						}
						else if (ServiceManager.IsAuthenticationFailed(_item.Service))
						{
							_errorMessage.SetTextColor(Color.Orange);
							_errorMessage.SetText(Resource.String.service_authentication_failed);
						}
						else if (ServiceManager.IsDisconnectionFailed(_item.Service))
						{
							_errorMessage.SetTextColor(Color.Orange);
							_errorMessage.SetText(Resource.String.service_disconnection_failed);
						}
						else if (ServiceManager.IsDeauthenticationFailed(_item.Service))
						{
							_errorMessage.SetTextColor(Color.Orange);
							_errorMessage.SetText(Resource.String.service_deauthentication_failed);
						}
						else if (ServiceManager.IsExpired(_item.Service))
						{
							_errorMessage.SetTextColor(Color.Orange);
							_errorMessage.SetText(Resource.String.service_expired);
						}
						else if (ServiceManager.IsManualSettingsNeeded(_item.Service))
						{
							_errorMessage.SetTextColor(Color.Orange);
							_errorMessage.SetText(Resource.String.service_manual_settings_needed);
						}
						else if (ServiceManager.IsStarting(_item.Service))
						{
							_errorMessage.SetTextColor(Color.YellowGreen);
							_errorMessage.SetText(Resource.String.service_starting);
						}
						else if (ServiceManager.IsRunning(_item.Service))
						{
							_errorMessage.SetTextColor(new Color(_services.Activity.Resources.GetColor(Resource.Color.accentDark)));
							_errorMessage.SetText(Resource.String.service_started);
						}
						else if (!ServiceManager.IsRunning(_item.Service))
						{
							_errorMessage.SetTextColor(Color.Red);
							_errorMessage.SetText(Resource.String.service_stopped);
						}
					}

					// The same arrow image is flipped vertically while the row is expanded.
					if (_item.IsCollapsed)
						_overflowImage.ScaleY = 1;
					else
						_overflowImage.ScaleY = -1;

                    // The placeholder's overflow is made invisible, keeping its space, and loses
                    // any listener a recycled row carried.
                    if (_item.Service is AddService)
                    {
                        _overflow.Visibility = ViewStates.Invisible;
                        _overflow.SetOnClickListener(null);
                    }
					else
					{
						_overflow.Visibility = ViewStates.Visible;
						_overflow.SetOnClickListener(new AndroidUtils.ButtonClicked(() =>
						{
							if (_item.IsCategory)
							{
								_itemClick();
							}
							else
							{
								var isPlugin = Plugin.IsPlugin(_services.Activity, _item.Service);

								PopupMenu popupMenu = new PopupMenu(_services.Activity, _overflow);
								// Media services get only Settings. Messaging services get
								// Settings and Personalize, Changelog for plugins, then state
								// actions. A service needing manual settings gets Remove; a
								// running one gets Pause and Remove; any other gets Start and
								// Remove. Plugins also get Uninstall in each case.
								if (_item.Genre == Item.GenreType.Media)
                                {
                                    popupMenu.Menu.Add(0, PLUGIN_SETTINGS_OPTION, 0, Resource.String.plugin_popup_menu_settings);
                                }
								else
								{
									popupMenu.Menu.Add(0, PLUGIN_SETTINGS_OPTION, 0, Resource.String.plugin_popup_menu_settings);
									popupMenu.Menu.Add(0, PLUGIN_PERSONALIZE_OPTION, 0, Resource.String.plugin_popup_menu_personalize);

									if (isPlugin)
										popupMenu.Menu.Add(0, PLUGIN_CHANGELOG_OPTION, 0, Resource.String.plugin_popup_menu_changelog);

									if (ServiceManager.IsManualSettingsNeeded(_item.Service))
									{
										popupMenu.Menu.Add(0, PLUGIN_REMOVE_OPTION, 0, Resource.String.plugin_popup_menu_remove);
										
                                        if (isPlugin)
										    popupMenu.Menu.Add(0, PLUGIN_UNINSTALL_OPTION, 0, Resource.String.plugin_popup_menu_uninstall);
									}
									else if (ServiceManager.IsRunning(_item.Service))
									{
										popupMenu.Menu.Add(0, PLUGIN_PAUSE_OPTION, 0, Resource.String.plugin_popup_menu_pause);

										popupMenu.Menu.Add(0, PLUGIN_REMOVE_OPTION, 0, Resource.String.plugin_popup_menu_remove);

										if (isPlugin)
											popupMenu.Menu.Add(0, PLUGIN_UNINSTALL_OPTION, 0, Resource.String.plugin_popup_menu_uninstall);
									}
									else
									{
										popupMenu.Menu.Add(0, PLUGIN_START_OPTION, 0, Resource.String.plugin_popup_menu_start);

										popupMenu.Menu.Add(0, PLUGIN_REMOVE_OPTION, 0, Resource.String.plugin_popup_menu_remove);

										if (isPlugin)
											popupMenu.Menu.Add(0, PLUGIN_UNINSTALL_OPTION, 0, Resource.String.plugin_popup_menu_uninstall);
									}
								}

								// Used for uninstalling: like the Remove option, but it also calls
								// Plugin.RemovePlugin. A failure to save the registered list is
								// only logged, so the row is gone even if the save fails.
								void Remove ()
								{
									ServiceManager.Abort(_item.Service);
									
									ServiceManager.Unregister(_item.Service);
									Plugin.RemovePlugin(_services.Activity, _item.Service);
									_services.DeleteItem(iItem);

									try
									{
										ServiceManager.RegisteredServicesDatabase.SaveAllRegistered();
									}
									catch (System.Exception e)
									{
										Utils.DebugPrint("Failed saving registered services list: " + e.Message);
									}
								}

								popupMenu.MenuItemClick += (sender, e) =>
								{
                                    switch (e.Item.ItemId)
									{
										case PLUGIN_SETTINGS_OPTION:										
                                            AndroidUtils.LaunchPluginSettings(_item.Service, _services.Activity, false);
											break;
										case PLUGIN_CHANGELOG_OPTION:										
											PluginChangelog.ShowForPlugin(_services.Activity, _item.Service.Information.ServiceName);
											break;

										case PLUGIN_START_OPTION:
											ServiceManager.Start(_item.Service, true, 10);
											break;

										case PLUGIN_PAUSE_OPTION:
											ServiceManager.Abort(_item.Service);
											break;

										case PLUGIN_PERSONALIZE_OPTION:
											var intent = new Intent(_services.Activity, typeof(ServiceUserSettings));
											intent.PutExtra("guid", _item.Service.Guid);
											_services.Activity.StartActivity(intent);
											break;

										// Aborts and unregisters the service and drops its row,
										// without the plugin removal done by the local Remove.
										case PLUGIN_REMOVE_OPTION:
											ServiceManager.Abort(_item.Service);
											ServiceManager.Unregister(_item.Service);
											_services.DeleteItem(iItem);

											try
											{
												ServiceManager.RegisteredServicesDatabase.SaveAllRegistered();
											}
											catch (Exception ex)
											{
												Utils.DebugPrint("Failed saving registered services list: " + ex.Message);
											}
											break;

										// Plugins are uninstalled only after a confirming dialog
										// and then restart the app; any other service is removed
										// at once.
										case PLUGIN_UNINSTALL_OPTION:
											if (Plugin.IsPlugin(_services.Activity, _item.Service))
											{
												var alert = new AlertDialog.Builder(_services.Activity);
												alert.SetMessage(Resource.String.plugin_uninstall_dialog);
												alert.SetTitle(Resource.String.plugin_uninstall_dialog_title);
												alert.SetPositiveButton(Resource.String.settings_restart_dialog_button, delegate
												{
													Remove();
													PrilafenApp.Restart(_services.Activity);
												});
												alert.SetNegativeButton(Resource.String.dialog_cancel, delegate
												{});
												alert.Show();
											}
											else
												Remove();

											break;
									}
								};

								popupMenu.Show();
							}
						}));

						if (_item.IsCategory)
							_overflowImage.SetImageResource(Resource.Drawable.ic_expand_more_black_24dp);
						else
							_overflowImage.SetImageResource(Resource.Drawable.ic_more_vert_black_24dp);
					}

					// The placeholder gets the state-list background from BuildAddServiceDrawable
					// built on the theme's selectable drawable, and other rows the plain
					// selectable drawable. Recycle releases the styled-attribute array.
					if (_item.Service is AddService)
                    {
                        using (var attrs = _services.Activity.ObtainStyledAttributes(new int[] { global::Android.Resource.Attribute.SelectableItemBackground }))
                        {
                            var selectableItem = attrs.GetDrawable(0);

                            _button.SetBackgroundDrawable(Settings.BuildAddServiceDrawable(selectableItem, _services.Activity));
                            attrs.Recycle();
                        }
                    }
					else
					{
						using (var attrs = _services.Activity.ObtainStyledAttributes(new int[] { global::Android.Resource.Attribute.SelectableItemBackground }))
						{
							var background = attrs.GetDrawable(0);
							_button.SetBackgroundDrawable(background);
							attrs.Recycle();
						}
					}

					// Cleared first because a recycled row view may still carry the tint set for
					// the placeholder or the Media category.
					_icon.ClearColorFilter();

					if (_item.Thumbnail == null)
					{
						_icon.Visibility = ViewStates.Gone;
					}
					else
					{
						_icon.Visibility = ViewStates.Visible;
						_item.Thumbnail(_icon);

                        if (_item.Service is AddService)
						{
							global::Android.Graphics.PorterDuffColorFilter filter = new global::Android.Graphics.PorterDuffColorFilter(new Color(_services.Activity.Resources.GetColor(Resource.Color.accentDark)), global::Android.Graphics.PorterDuff.Mode.Multiply);
							_icon.SetColorFilter(filter);
						}
					}
						
					// Category rows toggle expansion. Service rows open their plugin settings.
					// Only the placeholder passes request code 3003 and this fragment, so its
					// result returns to OnActivityResult here and rebuilds the list.
					_button.SetOnClickListener(new AndroidUtils.ButtonClicked(() =>
					{
						if (_item.IsCategory)
						{
							_itemClick();
						}
						else
                        {		
                            int? code = null;

                            if (_item.Service is AddService)
                            {
                                code = 3003;
                            }

                            AndroidUtils.LaunchPluginSettings(_item.Service, _services.Activity, false, code, code.HasValue ? _services : null);
                        }
					}));

	                // The widget is told of the click first, then the Item's flag and the arrow
	                // are flipped to match.
	                void _itemClick()
					{
						dispatchClick.DispatchClick();

						_item.IsCollapsed = !_item.IsCollapsed;

						if (_item.IsCollapsed)
							_overflowImage.ScaleY = 1;
						else
							_overflowImage.ScaleY = -1;
					}
	            }

	            public void Construct(View itemView)
	            {
					 _name = itemView.FindViewById<TextView>(Resource.Id.stServicesItemText);
					 _errorMessage = itemView.FindViewById<TextView>(Resource.Id.stServicesItemErrorMessageText);

					 _button = itemView.FindViewById<RelativeLayout>(Resource.Id.stServicesItemButton);
					 _overflow = itemView.FindViewById<RelativeLayout>(Resource.Id.stServicesItemOverflowButton);
					 _overflowImage = itemView.FindViewById<ImageView>(Resource.Id.stServicesItemEntryOverflowImage);

					if (AppCompatDelegate.DefaultNightMode == AppCompatDelegate.ModeNightYes)
					{
						_overflowImage.InvertColors();
					}

					 _icon = itemView.FindViewById<ImageView>(Resource.Id.stServicesItemImage);
	            }

	            public void Contract()
	            {

				}

				public void Expand()
	            {

	            }
			}

			/// <summary>
			/// Plain row data. Category rows have no Service, and only the Media category is built
			/// with IsCategory set. IsCollapsed starts true and SetAdapter sets it back to true.
			/// </summary>
			class Item
			{
				public enum GenreType { Messaging, Media }

				public bool IsCategory { get; set; }

				public GenreType Genre { get; set; }

				public Service Service { get; set; }

				public string Name { get; set; }

				public Action<ImageView> Thumbnail { get; set; }

				public bool IsCollapsed { get; set; } = true;
			}
		}
	}
}
