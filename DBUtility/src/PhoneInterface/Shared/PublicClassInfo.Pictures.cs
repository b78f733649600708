using System.Collections.Generic;

namespace DBUtility
{
    /// <summary>The picture stores the generated helpers and the web editions call under their own names.</summary>
    public partial class PublicClassInfo
    {
        /// <summary>Saves a picture sent as Base64 text (PicTupian): [0] its stored path, [1] its bytes.</summary>
        public List<object> ReturnElementValue(string imageData, string name, string dbName)
        {
            return PicTupian(imageData, name, dbName);
        }

        /// <summary>Saves picture bytes (getImageHash): [0] its stored path, [1] its bytes.</summary>
        public List<object> byteFormDirFile(byte[] image, string name, string dbName)
        {
            return getImageHash(image, name, dbName);
        }

        /// <summary>Saves a product picture's bytes (getImageHash): [0] its stored path, [1] its bytes.</summary>
        public List<object> BytePtypeImg(byte[] image, string name, string dbName)
        {
            return getImageHash(image, name, dbName);
        }
    }
}
