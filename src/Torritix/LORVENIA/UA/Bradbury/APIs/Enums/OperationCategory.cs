namespace Torritix.LORVENIA.UA.Bradbury.APIs.Enums
{
    /// <summary>
    /// The stage of an operation that a progress report belongs to.
    /// </summary>
    public enum OperationCategory
    {
        Scan,
        Download,
        Apply,
    }
}
