/*
 * An Android screen that lists the services the user can add and installs or starts the one they
 * pick. FetchAllPlugins gathers services already known to ServiceManager and, when online, plugins
 * from Plugin.GitHubScraper, merging the two by name. FetchPlugins then filters, groups and sorts
 * these into a RecyclerView through the Helper adapter, with CategoryDelegates and ItemDelegates
 * binding each row. A row tap goes to OnClick, which either registers and starts a known service
 * or, after an optional warning, installs an external plugin and restarts the app. Onboarding
 * mode, read from the launching intent, blocks leaving the screen and records which service still
 * needs setup.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using Com.Prilafen.Categories;
using DE.Ixrono.Android.Widget.Crouton;
using Prilafen.Android.Common;
using Prilafen.Framework;
using Java.Lang;
using Exception = System.Exception;
using AlertDialog = Android.Support.V7.App.AlertDialog;
using Extensions = Prilafen.Android.Common.Extensions;
using IDialogInterfaceOnClickListener = Android.Content.IDialogInterfaceOnClickListener;
using Object = Java.Lang.Object;

namespace Prilafen.Android
{
	[Activity(
		Theme = "@style/Prilafen.DarkActionBar.Light",
		Label = "@string/add_service_title",
		ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize
	)]
	[PluginSettingsUI(typeof(Settings.AddService))]
	public class AddService : AppCompatActivity, PluginActivity
	{
		private RecyclerView _list;
		private ProgressBar _loading;
		/// <summary>
		/// Set from the "Onboarding" intent extra; while true, back and action bar items show a
		/// cancel warning instead of leaving.
		/// </summary>
		private bool _onboarding;

		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);

			// Without an initialized platform nothing below can run, so the activity closes at
			// once.
			if (!Common.AndroidPlatform.Initialized || !Platform.Ready)
			{
				Finish();
				return;
			}

			if (AppCompatDelegate.DefaultNightMode == AppCompatDelegate.ModeNightYes)
				SetTheme(Resource.Style.Prilafen_DarkActionBar_Light_Dark);
			else
				SetTheme(Resource.Style.Prilafen_DarkActionBar_Light);

			SupportActionBar.SetDisplayHomeAsUpEnabled(true);
			SupportActionBar.SetDisplayShowCustomEnabled(true);
			SupportActionBar.SetCustomView(Resource.Layout.action_bar_title);

			var title = SupportActionBar.CustomView.FindViewById<TextView>(Resource.Id.action_bar_title);

			title.Text = Title;
			title.Visibility = ViewStates.Visible;

			_alphaChannel = (SwitchCompat) FindViewById<View>(Resource.Id.alpha_channel);
			_alphaChannel.Checked = Statics.Settings.PluginAlphaChannel;

			// Turning the alpha channel on shows a warning; either way the choice is saved,
			// Plugin.Production is set to its opposite, and the list is rebuilt so alpha plugins
			// appear or vanish.
			_alphaChannel.Click += (sender, e) =>
			{
				var codename = _alphaChannel.Checked;

				if (codename)
				{
					Crouton.MakeText(
							this,
							Resource.String.alpha_channel_warning,
							Style.Info
						)
						.Show();
				}

				Statics.Settings.PluginAlphaChannel = codename;
				GeneralSettingsManager.SaveGeneral(Statics.Settings);

				Plugin.Production = !Statics.Settings.PluginAlphaChannel;

				FetchPlugins();
			};

			AndroidUtils.SetActionBarColorIfNotAndroidL(this, false);

			SetContentView(Resource.Layout.add_service);

			_list = FindViewById<RecyclerView>(Resource.Id.list);

			var list = new LinearLayoutManager(this);

			_list.SetLayoutManager(list);

			_loading = FindViewById<ProgressBar>(Resource.Id.pb_loading);

			FetchPlugins();

			// Onboarding is read after FetchPlugins has started; FetchPlugins itself does not read
			// it.
			if (Intent != null)
				_onboarding = Intent.GetBooleanExtra("Onboarding", false);

			if (_onboarding)
			{
				OnboardingToast.Setup(this, null);
			}
		}

		public override bool OnOptionsItemSelected(IMenuItem item)
		{
			// During onboarding every menu item, not only Home, opens the cancel warning, and the
			// event is reported as handled.
			if (_onboarding)
			{
				PrilafenState.Onboarding.BuildAddServiceCancelDialogWarning(this).Show();
				return true;
			}

			// Outside onboarding, Home closes the screen; any other item is still reported as
			// handled but does nothing.
			if (item.ItemId == global::Android.Resource.Id.Home)
				Finish();

			return true;
		}

		public override void OnBackPressed()
		{
			if (_onboarding)
			{
				PrilafenState.Onboarding.BuildAddServiceCancelDialogWarning(this).Show();
				return;
			}

			base.OnBackPressed();
		}
		
		/// <summary>
		/// Runs the continuation straight away for official production plugins that are not
		/// deprecated. Otherwise it asks the user first, and "no" does nothing.
		/// </summary>
		private void ShowInstallWarningIfNeeded(System.Action @continue, string name, bool deprecated, bool unofficial, bool alpha)
		{
			if (!unofficial && !alpha && !deprecated)
			{
				@continue();
				return;
			}

			string warning;

			// Deprecated takes precedence over the other flags: a deprecated alpha plugin gets the
			// deprecated text, with its name substituted for "[serviceName]". Unofficial plus
			// alpha gets the combined text.
			if (deprecated)
				warning = Resources.GetString(Resource.String.install_message_deprecated)
					.Replace("[serviceName]", name);
			else if (unofficial && alpha)
				warning = Resources.GetString(Resource.String.install_message_both);
			else if (alpha)
				warning = Resources.GetString(Resource.String.install_message_alpha);
			else
				warning = Resources.GetString(Resource.String.install_message_unofficial);

			var alert = new AlertDialog.Builder(this);

			alert.SetTitle(Resource.String.install_title);

			alert.SetMessage(warning);

			alert.SetPositiveButton(
				Resource.String.yes,
				(sender, e) =>
				{
					@continue();
				}
			);

			alert.SetNegativeButton(
				Resource.String.no,
				(sender, e) =>
				{
				}
			);

			alert.Show();
		}
		
		/// <summary>
		/// Any genre other than Deprecated or Media, Messaging included, gets the messaging label.
		/// </summary>
		private string GetCategoryName(Item.GenreType genre)
		{
			switch (genre)
			{
				case Item.GenreType.Deprecated:
					return Resources.GetString(Resource.String.addservice_category_deprecated);
				case Item.GenreType.Media:
					return Resources.GetString(Resource.String.addservice_category_media);
				default:
					return Resources.GetString(Resource.String.addservice_category_messaging);
			}
		}
		
		/// <summary>
		/// Only Deprecated and Media have a group thumbnail. FetchPlugins calls this only for
		/// non-Messaging groups, so the throwing default is not reached from there.
		/// </summary>
		private Action<ImageView> GetCategoryThumbnail(Item.GenreType genre)
		{
			switch (genre)
			{
				case Item.GenreType.Deprecated:
					return (imageView) =>
					{
						// The filter is cleared because the same ImageView can be reused after a
						// Media row has set its colour filter.
						imageView.SetColorFilter((ColorFilter) null);
						imageView.SetImageResource(Resource.Drawable.warning);
					};
				case Item.GenreType.Media:
					return (imageView) =>
					{
						var color = Color.ParseColor("#1565C0");
						var filter = new PorterDuffColorFilter(color, PorterDuff.Mode.Multiply);
						
						imageView.SetColorFilter(filter);
						imageView.SetImageResource(Resource.Drawable.media_example);
					};
				default:
					throw new NotImplementedException();
			}
		}
		
		/// <summary>
		/// Runs again on each alpha channel toggle; the spinner stays visible until the adapter has
		/// been set.
		/// </summary>
		private async void FetchPlugins()
		{
			_loading.Visibility = ViewStates.Visible;
			_list.Visibility = ViewStates.Gone;

			var all = await FetchAllPlugins();

			// With the alpha channel off, plugins flagged Alpha are dropped before grouping.
			if (!Statics.Settings.PluginAlphaChannel)
				all = all.Where(x => !x.Alpha).ToList();

			// Enum order is Messaging, Media, Deprecated, so the groups are met in that order.
			all = all.OrderBy(x => x.Genre).ToList(); 
			
			var items = new List<Tuple<Item, IItem>>();
			
			foreach (var category in all.GroupBy(x => x.Genre))
			{
				// Messaging entries are not grouped: each becomes its own top-level row with no
				// sub-items, and its delegate sees IsCategory false, so a tap installs or starts
				// it.
				if (category.Key == Item.GenreType.Messaging)
				{
					foreach (var item in category)
					{
						var itemElement = Helper.CreateCategory(new ItemData(new CategoryDelegates(this, item)), new List<IItem> { });
						items.Add(Tuple.Create(item, itemElement));
					}
				}
				else
				{
					// Media and Deprecated entries are collected under one expandable group row
					// with a generated name and thumbnail.
					var subItems = new List<IItem>();
					
					foreach (var item in category)
					{
						var itemElement = Helper.CreateItem(new ItemData(new ItemDelegates(this, item)));
						subItems.Add(itemElement);
					}

					var categoryItem = new Item
					{
						IsCategory = true,
						Name = GetCategoryName(category.Key),
						Genre = category.Key,
						Thumbnail = GetCategoryThumbnail(category.Key)
					};

					var categoryElement =
						Helper.CreateCategory(new ItemData(new CategoryDelegates(this, categoryItem)), subItems);

					items.Add(Tuple.Create(categoryItem, categoryElement));
				}
			}
			
			// Group rows are keyed "Zzzzzzzzzzzz", so they sort after the individual service names
			// that come before that key; for example "Telegram" and "SMS" come first, then the
			// Media and Deprecated groups.
			items = items.OrderBy(x => x.Item1.IsCategory ? "Zzzzzzzzzzzz" : x.Item1.Name).ToList(); 

			var categoriesAdapterData = new CategoriesAdapterData(Resource.Layout.simple_button, Resource.Layout.category);

			new Helper.Adapter(items.Select(x => x.Item2).ToList<IItem>(), categoriesAdapterData).Set(_list);
			
			_loading.Visibility = ViewStates.Gone;
			_list.Visibility = ViewStates.Visible;
		}
		
		/// <summary>
		/// Item.Service is null only for plugins fetched from the scraper, so that branch installs
		/// an external plugin after any needed warning.
		/// </summary>
		private async void OnClick(Item item)
		{
			if (item.Service == null)
			{
				ShowInstallWarningIfNeeded(() =>
					{
						DoInstall(item.External);
					},
					item.Name,
					item.Genre == Item.GenreType.Deprecated,
					item.Party == Item.PartyType.Unofficial,
					item.Alpha
				);

				return;
			}

			// A service not yet registered is registered and reported to analytics; if either step
			// throws, the screen closes without starting it.
			if (!ServiceManager.IsRegistered(item.Service))
			{
				try
				{
					ServiceManager.Register(item.Service);

					AndroidAnalytics.SendServiceEvent(
						Framework.Analytics.EventAction.Installed,
						Framework.Analytics.EventCategory.Outbound,
						item.Service
					);
				}
				catch (Exception ex)
				{
					Utils.DebugPrint("Failed registering the service: " + ex.Message);

					Finish();

					return;
				}

				// The registered list is saved on a background task; if saving throws, the screen
				// also closes and the service is not started.
				if (!await Task.Factory.StartNew(() =>
				{
					try
					{
						ServiceManager.RegisteredServicesDatabase.SaveAllRegistered();
						return true;
					}
					catch (Exception ex)
					{
						Utils.DebugPrint("Failed saving registered services list: " + ex.Message);
					}

					return false;
				}))
				{
					Finish();

					return;
				}
			}

			ServiceManager.Start(item.Service, true);

			//The user can finish and open later
			if (_onboarding)
			{
				// In onboarding the service is only marked as needing setup; otherwise settings
				// open only when none exist yet under this item's name.
				await PrilafenState.Onboarding.SetServiceThatNeedsSetup(item.Service.Information.ServiceName);
			}
			else if (!SettingsManager.Has(item.Name))
			{
				AndroidUtils.LaunchPluginSettings(item.Service, this);
			}

			SetResult(Result.Ok);
			Finish();
		}

		/// <summary>
		/// Locks portrait and hides the action bar while PluginUpdater shows its progress. The
		/// expand action undoes both, and it runs only when the install fails.
		/// </summary>
		private async void DoInstall(Plugin.QrResult qrResult)
		{
			Action expand = () =>
			{
				RequestedOrientation = ScreenOrientation.Unspecified;
				SupportActionBar.Show();
			};

			RequestedOrientation = ScreenOrientation.SensorPortrait;
			SupportActionBar.Hide();

			await Utils.Delay(1000);

			await PluginUpdater.InstallPlugin(
				this,
				qrResult,
				Resources.GetString(Resource.String.please_wait),
				Resources.GetString(Resource.String.install_failed),
				async (result) =>
				{
					// On success the setup need is recorded, the new plugin is registered so it is
					// picked up on restart, and the whole app restarts.
					if (result.Success)
					{
						//The user can finish and open later
						if (_onboarding)
						{
							await PrilafenState.Onboarding.SetServiceThatNeedsSetup(qrResult.Name);
						}
						else if (!SettingsManager.Has(qrResult.Name))
						{
							await PrilafenState.ServiceLaunch.SetServiceThatNeedsSetup(qrResult.Name);

							//Making sure to open a proper PrilafenAppLaunch activity
							await PrilafenState.Write(this, PrilafenState.State.ServiceDelayedActivationAfterRestart);
						}

						Plugin.RegisterPluginServiceForPrilafenRestart(this, result.PluginPath);

						PrilafenApp.Restart(this);
					}
					else
					{
						expand();
					}
				}
			);
		}
		
		private async Task<IEnumerable<Item>> FetchAllPlugins()
		{
			var items = new List<Item>();

			// Locally known services come first, and they all count as official, production and
			// already available.
			foreach (var service in ServiceManager.AllNoUnified)
			{
				items.Add(new Item
				{
					Service = service,
					External = null,
					Genre = service.Information?.Type == Framework.ServiceInfo.ServiceType.Media ? Item.GenreType.Media : Item.GenreType.Messaging,
					Name = service.Information.ServiceName,
					Description = Plugin.FetchServiceDescription(service),
					Alpha = false,
					Party = Item.PartyType.Official,
					Thumbnail = (view) =>
					{
						MediaUtils.SetServiceIconSync(view, service, MediaUtils.ServiceIconSize.Thumbnail);
					}
				});
			}

			// Offline, only the local services are shown; the scraper is not called.
			if (!AndroidUtils.InternetIsConnected(this))
				return items;

			var plugins = await Plugin.GitHubScraper.Fetch();
			
			foreach (var plugin in plugins)
			{
				System.Action<ImageView> action = (view) =>
				{
					view.SetColorFilter((ColorFilter) null);
					GenericImageLoader.Load(view, plugin.Picture);
				};
				
				// A scraped plugin whose name matches a local service only replaces that service's
				// thumbnail with the remote picture, so no duplicate row appears.
				var existingItem = items.FirstOrDefault(x => x.Name == plugin.Name);
				
				if (existingItem != null)
				{
					existingItem.Thumbnail = action;
				}
				else
				{
					// If building the entry throws, for example from reading the plugin's
					// Developer, that plugin is skipped and the rest are still added.
					try
					{
						items.Add(new Item
						{
							Service = null,
							External = plugin,
							Genre = Item.GenreType.Messaging,
							Name = plugin.Name,
							Description = plugin.Description,
							Alpha = !plugin.Production,
							Party = plugin.Developer.StartsWith("Prilafen") ? Item.PartyType.Official : Item.PartyType.Unofficial,
							Thumbnail = action,
						});
					}
					catch
					{
						continue;
					}
				}
			}
			
			// This runs after merging, so the rename to Deprecated applies whether WhatsApp came
			// from a local service or from the scraper.
			foreach (var plugin in items)
			{
				if (plugin.Name == "WhatsApp")
					plugin.Genre = Item.GenreType.Deprecated;
			}

			return items;
		}

		protected override void OnResume()
		{
			base.OnResume();

			AndroidAnalytics.SendScreenName(Framework.Analytics.ScreenName.AddService);
		}
		
		/// <summary>
		/// Binds one row that is either an expandable group (IsCategory true) or a single top-level
		/// service. Construct must run before Bind, because Bind uses the views it finds.
		/// </summary>
		private class CategoryDelegates : Object, ItemData.IDelegates
		{
			private readonly Item _category;
			private readonly AddService _addService;

			private TextView _name;
			private ImageView _arrow;
			private ImageView _icon;
			private RelativeLayout _button;
			private TextView _description;

			public CategoryDelegates(AddService addService, Item category)
			{
				_addService = addService;
				_category = category;
			}

			public void Bind(IItem item, ItemData.IDispatchClick dispatchClick)
			{
				if (!string.IsNullOrWhiteSpace(_category.Name))
				{
					_name.Visibility = ViewStates.Visible;
					_name.Text = _category.Name;
				}
				else
				{
					_name.Visibility = ViewStates.Gone;
				}

				if (!string.IsNullOrWhiteSpace(_category.Description))
				{
					_description.Visibility = ViewStates.Visible;
					_description.Text = _category.Description;
				}
				else
				{
					_description.Visibility = ViewStates.Gone;
				}

				if (_category.IsCategory)
				{
					_arrow.Visibility = ViewStates.Visible;
					// A group row passes its tap to the adapter's dispatcher, which expands or
					// collapses it; the arrow then turns through Expand or Contract.
					_button.SetOnClickListener(new AndroidUtils.ButtonClicked(() =>
					{
						dispatchClick.DispatchClick();
					}));
				}
				else
				{
					_arrow.Visibility = ViewStates.Gone;
					// A non-group row starts the install or start flow instead.
					_button.SetOnClickListener(new AndroidUtils.ButtonClicked(() =>
					{
						if (!_category.IsCategory)
							_addService.OnClick(_category);
					}));
				}

				if (_category.Thumbnail == null)
				{
					_icon.Visibility = ViewStates.Gone;
				}
				else
				{
					_icon.Visibility = ViewStates.Visible;
					_category.Thumbnail(_icon);
				}
			}

			public void Construct(View p0)
			{
				_name = p0.FindViewById<TextView>(Resource.Id.name);
				_arrow = p0.FindViewById<ImageView>(Resource.Id.arrow);
				_icon = p0.FindViewById<ImageView>(Resource.Id.icon);
				_button = p0.FindViewById<RelativeLayout>(Resource.Id.button);
				_description = p0.FindViewById<TextView>(Resource.Id.description);
				
				// In night mode the arrow's colours are inverted so it stays visible on the dark
				// theme.
				if (AppCompatDelegate.DefaultNightMode == AppCompatDelegate.ModeNightYes)
					_arrow.InvertColors();
			}

			public void Contract()
			{
				if (_category.IsCategory)
					AnimateCollapse();
			}

			public void Expand()
			{
				if (_category.IsCategory)
					AnimateExpand();
			}
			
			private void AnimateExpand()
			{
				// Turns the arrow from 360 to 180 degrees about its centre over 300 ms; FillAfter
				// keeps it pointing at the end angle after the animation stops.
				var rotate = new RotateAnimation(360, 180,
					Dimension.RelativeToSelf, 0.5f,
					Dimension.RelativeToSelf, 0.5f
				) {
					Duration = 300,
					FillAfter = true
				};

				_arrow.Animation = rotate;
			}

			private void AnimateCollapse()
			{
				var rotate = new RotateAnimation(180, 360,
					Dimension.RelativeToSelf, 0.5f,
					Dimension.RelativeToSelf, 0.5f
				) {
					Duration = 300,
					FillAfter = true
				};

				_arrow.Animation = rotate;
			}
		}
		
		/// <summary>
		/// Binds a service row nested inside a group; it cannot expand, so Contract and Expand do
		/// nothing and every tap goes to OnClick.
		/// </summary>
		private class ItemDelegates : Object, ItemData.IDelegates
		{
			private TextView _name;
			private RelativeLayout _button;
			private ImageView _icon;
			private readonly Item _item;
			private readonly AddService _addService;
			private TextView _description;

			public ItemDelegates(AddService addService, Item item)
			{
				_addService = addService;
				_item = item;
			}

			public void Bind(IItem item, ItemData.IDispatchClick p1)
			{
				if (!string.IsNullOrWhiteSpace(_item.Name))
				{
					_name.Visibility = ViewStates.Visible;
					_name.Text = _item.Name;
				}
				else
				{
					_name.Visibility = ViewStates.Gone;
				}

				if (!string.IsNullOrWhiteSpace(_item.Description))
				{
					_description.Visibility = ViewStates.Visible;
					_description.Text = _item.Description;
				}
				else
				{
					_description.Visibility = ViewStates.Gone;
				}

				_button.SetOnClickListener(new AndroidUtils.ButtonClicked(() => { _addService.OnClick(_item); }));

				if (_item.Thumbnail == null)
				{
					_icon.Visibility = ViewStates.Gone;
				}
				else
				{
					_icon.Visibility = ViewStates.Visible;
					_item.Thumbnail(_icon);
				}
			}

			public void Construct(View itemView)
			{
				_name = itemView.FindViewById<TextView>(Resource.Id.name);
				_button = itemView.FindViewById<RelativeLayout>(Resource.Id.button);
				_icon = itemView.FindViewById<ImageView>(Resource.Id.icon);
				_description = itemView.FindViewById<TextView>(Resource.Id.description);
			}

			public void Contract()
			{
			}

			public void Expand()
			{
			}
		}
		
		/// <summary>
		/// One row's data: a local service (Service set), a scraped plugin (External set) or a
		/// generated group (IsCategory true, both null).
		/// </summary>
		private class Item
		{
			public GenreType Genre { get; set; }
			public bool IsCategory { get; set; }
			public Framework.Service Service { get; set; }
			public Plugin.QrResult External { get; set; }
			public string Name { get; set; }
			public string Description { get; set; }
			public bool Alpha { get; set; }
			public PartyType Party { get; set; }
			/// <summary>
			/// Called on each bind with the row's icon view; null hides the icon.
			/// </summary>
			public Action<ImageView> Thumbnail { get; set; }
			
			/// <summary>
			/// Declaration order sets the group order used by FetchPlugins.
			/// </summary>
			public enum GenreType
			{
				Messaging,
				Media,
				Deprecated
			}
			
			public enum PartyType
			{
				Official,
				Unofficial
			}
		}

		public SwitchCompat _alphaChannel;
	}
}
