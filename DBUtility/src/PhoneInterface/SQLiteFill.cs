/*
 * Passes a DataTable to SQLiteHelper.SQLiteControlInsert for the named table and connection
 * string. A private helper writes a Base64 copy of an image byte-array column into a text column.
 */
using System.Data;
using System.Data.SQLite;
using Holders;


namespace DBUtility.PhoneInterface
{
    public class SQLiteFill
    {
        public SQLiteFill()
        { }


        public static bool SQLiteDataFill(DataTable dt, string TablesName, string connectstr)
        {
            return DBUtility.PhoneInterface.SQLiteHelper.SQLiteControlInsert(dt, TablesName, connectstr, null);
        }

        private static DataTable SQLitePicDataFill(DataTable dt, string ImageAddress, string Img)
        {

            foreach (DataRow dr in dt.Rows)
            {
                // Rows whose image cell converts to an empty string are skipped; any other value
                // is cast to byte[].
                if (Tools.ConvertToString(dr[ImageAddress]) != "")
                {
                    object imageAddress = dr[ImageAddress];
                    //获取Byte数组
                    byte[] img = (byte[])imageAddress;
                    //把Byte数组转换成Base64字符串
                    string s = SoapStreamFormatterHelper.IOControlBase64Encode(img);

                    dr[Img] = s;

                    // Runs after each filled row and commits the whole table's pending changes, so
                    // edited rows end up with Unchanged row state.
                    dt.AcceptChanges();
                }
            }

            return dt;
        }
    }
}
