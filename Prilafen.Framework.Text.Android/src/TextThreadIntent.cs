namespace Prilafen.Framework.Text.Android
{
    public interface TextThreadIntent
    {
        /// <summary>
        /// Maps a thread id to an Prilafen-style address string.
        /// </summary>
        string ThreadIdToPrilafenAddress(long threadId);
    }
}
