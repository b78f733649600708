/*
 * Visit and notice handling for the phone app. Methods build SQL text by inlining caller values
 * through SqlText, which doubles single quotes, and run it against the connection string from
 * DBContext.GetConnStr: PhoneHelp.Query for reads and SqlHelper.ExecuteSql for writes.
 * GetVisitNotSign records an exit without sign-in by copying an existing visit row. The notice
 * methods list, count and mark notices in ZT_CleverNotice and ZT_CleverNoticeHis, and ZtUnique
 * asks the server for an id. Each method is independent and keeps no state between calls.
 */
using System;


using System.Linq;

using System.Text;

using System.Data;



namespace DBUtility.PhoneInterface

{
public  abstract partial class BasePhoneInterface

{



    /// <summary> 
    /// 手机拜访方法(拍照退出)
    /// </summary>

     ///<param name="DbName">数据库</param>

     ///<param name="EditionType">版本类型</param>

    /// <param name="Btypeid">拜访单位ID</param>

    /// <returns></returns>

    public DataTable GetBaiFangData(string DbName, string EditionType, string Btypeid)
{
 
    // Every Append returns this same builder, so fullName, address, saler, PosterID and selext all
    // refer to one StringBuilder whose text keeps growing.
    StringBuilder sb = new StringBuilder();
    sb.Append(" where 1=1");


    //读取

    StringBuilder fullName = sb.Append(" and 1=1");
    StringBuilder address = sb.Append(" and 1=1");
    StringBuilder saler = sb.Append(" and 1=1");

    //切换门店查询
    StringBuilder PosterID = sb.Append(" and 1=1 and t.customerid='"+ SqlText(Btypeid) +"'");
    StringBuilder selext = sb.Append(@" ");

    // selext.ToString() holds the whole accumulated text: the where 1=1 start, three and 1=1
    // pieces, the customer filter and a trailing space.
    DataTable dt = DBUtility.PhoneInterface.PhoneHelp.Query(DBContext.GetConnStr(DbName), selext.ToString()).Tables[0];
    return dt;

}
/// <summary>
/// 未签到退出登记
/// </summary>
/// <returns></returns>
public  Model.JsonClass.ReturnList GetVisitNotSign(string DbName, string LoginID, string BillID, string BTypeID, string LodeID, string ReasonID, string Comment, string Reason)
{
    
    #region
    Model.JsonClass.ReturnList back = new Model.JsonClass.ReturnList();
    try
    {
        string LodeName = "";
          // LodeName becomes a SQL expression, not a value. It is either a subquery that looks up
          // the item name or a quoted literal for phone registration, and it is inserted below
          // without extra quotes.
          if (!string.IsNullOrEmpty( LodeID))
          {
              LodeName = "(select ItemName from zt_Itemplate where fillerid = '" + SqlText(LodeID) + "')";
          }
          else
          {
              LodeName="'手机端登记'";
          }
        // VisitDate is an eight-digit yyyyMMdd day stamp. It is used for VisitDate, optime and
        // uptime and for the update's date match.
        string VisitDate = DateTime.Now.ToString("yyyyMMdd");
        // Remark joins a timestamp, the reason, the optional comment and a fixed registrar tag.
        // The caller's parts are already escaped, so Remark can go inside quotes unchanged.
        string Remark = DateTime.Now.ToString("yyyyMMdd HH:mm:ss") + SqlText(Reason) + (string.IsNullOrEmpty( Comment) ? "" : SqlText(Comment)) + "(登记人:手机端)";
          // The insert copies VisitTime and the existing Remark from the row with BillID, sets
          // every user field to LoginID, and prefixes the new Remark. If no row has that BillID,
          // nothing is inserted.
          string StrSQL = string.Format(@"insert into dbo.zt_billvisit( VisitDate, VisitTime, FillerID, ApproverID,Editor,CheckerID, BTypeID,LodeID,  [LodeName],      ResonID,   VisitResult, Remark, [Comment],[optime],uptime)
              select  '{4}',VisitTime,FillerID = '{1}',ApproverID ='{1}',EDITOR = '{1}', CHECKERID = '{1}',BTypeID = '{2}',LodeID='{3}',LodeName={9},ResonID = '{5}',VisitResult = {6},Remark = '{8}' + Remark,[Comment]='{7}',[optime]='{4}',uptime='{4}' from dbo.zt_billvisit where BillID = '{0}'", SqlText(BillID), SqlText(LoginID), SqlText(BTypeID), SqlText(LodeID), VisitDate, SqlText(ReasonID), "1", SqlText(Comment), Remark, LodeName);
          // The update runs in the same batch. It overwrites Remark with just the new text on
          // every row for this user, customer and LodeName dated today, which includes the row
          // just inserted.
          StrSQL = StrSQL + string.Format(@";update dbo.zt_billvisit set Remark = '{0}',uptime='{1}' where FillerID = '{2}' and BTypeID = '{3}' and LodeName = {4} and [optime] = '{5}'", Remark, VisitDate, SqlText(LoginID), SqlText(BTypeID), LodeName, VisitDate);
          int resut = SqlHelper.ExecuteSql(DBContext.GetConnStr(DbName), StrSQL);
        // Any positive affected count is reported as retcode "1"; zero gives "0".
        if (resut > 0)
            back.retcode = "1";
        else
        {
            back.retcode = "0";
        }
        back.retmsg = "";
        back.auth = "";
    }
    catch (Exception)
    {
        // Any exception is swallowed and reported as retcode "0" with an empty message. Callers
        // cannot tell a database error from a BillID that matched nothing.
        back.retcode = "0";
        back.retmsg = "";
        back.auth = "";

        return back;
       
    }
     return back;
    #endregion
}

         /// <summary>
        /// 获取唯一编号
        /// </summary>
        /// <param name="DbName">数据库</param>
        /// <returns></returns>
        public string ZtUnique(string DbName)
        {
            // Returns one string: the first ten characters of the server's unique_id() text,
            // followed by the number of days from 1900-1-1 to today. Ids made on the same day
            // therefore share their suffix.
            string SQL = @" SELECT  LEFT( '' + CONVERT(VARCHAR, unique_id()), 10) + CONVERT(VARCHAR(10), DATEDIFF(DAY,dbo.strtodate('1900-1-1'),GETDATE()))";
            return  DBUtility.SqlHelper.GetString(DBContext.GetConnStr(DbName), SQL.ToString(), 0);
        }

#region//公告管理

        /// <summary>
        /// 手机中心管理
        /// </summary>
        /// <param name="UPback">JSON参数</param>
        /// <returns></returns>
        public DataTable ManageNoticeGetList(Model.JsonClass.GetComNoticeRootObject UPback)
        {
            string strWhere = string.Empty;
            //高级筛选判断
            if (UPback.type == "1")
            {
                // Type "1" lists the user's own published notices of the requested kind. Any other
                // type lists notices with FlagProperty 2 whose FilterSales is blank or differs
                // from the user.
                strWhere = string.Format("SELECT * FROM [dbo].[ZT_CleverNotice] WHERE [LayoutFlag] = 1 AND [UserID] = '{0}' AND [CleverType] = '{1}' ORDER BY BillDate DESC", SqlText(UPback.userid), SqlText(UPback.noticetype));
            }
            else
            {
                strWhere = string.Format("SELECT * FROM [dbo].[ZT_CleverNotice] WHERE [LayoutFlag] = 1 AND [FlagProperty] = 2 AND ([FilterSales] = '' OR [FilterSales] != '{0}') AND [CleverType] = '{1}' ORDER BY BillDate DESC", SqlText(UPback.userid), SqlText(UPback.noticetype));
            }
            DataTable dt = DBUtility.PhoneInterface.PhoneHelp.Query(DBContext.GetConnStr(UPback.DBName), strWhere.ToString()).Tables[0];
            return dt;
        }
        /// <summary>
        /// 已读操作
        /// </summary>
        /// <param name="UPback">JSON指定参数数格式 { "noticeid":"1","BillNo":"","retdate":"2015-10-19 09:09:09","userid":"1","btypeid":"0","isread":"0"}</param>
        /// <returns></returns>
        public bool NoticeRead(Model.JsonClass.NoticeRead UPback)
        {
            string strSQL = "";
            // A null noticeid also passes this test, and SqlText keeps it null, so the filter
            // becomes noticeid = ''.
            if (UPback.noticeid != "")
            {
                strSQL = strSQL + " AND noticeid = '" + SqlText(UPback.noticeid) + "'";
            }
            // isread narrows which rows are marked. For example, isread "0" limits the update to
            // the user's unread rows.
            if (string.IsNullOrEmpty(UPback.isread) == false)
            {
                strSQL = strSQL + " AND isread = '" + SqlText(UPback.isread) + "'";
            }
            string sbSQL = string.Format("UPDATE [dbo].[ZT_CleverNoticeHis] SET isread = 1 WHERE userid = '{0}'{1}", SqlText(UPback.userid), strSQL);
            int Rows = DBUtility.SqlHelper.ExecuteSql(DBContext.GetConnStr(UPback.DBName), sbSQL.ToString());
            // Returns false when no row matched the user and the filters.
            if (Rows > 0)
            {
                return true;
            }
            else
            {
                return false;
            }

        }
        /// <summary>
        /// 公告查询数量
        /// </summary>
        /// <param name="UPback">JSON参数</param>
        /// <returns></returns>
        public DataTable GetNoticeMessageCount(Model.JsonClass.GetNoticeMessageCount UPback)
        {
            string strSQL = "";
            //查询类型判断
            if (UPback.type == "1")
            {
                // Type "1" counts CleverType 1 and 2, type "2" counts type 3, and any other value
                // counts all types.
                strSQL = strSQL + " AND [CleverType] IN (1,2)";
            }
            else if (UPback.type == "2")
            {
                strSQL = strSQL + " AND [CleverType] = 3";
            }
            //已读未读判断
            if (string.IsNullOrEmpty(UPback.isread) == false)
            {
                strSQL = strSQL + " AND isread = '" + SqlText(UPback.isread) + "'";
            }
            // COUNT(*) always yields one row, so the table holds a single NoticeCount value even
            // when nothing matches.
            string sbSQL = string.Format("SELECT COUNT(*) AS NoticeCount FROM [dbo].[ZT_CleverNoticeHis] WHERE userid = '{0}'{1}", SqlText(UPback.userid), strSQL);
            DataTable dt = DBUtility.PhoneInterface.PhoneHelp.Query(DBContext.GetConnStr(UPback.DBName), sbSQL.ToString()).Tables[0];
            return dt;
        }
        /// <summary>
        /// 桌面五项查询
        /// </summary>
        /// <param name="back">桌面查询参数</param>
        /// <returns></returns>
        public DataTable GetDesktopUndoneMessage(Model.JsonClass.GetDesktopUndoneMessage back, ref string NoticeBills)
        {
            string OrSQL = "";
            string SelectList = "";
            string LslAndSQL = "";
            string SelectList1 = "";
            //查询类型判断
            if (string.IsNullOrEmpty(back.type) == false)
            {
                if (string.IsNullOrEmpty(back.userid) == false)
                {
                    // Type "0" matches the first half on LevelsStr2 with CleverType 1 or 2, and
                    // the second half on LevelsStr2 with CleverType 3 and FlagProperty 2.
                    if (back.type == "0")
                    {
                        SelectList = "  AND [LayoutFlag] = 1 AND [CleverType] IN (1,2)";
                        OrSQL = OrSQL + " AND ( [LevelsStr2] = '" + SqlText(back.userid) + "')";
                        SelectList1 = "  AND [LayoutFlag] = 1 AND [CleverType] = 3 AND [FlagProperty] = 2";
                        LslAndSQL = " AND ( [LevelsStr2] = '" + SqlText(back.userid) + "')";
                    }
                    //高级筛选判断
                    else if (back.type == "1")
                    {
                        SelectList = string.Format("  AND [LayoutFlag] = 1 AND [CleverType] IN (1,2) AND [FlagProperty] = 2");
                        OrSQL = OrSQL + " AND ( [LevelsStr3] = '" + SqlText(back.userid) + "')";
                        SelectList1 = string.Format("  AND [LayoutFlag] = 1 AND [CleverType] = 3");
                        LslAndSQL = LslAndSQL + " AND ( [RangeStr2] = '" + SqlText(back.userid) + "')";
                    }
                }
            }
            string SelectSQL = "SELECT * FROM [dbo].[ZT_CleverNotice] WHERE 1=1 {0}{1} UNION SELECT * FROM [dbo].[ZT_CleverNotice] WHERE 1=1 {2}{3} ORDER BY BillDate DESC";
            string SQL = string.Format(SelectSQL, OrSQL, SelectList, LslAndSQL, SelectList1);
            DataTable dt = DBUtility.PhoneInterface.PhoneHelp.Query(DBContext.GetConnStr(back.DBName), SQL.ToString()).Tables[0];
            SQL = string.Format("SELECT MAX([BillNo]) AS BillNoBig FROM [dbo].[ZT_CleverNoticeHis] WHERE userid = '{0}'", SqlText(back.userid));
            DataTable dtBills = DBUtility.PhoneInterface.PhoneHelp.Query(DBContext.GetConnStr(back.DBName), SQL.ToString()).Tables[0];

            // MAX over no history rows still gives one row holding DBNull, and its ToString is
            // empty, so NoticeBills becomes "" for a user with no history.
            NoticeBills = dtBills.Rows[0]["BillNoBig"].ToString();

            return dt;
        }
#endregion

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value">原始值</param>
        /// <returns></returns>
        private static string SqlText(string value)
        {
            // Doubles each single quote so the value can sit inside a quoted SQL literal; for
            // example, it's becomes it''s. Null passes through as null.
            return value == null ? null : value.Replace("'", "''");
        }

}

}
