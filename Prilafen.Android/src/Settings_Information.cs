/*
 * Shows the Information tab: a RecyclerView listing an about header, clickable entries, and one
 * card for each bundled library's licence. Every row is an Item whose Type sets both the view type
 * and the layout. The adapter creates the matching holder and binds only the fields that kind
 * uses. The share-log entry first writes out the logs, then copies the debug log to public storage
 * on a background task and opens an email chooser with it attached. If logging is off, it offers
 * to turn logging on instead.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Text.Method;
using Android.Views;
using Android.Widget;
using Prilafen.Android.Common;
using Prilafen.Framework;
using Object = Java.Lang.Object;
using Fragment = Android.Support.V4.App.Fragment;
using Uri = Android.Net.Uri;
using AlertDialog = Android.Support.V7.App.AlertDialog;

namespace Prilafen.Android
{
	public partial class Settings
	{
		class Information : Fragment
		{
			Settings Settings => Activity as Settings;

			/// <summary>
			/// Runs on a background task and returns the copied path when logging is on and the
			/// share was started. It returns null when logging is off or any step throws; the
			/// exception is only written to the debug output. An existing copy is deleted first
			/// because File.Copy without overwrite throws when the target exists.
			/// </summary>
			Task<string> SaveLogToPublicStorage()
			{
				return Task.Factory.StartNew(() =>
				{
					try
					{
						if (Settings._generalSettings.Logging)
						{
							var path = Path.Combine(Common.AndroidPlatform.GetPublicStoragePath(), "PrilafenDebug.txt");

							if (File.Exists(path))
								File.Delete(path);

							File.Copy(LogsManager.GetDebugPath(), path);

							// An ACTION_SEND intent with the message/rfc822 type, carrying
							// recipient, subject, body text and the copied file as a stream, is
							// wrapped in a chooser so the user picks the app.
							var email = new Intent(Intent.ActionSend);

							email.SetType("message/rfc822");
							email.PutExtra(Intent.ExtraEmail, new string[] { "development@vendor.example" });
							email.PutExtra(Intent.ExtraSubject, Resources.GetString(Resource.String.settings_information_share_log_email_subject));
							email.PutExtra(Intent.ExtraText, Resources.GetString(Resource.String.settings_information_share_log_text));

							var file = Uri.FromFile(new Java.IO.File(path));

							email.PutExtra(Intent.ExtraStream, file);
							StartActivity(Intent.CreateChooser(email, Resources.GetString(Resource.String.settings_information_share_log_chooser_title)));

                            return path;
                        }

                        // With logging off, a dialog is posted to the UI thread. OK turns logging
                        // on, saves and reloads the pages so the General tab shows the new state;
                        // cancel does nothing.
                        Activity.RunOnUiThread(() =>
					    {
						    var alert = new AlertDialog.Builder(Activity);
						    alert.SetPositiveButton(Resource.String.dialog_ok, delegate
						    {
							    Settings._generalSettings.Logging = true;
							    Settings.PersistSettings();
							    Settings.ReloadPages();
						    });
						    alert.SetNegativeButton(Resource.String.settings_cancel_dialog_button, delegate {});
						    alert.SetMessage(Resources.GetString(Resource.String.settings_information_share_log_unable));
						    alert.Show();
					    });
                    }
                    catch (global::System.Exception ex)
					{
						Utils.DebugPrint($"Failed to save log to public storage: {ex}");
					}

				    return null;
			    });
            }

			public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
			{
				base.OnCreateView(inflater, container, savedInstanceState);

				var view = inflater.Inflate(Resource.Layout.Settings_Information, container, false);

				var recyclerView = view.FindViewById<RecyclerView>(Resource.Id.rvInformation);
				// The list's contents are fixed once built, so the RecyclerView is told its size
				// doesn't change with the adapter's contents.
				recyclerView.HasFixedSize = true;

				var layoutManager = new LinearLayoutManager(container.Context);
				recyclerView.SetLayoutManager(layoutManager);

				// Order as built: About (0), what's new (1), terms and privacy (2), then the
				// licence cards. The share-log entry is inserted at index 3, placing it after the
				// terms entry and before the first licence.
				var adequateItems = new List<Item>
					{
						new Item {
							// The About item carries no data; its holder fills its own views in
							// the constructor.
							Type = Item.ItemType.About
						},
						new Item {
							Type = Item.ItemType.Entry,
							EntryTitle = Resources.GetString(Resource.String.settings_information_single_entry_view_all_whatsnew),
							EntryClick = () =>
							{
								// This entry and the next show the external-link marker through
								// EntryExternalLinkVisible.
								Activity.StartActivity(typeof(WhatsNew));
							},
							EntryExternalLinkVisible = true,
						},
						new Item {
							Type = Item.ItemType.Entry,
							EntryTitle = Resources.GetString(Resource.String.settings_information_single_entry_view_all_tosandprivacy),
							EntryClick = () =>
							{
								Platform.LaunchViewIntent("http://www.vendor.example/tosandprivacy.html?hidenav=true");
							},
							EntryExternalLinkVisible = true,
						},
						new Item
						{
							Type = Item.ItemType.Licence,
							Name = "Json.NET",
							Creator = "James Newton-King",
							Description = "Json.NET is a popular high-performance JSON framework for .NET.",
							Version = "6.0.5",
							Licence = "MIT"
						},
						new Item
						{
							Type = Item.ItemType.Licence,
							Name = "protobuf-net",
							Creator = "Marc Gravell",
							Description = "Fast, portable, binary serialization for .NET.",
							Version = "2.0.0.668",
							Licence = "Apache v2.0"
						},
						new Item
						{
							Type = Item.ItemType.Licence,
							Name = "sqlite-net",
							Creator = "Krueger Systems",
							Description = "Sqlite-net is an open source, minimal library to allow .NET and Mono applications to store data in SQLite 3 databases.",
							Version = "1.0.6",
							Licence = "MIT"
						},
						new Item
						{
							Type = Item.ItemType.Licence,
							Name = "LumenWorks.Framework.IO",
							Creator = "Sébastien Lorion",
							Description = "A reader that provides fast, non-cached, forward-only access to CSV data.",
							Version = "3.8.0",
							Licence =  "MIT"
						},
						new Item
						{
							Type = Item.ItemType.Licence,
							Name = "Thoughts.vCards",
							Creator = "David Pinch",
							Description = "This open source C# 2.0 library provides support for vCard contact files. A vCard file allows personal contact information to be exchanged between software programs.",
							Version = "0.4",
							Licence = "LGPL 2.1"
						},
						new Item
						{
							Type = Item.ItemType.Licence,
							Name = "libphonenumber",
							Creator = "Google",
							Description = "Google's common Java, C++ and JavaScript library for parsing, formatting, storing and validating international phone numbers.",
							Version = "7.1.1",
							Licence = "Apache v2.0"
						},
						new Item
						{
							Type = Item.ItemType.Licence,
							Name = "Cropper",
							Creator = "Torrezo",
							Description = "The Cropper is an image cropping tool. It provides a way to set an image in XML and programmatically, and displays a resizable crop window on top of the image.",
							Version = "1.0.1",
							Licence = "Apache v2.0"
						},
						new Item
						{
							Type = Item.ItemType.Licence,
							Name = "Crouton",
							Creator = "Benjamin Weiss",
							Description = "Context sensitive notifications for Android.",
							Version = "1.8.5",
							Licence = "Apache v2.0"
						},
						new Item
						{
							Type = Item.ItemType.Licence,
							Name = "FloatingActionButton",
							Creator = "Oleksandr Melnykov",
							Description = "Android Google+ like floating action button which reacts on the list view scrolling events. Becomes visible when the list view is scrolled up and invisible when scrolled down.",
							Version = "1.0.8",
							Licence = "MIT"
						},
						new Item
						{
							Type = Item.ItemType.Licence,
							Name = "PhotoView",
							Creator = "Chris Banes",
							Description = "PhotoView aims to help produce an easily usable implementation of a zooming Android ImageView.",
							Version = "1.2.3",
							Licence = "Apache v2.0"
						},
						new Item
						{
							Type = Item.ItemType.Licence,
							Name = "Picasso",
							Creator = "Square, Inc.",
							Description = "A powerful image downloading and caching library for Android",
							Version = "2.4.0",
							Licence = "Apache v2.0"
						},
						new Item
						{
							Type = Item.ItemType.Licence,
							Name = "okhttp",
							Creator = "Square, Inc.",
							Description = "An HTTP & SPDY client for Android and Java applications.",
							Version = "2.1.0",
							Licence = "Apache v2.0"
						},
						new Item
						{
							Type = Item.ItemType.Licence,
							Name = "okio",
							Creator = "Square, Inc.",
							Description = "Okio is a new library that complements java.io and java.nio to make it much easier to access, store, and process your data.",
							Version = "1.0.1",
							Licence = "Apache v2.0"
						},
						new Item
						{
							Type = Item.ItemType.Licence,
							Name = "PagerSlidingTabStrip",
							Creator = "Andreas Stuetz",
							Description = "Interactive paging indicator widget, compatible with the ViewPager from the Android Support Library.",
							Version = "1.0.1",
							Licence = "Apache v2.0"
						},
						new Item
						{
							Type = Item.ItemType.Licence,
							Name = "SlidingMenu",
							Creator = "Jeremy Feinstein",
							Description = "SlidingMenu is an Open Source Android library that allows developers to easily create applications with sliding menus like those made popular in the Google+, YouTube, and Facebook apps.",
							Version = "1.0",
							Licence = "Apache v2.0"
						},
						new Item
						{
							Type = Item.ItemType.Licence,
							Name = "ZXing.NET",
							Creator = "ZXing Project",
							Description = "ZXing (\"zebra crossing\") is an open-source, multi-format 1D/2D barcode image processing library implemented in Java, with ports to other languages.",
							Version = "0.14.0.0",
							Licence = "Apache v2.0"
						},
						new Item
						{
							Type = Item.ItemType.Licence,
							Name = "Cropper - NoCropper",
							Creator = "Jay Rambhia",
							Description = "Cropper - NoCropper is a lightweight Image Cropper for Android which also supports no-crop feature.",
							Version = "0.2.0",
							Licence = "Apache v2.0"
						},
						new Item
						{
							Type = Item.ItemType.Licence,
							Name = "Butterknife",
							Creator = "Jake Wharton",
							Description = "Butterknife is a field and method binding for Android views which uses annotation processing to generate boilerplate code for you.",
							Version = "8.2.1",
							Licence = "Apache v2.0"
						},
						new Item
						{
							Type = Item.ItemType.Licence,
							Name = "LeoCardz Link Preview",
							Creator = "Leonardo Cardoso",
							Description = "It makes a preview from an url, grabbing all the information such as title, relevant texts and images.",
							Version = "1.2.2",
							Licence = "Apache v2.0"
						},
						new Item
						{
							Type = Item.ItemType.Licence,
							Name = "jsoup",
							Creator = "Jonathan Hedley",
							Description = "jsoup is a Java library for working with real-world HTML. It provides a very convenient API for extracting and manipulating data, using the best of DOM, CSS, and jquery-like methods.",
							Version = "1.8.3",
							Licence = "MIT"
						}
					};

				// This is the only entry with a subtitle, so it is the only one whose subtitle
				// view stays visible.
				adequateItems.Insert(3, new Item
				{
					Type = Item.ItemType.Entry,
					EntryTitle = Resources.GetString(Resource.String.settings_information_share_log_title),
					EntrySubtitle = Resources.GetString(Resource.String.settings_information_share_log_subtitle),
					EntryClick = async() =>
					{
						// Used as an Action, so the async lambda is async void. Log writing
						// finishes before the copy so the file holds the latest lines; the
						// returned path is not used.
						await LogsManager.WriteOutAsync();
                        await SaveLogToPublicStorage();
                    }
                });

				var adapter = new RecyclerAdapter(adequateItems);
				recyclerView.SetAdapter(adapter);
				return view;
			}

			/// <summary>
			/// One flat data type serves all three kinds. Licence rows use Name through Licence,
			/// Entry rows use the Entry fields, and About uses none. It derives from
			/// Java.Lang.Object.
			/// </summary>
			class Item : Object
			{
				public ItemType Type { get; set; }

				public string Name { get; set; }
				public string Creator { get; set; }
				public string Description { get; set; }
				public string Version { get; set; }
				public string Licence { get; set; }

				public bool EntryExternalLinkVisible { get; set; }

				public string EntryTitle { get; set; }
				public string EntrySubtitle { get; set; }
				public Action EntryClick { get; set; }

				/// <summary>
				/// Declaration order gives the view-type numbers: Licence 0, About 1, Entry 2.
				/// GetItemViewType returns these, and OnCreateViewHolder casts them back.
				/// </summary>
				public enum ItemType { Licence, About, Entry }
			}

			class RecyclerAdapter : RecyclerView.Adapter
			{
				readonly List<Item> _items;

				public RecyclerAdapter(List<Item> items)
				{
					_items = items;
				}

				/// <summary>
				/// The first switch picks the layout and the second the matching holder, both keyed
				/// on the view type the RecyclerView passes back from GetItemViewType.
				/// </summary>
				public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
				{
					var inflater = LayoutInflater.From(parent.Context);

					var type = (Item.ItemType) viewType;

					var resource = 0;

					switch (type)
					{
						case Item.ItemType.Licence:
							resource = Resource.Layout.Settings_Information_Licence;
							break;
						case Item.ItemType.About:
							resource = Resource.Layout.Settings_Information_About;
							break;
						case Item.ItemType.Entry:
							resource = Resource.Layout.Settings_Information_Entry;
							break;
					}

					// Inflating against the parent without attaching keeps the root view's layout
					// parameters from the XML.
					var view = LayoutInflater.From(parent.Context).Inflate(resource, parent, false);

					switch (type)
					{
						case Item.ItemType.Licence:
							return new LicenceHolder(view);
						case Item.ItemType.About:
							return new AboutHolder(view);
						case Item.ItemType.Entry:
							return new EntryHolder(view);
					}

					return null;
				}

				public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
				{
					// The as-casts leave exactly one of the three non-null, which decides what
					// gets bound; About rows have nothing to bind.
					var licenceHolder = holder as LicenceHolder;
					var aboutHolder = holder as AboutHolder;
					var entryHolder = holder as EntryHolder;

					var item = _items[position];

					if (licenceHolder != null)
					{
						licenceHolder.Name.Text = item.Name;
						licenceHolder.Creator.Text = item.Creator;
						licenceHolder.Description.Text = item.Description;
						licenceHolder.Version.Text = item.Version;
						licenceHolder.Licence.Text = item.Licence;
					}
					else if (aboutHolder != null)
					{}
					else if (entryHolder != null)
					{
						entryHolder.Title.Text = item.EntryTitle;
						entryHolder.Subtitle.Text = item.EntrySubtitle;

						// The subtitle is hidden when it is null. With this list, every entry
						// except share-log hides it.
						if (item.EntrySubtitle == null)
							entryHolder.Subtitle.Visibility = ViewStates.Gone;
						else
							entryHolder.Subtitle.Visibility = ViewStates.Visible;

						// Each bind sets a new listener that replaces the old one, so a recycled
						// holder runs the action of the item now shown. A null EntryClick makes
						// the row do nothing.
						entryHolder.Entry.SetOnClickListener(new AndroidUtils.ButtonClicked(() =>
						{
							if (item.EntryClick != null)
								item.EntryClick();
						}));

						entryHolder.ExternalLink.Visibility = item.EntryExternalLinkVisible ? ViewStates.Visible : ViewStates.Gone;
						entryHolder.ExternalLinkIcon.SetImageResource(Resource.Drawable.ic_open_in_new_black_24dp);
					}
				}

				public override int ItemCount => _items.Count;

				/// <summary>
				/// For example, a licence card at any position returns 0, the About row 1, and an
				/// entry 2.
				/// </summary>
				public override int GetItemViewType(int position)
				{
					return (int) _items[position].Type;
				}

				class LicenceHolder : RecyclerView.ViewHolder
				{
					public TextView Name { get; set; }
					public TextView Creator { get; set; }
					public TextView Description { get; set; }
					public TextView Version { get; set; }
					public TextView Licence { get; set; }

					public LicenceHolder(View view) : base(view)
					{
						Name = view.FindViewById<TextView>(Resource.Id.informationLicenceName);
						Creator = view.FindViewById<TextView>(Resource.Id.informationLicenceCreator);
						Description = view.FindViewById<TextView>(Resource.Id.informationLicenceDescription);
						Version = view.FindViewById<TextView>(Resource.Id.informationLicenceVersionText);
						Licence = view.FindViewById<TextView>(Resource.Id.informationLicenceLicenceText);
					}
				}

				/// <summary>
				/// All setup happens in the constructor, since the About content doesn't depend on
				/// the item. LinkMovementMethod makes links in the contributors text clickable, and
				/// night mode swaps in the dark header image. The version line combines the
				/// package's version name and code with the framework version; name "2.0" and code
				/// 45 give "v. 2.0 (45) | " followed by the framework version.
				/// </summary>
				class AboutHolder : RecyclerView.ViewHolder
				{
					public AboutHolder(View view) : base(view)
					{
						var contributors = view.FindViewById<TextView>(Resource.Id.informationAboutContributors);
						contributors.MovementMethod = LinkMovementMethod.Instance;

						var image = view.FindViewById<ImageView>(Resource.Id.informationAboutImage);

						if (AppCompatDelegate.DefaultNightMode == AppCompatDelegate.ModeNightYes)
						{
							image.SetImageResource(Resource.Drawable.PrilafenDarkImage200);
						}
						
						var version = view.FindViewById<TextView>(Resource.Id.informationAboutVersion);

						var appInfo = view.Context.PackageManager.GetPackageInfo(view.Context.PackageName, 0);
						var versionName = appInfo.VersionName;
						var versionNumber = appInfo.VersionCode;

						version.Text = $"v. {versionName} ({versionNumber}) | {PlatformManager.FrameworkVersion}";
					}
				}

				/// <summary>
				/// Looks up the entry views once per holder. In night mode it also calls
				/// InvertColors on the link icon, here rather than in bind.
				/// </summary>
				class EntryHolder : RecyclerView.ViewHolder
				{
					public TextView Title { get; set; }
					public TextView Subtitle { get; set; }
					public View Entry { get; set; }
					public View ExternalLink { get; set; }
					public ImageView ExternalLinkIcon { get; set; }

					public EntryHolder(View view) : base(view)
					{
						Title = view.FindViewById<TextView>(Resource.Id.informationEntryTitle);
						Subtitle = view.FindViewById<TextView>(Resource.Id.informationEntrySubtitle);
						Entry = view.FindViewById<View>(Resource.Id.informationEntryContainer);
						ExternalLink = view.FindViewById<View>(Resource.Id.informationEntryExternalLink);
						ExternalLinkIcon = view.FindViewById<ImageView>(Resource.Id.informationEntryExternalLinkIcon);

						if (AppCompatDelegate.DefaultNightMode == AppCompatDelegate.ModeNightYes)
						{
							ExternalLinkIcon.InvertColors();
						}
					}
				}
			}
		}
	}
}
