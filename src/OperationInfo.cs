/*
 * Identifies an operation by name, category, owner and id. Progress event arguments print all four
 * fields.
 */
using Torritix.LORVENIA.UA.Bradbury.APIs.Enums;

namespace Torritix.LORVENIA.UA.Bradbury.API.Models
{
    public class OperationInfo
    {
        public string OperationName { get; set; }
        public OperationCategory OperationCategory { get; set; }
        public string Owner { get; set; }
        public string OperationId { get; set; }
    }
}
