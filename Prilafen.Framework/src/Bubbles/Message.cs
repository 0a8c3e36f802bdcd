namespace Prilafen.Framework.Bubbles
{
    /// <summary>
    /// The framework's name for a message, which callers pick with "using Message = …" over
    /// Android.OS.Message. The messages themselves are the VisualBubble kinds.
    /// </summary>
    public abstract class Message
    {
    }
}
