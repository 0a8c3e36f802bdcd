namespace Prilafen.Android
{
    /// <summary>
    /// Static, so the group is shared process-wide and stays set until something overwrites it.
    /// </summary>
    public static class SoloOptionsArgs
    {
        #region Public Properties

        /// <summary>
        /// The one-to-one conversation whose details are shown.
        /// </summary>
        /// <value>The group.</value>
        public static Framework.BubbleGroup Group { get; set; }

        #endregion
    }
}
