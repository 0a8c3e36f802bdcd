/*
 * Shows a privacy list tip until it has been dismissed once, tracked by a marker file in the tips
 * folder. It has no action, so the base Tip supplies a null action title and ignores clicks.
 */
using System.IO;
using System.Threading.Tasks;
using Android.Content;
using Prilafen.Framework;

namespace Prilafen.Android.Tips
{
    public class PrivacyList : Tip
    {
        private readonly Context _context;

		public PrivacyList(Context context)
		{
            _context = context;
        }

        private static string GetLocation()
        {
            return Path.Combine(GetFolderLocation(), "PrivacyList.txt");
        }

        public override Task<bool> Needs()
        {
            return Task<bool>.Factory.StartNew(() =>
            {
                return !File.Exists(GetLocation());
            });
        }

        public override Task Finished()
        {
            return Task.Factory.StartNew(() =>
            {
                // A one-byte file is enough; Needs checks only that it exists.
                File.WriteAllBytes(GetLocation(), new byte[1]);
            });
        }

        public override string GetTitle()
        {
            return _context.Resources.GetString(Resource.String.tips_PrivacyList_Title);
        }

        public override string GetMessage()
        {
            return _context.Resources.GetString(Resource.String.tips_PrivacyList_Message);
        }
    }
}
