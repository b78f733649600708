/*
 * Reads and writes product web-listing data in the database selected by DBName. Each public method
 * opens its own DbContext and closes it in its finally block, so no connection outlives a call.
 * SaveKhtPtypeImage builds one delimited string from a file list and stores it in the Image column
 * of ProductToSwitchToWEB. GetKhtPtypeImage reads the first matching row of that table back
 * through GetCPSStr. The other methods look up GYS rows by barcode, find a btypeid by customer
 * sysid and an optional name fragment, and blank a product's Title.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

namespace DBUtility.WEBEditionName
{
    partial class WebEditionQueryProvider : BaseWEBEditionName
    {
        #region 发往客户端

        public override bool SaveKhtPtypeImage(List<Model.Web_Query.FileData> FileList, string PtypeID, string DBName)
        {
            DbContext db = DBHelper.DBOper(DBHelperBase.GetConnectionObject(), DBName);
            try
            {
                string Image = "";
                // The creator is found in two steps: the product's Barcode is used as a KHD id,
                // and that KHD row's CreateUser is embedded in the header and in every non-picture
                // segment.
                string CreateUser = db.ExecuteSingle<string>("", "select CreateUser from KHD where id=(select Barcode from PType where SysID=:PtypeID)", new { PtypeID = PtypeID }, null, null, CommandType.Text);
                // Only entries tagged "图片" (picture) go into the header, where their file names
                // are joined with "!!"; no pictures gives an empty join between the fixed markers.
                var fd = FileList.Where(T => T.FileFor == "图片").Select(T => T.FileName).ToArray();//插入图片
                Image +=
                    string.Concat(new[]
                        {
                            "++2018Fecp002++车辆型号??",
                            string.Join("!!", fd),
                            "++99999999Fecp004++",
                            CreateUser,
                            ";"
                        });

                string ImageDB = "db" + DBName;
                // The database name is bracket-quoted before it is concatenated as the first part
                // of a three-part table name.
                string SyncHelpSql = "select * from " + QuoteSyncHelpDatabaseName(DBName) + ".dbo.WebEditionPlatformSyncHelp";

                // Segments are appended in list order after the header, and each ends with ";".
                foreach (Model.Web_Query.FileData FD in FileList)
                {
                    if (FD.FileFor == "图片")
                    {
                        // The number written here is the file name length plus one, e.g. "a.jpg"
                        // gives "6". The date uses "yyyy.M.d", so single-digit months and days are
                        // not zero-padded.
                        Image +=
                            string.Concat(new[]
                        {
                            ",TEXT:Texto9999",
                            (FD.FileName.Length + 1).ToString(),
                            "++",
                            DateTime.Now.ToString("yyyy.M.d"),
                            ":000++",
                            FD.FileName,
                            ";"
                        });

                    }
                    else
                    {
                        // Non-picture files get a URL from GetImgUrl, keyed by PtypeID followed by
                        // the file name length; two files of equal name length under one product
                        // share that key.
                        string url = GetImgUrl(FD.RealUrl, PtypeID + FD.FileName.Length.ToString(), ImageDB, SyncHelpSql, DBName);
                        Image +=
                            string.Concat(new[]
                        {
                            "db",
                            CreateUser,
                            "++",
                            (FD.FileName.Length + 1).ToString(),
                            "++",
                            url,
                            "!!",
                            DateTime.Now.ToString("yyyy.M.d"),
                            ";"
                        });
                    }

                }

                if (Image.Length > 0)
                {
                    // Overwrites the whole Image value for this PtypeID instead of appending, so
                    // each save replaces the previous list.
                    db.Execute("UPDATE [ProductToSwitchToWEB] SET [Image]=@Image where [PtypeID]=@PtypeID", new { Image = Image, PtypeID = PtypeID }, null, null, CommandType.Text);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            finally
            {
                if (db != null) db.Close(); db = null;
            }
        }

        private static string QuoteSyncHelpDatabaseName(string name)
        {
            // Wraps the name in brackets and doubles any "]", e.g. "a]b" becomes "[a]]b]"; null
            // becomes "[]".
            return "[" + (name ?? string.Empty).Replace("]", "]]") + "]";
        }
        #endregion
        #region 获取发往客户端图片地址
        /// <summary>
        /// Matches GYS rows whose barcode equals the given PtypeID and returns every column as a
        /// DataTable, which may be empty.
        /// </summary>
        public override System.Data.DataTable GetKhtPtypeUnit(string PtypeID, string DBName)
        {
            DbContext db = DBHelper.DBOper(DBHelperBase.GetConnectionObject(), DBName);
            try
            {
                var barcode = new { PtypeID = PtypeID };
                string sql = "select * from GYS where barcode=:PtypeID";
                return db.Query(sql, barcode, null, null, CommandType.Text);
            }
            finally
            {
                if (db != null) { db.Close(); db = null; }
            }
        }


        /// <summary>
        /// 判斷是否有重复的用户名称
        /// </summary>
        /// <param name="SysID">客户sysid</param>
        /// <param name="BtypeName">用户名</param>
        /// <param name="DBName">dbname</param>
        /// <returns></returns>
        public override int JudgeHaveSameBtypeName(string SysID, string BtypeName, string DBName)
        {
            DbContext db = DBHelper.DBOper(DBHelperBase.GetConnectionObject(), DBName);
            try
            {
                var khdsysid = new { khdsysid = SysID, BtypeName = BtypeName };
                // With no name given, the method returns the btypeid stored on the khd row for
                // this sysid.
                if (string.IsNullOrEmpty(BtypeName))
                {
                    var sqlNotWhere = string.Format(@"select btypeid from khd where sysid=:khdsysid");
                    return db.ExecuteSingle<int>(0, sqlNotWhere, khdsysid, null, null, CommandType.Text);
                }

                // The name is matched as a substring, so "Li" also matches "Lin". Among the
                // matches, the highest btypeid is returned.
                var sql = string.Format(@"select top 1 btypeid from khd where sysid=:khdsysid and btypeid in(
                    select btypeid from  cbtype where 1=1 
                    and Name like '%'+:BtypeName+'%' 
                    ) order by btypeid desc");
                return db.ExecuteSingle<int>(0, sql, khdsysid, null, null, CommandType.Text);

            }
            finally
            {
                if (db != null) { db.Close(); db = null; }
            }
        }
        #endregion

        #region 获取发往客户端的图片和条码链接

        public override string GetKhtPtypeImage(string PtypeID, string DBName)
        {
            DbContext db = DBHelper.DBOper(DBHelperBase.GetConnectionObject(), DBName);
            try
            {
                object PType = new { PtypeID = PtypeID };
                string sql = "select top 1 * from ProductToSwitchToWEB where PtypeID=:PtypeID";
                // Only the first matching row is fetched, and formatting it into the returned
                // string is left to GetCPSStr.
                DataTable dr = db.Query(sql, PType, null, null, CommandType.Text);
                return GetCPSStr(dr);
            }
            finally
            {
                if (db != null) { db.Close(); db = null; }
            }
        }
        #endregion

        #region 根据品类编码清除标题

        public override bool DeletePtypeAllTag(string PtypeID, string DBName)
        {
            DbContext db = DBHelper.DBOper(DBHelperBase.GetConnectionObject(), DBName);
            try
            {
                // Sets Title to an empty string without deleting the row. It returns true when at
                // least one row matched and false when the PtypeID has no row.
                string sql = string.Format("UPDATE ProductToSwitchToWEB SET {0} where PtypeID=:PtypeID ", "Title='' ");
                if (db.Execute(sql, new { PtypeID = PtypeID }, null, null, CommandType.Text) > 0)
                { return true; }
                return false;
            }
            finally
            {
                if (db != null) { db.Close(); db = null; }
            }
        }
        #endregion
    }
}
