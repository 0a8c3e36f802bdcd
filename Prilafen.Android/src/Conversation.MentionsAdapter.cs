/*
 * Supplies a RecyclerView with suggestion rows: inline bot results, user or bot mentions, hashtags
 * or bot commands. Only one result list is shown at a time, picked by a fixed precedence: bot
 * context results, then usernames or context bots, then hashtags, then commands. ItemCount,
 * GetItemViewType and OnBindViewHolder test the lists in that same order, so a non-null list
 * earlier in the chain hides every later one. A tapped row first asks the delegate to hide the
 * panel, then passes it the tapped index. It also numbers the bubble view types used by
 * ConversationAdapter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Views;
using Android.Widget;
using Prilafen.Android.Common;
using Prilafen.Framework;
using Prilafen.Framework.Bots;
using Prilafen.Framework.Bubbles;


namespace Prilafen.Android
{
	public partial class Conversation : global::Android.Support.V4.App.Fragment, Conversation.MentionsAdapter.IMentionsAdapterDelegate, Conversation.BubbleKeyboard.IBubbleKeyboardDelegate
	{
		public partial class ConversationAdapter : BaseAdapter<VisualBubble>
		{
			/// <summary>
			/// The directional kinds come in pairs, incoming on the even value and outgoing on the
			/// next odd one (0 to 15). Values from 16 up are single kinds with no direction.
			/// </summary>
			enum BubbleType
			{

				TextBubbleIncoming=0, TextBubbleOutgoing=1,
				ImageBubbleIncoming=2, ImageBubbleOutgoing=3,
				VideoBubbleIncoming=4, VideoBubbleOutgoing=5,
				AudioBubbleIncoming=6, AudioBubbleOutgoing=7,
				LocationBubbleIncoming=8, LocationBubbleOutgoing=9,
				FileBubbleIncoming=10, FileBubbleOutgoing=11,
				StickerBubbleIncoming=12, StickerBubbleOutgoing=13,
				ContactBubbleIncoming=14, ContactBubbleOutgoing=15,
				NewBubble=16, DeletedBubble=17, UnknownBubble=18,
				NewDayBubble=19, PartyInformationBubble=20, SoloInformationBubble=21,
				TypingPane=22,PartyReadContainer=23,UnreadIndicator=24
			}

		}

		public partial class MentionsAdapter : BaseSearchAdapterRecycler, ContextLinkCell.ContextLinkCellDelegate
		{
			/// <summary>
			/// Stored for any mention kind that has no entry in the token map, so a token field
			/// always holds a char, never a missing key.
			/// </summary>
			private const char TOKEN_NOT_SUPPORTED = '\0';

			/// <summary>
			/// Hashtags have their own view type, but OnCreateViewHolder has no case for it and
			/// builds a MentionCell through its default branch.
			/// </summary>
			private const int VIEW_TYPE_MENTION_OR_BOT_COMMAND = 0;
			private const int VIEW_TYPE_INLINE_MODE_RESULTS = 1;
			private const int VIEW_TYPE_INLINE_MODE_SWITCH_PM = 2;
			private const int VIEW_TYPE_HASHTAG = 3;

			private BubbleGroup _bubbleGroup;

			private IMentionsAdapterDelegate _mentionsAdapterDelegate;

			private Dictionary<MentionType, char> _allTokens;

			private List<Mention> _allMentions;

			private char _usernameToken;

			private char _contextBotToken;

			private char _botCommandToken;

			private char _hashtagToken;

			private List<Mention> _allUsernameMentions;

			private List<Mention> _allContextBotMentions;

			private List<Mention> _allBotCommandMentions;

			private List<Mention> _allHashtagMentions;

			/// <summary>
			/// Holds username or context bot matches; in the precedence chain it ranks second,
			/// after _searchResultBotContext.
			/// </summary>
			private List<Mention> _searchResultUsernamesOrContextBots;

			private List<string> _searchResultCommands;

			/// <summary>
			/// Read at the same index as _searchResultCommands and _searchResultCommandsMention
			/// when binding, so all three must stay the same length.
			/// </summary>
			private List<string> _searchResultCommandsHelp;

			private List<Mention> _searchResultCommandsMention;

			private List<string> _searchResultHashtags;

			private bool _allowNewMentions = true;

			private bool _needUsernames = true;

			private bool _needBotContext = true;

			private List<BotInlineResultBase> _searchResultBotContext;

			/// <summary>
			/// When set, it takes one extra row at position 0 ahead of the inline results.
			/// </summary>
			private InlineBotSwitchPM _searchResultBotContextSwitch;

			private Dictionary<string, BotInlineResultBase> _searchResultBotContextById;

			private Dictionary<int, BotInfo> _botInfo;

			private int _resultStartPosition;

			private int _resultLength;

			private string _lastText;

			private int _lastPosition;

			private List<VisualBubble> _messages;

			private int _botsCount;

			private string _searchingContextUsername;

			private string _searchingContextQuery;

			private string _nextQueryOffset;

			private bool _noUserName;

			private BotContact _foundContextBot;

			private bool _contextMedia;

			private global::Android.OS.Handler _handler;

			private global::Android.App.Fragment _parentFragment;


			/// <summary>
			/// Each token is read with ContainsKey before indexing, so a kind absent from allTokens
			/// becomes TOKEN_NOT_SUPPORTED instead of throwing KeyNotFoundException. _handler is
			/// assigned after UpdateMentions runs, so it is still null during that call.
			/// </summary>
			public MentionsAdapter(Activity context, BubbleGroup bubbleGroup, IMentionsAdapterDelegate mentionsAdapterDelegate, Dictionary<MentionType,char> allTokens, List<Mention> allMentions):base(context,bubbleGroup.Service)
			{
				_context = context;
				_bubbleGroup = bubbleGroup;
				_mentionsAdapterDelegate = mentionsAdapterDelegate;
				_allTokens = allTokens;
				_usernameToken = _allTokens.ContainsKey(MentionType.Username)?_allTokens[MentionType.Username]:TOKEN_NOT_SUPPORTED;
				_contextBotToken = _allTokens.ContainsKey(MentionType.Bot) ? _allTokens[MentionType.Bot] : TOKEN_NOT_SUPPORTED;
				_botCommandToken = _allTokens.ContainsKey(MentionType.BotCommand) ? _allTokens[MentionType.BotCommand] : TOKEN_NOT_SUPPORTED;
				_hashtagToken = _allTokens.ContainsKey(MentionType.Hashtag)?_allTokens[MentionType.Hashtag]:TOKEN_NOT_SUPPORTED;
				UpdateMentions(allMentions);
				_handler = new global::Android.OS.Handler();
			}

			/// <summary>
			/// Forwards the inline result held by the tapped cell to the delegate's OnContextClick.
			/// </summary>
			public void DidPressedImage(ContextLinkCell cell)
			{
				BotInlineResultBase result = cell.GetResult();
				_mentionsAdapterDelegate.OnContextClick(result);
			}

			#region Overrides 

			public override int ItemCount {
				get {
					// Inline results win over every other list. With 5 results and a switch row
					// the count is 6; without the switch it is 5.
					if (_searchResultBotContext!=null)
					{
						var canBeSwitch = _searchResultBotContextSwitch != null ? 1 : 0;
						return _searchResultBotContext.Count + canBeSwitch;
					}
					if (_searchResultUsernamesOrContextBots!=null)
					{
						return _searchResultUsernamesOrContextBots.Count();
					}
					else if (_searchResultHashtags!=null)
					{
						return _searchResultHashtags.Count();
					}
					else if (_searchResultCommands != null)
					{
						return _searchResultCommands.Count();
					}
					return 0;
				}
			}

			public override int GetItemViewType(int position)
			{
				if (_searchResultBotContext!=null)
				{
					// Only the first row can be the switch row, and only while a switch is
					// present; every other row in this mode is an inline result.
					if (position == 0 && _searchResultBotContextSwitch != null)
					{
						return VIEW_TYPE_INLINE_MODE_SWITCH_PM;
					}
					else
					{
						return VIEW_TYPE_INLINE_MODE_RESULTS;
					}
				}
				if (_searchResultUsernamesOrContextBots != null)
				{
					return VIEW_TYPE_MENTION_OR_BOT_COMMAND;
				}
				else if (_searchResultHashtags != null)
				{
					return VIEW_TYPE_HASHTAG;
				}
				else if (_searchResultCommands != null)
				{
					return VIEW_TYPE_MENTION_OR_BOT_COMMAND;
				}
				// Reached when no list is set; ItemCount is then 0, so no row asks for it.
				return VIEW_TYPE_MENTION_OR_BOT_COMMAND;
			}

			public override global::Android.Support.V7.Widget.RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
			{
				switch (viewType)
				{
					case VIEW_TYPE_INLINE_MODE_RESULTS:
					{
						ContextLinkCell cell = new ContextLinkCell(_context);
						cell.SetDelegate(this);
						return new Holder(cell);
					}
					case VIEW_TYPE_INLINE_MODE_SWITCH_PM:
					{
						return new Holder(new BotSwitchCell(_context));
						}
					case VIEW_TYPE_MENTION_OR_BOT_COMMAND:
					{
						return new Holder(new MentionCell(_context,_service));
						}
					default:
					{
							return new Holder(new MentionCell(_context, _service));
						}
					
				}
			}

			public override void OnBindViewHolder(global::Android.Support.V7.Widget.RecyclerView.ViewHolder holder, int position)
			{
				if (_searchResultBotContext != null)
				{
					var switchShown = _searchResultBotContextSwitch != null;
					// The switch row gets no data or click listener here.
					if (holder.ItemViewType == VIEW_TYPE_INLINE_MODE_SWITCH_PM)
					{
						return;
					}
					else
					{
						// Shifts the adapter position past the switch row, so position 1 maps to
						// result 0. The click lambda captures this shifted value, so
						// OnMentionClick receives a result index here, while the other branches
						// pass the adapter position.
						if (switchShown) position--;

						var cell = holder.ItemView as ContextLinkCell;
						// The third argument is true for every result but the last. The fourth is
						// true only for the first result when the switch row sits above it.
						cell.SetLink(_searchResultBotContext[position], _contextMedia, position != _searchResultBotContext.Count - 1, switchShown && position == 0, _service);
						cell.SetOnClickListener(new AndroidUtils.ButtonClicked(() => {
							_mentionsAdapterDelegate.NeedChangePanelVisibility(false);
							_mentionsAdapterDelegate.OnMentionClick(position);
						}));
					}
					
				}
				else if (_searchResultUsernamesOrContextBots != null)
				{
					var cell = holder.ItemView as MentionCell;
					cell.SetUser(_searchResultUsernamesOrContextBots[position]);
					holder.ItemView.SetOnClickListener(new AndroidUtils.ButtonClicked(() => {
						_mentionsAdapterDelegate.NeedChangePanelVisibility(false);
						_mentionsAdapterDelegate.OnMentionClick(position);
					}));
				}
				else if (_searchResultHashtags == null && _searchResultCommands != null)
				{
					var cell = holder.ItemView as MentionCell;
					cell.SetBotCommand(_searchResultCommands[position], _searchResultCommandsHelp[position], _searchResultCommandsMention[position]);
					holder.ItemView.SetOnClickListener(new AndroidUtils.ButtonClicked(() => {
						_mentionsAdapterDelegate.NeedChangePanelVisibility(false);
						_mentionsAdapterDelegate.OnMentionClick(position);
					}));
				}
			}
			#endregion
		}
	}
}
