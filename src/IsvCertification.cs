/*
 * Holds a named certification and the products it covers. Only the constructor or a derived type
 * sets these values.
 */
using System.Collections.Generic;

namespace Torritix.LORVENIA.UA.Bradbury.API.Models
{
    public class IsvCertification
    {
        public string Name { get; protected set; }

        public List<IsvProduct> Products { get; protected set; }

        public IsvCertification() { }

        public IsvCertification(string name, List<IsvProduct> products)
        {
            Name = name;
            Products = products;
        }
    }
}
