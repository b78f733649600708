using Model;
using Model.JsonClass;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 移动端特殊地方的方法 - 抽象化出来的
    /// </summary>
    public abstract partial class BasePhoneInterface
    #region 方法列表
        
    {
#if false // repeat of SqlText in BasePhoneInterface.FinanceReports.cs
        private static string SqlText(object value)
        {
            return value == null ? null : value.ToString().Replace("'", "''");
        }
#endif

        #region 报告人添加表单图片操作
        public bool SaveBtypeDraftImages(string DbName, string BillID, string OldBillID, string BtypeID, List<AddNewBtypeRootImageObject> ImageList)
        {
            string sql = "";
            if (ImageList.Count > 0)
            {

                string SearchSql = string.Concat("SELECT count(*) FROM Belrator_Images WHERE " + GSqlSentenceComponentStr.BillID + "='", SqlText(OldBillID), "'");
                int FindImgedCount = JYDB.ExecuteSql(Configs.GetConnectionString(DbName), SearchSql.ToString());
                for (int i = 0; i < ImageList.Count; i++)
                {
                    string[] sqlstringarray = new string[12];
                    sqlstringarray[0] = sql;
                    sqlstringarray[1] = "insert into Belrator_Images(" + GSqlSentenceComponentStr.BillID + "," + GSqlSentenceComponentStr.CName + "," + GSqlSentenceComponentStr.Image + "," + GSqlSentenceComponentStr.GenderName + "," + GSqlSentenceComponentStr.ImageDate + ") values ('";
                    sqlstringarray[2] = SqlText(BillID);
                    sqlstringarray[3] = "','";
                    sqlstringarray[4] = SqlText(BtypeID);
                    sqlstringarray[5] = "','";
                    sqlstringarray[6] = SqlText(ImageList[i].ImageBase64);
                    sqlstringarray[7] = "','";
                    sqlstringarray[8] = SqlText(ImageList[i].ImageName);
                    sqlstringarray[9] = "','";
                    DateTime ctime = DateTime.Now;
                    sqlstringarray[10] = ctime.ToString("yyyy-MM-dd HH:mm:ss");
                    sqlstringarray[11] = "')";
                    sql = string.Concat(sqlstringarray);
                }
                int ret = JYDB.ExecuteSql(Configs.GetConnectionString(DbName), sql.ToString());
                if (ret > 0)
                {
                    return true;
                }
                return false;
            }
            return true;
        }
        public bool SaveBtypeImages(string DbName, string btypeid, string billid, List<AddNewBtypeRootImageObject> ImageList)
        {
            string sql = "";
            if (ImageList.Count > 0)
            {

                string SearchSql = string.Concat("SELECT count(*) FROM Belrator_Images WHERE " + GSqlSentenceComponentStr.CName + "='", SqlText(btypeid), "'");
                int FindImgedCount = JYDB.ExecuteSql(Configs.GetConnectionString(DbName), SearchSql.ToString());
                for (int i = 0; i < ImageList.Count; i++)
                {
                    string[] sqlstringarray = new string[10];
                    sqlstringarray[0] = sql;
                    sqlstringarray[1] = "insert into Belrator_Images(" + GSqlSentenceComponentStr.CName + "," + GSqlSentenceComponentStr.Image + "," + GSqlSentenceComponentStr.GenderName + "," + GSqlSentenceComponentStr.ImageDate + ") values ('";
                    sqlstringarray[2] = SqlText(btypeid);
                    sqlstringarray[3] = "','";
                    sqlstringarray[4] = SqlText(ImageList[i].ImageBase64);
                    sqlstringarray[5] = "','";
                    sqlstringarray[6] = SqlText(ImageList[i].ImageName);
                    sqlstringarray[7] = "','";
                    DateTime ctime = DateTime.Now;
                    sqlstringarray[8] = ctime.ToString("yyyy-MM-dd HH:mm:ss");
                    sqlstringarray[9] = "')";
                    sql = string.Concat(sqlstringarray);
                }
                int ret = JYDB.ExecuteSql(Configs.GetConnectionString(DbName), sql.ToString());
                if (ret > 0)
                {
                    return true;
                }
                return false;
            }
            return true;
        }
        #endregion

        #region - 上传用户签字同步表 和 上传免签字上下班时间查询提交 -

        ///功能：今日此用户是否已经存在签名数据，存在返回true
        public bool TodayUserSignDataExists(string DbName, Belrator_UserSignData Signing)
        {
            StringBuilder sql = new StringBuilder();///定义SQL操作开头的第一个部分

            var builder = sql.Append("select " + GSqlSentenceComponentStr.CounterName + " from " + GSqlSentenceComponentStr.Belrator_UserSignData + " where");

            var hsitem = sql;

            var checksql = hsitem.Append(string.Concat(new[] { " " + GSqlSentenceComponentStr.CounterName + "='", SqlText(Signing.Counter), "'" + GSqlSentenceComponentStr.ANDCommand + GSqlSentenceComponentStr.CDateName + "='", SqlText(Signing.CDate), "' " }));

            return JYDB.ExistsDate(Configs.GetConnectionString(DbName), sql.ToString());
        }
        #endregion
        /// <summary>
        /// 功能:APP离线状态下:上传用户签字同步表
        /// </summary> 
        public List<object> SubmitAutoSignByOffLine(SubmitAutoSignByOffLineObject model)
        {
            string sql = "";
            string state = "N";
            List<object> resultlist = new List<object>();
            foreach (var item in model.SignDataList)
            {
                if (item.Downstate == "N")
                {
                    string format = "insert into " + GSqlSentenceComponentStr.Belrator_UserSignData + "(Counter,TimeLabel,Events,Etype,SignData,CDate,TimeType) values ('{0}','{1}','{2}','{3}','{4}','{5}','{6}')";
                    object[] values = new object[7];
                    values[0] = SqlText(item.Counter);
                    values[1] = SqlText(item.TimeLabel);
                    values[2] = SqlText(item.Events);
                    values[3] = SqlText(item.Etype);
                    values[4] = SqlText(item.SignData);
                    values[5] = SqlText(item.CDate);
                    values[6] = SqlText(item.TimeType);
                    sql = string.Format(format, values);
                    state = JYDB.ExecuteSql(Configs.GetConnectionString(model.DbName), sql) > 0 ? "Y" : "N";
                    resultlist.Add(new { DataID = item.DataID, State = state });
                                       
                }
            }
            return resultlist;
        }

        /// <summary>
        /// 功能：今日此用户是否已经存在上下班时间数据，存在返回true
        /// </summary> 
        public bool TodayUserEndtimeExists(string DbName, Belrator_UserSignData model)
        {
            StringBuilder sql = new StringBuilder();///定义SQL操作开头的第一个部分

            var builder = sql.Append("select " + GSqlSentenceComponentStr.CounterName + " from " + GSqlSentenceComponentStr.Belrator_UserSignData + " where");

            var hsitem = sql;

            var checksql = hsitem.Append(string.Concat(new[] { " " + GSqlSentenceComponentStr.CounterName + "='", SqlText(model.Counter), "'" + GSqlSentenceComponentStr.ANDCommand + GSqlSentenceComponentStr.CDateName + "='", SqlText(model.CDate), "'and " + GSqlSentenceComponentStr.TimeLabelName + "<> '1'" }));

            return JYDB.ExistsDate(Configs.GetConnectionString(DbName), sql.ToString());
        }

        /// <summary>
        /// 功能：上下班时间数据
        /// </summary> 
        public string GetUserSignLoadTime(string DbName, Belrator_UserSignData model)
        {
            string starttime = "N";
            var sql = new[]{"select CalculateMinutes," + GSqlSentenceComponentStr.StartName + " AS Start,EndName AS " + GSqlSentenceComponentStr.EndName + "  from Belrator_Work where "+GSqlSentenceComponentStr.WLABCODEName+"='", SqlText(model.Counter), "' and "
            +GSqlSentenceComponentStr.CDateName+"='", SqlText(model.CDate), "' AND DATEDIFF(mi,GETDATE()," + GSqlSentenceComponentStr.StartName + ")>0 AND " + GSqlSentenceComponentStr.TimeLabelName + "='", SqlText(model.TimeLabel), "' AND (Type!='总' or Type is null)  ORDER BY Count asc"};
            string sqlitem = string.Concat(sql);
            DataTable dt = Util.JYDB.SendQueryReturnDataTable(Util.Configs.GetConnectionString(DbName), sqlitem);
            if (dt.Rows.Count > 0 && !string.IsNullOrEmpty(dt.Rows[0][GSqlSentenceComponentStr.StartName].ToString()))
            {
                TimeSpan ts;
                DateTime CDate = Convert.ToDateTime(model.SignTime);
                ts = CDate.Subtract(Convert.ToDateTime(dt.Rows[0][GSqlSentenceComponentStr.StartName]));
                double dateDiff = Math.Round(ts.TotalMilliseconds, 0);
                starttime = dateDiff.ToString();
            }
            return starttime;
        }
    }
            #endregion
}
