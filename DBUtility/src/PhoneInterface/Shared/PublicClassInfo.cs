using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.IO;
using System.Text.RegularExpressions;

namespace DBUtility
{
    /// <summary>
    /// Helpers the phone (and web) edition classes share: the connection of an account-set
    /// database, a query on the add-on's own database, table-to-list conversion, and the
    /// storage of uploaded pictures and attachments.
    /// </summary>
    public partial class PublicClassInfo
    {
        /// <summary>The connection string of the account-set database <paramref name="dbName"/>.</summary>
        public string DataBaseName(string dbName)
        {
            return PubConstant.GetConnectionString(dbName);
        }

        /// <summary>The rows <paramref name="sqlStr"/> returns on the add-on's own database (the default connection).</summary>
        public DataTable OpenSql(string sqlStr)
        {
            return DbHelperSQL.Query(PubConstant.ConnectionString, sqlStr, new DataTable());
        }

        /// <summary>One dictionary (column name to value) per row, in row order.</summary>
        public object DataTableToList(DataTable dt)
        {
            List<Dictionary<string, object>> list = new List<Dictionary<string, object>>();
            if (dt == null) return list;
            foreach (DataRow row in dt.Rows)
            {
                Dictionary<string, object> item = new Dictionary<string, object>();
                foreach (DataColumn column in dt.Columns)
                {
                    item[column.ColumnName] = row.IsNull(column) ? null : row[column];
                }
                list.Add(item);
            }
            return list;
        }

        /// <summary>True when the request gives no sort (no column or no direction), so the caller's default order applies.</summary>
        public bool SortType(string orderBy, string sortType)
        {
            return string.IsNullOrWhiteSpace(orderBy) || string.IsNullOrWhiteSpace(sortType);
        }

        #region uploaded pictures and attachments
        /// <summary>
        /// Saves a picture sent as Base64 text under the account set's upload folder and returns
        /// [0] its path relative to the upload root and [1] its bytes.
        /// </summary>
        public List<object> PicTupian(string imageData, string name, string dbName)
        {
            string data = imageData ?? "";
            int comma = data.IndexOf("base64,", StringComparison.Ordinal);
            if (comma >= 0) data = data.Substring(comma + 7);  // a data: URL's header
            return SaveUpload(Convert.FromBase64String(data), name, dbName);
        }

        /// <summary>The same as PicTupian, for the attendance photos.</summary>
        public List<object> InserMyUploadPicFaceNew(string imageData, string name, string dbName)
        {
            return PicTupian(imageData, name, dbName);
        }

        /// <summary>The same as PicTupian, for product pictures sent as Base64 text.</summary>
        public List<object> getImageHash(string imageData, string name, string dbName)
        {
            return PicTupian(imageData, name, dbName);
        }

        /// <summary>Saves picture bytes like PicTupian.</summary>
        public List<object> getImageHash(byte[] image, string name, string dbName)
        {
            return SaveUpload(image ?? new byte[0], name, dbName);
        }

        /// <summary>
        /// Reads an attachment file: [0] the name to store it under (<paramref name="fileName"/>,
        /// or the file's own name when that is empty) and [1] its bytes. A relative path is taken
        /// from the upload root of company <paramref name="comId"/> when <paramref name="underUploadRoot"/> is set.
        /// </summary>
        public List<object> dealfile(string path, string fileName, string comId, bool underUploadRoot)
        {
            string full = path;
            if (underUploadRoot && !Path.IsPathRooted(path))
            {
                full = Path.Combine(UploadRoot(), SafeName(comId), path.TrimStart('/', '\\'));
            }
            string name = string.IsNullOrEmpty(fileName) ? Path.GetFileName(full) : fileName;
            return new List<object> { name, File.ReadAllBytes(full) };
        }

        /// <summary>
        /// The folder uploads are written to: appSettings "UploadPath", or "UploadFile" under the
        /// application's folder.
        /// </summary>
        private static string UploadRoot()
        {
            string root = ConfigurationManager.AppSettings["UploadPath"];
            return string.IsNullOrEmpty(root) ? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UploadFile") : root;
        }

        private static List<object> SaveUpload(byte[] bytes, string name, string dbName)
        {
            string folder = SafeName(dbName);
            string file = SafeName(name) + ".jpg";
            string dir = Path.Combine(UploadRoot(), folder);
            Directory.CreateDirectory(dir);
            File.WriteAllBytes(Path.Combine(dir, file), bytes);
            return new List<object> { folder + "/" + file, bytes };
        }

        /// <summary>A name usable as one file or folder name: anything but letters, digits, '-', '_' and '.' becomes '_'.</summary>
        private static string SafeName(string name)
        {
            string safe = Regex.Replace(name ?? "", @"[^\w\-.]", "_").Trim('.');
            return safe.Length == 0 ? "_" : safe;
        }
        #endregion
    }
}
