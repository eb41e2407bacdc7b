namespace Torritix.LORVENIA.UA.Bradbury.API.Models
{
    /// <summary>
    /// The error that a progress report carries, if any.
    /// </summary>
    public class ErrorInfo
    {
        public int Code { get; set; }
        public string Message { get; set; }
        public bool IsRecoverable { get; set; }
    }
}
