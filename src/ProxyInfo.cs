/*
 * Pairs a proxy address with the credential used to log in to it.
 */
using System;

namespace Torritix.LORVENIA.UA.Bradbury.API.Models
{
    public class ProxyInfo
    {
        public ProxyCredential Credential { get; set; }
        public Uri Address { get; set; }
    }
}
