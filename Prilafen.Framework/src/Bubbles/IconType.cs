namespace Prilafen.Framework.Bubbles
{
    /// <summary>
    /// The built-in icons the platform supplies (PlatformImplementation.GetIcon).
    /// </summary>
    public enum IconType
    {
        Back,
        Delete,
        Emoji,
        Phone,
    }
}
