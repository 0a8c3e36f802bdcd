/*
 * Drives the mention and bot autocomplete panel of a conversation from the text typed before the
 * cursor. SearchUsernameOrHashtag first looks for an inline-bot prefix such as "@bot query". It
 * hands that prefix to SearchForContextBot, which waits 400 ms, resolves the bot by username
 * through the service and then pages its inline results through SearchForContextBotResults.
 * Without a resolved bot, the search scans backwards from the cursor for a username or command
 * token and filters the cached mention lists. Only one result field (bot context, usernames,
 * hashtags or commands) is meant to be non-null at a time, and GetItem reads them in that priority
 * order. _lastText and _lastPosition keep the last input so a search can be replayed when chat
 * info, hashtags or the mention lists arrive later.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using Prilafen.Framework;
using Prilafen.Framework.Bots;
using Prilafen.Framework.Bubbles;
using static Android.Support.V7.Widget.RecyclerView;
using Handler = Android.OS.Handler;

namespace Prilafen.Android
{
    public partial class Conversation
    {
        public partial class MentionsAdapter : BaseSearchAdapterRecycler, ContextLinkCell.ContextLinkCellDelegate
        {
            /// <summary>
            /// Result codes of the backward token scan in SearchUsernameOrHashtag; NONE makes the
            /// search hide the panel.
            /// </summary>
            private static int SEARCH_FOUND_TYPE_NONE = -1;

            private static int SEARCH_FOUND_TYPE_USERNAME_OR_CONTEXT_BOT = 0;

            private static int SEARCH_FOUND_TYPE_HASHTAG = 1;

            private static int SEARCH_FOUND_TYPE_COMMAND = 2;

            /// <summary>
            /// Bare RecyclerView holder that only wraps the cell view and caches no child views.
            /// </summary>
            public class Holder : ViewHolder
            {
                public Holder(View itemView) : base(itemView)
                {
                    
                }
            }

            /// <summary>
            /// Replaces the cached mention source, treating null as empty, and splits it by
            /// MentionType into the per-kind lists the searches filter. It then reruns the last
            /// search with no message objects. When _lastText is null, that rerun takes the
            /// empty-input path, which resets the context-bot search and hides the panel.
            /// </summary>
            public void UpdateMentions(List<Mention> allMentions)
            {
                _allMentions = allMentions ?? new List<Mention>();
                _allUsernameMentions = _allMentions.Where(x => x.Type == MentionType.Username).ToList();
                _allContextBotMentions = _allMentions.Where(x => x.Type == MentionType.BotContext).ToList();
                _allBotCommandMentions = _allMentions.Where(x => x.Type == MentionType.BotCommand).ToList();
                _allHashtagMentions = _allMentions.Where(x => x.Type == MentionType.Hashtag).ToList();

                SearchUsernameOrHashtag(_lastText, _lastPosition, null);
            }

            /// <summary>
            /// Text and cursor position feed a single pass that ends with one result list set, the
            /// adapter notified, and the delegate told the list height and whether to show the
            /// panel.
            /// </summary>
            public void SearchUsernameOrHashtag(IEnumerable<char> textEnum, int position,
                List<VisualBubble> messageObjects = null)
            {
                // Empty input clears any bot search, hides the panel and drops the text kept for
                // replay.
                if (textEnum == null || textEnum.Count() == 0)
                {
                    SearchForContextBot(null, null);
                    _mentionsAdapterDelegate.NeedChangePanelVisibility(false);
                    _lastText = null;
                    return;
                }

                var text = new string(textEnum.ToArray());

                // Empty text has already returned above, so this always subtracts one. That turns
                // the cursor position into the index of the character just before the cursor,
                // where the backward scan starts.
                var textPosition = position;
                if (text.Count() > 0)
                {
                    textPosition -= 1;
                }
                
                _lastText = null;
                var stringBuilder = new StringBuilder();
                var foundType = SEARCH_FOUND_TYPE_NONE;
                var foundSpace = false;

                // An inline-bot prefix is only recognised when the whole text starts with the
                // username token.
                if (_needBotContext && _usernameToken != '\0')
                {
                    if (text.ElementAt(0) == _usernameToken)
                    {
                        var index = text.IndexOf(' ');
                        var length = text.Length;
                        string username = null;
                        string query = null;

                        // A space splits the text into bot name and query. For example, "@gif
                        // cats" gives index 4, username "gif" and query "cats". Without a space,
                        // text ending in "bot" is taken whole as the name with an empty query, so
                        // "@somebot" gives username "somebot".
                        if (index > 0)
                        {
                            username = text.Substring(1, index - 1);
                            query = text.Substring(index + 1);
                        }
                        else if (text[length - 1] == 't' && text[length - 2] == 'o' && text[length - 3] == 'b')
                        {
                            username = text.Substring(1);
                            query = "";
                        }
                        else
                        {
                           SearchForContextBot(null, null);
                        }

                        if (username != null && username.Length >= 1)
                        {
                            // Characters from the second one on must be ASCII letters, digits or
                            // underscore. Any other character empties the name, which makes
                            // SearchForContextBot drop the bot search.
                            for (int i = 1; i < username.Length; i++)
                            {
                                var character = username[i];
                                if ((character < '0' || character > '9') && (character < 'a' || character > 'z') &&
                                    (character < 'A' || character > 'Z') && character != '_')
                                {
                                    username = "";
                                    break;
                                }
                            }
                        }
                        else
                        {
                            username = "";
                        }

                        this.SearchForContextBot(username, query);
                    }
                    else
                    {
                        this.SearchForContextBot(null, null);
                    }
                }
                else
                {
                    this.SearchForContextBot(null, null);
                }

                // Once an earlier asynchronous lookup has resolved a bot for this prefix, the
                // panel belongs to the bot's inline results, so the mention search is skipped.
                if (_foundContextBot != null)
                {
                    return;
                }

                // Walks left from the character before the cursor, collecting word characters into
                // stringBuilder until it reaches a token at a word start, meaning index 0 or just
                // after a space or newline. Indexes past the end of the text are skipped when the
                // position is stale.
                for (var a = textPosition; a >= 0; a--)
                {
                    if (a >= text.Length)
                    {
                        continue;
                    }

                    var ch = text[a];
                    if (a == 0 || (text[a - 1] == ' ' || text[a - 1] == '\n'))
                    {
                        if (_usernameToken != '\0' && ch == _usernameToken || _contextBotToken != '\0' && ch == _contextBotToken)
                        {
                            // The username token counts anywhere when usernames are wanted. When
                            // only bot context is wanted, it counts only at the very start of the
                            // text.
                            if (this._needUsernames || _needBotContext && a == 0)
                            {
                                // A non-word character between the token and the cursor means the
                                // cursor is no longer inside a mention, so the panel hides.
                                if(foundSpace)
                                {
                                    this._mentionsAdapterDelegate.NeedChangePanelVisibility(false);
                                    return;
                                }
                                // Without chat info, a mention after the start of the text cannot
                                // be resolved yet. The input is stored so SetChatInfo can replay
                                // it.
                                if(this._bubbleGroup == null && a != 0)
                                {
                                    this._lastText = text;
                                    this._lastPosition = position;
                                    this._messages = messageObjects;
                                    this._mentionsAdapterDelegate.NeedChangePanelVisibility(false);
                                    return;
                                }
                                // The recorded range includes the token. For example, with "hi
                                // @jo" and the cursor at 6, the scan builds "jo", stops at '@' at
                                // index 3, and stores start 3 and length 3.
                                foundType = SEARCH_FOUND_TYPE_USERNAME_OR_CONTEXT_BOT;
                                this._resultStartPosition = a;
                                this._resultLength = stringBuilder.Length + 1;
                                break;
                            }
                        } 
                        else if (_hashtagToken != '\0' && ch == this._hashtagToken)
                        {
                        }
                        else if (a == 0 && this._botCommandToken != '\0' && ch == this._botCommandToken)
                        {
                            // Bot commands are only recognised when the token is the first
                            // character of the text.
                            foundType = SEARCH_FOUND_TYPE_COMMAND;
                            this._resultStartPosition = a;
                            this._resultLength = stringBuilder.Length + 1;
                            break;
                        } 
                    }

                    // Any character outside ASCII letters, digits and underscore marks the
                    // collected word as broken. A token found at a word start further left then
                    // hides the panel.
                    if ((ch < '0' || ch > '9') && (ch < 'a' || ch > 'z') && (ch < 'A' || ch > 'Z') && ch != '_')
                    {
                        foundSpace = true;
                    }

                    stringBuilder.Insert(0, ch);
                }

                if (foundType == SEARCH_FOUND_TYPE_NONE)
                {
                    _mentionsAdapterDelegate.NeedChangePanelVisibility(false);
                    return;
                }
                else if (foundType == SEARCH_FOUND_TYPE_USERNAME_OR_CONTEXT_BOT)
                {
                    // Matching is case-insensitive on the typed part. Names are compared with the
                    // bare text and values with the token prepended, e.g. "jo" and "@jo".
                    var nameString = stringBuilder.ToString().ToLower();
                    var searchResults = new List<Mention>();

                    var usernameString = _usernameToken + nameString;

                    // Storing the token plus the typed name lets GetMentionReplaceCount report how
                    // many characters a picked mention replaces.
                    _lastText = usernameString;
                    searchResults =
                        _allUsernameMentions.Where(
                            item => Utils.Search(item.Name, nameString) || Utils.Search(item.Value, usernameString))
                            .ToList();
                    
                    // Every other result kind is nulled so GetItem and the Is* checks see only
                    // username results.
                    _searchResultHashtags = null;
                    _searchResultCommands = null;
                    _searchResultCommandsHelp = null;
                    _searchResultCommandsMention = null;
                    _searchResultUsernamesOrContextBots = searchResults;
                    _searchResultBotContext = null;
                    NotifyDataSetChanged();
                    _mentionsAdapterDelegate.UpdateMentionsHeight(searchResults.Count);
                    _mentionsAdapterDelegate.NeedChangePanelVisibility(searchResults.Any());
                }
                else if (foundType == SEARCH_FOUND_TYPE_COMMAND)
                {
                    // These three lists stay index-aligned: the command with its token, its
                    // description, and the mention that owns it.
                    var searchResults = new List<string>();
                    var searchResultsHelp = new List<string>();
                    var searchResultsMention = new List<Mention>();
                    var usernameString = stringBuilder.ToString().ToLower();
                    _lastText = _botCommandToken + usernameString;

                    foreach (var mention in _allBotCommandMentions)
                    {
                        var info = mention.BotInfo;
                        for (var a = 0; a < info.Commands.Count; a++)
                        {
                            var command = info.Commands[a];
                            // A bot command matches when its name starts with the lower-cased text
                            // typed after the token. Null commands are skipped.
                            if (command == null || command.Command == null || !command.Command.StartsWith(usernameString))
                            {
                                continue;
                            }

                            searchResults.Add(_botCommandToken + command.Command);
                            searchResultsHelp.Add(command.Description);
                            searchResultsMention.Add(mention);
                        }
                    }

                    _searchResultHashtags = null;
                    _searchResultUsernamesOrContextBots = null;
                    _searchResultBotContext = null;
                    _searchResultCommands = searchResults;
                    _searchResultCommandsHelp = searchResultsHelp;
                    _searchResultCommandsMention = searchResultsMention;
                    NotifyDataSetChanged();
                    _mentionsAdapterDelegate.UpdateMentionsHeight(searchResults.Count);
                    _mentionsAdapterDelegate.NeedChangePanelVisibility(searchResults.Any());
                }
            }

            /// <summary>
            /// Returns the row at an adapter position from whichever result list is set, checking
            /// bot context, usernames, hashtags and commands in that order. Out-of-range positions
            /// return null.
            /// </summary>
            public object GetItem(int position)
            {
                 if (this._searchResultBotContext != null)
                {
                    // When the bot offered a switch-to-private-chat entry, it occupies row 0 and
                    // shifts every inline result down by one.
                    if (this._searchResultBotContextSwitch != null)
                    {
                        if (position == 0)
                        {
                            return this._searchResultBotContextSwitch;
                        }

                        position--;
                    }

                    if (position < 0 || position >= this._searchResultBotContext.Count)
                    {
                        return null;
                    }

                    return this._searchResultBotContext[position];
                }
                else if (this._searchResultUsernamesOrContextBots != null)
                {
                    if (position < 0 || position >= _searchResultUsernamesOrContextBots.Count)
                    {
                        return null;
                    }

                    return this._searchResultUsernamesOrContextBots[position];
                }
                else if (this._searchResultHashtags != null)
                {
                    if (position < 0 || position >= this._searchResultHashtags.Count)
                    {
                        return null;
                    }

                    return this._searchResultHashtags[position];
                }

                if (this._searchResultCommands != null)
                {
                    if (position < 0 || position >= this._searchResultCommands.Count)
                    {
                        return null;
                    }

                    return this._searchResultCommands[position];
                }

                return null;
            }

            public bool IsBotCommands()
            {
                return _searchResultCommands != null;
            }

            public void SetAllowNewMentions(bool value)
            {
                _allowNewMentions = value;
            }

            public void SetParentFragment(Fragment fragment)
            {
                _parentFragment = fragment;
            }

            /// <summary>
            /// Chat info can unblock a mention search that was stored because no group was known,
            /// so a pending search is replayed here.
            /// </summary>
            public void SetChatInfo(BubbleGroup chatParticipants)
            {
                _bubbleGroup = chatParticipants;
                if (_lastText != null)
                {
                    this.SearchUsernameOrHashtag(_lastText, _lastPosition, _messages);
                }
            }

            public void SetNeedUsernames(bool value)
            {
                _needUsernames = value;
            }

            public void SetNeedBotContext(bool value)
            {
                _needBotContext = value;
            }

            public void SetBotInfo(Dictionary<int, BotInfo> info)
            {
                _botInfo = info;
            }

            public void SetBotsCount(int count)
            {
                _botsCount = count;
            }

            /// <summary>
            /// After the base class clears its recent hashtags, the shown hashtag results are
            /// emptied and the panel is hidden.
            /// </summary>
            public override void ClearRecentHashtags()
            {
                base.ClearRecentHashtags();
                _searchResultHashtags.Clear();
                NotifyDataSetChanged();
                if (_mentionsAdapterDelegate != null)
                {
                    _mentionsAdapterDelegate.NeedChangePanelVisibility(false);
                }
            }

            /// <summary>
            /// Replays the last search once the base class has new hashtag data.
            /// </summary>
            protected override void SetHashtags(List<Hashtag> arrayList, Dictionary<string, Hashtag> hashMap)
            {
                base.SetHashtags(arrayList, hashMap);
                if (_lastText != null)
                {
                    SearchUsernameOrHashtag(_lastText, _lastPosition, _messages);
                }
            }

            public InlineBotSwitchPM GetBotContextSwitch()
            {
                return _searchResultBotContextSwitch;
            }

            /// <summary>
            /// Returns the first id of the resolved bot, or an empty string when no bot is
            /// resolved.
            /// </summary>
            public string GetContextBotId()
            {
                if (_foundContextBot == null)
                {
                    return string.Empty;
                }

                return _foundContextBot.Ids[0].Id;
            }

            public BotContact GetContextBotUser()
            {
                if (_foundContextBot == null)
                {
                    return null;
                }

                return _foundContextBot;
            }

            public string GetContextBotName()
            {
                if (_foundContextBot == null)
                {
                    return string.Empty;
                }

                return _foundContextBot.FirstName;
            }

            /// <summary>
            /// Starts or updates an inline-bot search for a name and query. A null or empty name
            /// cancels it. A name seen for the first time is looked up after a 400 ms delay. When
            /// the bot is already resolved, its results are requested with the query.
            /// </summary>
            private void SearchForContextBot(string username, string query)
            {
                // The same resolved bot with the same query is already showing its results, so
                // nothing is redone.
                if (_foundContextBot != null && _foundContextBot.FirstName != null &&
                    _foundContextBot.FirstName.Equals(username) && _searchingContextQuery != null &&
                    _searchingContextQuery.Equals(query))
                {
                    return;
                }
                // Any other change drops the current inline results before the new search runs.
                _searchResultBotContext = null;
                _searchResultBotContextById = null;
                _searchResultBotContextSwitch = null;
                NotifyDataSetChanged();
                if (_foundContextBot != null)
                {
                    _mentionsAdapterDelegate.NeedChangePanelVisibility(false);
                }
                // An empty name, or a name different from the one being looked up, resets all bot
                // state, including the _noUserName flag from a failed lookup.
                if (string.IsNullOrEmpty(username) || _searchingContextUsername != null && !_searchingContextUsername.Equals(username))
                {
                    _foundContextBot = null;
                    _searchingContextUsername = null;
                    _searchingContextQuery = null;
                    _noUserName = false;
                    _mentionsAdapterDelegate?.OnContextSearch(false);
                    if (username == null || username.Length == 0)
                    {
                        return;
                    }
                }

                // A null query means the text is not a bot prefix; only the query is cleared, and
                // the resolved bot is kept.
                if (query == null)
                {
                    _searchingContextQuery = null;
                    _mentionsAdapterDelegate?.OnContextSearch(false);
                    return;
                }

                if (_mentionsAdapterDelegate != null)
                {
                    if (_foundContextBot != null)
                    {
                        _mentionsAdapterDelegate.OnContextSearch(true);
                    }
                    else if (username.Equals("gif"))
                    {
                        _searchingContextUsername = "gif";
                        _mentionsAdapterDelegate.OnContextSearch(false);
                    }
                }

                _searchingContextQuery = query;

                // The 400 ms delay lets typing settle before a lookup. The closure captures this
                // call's name and query, and the checks run when the delay ends.
                _handler.PostDelayed(() =>
                {
                    // When an earlier lookup for this name found no inline bot, the name is not
                    // looked up again until it changes.
                    if (_foundContextBot != null || _noUserName)
                    {
                        if (_noUserName)
                        {
                            return;
                        }

                        SearchForContextBotResults(_foundContextBot, query, "");
                        return;
                    }

                    _searchingContextUsername = username;
                    var newMessage = _service as INewMessage;
                    // Lookup needs a service that implements INewMessage and does not report
                    // GetContactsByUsername as missing. Otherwise the search stops silently.
                    if (newMessage == null ||
                        PrilafenFrameworkMethods.Missing(_service, PrilafenFrameworkMethods.INewMessageGetContactsByUsername))
                    {
                        return;
                    }

                    newMessage.GetContactsByUsername(username, contacts =>
                    {
                        _context.RunOnUiThread(() =>
                        {
                            // Contacts arrive on another thread. The reply is dropped when the
                            // user has moved on to another bot name meanwhile.
                            if (_searchingContextUsername == null || !_searchingContextUsername.Equals(username))
                            {
                                return;
                            }

                            _foundContextBot = null;
                            if (contacts.Any())
                            {
                                // Only the first contact is used, and only when it is a bot with
                                // an inline placeholder.
                                var contact = contacts[0] as BotContact;
                                if (contact != null && !string.IsNullOrEmpty(contact.BotInlinePlaceholder))
                                {
                                    _foundContextBot = contact;
                                }
                            }

                            // Setting the flag stops later delayed calls from repeating the lookup
                            // for the same name.
                            if (_foundContextBot == null)
                            {
                                _noUserName = true;
                                return;
                            }

                            if (_mentionsAdapterDelegate != null)
                            {
                                _mentionsAdapterDelegate.OnContextSearch(true);
                            }

                            // The current query is used rather than the captured one, so text
                            // typed during the lookup is searched.
                            SearchForContextBotResults(_foundContextBot, _searchingContextQuery, "");
                        });
                    });
                }, 400);
            }

            void OnLocationUnavailable()
            {
            }

            void CheckLocationPermissionsOrStart()
            {
                if (_parentFragment == null)
                {
                    return;
                }

                _ = _parentFragment.Activity;
            }

            /// <summary>
            /// The resolved bot's placeholder is shown as the input hint. A "gif" search still
            /// being resolved gets a fixed caption, and otherwise the result is null.
            /// </summary>
            public string GetBotCaption()
            {
                if (_foundContextBot != null)
                {
                    return _foundContextBot.BotInlinePlaceholder;
                }

                if (_searchingContextUsername != null && _searchingContextUsername.Equals("gif"))
                {
                    return "Search GIFs";
                }

                return null;
            }

            /// <summary>
            /// Loads the next page of inline results. It only runs when the last response gave a
            /// non-empty offset and the same bot and query are still active.
            /// </summary>
            public void SearchForContextBotForNextOffset()
            {
                if (_nextQueryOffset == null || _nextQueryOffset.Length == 0 || _foundContextBot == null ||
                    _searchingContextQuery == null)
                {
                    return;
                }

                SearchForContextBotResults(_foundContextBot, _searchingContextQuery, _nextQueryOffset);
            }

            /// <summary>
            /// Sends one inline query through the IBots service and merges the reply on the UI
            /// thread. An empty offset starts a fresh result list, and any other offset appends a
            /// page.
            /// </summary>
            private void SearchForContextBotResults(BotContact contact, string query, string offset)
            {
                if (query == null || contact == null)
                {
                    _searchingContextQuery = null;
                    return;
                }

                var service = _service as IBots;
                if (service == null)
                {
                    return;
                }

                var req = new UpdateBotInlineQuery
                {
                    Bot = contact,
                    Query = query,
                    Offset = offset
                };

                service.SendBotInlineModeQuery(_bubbleGroup, req, (botResults) => _context.RunOnUiThread(() =>
                {
                    // Replies for a query that is no longer current are discarded, so fast typing
                    // cannot show stale results.
                    if (_searchingContextQuery == null || !query.Equals(_searchingContextQuery))
                    {
                        return;
                    }

                    if (_mentionsAdapterDelegate != null)
                    {
                        _mentionsAdapterDelegate.OnContextSearch(false);
                    }

                    // Responses marked as gallery are not shown here.
                    if (botResults.Gallery)
                    {
                        return;
                    }

                    // The first reply of a search creates the id index and takes the
                    // switch-to-private-chat entry. Later pages keep the ones already set.
                    if (_searchResultBotContextById == null)
                    {
                        _searchResultBotContextById = new Dictionary<string, BotInlineResultBase>();
                        _searchResultBotContextSwitch = botResults.SwitchPm;
                    }

                    _nextQueryOffset = botResults.NextOffset;
                    botResults.Results.RemoveAll(result =>
                    {
                        return false;
                    });
                    // Each result is stamped with the reply's query id and indexed by its own id;
                    // a repeated id replaces the earlier entry.
                    foreach (var result in botResults.Results)
                    {
                        result.QueryId = botResults.QueryId;
                        _searchResultBotContextById[result.Id] = result;
                    }

                    var added = false;
                    if (_searchResultBotContext == null || offset.Length == 0)
                    {
                        _searchResultBotContext = botResults.Results;
                        _contextMedia = botResults.Gallery;
                    }
                    else
                    {
                        added = true;
                        _searchResultBotContext.AddRange(botResults.Results);
                        // An empty extra page clears the offset, which stops
                        // SearchForContextBotForNextOffset from paging further.
                        if (!botResults.Results.Any())
                        {
                            _nextQueryOffset = "";
                        }
                    }

                    // Clearing every other result kind makes GetItem and the Is* checks treat the
                    // panel as bot context.
                    _searchResultHashtags = null;
                    _searchResultUsernamesOrContextBots = null;
                    _searchResultCommands = null;
                    _searchResultCommandsHelp = null;
                    _searchResultCommandsMention = null;

                    _context.RunOnUiThread(() =>
                    {
                        if (added)
                        {
                            // Appended rows start after the old results plus the switch row. For
                            // example, 20 old results, a switch entry and 10 new results give a
                            // count of 30. Insertion then starts at 30 - 10 + 1 = 21, and row 20,
                            // the last old row, is refreshed.
                            var resultFixer = _searchResultBotContextSwitch != null ? 1 : 0;
                            NotifyItemChanged((_searchResultBotContext.Count - botResults.Results.Count +
                                              resultFixer) - 1);
                            NotifyItemRangeInserted((_searchResultBotContext.Count - botResults.Results.Count +
                                                    resultFixer), botResults.Results.Count);
                        }
                        else
                        {
                            NotifyDataSetChanged();
                        }

                        _mentionsAdapterDelegate.UpdateMentionsHeight(_searchResultBotContext.Count);
                        _mentionsAdapterDelegate.NeedChangePanelVisibility(_searchResultBotContext.Any() ||
                                                                           _searchResultBotContextSwitch != null);
                    });
                }));
            }

            public int GetResultStartPosition()
            {
                return _resultStartPosition;
            }

            public int GetResultLength()
            {
                return _resultLength;
            }

            public List<BotInlineResultBase> GetSearchResultBotContext()
            {
                return _searchResultBotContext;
            }

            /// <summary>
            /// Converts an adapter position into an index in the inline results by removing the
            /// switch row. For example, position 1 with a switch entry gives index 0.
            /// </summary>
            public int GetItemPosition(int i)
            {
                if (_searchResultBotContext != null && _searchResultBotContextSwitch != null)
                {
                    i--;
                }

                return i;
            }

            public int GetMentionReplaceCount()
            {
                if (_searchResultUsernamesOrContextBots != null && !string.IsNullOrEmpty(_lastText))
                {
                    return _lastText.Length;
                }

                return 0;
            }

            /// <summary>
            /// Long clicks apply only to hashtag and command rows.
            /// </summary>
            public bool IsLongClickEnabled()
            {
                return _searchResultHashtags != null || _searchResultCommands != null;
            }

            public bool IsBotContext()
            {
                return _searchResultBotContext != null;
            }

            /// <summary>
            /// Reports the gallery flag stored with the first page of the current inline results.
            /// </summary>
            public bool IsMediaLayout()
            {
                return _contextMedia;
            }

            public void OnRequestPermissionsResultFragment(int requestCode, string[] permissions, int[] grantResults)
            {
                
            }

            /// <summary>
            /// Callbacks the adapter uses to size and show the panel and to report bot search
            /// progress.
            /// </summary>
            public interface IMentionsAdapterDelegate 
            {
                /// <summary>
                /// Receives the number of rows in the newly set result list.
                /// </summary>
                void UpdateMentionsHeight(int filterCount);

                void NeedChangePanelVisibility(bool show);

                void OnMentionClick(int position);

                /// <summary>
                /// True while a bot lookup or inline query is in flight, false when it ends or is
                /// cancelled.
                /// </summary>
                void OnContextSearch(bool searching);

                void OnContextClick(BotInlineResultBase result);
            }
        }
    }
}
