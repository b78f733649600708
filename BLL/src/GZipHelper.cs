/*
 * Exposes string compression and decompression to the business layer by creating a new
 * DBUtility.GZipHelper on each call and returning its result unchanged.
 */
using System.Data.Sql;
using System.Data.SqlClient;


namespace BLL
{
    public class GZipHelper
    {
        public GZipHelper()
        {

        }
        public string Compress(string text)
        {

            DBUtility.GZipHelper zip = new DBUtility.GZipHelper();
            return zip.Compress(text);
              
        }
        public string Decompress(string compressedText)
        {

            DBUtility.GZipHelper zip = new DBUtility.GZipHelper();
            return zip.Decompress(compressedText);
             
        }
    }
}
