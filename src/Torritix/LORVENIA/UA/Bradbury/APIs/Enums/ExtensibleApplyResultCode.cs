namespace Torritix.LORVENIA.UA.Bradbury.APIs.Enums
{
    /// <summary>
    /// Outcome of applying one component. A stored number outside these members reads as
    /// UnknownCode.
    /// </summary>
    public enum ExtensibleApplyResultCode
    {
        /// <summary>
        /// Indicates that the component was applied.
        /// </summary>
        Succeeded = 0,

        /// <summary>
        /// Indicates that the component could not be applied.
        /// </summary>
        Failed = 1,

        /// <summary>
        /// Indicates that the outcome is not one of the known codes.
        /// </summary>
        UnknownCode = 2,
    }
}
