namespace Prilafen.Android
{
    /// <summary>
    /// Static, so the group is shared process-wide and stays set until something overwrites it.
    /// </summary>
    public static class PartyOptionsArgs
    {
        #region Public Properties

        /// <summary>
        /// The group bubble to be edited.
        /// </summary>
        /// <value>The group.</value>
        public static Framework.BubbleGroup Group { get; set; }

        #endregion
    }
}
