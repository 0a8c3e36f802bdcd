/*
 * Keeps a SQLite table of queued outgoing texts by guid and address, and can mark their bubbles as
 * failed. Every method takes one static lock and opens the database afresh, so calls never
 * overlap. SetQueuedToFailed reads every row and groups the rows by address. For each group it
 * finds the bubble group, fails outgoing bubbles still marked Sent whose ID matches a queued guid,
 * and then deletes every row it read.
 */
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System;
using Prilafen.Framework.Bubbles;
using SQLite;
using Prilafen.Framework;

namespace Prilafen.Framework.Text.Android
{
	public static class TextQueuedManager
	{
		private static string GetLocation
		{
			get { return Path.Combine(Platform.GetSettingsPath(), "TextQueued.db"); }
		}

		private static readonly object _lock = new object();

		public static void Enqueue(string address, string guid)
		{
			lock (_lock)
			{
				using (var database = new SqlDatabase<TextQueued>(GetLocation))
				{
					// A guid that is already stored is not added again, so repeated Enqueue calls
					// leave one row.
					if (database.Store.FirstOrDefault(x => x.Guid == guid) == null)
						database.Add(new TextQueued { Address = address, Guid = guid });
				}
			}
		}

		public static void Dequeue(string guid)
		{
			lock (_lock)
			{
				using (var database = new SqlDatabase<TextQueued>(GetLocation))
				{
					// Removes every row with this guid; an unknown guid does nothing.
					foreach (var o in database.Store.Where(x => x.Guid == guid))
						database.Remove(o);
				}
			}
		}

		public static void SetQueuedToFailed(Text service)
		{
			lock (_lock)
			{
				using (var database = new SqlDatabase<TextQueued>(GetLocation))
				{
					// Rows are copied into a list first, so the removals at the end work over a
					// fixed set.
					var queued = new List<TextQueued>();

					foreach (var x in database.Store)
						queued.Add(x);

                    // Addresses are grouped with TextHelper.BubbleGroupComparer, so addresses
                    // written differently that it judges equal form one group.
                    foreach(var group in queued.GroupBy(x => x.Address, new Comparer()))
                    {
                        var desta = BubbleGroupManager.FindWithAddress(service, group.Key);

						if (desta != null)
						{
							// A partially loaded group is loaded fully first, so older bubbles can
							// be matched too.
							if (desta.PartiallyLoaded)
								BubbleGroupFactory.LoadFullyIfNeeded(desta, false);

							var bubbles = new List<VisualBubble>();

							foreach (var x in desta)
							{
								// Only outgoing bubbles still in Sent status are failed; all
								// others are left as they are.
								if (x.Direction == Bubble.BubbleDirection.Outgoing && x.Status == Bubble.BubbleStatus.Sent)
								{
									foreach (var queuedBubble in group)
									{
                                        if (x.ID == queuedBubble.Guid)
                                            bubbles.Add(x);
                                    }
								}
							}

							if (bubbles.Any())
							{
								// All matched bubbles in the group are updated in one call, and
								// then a failure event is raised for each one.
								BubbleManager.UpdateStatus(bubbles.ToArray(), Bubble.BubbleStatus.Failed, desta, true);

								foreach (var bubble in bubbles)
									BubbleGroupEvents.RaiseBubbleFailed(bubble, desta);
							}
						}
                    }

                    // Every row read is removed, including rows whose bubble group or bubble was
                    // not found.
                    foreach (var x in queued)
                        database.Remove(x);
                }
			}
		}

        /// <summary>
        /// Grouping with this comparer checks each address against each existing group key through
        /// Equals.
        /// </summary>
        class Comparer : IEqualityComparer<string>
        {
            public bool Equals(string x, string y)
            {
                return TextHelper.BubbleGroupComparer(x, y);
            }

            /// <summary>
            /// Every address hashes alike, so addresses that compare equal but differ in text land
            /// in one group.
            /// </summary>
            public int GetHashCode(string obj)
            {
                return 0;
            }
        }
	}
}
