/*
 * Reads mobile-client settings and product data from per-tenant databases: a stock-display mode
 * code, stock quantities merged into a caller's product table, detail image URLs, a
 * sorting-settings table, a partner's member-price flag, a user's portmobile value, and dispatch
 * team and stop-reason lists. The stock methods check the IsuserAct setting through
 * GetSysSettingProperty before doing any other work. Several queries open a DbContext through
 * DapperExtensions inside a using block and pass values as anonymous parameter objects, while
 * getBtypePriceTrackConfig builds SQL text from values passed through EscapeSqlValue. The two
 * methods that catch exceptions log them and return whatever table they had built.
 */
using System;
using System.Linq;
using System.Data;
using Model;
using Model.JsonClass;
using Dapper;
using System.Data.SqlClient;
using System.Configuration;

namespace DBUtility.PhoneInterface
{
    public abstract partial class BasePhoneInterface
    {
        /// <summary>
        /// 用户是否需要有显示商品库存的权限
        /// 传入数据库名称
        /// </summary>
        /// <returns></returns>
        public string DisPlayStockWay(string DBName)
        {
            string IsuserAct = GetSysSettingProperty(DBName, SysSetPropertyEnum.IsuserAct);
            string NameMessage = "";
            // Maps the setting to a code: "0" gives IsuserAct_0, "1" gives IsuserAct_1, and any
            // other value, including an empty string, falls through to IsuserAct_2.
            if (IsuserAct.Equals("0"))
            {
                NameMessage = "IsuserAct_0";
            }
            else if (IsuserAct.Equals("1"))
            {
                NameMessage = "IsuserAct_1";
            }
            else
            {
                NameMessage = "IsuserAct_2";
            }
            return NameMessage;
        }

        /// <summary>
        /// 获取商品库存
        /// 传入商品编号 ，配置库存的方式,是否需要显示库存，如果是云掌柜专用版进行库存处理
        /// </summary>
        /// <param name="model"></param>
        /// <param name="dt"></param>
        /// <param name="ktypeid"></param>
        /// <param name="stypeid"></param>
        public System.Data.DataTable getStockQty(string EditionName, string DBName, string KHTUserID, System.Data.DataTable dt, string ktypeid, string stypeid)
        {
            // Stock is filled in only when IsuserAct is "0" and IsuserBranch is "1" and the table
            // has rows; in every other case dt is returned unchanged.
            if (GetSysSettingProperty(DBName, SysSetPropertyEnum.IsuserAct).Equals("0"))
            {
                if (GetSysSettingProperty(DBName, SysSetPropertyEnum.IsuserBranch).Equals("1") && dt.Rows.Count > 0)
                {
                    string maintIDs = "";
                    for (int i = 0; i < dt.Rows.Count; i = i + 1)
                    {
                        // Each pass prepends a comma, so rows with IDs 5 and 9 give ",5,9", and
                        // the trims below turn that into "5,9".
                        maintIDs = string.Format("{0},{1}", maintIDs, Tools.ConvertToString(dt.Rows[i]["ID"]));
                    }
                    string Str1 = maintIDs;
                    char[] charStr1 = new char[] { ',' };
                    string Str2 = Str1.TrimStart(charStr1);
                    char[] charStr2 = new char[] { ',' };
                    maintIDs = Str2.TrimEnd(charStr2);


                    GetPTypeStockQtyObject getPTypeStockQtyObject = new GetPTypeStockQtyObject();
                    getPTypeStockQtyObject.ktypeid = ktypeid;
                    getPTypeStockQtyObject.IDs = maintIDs;
                    getPTypeStockQtyObject.stypeid = stypeid;
                    getPTypeStockQtyObject.DBName = DBName;
                    getPTypeStockQtyObject.EditionName = EditionName;
                    getPTypeStockQtyObject.KHTUserID = "1";
                    // EditionName must be at least seven characters long here, because
                    // Substring(0, 7) reads its first seven characters.
                    if (EditionName.Substring(0, 7).Equals("kht_yzg"))
                    {
                        getPTypeStockQtyObject.IsKHTUserTable = "true";
                    }
                    else
                    {
                        getPTypeStockQtyObject.IsKHTUserTable = "";
                    }

                    System.Data.DataTable Stockdt = this.GetPTypeStockQtyData(getPTypeStockQtyObject);
                    // For each product row, the stock rows are scanned in order. A match writes
                    // that stock Qty and stops the scan, and each non-match before it writes "1".
                    // So a row ends with its matched Qty, or "1" if nothing matched, and keeps its
                    // old Qty if Stockdt has no rows.
                    for (int i = 0; i < dt.Rows.Count; i = i + 1)
                    {
                        for (int j = 0; j < Stockdt.Rows.Count; j = j + 1)
                        {
                            if (Tools.ConvertToString(dt.Rows[i]["ID"]).Equals(Tools.ConvertToString(Stockdt.Rows[j]["Fitemid"])))
                            {
                                dt.Rows[i]["Qty"] = Tools.ConvertToString(Stockdt.Rows[j]["Qty"]);
                                break;
                            }
                            else
                            {
                                dt.Rows[i]["Qty"] = "1";
                            }
                        }
                    }
                }
            }
            return dt;
        }


        /// <summary>
        /// 根据商品ID获取商品图片路径列表
        /// </summary>
        /// <param name="model"></param>
        public System.Data.DataTable KHTGetDetailPageImageList(KHTGetPTypeDetailInfoByIDModel Model)
        {
            string DBName = GetDBNameByReceiveCode(Model.ReceiveCode);
            System.Data.DataTable dt = new System.Data.DataTable();
            try
            {
                // A PTypeID that converts to zero or less skips the lookup, so the caller gets an
                // empty table with no columns.
                if (Tools.ConvertToInt(Model.PTypeID) > 0)
                {
                    string DetailimageStr = "";
                    // With no sub-number (null or 0), the image list comes from the product's
                    // Detailimage column. Otherwise it comes from the Attribute column of the
                    // kht_jdstemp row that matches both the ID and Fpsubnum.
                    if (Model.Fpsubnum == null || Model.Fpsubnum == 0)
                    {
                        DetailimageStr = DapperExtensions.ExecuteScalar(DBName, "", @" SELECT ISNULL(Detailimage,'') AS Detailimage FROM ptype 
                                                                WHERE ID=@PTypeID", Parameters: new { PTypeID = Model.PTypeID });
                    }
                    else
                    {
                        DetailimageStr = DapperExtensions.ExecuteScalar(DBName, "", @"SELECT ISNULL(`Attribute`,'') AS `Attribute` FROM kht_jdstemp 
                                                                WHERE ID=@PTypeID and Fpsubnum=@Fpsubnum", Parameters: new { PTypeID = Model.PTypeID, Fpsubnum = Model.Fpsubnum });
                    }

                    // The stored value is a comma-separated list, and each entry becomes one row
                    // of the single ImgUrl column.
                    string[] arrayStr = Tools.split(DetailimageStr, ",");
                    dt = Tools.ConvertArrayToDataTable("ImgUrl", arrayStr);
                    // When the SystemIsCluster app setting converts to 1, each path is prefixed
                    // with the UploadDir app setting, for example "a.jpg" becoming UploadDir +
                    // "a.jpg".
                    if (Tools.ConvertToInt(System.Configuration.ConfigurationManager.AppSettings["SystemIsCluster"]) == 1 && dt.Rows.Count > 0)
                    {
                        for (int i = 0; i < dt.Rows.Count; i = i + 1)
                        {
                            dt.Rows[i]["ImgUrl"] = Tools.ConvertToString(System.Configuration.ConfigurationManager.AppSettings["UploadDir"]) + Tools.ConvertToString(dt.Rows[i]["ImgUrl"]);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure is logged and the method returns the table as it stood, which may be
                // empty or partly prefixed.
                WriteLogFile.Write("KHTGetDetailPageImageList", Tools.ConvertToString(ex));
            }

            return dt;
        }

        /// <summary>
        /// 获取商品品牌或标签信息
        /// </summary>
        /// <param name="Model"></param>
        public DataTable KHTGetLableInfoList(KHTGetBrandOrLableInfoListModel Model, ref string ResCode, ref string ResMessage)
        {
            DataTable result = new DataTable();
            try
            {
                string NameMessage = string.Format("ptypesortingsetting");

                using (DbContext db = DapperExtensions.GetDbContextByCommand(Model.ReceiveCode))
                {
                    // The fixed name ptypesortingsetting is passed to ExecuteTabale with no
                    // parameters. ResCode and ResMessage are not assigned anywhere in this method.
                    result = DapperExtensions.ExecuteTabale(db, Tools.ConvertToString(NameMessage));
                }
            }
            catch (Exception ex)
            {
                WriteLogFile.Write("KHTGetDetailPageImageList", Tools.ConvertToString(ex));
            }

            return result;
        }

        /// <summary>
        /// 获取往来单位价格跟踪的配置，输入往来单位编号，date传回可能存在的编号，BtypeFlag传回判读信号
        /// </summary>
        /// <param name="DBname"></param>
        /// <param name="btypeid"></param>
        /// <param name="BtypeFlag">
        /// 为1是往来单位价格跟踪功能开启
        /// 为0是往来单位价格跟踪功能关闭
        /// </param>
        public void getBtypePriceTrackConfig(string DBname, ref string btypeid, ref string BtypeFlag)
        {
            //获取往来单位价格跟踪配置项的值
            string strSql = string.Format("SELECT ID FROM `btype` WHERE `ID` ='{0}'", EscapeSqlValue(btypeid));
            // The first query only checks that the given ID exists; if it finds a non-empty ID,
            // btypeid is rewritten to the stored value and passed back through the ref parameter.
            System.Data.DataTable dtBtypePriceConfig = Tools.CreateDataTableHelper(GetMyCommand(DBname), strSql);
            if (Tools.ConvertToInt(dtBtypePriceConfig.Rows.Count) > 0)
            {
                if (!string.IsNullOrEmpty(Tools.ConvertToString(dtBtypePriceConfig.Rows[0]["ID"])))
                {
                    btypeid = Tools.ConvertToString(dtBtypePriceConfig.Rows[0]["ID"]);
                }
            }
            // The flag is "1" only when a non-deleted partner with this ID has isUseMemberPrice
            // set to anything other than 0. If there is no such row, the flag is "0".
            strSql = string.Format("SELECT ID FROM btype WHERE DelFlag=0 AND `isUseMemberPrice`!=0 AND ID='{0}'", EscapeSqlValue(btypeid));
            dtBtypePriceConfig = Tools.CreateDataTableHelper(GetMyCommand(DBname), strSql);

            if (Tools.ConvertToInt(dtBtypePriceConfig.Rows.Count) > 0)
            {
                BtypeFlag = "1";
            }
            else
            {
                BtypeFlag = "0";
            }
        }

        /// <summary>
        /// Doubles each backslash and each single quote so the value can sit inside a quoted SQL
        /// literal. A null or empty value is returned as it is.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return value;
            }
            return value.Replace("\\", "\\\\").Replace("'", "''");
        }

        /// <summary>
        /// 云掌柜获取该用户的自动编号
        /// 输入数据库名称，和云掌柜的用户编号
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="KHTUserID"></param>
        /// <returns></returns>
        public string getKHT_UserStypeID(string DbName, string KHTUserID)
        {
            string KHT_UserStypeID = string.Empty;

            // LIMIT 1 keeps only the first matching row, so if a user has several kht_user rows,
            // only one portmobile value is returned.
            string sql = "SELECT portmobile FROM kht_user WHERE FUserID=@FUserID LIMIT 1";
            using (DbContext db = DapperExtensions.GetDbContextByCommand(DbName))
            {
                KHT_UserStypeID = DapperExtensions.ExecuteSingle<string>(db, "", sql, Parameters: new { FUserID = KHTUserID });
            }

            return KHT_UserStypeID;
        }

        /// <summary>
        /// 派单功能-获取团队成员
        /// </summary>
        /// <returns></returns>
        public DataTable GetDispatchTeamUserInfo(DispatchTeamUser model)
        {
            DataTable dt = new DataTable();
            string SQL = string.Empty;
            string whereinfo = "";
            // The TeamID filter applies only to the team-member half of the union below; the
            // user-table half is never filtered by team.
            if (!string.IsNullOrEmpty(model.TeamID))
            {
                whereinfo += " and TeamID=@TeamID";
            }
            // Without a UserID no query runs, and the caller gets an empty table. With one, the
            // result has at most one row: it has a row when the ID is a team member (within the
            // team, if TeamID is given) or a non-deleted user, and it has none otherwise.
            if (!string.IsNullOrEmpty(model.UserID))
            {
                string sql1 = @"select userid from (
                                select UserID from proj_dispatch_team_user where 1=1 {0}
                                union all
                                select UserID from user where DelFlag=0
                                ) A where UserID=@UserID limit 1";
                using (DbContext db = DapperExtensions.GetDbContextByCommand(model.DBName))
                {
                    var paramObj = new { UserID = model.UserID, TeamID = model.TeamID };
                    // The filter is placed into the SQL text, but its value still goes in as the
                    // @TeamID parameter.
                    string sql = string.Format(sql1, whereinfo);
                    dt = DapperExtensions.ExecuteTabale(db, sql, paramObj);
                }
            }

            return dt;
        }

        /// <summary>
        /// 社区管理-服务人员离职
        /// </summary>
        /// <returns></returns>
        public DataTable GetDispatchStopReason(DispatchStopReason model)
        {
            using (DbContext db = DapperExtensions.GetDbContextByCommand(model.DBName))
            {
                // Only reasons with DelFlag=0 are returned, ordered by ID.
                string sql = string.Format(@"SELECT 
                                                ID, 
                                                Name, 
                                                Type, 
                                                Memo, 
                                                DelFlag
                                            FROM  
                                                proj_dispatch_reason 
                                            WHERE 
                                                DelFlag=0
                                            ORDER BY  
                                                ID");
                // The table is returned from inside the using block, so the context is disposed
                // after the query has finished.
                return DapperExtensions.ExecuteTabale(db, sql);
            }
        }
    }

}
