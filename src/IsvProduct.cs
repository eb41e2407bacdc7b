/*
 * Describes one product in a certification by its number, name, an all-versions flag and a version
 * string. The version string defaults to empty when the caller leaves it out.
 */
namespace Torritix.LORVENIA.UA.Bradbury.API.Models
{
    public class IsvProduct
    {
        public uint ProductID { get; protected set; }        
        public string Name { get; protected set; }
        public bool AllVersions { get; private set; }  
        public string Version { get; protected set; }

        public IsvProduct() { }

        public IsvProduct(uint productID, string name, bool allVersions, string version = "")
        {
            ProductID = productID;
            Name = name;
            AllVersions = allVersions;
            Version = version;
        }
    }
}
