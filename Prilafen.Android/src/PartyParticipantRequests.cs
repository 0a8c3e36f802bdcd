/*
 * Shows the pending requests to join a group chat and lets the user accept or ignore each one.
 * OnCreate reads a service id and a group id from the intent extras. It closes the screen if the
 * service is absent or stopped, the group is unknown, the service lacks IPartyParticipantRequests,
 * or the service reports the fetch method missing. Otherwise it builds the layout and calls
 * SetService, which fetches the requests asynchronously and binds them to the nested adapter on
 * the UI thread. Each row's buttons drop the entry from the list first, then send the decision to
 * the service and show a toast only when it fails.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Support.V7.App;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using Prilafen.Android.Common;
using Prilafen.Framework;
using Prilafen.Framework.Bots;
using Service = Prilafen.Framework.Service;

namespace Prilafen.Android
{
    [Activity(Label = "@string/party_participant_requests_title", Theme = "@style/Prilafen.DarkActionBar.Light", ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation)]
    public class PartyParticipantRequests : AppCompatActivity
    {
        /// <summary>
        /// Static, so one value is shared by every instance of this activity: set true on resume or
        /// when the list scroll goes idle, false on pause or while scrolling.
        /// </summary>
        private static bool _canUpdate = true;

        private Service _service;
        private BubbleGroup _group;
        private IPartyParticipantRequests _partyParticipantRequestsUi;
        private ListView _partyParticipantRequestsList;
        private LinearLayout _noRequests;
        private PartyParticipantRequestsAdapter _partyParticipantRequestsAdapter;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            // The theme is set before SetContentView below, so the inflated layout picks it up.
            if (AppCompatDelegate.DefaultNightMode == AppCompatDelegate.ModeNightYes)
            {
                SetTheme(Resource.Style.ISRDarkTheme);
            }
            else
            {
                SetTheme(Resource.Style.ISRLightTheme);
            }

            // With no extras nothing is looked up and no layout is set.
            if (Intent.Extras == null) return;

            // Each failed check below calls Finish and returns before any view exists, so code
            // after them can rely on _service, _group and _partyParticipantRequestsUi being set.
            var service = ServiceManager.Get<Service>(Intent.Extras.GetString("ServiceId"));
            if (service == null)
            {
                Finish();
                return;
            }

            if (!ServiceManager.IsRunning(service))
            {
                Finish();
                return;
            }

            _service = service;

            var groupId = Intent.Extras.GetString("BubbleGroupId");
            var group = BubbleGroupManager.Find(groupId);

            if (group == null)
            {
                Finish();
                return;
            }

            _group = group;

            _partyParticipantRequestsUi = _service as IPartyParticipantRequests;
            if (_partyParticipantRequestsUi == null)
            {
                Finish();
                return;
            }

            // Implementing the interface is not enough: the service must also provide the fetch
            // method, checked by its method identifier.
            if (service.Missing(PrilafenFrameworkMethods.IPartyParticipantRequestsGetPartyParticipantRequests))
            {
                Finish();
                return;
            }

            SetContentView(Resource.Layout.PartyParticipantRequests);

            SupportActionBar.SetDisplayHomeAsUpEnabled(true);

            this.SetActionBarColorIfNotAndroidL();

            _partyParticipantRequestsList = FindViewById<ListView>(Resource.Id.participantRequestsList);
            // The flag is true only while the scroll state is Idle; touch-scrolling and flinging
            // both clear it.
            _partyParticipantRequestsList.ScrollStateChanged += (sender, e) => _canUpdate = e.ScrollState == ScrollState.Idle;
            _noRequests = FindViewById<LinearLayout>(Resource.Id.noRequests);

            SetService();
        }

        /// <summary>
        /// Every menu item is reported as handled, but only the up arrow closes the activity.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == global::Android.Resource.Id.Home)
            {
                Finish();
            }

            return true;
        }

		/// <summary>
		/// If the service has stopped nothing changes and the list keeps its current adapter. The
		/// service may call back on another thread, so all view work is posted with RunOnUiThread.
		/// Each call builds a new adapter from the returned array instead of updating the old one.
		/// </summary>
		public void SetService()
		{
			if (!ServiceManager.IsRunning(_service))
			{
				return;
			}

			_partyParticipantRequestsUi.GetPartyParticipantRequests(_group, addresses => RunOnUiThread(() =>
			{
				_partyParticipantRequestsAdapter = new PartyParticipantRequestsAdapter(this, _service, _group, addresses);
				_partyParticipantRequestsList.Adapter = _partyParticipantRequestsAdapter;

				// An empty result leaves an empty adapter in place and shows the no-requests view
				// instead.
				if (addresses.Any())
				{
					_noRequests.Visibility = ViewStates.Gone;
				}
				else
				{
					_noRequests.Visibility = ViewStates.Visible;
				}
			}));
		}

        protected override void OnResume()
        {
            base.OnResume();

            _canUpdate = true;
        }

        protected override void OnPause()
        {
            base.OnPause();

            _canUpdate = false;
        }

		/// <summary>
		/// Copies the array into a List so rows can be removed after accept or ignore; each row's
		/// id is just its position.
		/// </summary>
		private class PartyParticipantRequestsAdapter : BaseAdapter<PrilafenParticipant>
		{
			private readonly PartyParticipantRequests _context;
			private readonly Service _service;
			private readonly BubbleGroup _group;
			private List<PrilafenParticipant> _addresses;

			public PartyParticipantRequestsAdapter(PartyParticipantRequests context, Service service, BubbleGroup group, PrilafenParticipant[] addresses)
			{
				_context = context;
				_service = service;
				_group = group;
				_addresses = new List<PrilafenParticipant>(addresses);
			}

			public override long GetItemId(int position)
			{
				return position;
			}

			public override PrilafenParticipant this[int position]
			{
				get { return _addresses[position]; }
			}

			public override int Count
			{
				get { return _addresses.Count(); }
			}

			public override View GetView(int position, View convertView, ViewGroup parent)
			{
				// The holder is built once per inflated row and kept in the view's Tag, so a
				// recycled row skips the FindViewById lookups.
				var view = convertView;
				AddressHolder holder;
				if (view == null)
				{
					view = _context.LayoutInflater.Inflate(Resource.Layout.PartyParticipantRequestsItem, null);
					holder = new AddressHolder(
						view.FindViewById<TextView>(Resource.Id.participantRequestsItemText),
						view.FindViewById<ImageView>(Resource.Id.participantRequestsItemImage),
						view.FindViewById<TextView>(Resource.Id.participantRequestsItemAccept),
						view.FindViewById<TextView>(Resource.Id.participantRequestsItemIgnore));
					view.Tag = holder;
				}
				else
				{
					holder = (AddressHolder)view.Tag;
				}

				var text = holder.AddressName;
				var photo = holder.AddressPhoto;
				var addressAccept = holder.AddressAccept;
				var addressIgnore = holder.AddressIgnore;
				var address = _addresses[position];

				var name = address.Name;
				// A null name hides the text; the same null is passed on to the default avatar
				// loader below.
				if (name != null)
				{
					text.Visibility = ViewStates.Visible;
					text.SetEmojiText(name, _context._partyParticipantRequestsList);
				}
				else
				{
					text.Visibility = ViewStates.Gone;
				}

				// Tapping the avatar opens the user information dialog; CreateDialog can return
				// null, in which case nothing is shown.
				photo.SetOnClickListener(new AndroidUtils.ButtonClicked(() =>
				{
					var builder = UserInformation.CreateDialog(_context, _service, address.Address);
					builder?.Show();
				}));

				var thumbnail = address.Photo;
				if (thumbnail != null)
				{
					GenericImageLoader.LoadRound(photo, thumbnail.Location);
				}
				else
				{
					GenericImageLoader.LoadDefaultRound(photo, name);
				}

				// Sends the accept or ignore decision to the service; a success is silent, and a
				// false result shows a toast on the UI thread whose message depends on which
				// action failed.
				Action<bool> acceptAction = (accept) =>
				{
					((IPartyParticipantRequests) _service).PartyParticipantRequestAction(_group, address, accept,
						result =>
						{
							if (!result)
							{
								_context.RunOnUiThread(() =>
								{
									if (accept)
										Toast.MakeText(_context, Resource.String.party_joining_operation_failed,
											ToastLength.Long).Show();
									else
										Toast.MakeText(_context, Resource.String.party_participant_requests_op_failed,
											ToastLength.Long).Show();
								});
							}
						});
				};

				addressAccept.SetOnClickListener(new AndroidUtils.ButtonClicked(() =>
				{
					// The row is removed and the list refreshed before the request is sent, so it
					// disappears at once; a failed request only shows a toast and does not put the
					// row back.
					_addresses.RemoveAt(position);
					NotifyDataSetChanged();
					acceptAction(true);
				}));

				addressIgnore.SetOnClickListener(new AndroidUtils.ButtonClicked(() =>
				{
					_addresses.RemoveAt(position);
					NotifyDataSetChanged();
					acceptAction(false);
				}));

				return view;
			}

			/// <summary>
			/// Derives from Java.Lang.Object because View.Tag holds a Java object.
			/// </summary>
			private class AddressHolder : Java.Lang.Object
			{
				public readonly TextView AddressName;
				public readonly ImageView AddressPhoto;
				public readonly TextView AddressAccept;
				public readonly TextView AddressIgnore;

				public AddressHolder(TextView addressName, ImageView addressPhoto, TextView addressAccept, TextView addressIgnore)
				{
					AddressName = addressName;
					AddressPhoto = addressPhoto;
					AddressAccept = addressAccept;
					AddressIgnore = addressIgnore;
				}
			}
		}
	}
}
