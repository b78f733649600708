/*
 * Reads and writes the bill, stock-count, document-class, system-setting and sign-record tables
 * for the mobile interface. Each method builds its SQL as text, with values quote-doubled by
 * EscapeSqlLiteral, and runs it through a helper created for the named database. Write methods
 * turn the affected-row count into a result, and queries return a DataTable. A T_BillRelation row
 * is opened by InsertData with IfFinished 0, closed by FinishData with IfFinished 1, and given a
 * start date by updateVisitDate.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Text.RegularExpressions;
using System.Security.Cryptography;
using System.Web;
using Model.JsonClass;

namespace DBUtility.PhoneInterface
{
    public abstract partial class BasePhoneInterface
    {        
        #region 锁定
        //验证当前单据是否被锁定，超过5分钟并且没有最后接收的时间任然视为锁定状态;返回True表示被锁定
        //参数说明：DBName:数据库别称 btypeID：单据ID 
        public bool GetIsLock(string DbName, string btypeid)
        {
            // Subtracting LastReceiveTime from GetDate() gives elapsed days, so multiplying by
            // 24*60 and casting yields whole minutes since the last receive.
            string SqlSel = " Select Cast((GetDate()-T_ZB_PTypeCount.LastReceiveTime)*24*60 AS INT) FREECANLOCKTIME,IfFinish From T_ZB_PTypeCount Where T_ZB_PTypeCount.BTypeID = '" + EscapeSqlLiteral(btypeid) + "'";

            DataTable dt = AdoHelper.CreateHelper(DbName).ExecuteDataTable(CommandType.Text, SqlSel);
            if (dt.Rows.Count > 0)
            {
                // A null LastReceiveTime makes the minutes null, and that counts as locked.
                if (dt.Rows[0]["FREECANLOCKTIME"] == DBNull.Value)
                {
                    return true;
                }
                // Past 5 minutes, a null IfFinish unlocks. Within 5 minutes, a null IfFinish keeps
                // the lock. A non-zero IfFinish locks in both cases. For example, 10 minutes with
                // null gives false, 3 minutes with null gives true, and IfFinish 1 gives true
                // either way.
                if (Convert.ToDecimal(dt.Rows[0]["FREECANLOCKTIME"]) > 5)
                {
                    return dt.Rows[0]["IfFinish"] == DBNull.Value ? false : Convert.ToInt32(dt.Rows[0]["IfFinish"]) != 0;//锁定
                }
                else
                {
                    return dt.Rows[0]["IfFinish"] == DBNull.Value ? true : Convert.ToInt32(dt.Rows[0]["IfFinish"]) != 0;//任然是未解除
                }
            }
            // No count row for the bill is also treated as locked.
            return true;
        }
        #endregion

        #region 插入单据
        /// <summary>
        /// 插入单据信息
        /// </summary>
        public string InsertData(InsertBTypeNoteRootObject m)
        {
            string NoteCode = "1";
            string SqlIns;

            string strdatetime;
            strdatetime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

            string[] items = new string[15];

            // The new relation starts unfinished (IfFinished 0), and Comment goes into an N''
            // literal so Unicode text is kept.
            items[0] = "Insert Into T_BillRelation(BTypeID,SuboptypeID,OpPersonID,SaveDate,BPersonID,Comment,BeginTime,IfFinished)values('";
            items[1] = EscapeSqlLiteral(m.BTypeID);
            items[2] = "','";
            items[3] = EscapeSqlLiteral(m.SubOpTypeID);
            items[4] = "','";
            items[5] = EscapeSqlLiteral(m.OpPersonID);
            items[6] = "','";
            items[7] = strdatetime;
            items[8] = "','";
            items[9] = EscapeSqlLiteral(m.BPersonID);
            items[10] = "',N'";
            items[11] = EscapeSqlLiteral(m.Comment);
            items[12] = "','";
            items[13] = EscapeSqlLiteral(m.BeginTime);
            items[14] = "',0)";

            SqlIns = string.Concat(items);

            // The return codes are inverted strings: "0" means a row was inserted and "1" means
            // nothing was.
            NoteCode = AdoHelper.CreateHelper(m.DbName).ExecuteNonQuery(CommandType.Text, SqlIns) > 0 ? "0" : "1";
          
            return NoteCode;
        }
        #endregion

        #region 上传单据信息
        /// <summary>
        /// 上传单据信息
        /// </summary>
        /// <param name="DbName">数据库名称</param>
        /// <param name="LoginID">登录ID</param>
        /// <param name="NoteID">单据ID</param>
        /// <param name="Comment">备注</param>
        public bool FinishData(string DbName, string LoginID, string NoteID, string Comment)
        {
            bool flag = false;
            string nowtime = this.ToString();
            string SqlUpt;

            string strdatetime;
            strdatetime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");


            string[] items = new string[9];

            // Closes every T_BillRelation row with this BTypeID, stamping the end person, the
            // local end time and the comment, and setting IfFinished to 1.
            items[0] = "Update T_BillRelation Set EndPersonID='" + EscapeSqlLiteral(LoginID)
                       + "',EndTime='"
                       + (strdatetime) + "',EndComment='"
                       + EscapeSqlLiteral(Comment) + "',IfFinished=1 Where BTypeID = '" + EscapeSqlLiteral(NoteID) + "'";

            SqlUpt = items[0];

            // True only when at least one row was updated. An unknown NoteID gives false.
            flag = (AdoHelper.CreateHelper(DbName).ExecuteNonQuery(CommandType.Text, SqlUpt) <= 0 ? false : true);

            return flag;
        }
        #endregion

        #region 单据打印取图片
        public DataTable GetPTypeImageList(Model.JsonClass.GetPTypeImageRootListObject model)
        {  
            // Quotes are doubled before commas are replaced, so a TypeID list "A,B" becomes the IN
            // list ('A','B').
            string sqlSel = "Select * from T_DocumentsClass where TypeID in ('" + EscapeSqlLiteral((object)model.TypeID).Replace(",", "','") + "')";

            DataTable resultdt = new DataTable();

            return AdoHelper.CreateHelper(model.DbName).ExecuteDataTable(CommandType.Text, sqlSel);
        }
        #endregion

        #region 数据统计

        #region 业务审批数据统计
        public string BusinessReportDataSource(string DbName)
        {
            DataTable resultdt = new DataTable();
            string JsonLoginDt = "";
            try
            {
                // Isnull turns a null setting into '0'. A missing row, or any database error
                // (swallowed below), leaves the result as an empty string.
                string Sys_SaleSel = "Select Isnull(SetValueVARCHAR,'0') SetValueVARCHAR from T_SystemSet Where GroupName='Sys_DataReport' and IDOrder=2";
                resultdt = AdoHelper.CreateHelper(DbName).ExecuteDataTable(CommandType.Text, Sys_SaleSel);
                if (resultdt.Rows.Count > 0)
                {
                    JsonLoginDt = resultdt.Rows[0]["SetValueVARCHAR"].ToString();
                }
            }
            catch (Exception)
            {
            }

            return JsonLoginDt;
        }
        #endregion

        #region 取单据类别
        public DataTable GetDocumentsClass(string DbName, string ParID, string LoginID)
        {
            // The LIKE pattern ParID + "_%" needs at least one more character after ParID, so
            // ParID itself is excluded and only longer TypeIDs starting with it are returned,
            // ordered by ITypeOrder.
            string Sys_SaleSel = "Select * from T_DocumentsClass where TypeID like '" + EscapeSqlLiteral(ParID) + "_%' order by ITypeOrder";

            return AdoHelper.CreateHelper(DbName).ExecuteDataTable(CommandType.Text, Sys_SaleSel);
        }
        #endregion

        #region 删除商品盘点数据
        public bool DeleteBelrator_PtypeCollection(string DbName, string loginid)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" Delete from T_ZB_PTypeCount where T_ZB_PTypeCount.OpPersonID = '" + EscapeSqlLiteral(loginid) + "'");

            int ros = AdoHelper.CreateHelper(DbName).ExecuteNonQuery(CommandType.Text, strSql.ToString());
            // Deleting removes all count rows for the operator. Returns false when there were none
            // to remove.
            if (ros > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion

        #region 取商品盘点数据
        public DataTable GetPtypeCollection(string DbName, string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // The caller supplies the complete statement, and only a leading space is added.
            strSql.Append(" " + strWhere);
            return AdoHelper.CreateHelper(DbName).ExecuteDataTable(CommandType.Text, strSql.ToString());
        }
        #endregion

        #region 统计访销情况
        public DataTable GetSignTotalDatadal(string DbName, string BeginDate, string EndDate, string LoginID, string UserID)
        {
            DataTable resultdt = new DataTable();
            string sqlSel = GetSearchtSignTotalData(DbName, BeginDate, EndDate, UserID, LoginID);
            string strPara = "";
            if (string.IsNullOrEmpty(UserID) == false)
            {
                strPara = strPara + " and CompanyCode='" + EscapeSqlLiteral(UserID) + "'";
            }

            // The range filter is added only when both dates are given. Style 112 renders SignDate
            // as yyyyMMdd text, so the bounds are compared as strings, inclusive at both ends.
            if (string.IsNullOrEmpty(BeginDate) == false && string.IsNullOrEmpty(EndDate) == false)
            {
                string[] values = { strPara, " and convert(varchar(20),SignDate,112) between '", EscapeSqlLiteral(BeginDate), "' and '", EscapeSqlLiteral(EndDate), "'" };
                strPara = string.Concat(values);
            }

            try
            {
                PublicClassInfo pc = new PublicClassInfo();
                string GetEquipmentNo = "";
                if (pc.GetUserEquType(DbName, LoginID))
                {
                    // With no arguments, string.Format turns {{0}} into a literal {0}, which the
                    // Format call below fills with LoginID. Both branches leave their quote open
                    // for the "'" in the template to close.
                    GetEquipmentNo = string.Format(" and EquipmentNo ='{{0}}");
                }
                else
                {
                    GetEquipmentNo = " and CompanyCode='" + EscapeSqlLiteral(LoginID);
                }

                // Produces one row per company and day, with Num as that day's record count.
                string[] values = { " Select CompanyCode, convert(varchar(20),SignDate,112) SignDate, Count(1) Num from T_SignRecord Where 1=1 ", sqlSel, " ", GetEquipmentNo, "' {1} Group by CompanyCode,convert(varchar(20),SignDate,112)--,SignDate " };
                string sql = string.Format(string.Concat(values), EscapeSqlLiteral(LoginID), strPara);
                resultdt = AdoHelper.CreateHelper(DbName).ExecuteDataTable(CommandType.Text, sql);
            }
            catch (Exception)
            {
                // Any failure returns an empty table instead of throwing.
                resultdt = new DataTable();
            }

            return resultdt;
        }
        #endregion

        public bool updateVisitDate(string DbName, string btypeid, string visitDate)
        {
            bool flag = false;
            // An empty btypeid returns false without touching the database.
            if (string.IsNullOrEmpty(btypeid) == false)
            {
                // StartBeginDate is set to the current local time, in yyyy-MM-dd HH:mm:ss form.
                const string sqlFormat = @"Update T_BillRelation SET StartBeginDate='{1}'  Where BTypeID='{0}'";
                var nowTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                var sql = string.Format(sqlFormat, EscapeSqlLiteral(btypeid), nowTime);
                var i = AdoHelper.CreateHelper(DbName).ExecuteNonQuery(CommandType.Text, sql);
                if (i > 0)
                {
                    return true;
                }
            }
            else
            {
                return flag;
            }
            return flag;
        }
        #endregion

        //转义SQL字符串常量中的单引号
        private static string EscapeSqlLiteral(object value)
        {
            // Convert.ToString turns a null object into an empty string, and each single quote is
            // then doubled, so ab'c becomes ab''c.
            string text = Convert.ToString(value);
            return text == null ? null : text.Replace("'", "''");
        }
    }
}
