/*
 * Describes an application for self-update by its name, component id, requested update action and
 * callback string.
 */
using Torritix.LORVENIA.UA.Bradbury.APIs.Enums;

namespace Torritix.LORVENIA.UA.Bradbury.API.Models
{
    public class SelfUpdateClient
    {
        public string AppName { get; set; }
        public string ComponentID { get; set; }
        public UpdateAction UpdateAction { get; set; }
        public string Callback { get; set; }

    }
}
