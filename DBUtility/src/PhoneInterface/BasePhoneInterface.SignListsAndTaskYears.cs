/*
 * Builds SQL for phone-side lookups of signature records, help text and task-schedule years, plus
 * one export of stock rows into a MySQL table. Caller values enter quoted literals only after
 * SqlEscape doubles their single quotes. Query templates come from DBLink.P and are completed
 * either by replacing placeholders or by appending filter clauses. Most results pass through
 * PageToEasyUIHelper.ModelToGrid before they are returned.
 */
using System;
using System.Text;
using System.Data;
using System.Data.OleDb;
using DBUtility;
using Model.JsonClass;
using RALMEVEL.HashObject;
using Newtonsoft.Json;


namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 手机模块基类
    /// </summary>
    public abstract partial class BasePhoneInterface
    {
        #region 用户签名管理

        /// <summary>
        /// 根据签名类型获取签名列表
        /// </summary>
        public HashObject GetListByUserSignType(GetBaiduSignBySignTypeRootObject model)
        {
            HashObject returnHo = new HashObject();
            // The always-true seed lets each optional filter be appended with a leading "and".
            // Each filter is an exact match added only when Validate passes for that field, so a
            // model with no filled fields selects every row.
            string wherestr = "1=1";
            if (model.GUID.Validate())
            {
                wherestr += " and it.GUID='" + SqlEscape(model.GUID) + "'";
            }
            if (model.YHID.Validate())
            {
                wherestr += " and it.YHID='" + SqlEscape(model.YHID) + "'";
            }
            if (model.YHMC.Validate())
            {
                wherestr += " and it.YHMC='" + SqlEscape(model.YHMC) + "'";
            }
            if (model.QMMC.Validate())
            {
                wherestr += " and it.QMMC='" + SqlEscape(model.QMMC) + "'";
            }
            if (model.issystem.Validate())
            {
                wherestr += " and it.issystem='" + SqlEscape(model.issystem) + "'";
            }
            if (model.enable.Validate())
            {
                wherestr += " and it.enable='" + SqlEscape(model.enable) + "'";
            }
            // The three-part table name fixes the database, whatever default database the GLOBEDB
            // connection has.
            string sql = @"SELECT * from [ZNCT_SMSYGL].[dbo].[SMSYGL_QMGL] it WHERE " + wherestr + "";
            DataTable getdt = CZMaster.DBHelper.MasterHelper.Load(DBLink.P("GLOBEDB", "Conn"), sql);
            // The rows are returned as JSON under the single key fanhui.
            returnHo.AddParam("fanhui", JsonHelp.DataTableToJsonSql(getdt));
            return returnHo;

        }

        #endregion

        #region 帮助提示信息

        /// <summary>
        /// 获取帮助信息内容
        /// </summary>
        public DataTable GetFunctionHelpDescription(GetFunctionHelpDescriptionObject Model)
        {
            try
            {
                // The {moduordercode} placeholder in the stored template is replaced by the
                // escaped module code.
                string selectSql = CommonFind.FormatSqlStr(DBLink.P("GLOBEDB", "GetFunctionHelpDescription"), "{moduordercode}", SqlEscape(Model.moduordercode));

                return PageToEasyUIHelper.ModelToGrid(CommonEntity.ExecuteDataTable(selectSql));
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
        #endregion

        #region 发送商场进销存数据库到手机
        /// <summary>
        /// mysq数据库
        /// </summary>
        /// <param name="Model"></param>
        /// <param name="ConnectStr"></param>
        public bool DownLoadGoodsStocksDB(PubInterModel Model, string ConnectStr)
        {
            DataTable returndt = new DataTable();
            bool success = false;
            string message = string.Empty;
            // The rows from GetListForPhone are handed to CreateMysqlTableByDataTable to build
            // Goods_Stocks at ConnectStr, and the method returns that call's flag unchanged.
            returndt = GetListForPhone(PageToEasyUIHelper.ModelToGrid(Model), BLLMethod.S + "get_kc_doc_gridtemp");
            success = DBUtility.CommonEntity.CreateMysqlTableByDataTable(returndt, "Goods_Stocks", ConnectStr);
            if (success == false)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        #endregion
        #region 获取年度列表

        /// <summary>
        /// 获取年度列表
        /// </summary>
        /// <param name="back"></param>
        public DataTable GetTaskScheduleYearList(GetTaskScheduleYearListObject back)
        {
            string pubsql = string.Format(@" and SYS_GDNF.DELETETAG='0' ");
            string yearCode = back.QueryJson.GetObject("Quest.parameters").GetString("yearCode");
            // Two substitutions run in order. First the BLLPubCls.YearStr token becomes the
            // escaped yearCode read from Quest.parameters, then the ## marker becomes the
            // DELETETAG='0' clause.
            return PageToEasyUIHelper.ModelToGrid(CommonEntity.ExecuteDataTable(CommonFind.FormatSqlStr(CommonFind.FormatSqlStr(DBLink.P("GLOBEDB", "YearApp"), BLLPubCls.YearStr.Trim(), SqlEscape(yearCode), false), "##", "       " + pubsql)));
        }
        /// <summary>
        /// 外部接口
        /// 获取年度列表
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="YearCode"></param>
        /// <param name="YearID"></param>
        public DataTable GetTaskScheduleYearList(string DbName, string YearCode, string YearID)
        {
            string sqlwhere = string.Empty;
            if (YearCode.Validate())
            {
                sqlwhere += string.Format(@" and YearCode='{0}' ", SqlEscape(YearCode));
            }
            if (YearID.Validate())
            {
                sqlwhere += string.Format(@" and YearID='{0}' ", SqlEscape(YearID));
            }
            // When neither filter is given, the current local year formatted as yyyy is used. That
            // value is built here, so it is not escaped.
            if (string.IsNullOrEmpty(sqlwhere))
            {
                DateTime time = System.DateTime.Now;
                YearCode = time.ToString("yyyy");
                sqlwhere += string.Format(@" and YearCode='{0}' ", YearCode);
            }
            // The filters are appended straight after the template, so the result is valid SQL
            // only when the template ends in a condition that a leading "and" can extend.
            string sql = DBLink.P("FunctionProject", "GetTaskScheduleYearList") + sqlwhere;
            return PageToEasyUIHelper.ModelToGrid(CommonEntity.ExecuteDataTable(DbName, sql));
        }
        #endregion

        /// <summary>
        /// Null becomes an empty string, so a missing value matches '' instead of throwing.
        /// </summary>
        private static string SqlEscape(object value)
        {
            return value == null ? string.Empty : value.ToString().Replace("'", "''");
        }
    }
}
