namespace Torritix.LORVENIA.UA.Bradbury.APIs.Enums
{
    /// <summary>
    /// What a self-update client wants done when a new version of it is found.
    /// </summary>
    public enum UpdateAction
    {
        /// <summary>
        /// The client hears of the new version through its Callback, as a SelfUpdateNotificationInfo.
        /// </summary>
        Notify,

        /// <summary>
        /// The new version is installed.
        /// </summary>
        Install,
    }
}
