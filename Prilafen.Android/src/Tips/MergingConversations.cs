/*
 * Shows a tip suggesting that conversations be merged, until it has been dismissed once. Dismissal
 * is remembered by a marker file in the tips folder. The tip also needs no unified bubble groups
 * yet and more than one non-unified displayed group. Its action opens an external link through
 * Platform.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Android.Content;
using Prilafen.Framework;

namespace Prilafen.Android.Tips
{
    public class MergingConversations : Tip
    {
        private readonly Context _context;
        
        public MergingConversations(Context context)
        {
            _context = context;
        }

        private static string GetLocation()
        {
            return Path.Combine(GetFolderLocation(), "MergingConversations.txt");
        }

        public override Task<bool> Needs()
        {
            return Task<bool>.Factory.StartNew(() =>
            {
                // Runs on a worker task. A marker file or any unified group hides the tip; two
                // ungrouped conversations and no marker show it.
                return !File.Exists(GetLocation()) && !BubbleGroupManager.UnifiedBubbleGroups.Any() && BubbleGroupManager.DisplayNonUnifiedImmutable.Count > 1;
            });
        }

        public override Task Finished()
        {
            return Task.Factory.StartNew(() =>
            {
                // Contents do not matter; Needs checks only that the file exists.
                File.WriteAllBytes(GetLocation(), new byte[1]);
            });
        }

        public override string GetActionTitle()
        {
            return _context.Resources.GetString(Resource.String.tips_MergingConversations_ActionTitle);
        }

        public override void ActionClicked()
        {
            Platform.LaunchViewIntent("https://www.youtube.com/watch?v=WQpxip9yhyA");
        }

        public override string GetTitle()
        {
            return _context.Resources.GetString(Resource.String.tips_MergingConversations_Title);
        }

        public override string GetMessage()
        {
            return _context.Resources.GetString(Resource.String.tips_MergingConversations_Message);
        }
    }
}
