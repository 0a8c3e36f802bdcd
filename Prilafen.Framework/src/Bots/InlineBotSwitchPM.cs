namespace Prilafen.Framework.Bots
{
    /// <summary>
    /// The inline bot offers, above its results, to switch to a private conversation with it.
    /// </summary>
    public class InlineBotSwitchPM
    {
    }
}
