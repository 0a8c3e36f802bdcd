namespace Prilafen.Framework.Stickers
{
    /// <summary>
    /// The states of the attachment menu's submenu sheet (the values of its bottom sheet): the
    /// sticker search expanded over the menu, or collapsed back to the main menu.
    /// </summary>
    public static class AttachmentMenuSubmenuType
    {
        public const int SearchStickers = 3;

        public const int MainMenu = 4;
    }
}
