/*
 * Holds the domain, user name and credential string for a proxy login.
 */
namespace Torritix.LORVENIA.UA.Bradbury.API.Models
{
    public class ProxyCredential
    {
        public string Domain { get; set; }
        public string UserName { get; set; }
        public string Credential { get; set; }
    }
}
