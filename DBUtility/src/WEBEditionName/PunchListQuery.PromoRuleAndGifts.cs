using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Holders;
namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// V4.0 版本的摘要说明
    /// 1、用于独立于框架的扩展性功能处理。
    /// 2、SQL：数据层操作。
    /// </summary>
    public partial class PunchListQuery : BaseWEBEditionName
    {
        #region 促销方案

        /// <summary>
        ///  保存促销员
        /// </summary>
        /// <param name="billNumberID">活动编码</param>
        /// <param name="DBName">数据库名称</param>
        /// <returns></returns>
        public bool SavePromoEmploee(string billNumberID, string DBName, string billType, string TypeuseruuID)
        {
            string sql_promoemployee = StringResources.GetString(4035960);
            // The month placeholder is filled with the current local month as "yyyy-MM", for
            // example "2024-03", so the saved promoters fall under the month in which this runs.
            string strsql = string.Format(sql_promoemployee,
                                          EscapeSqlLiteral(billNumberID),
                                          DateTime.Now.ToString("yyyy-MM"),
                                          EscapeSqlLiteral(billType),
                                          EscapeSqlLiteral(TypeuseruuID));
            DBUtility.DataOpt.CommonBase.ExecCommand(SQLHelper.ConnectionStringLocalTransaction(DBName), strsql);
            return true;
        }

        /// <summary>
        /// 保存促销规则
        /// </summary>
        /// <param name="billNumberID"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public bool SavePromoRule_list(string billNumberID, string DBName, string billType, string TypeuseruuID)
        {
            string sql_PromoRule_list = StringResources.GetString(4036800);
            // Takes the same four arguments in the same order as the promoter save, so the rule
            // template must use the same placeholder positions: bill, month, bill type, user.
            string strsql = string.Format(sql_PromoRule_list,
                                          EscapeSqlLiteral(billNumberID),
                                          DateTime.Now.ToString("yyyy-MM"),
                                          EscapeSqlLiteral(billType),
                                          EscapeSqlLiteral(TypeuseruuID));

            if ((DBUtility.DataOpt.CommonBase.ExecCommand(SQLHelper.ConnectionStringLocalTransaction(DBName), strsql) > 0 ? true : false) == true)
            {

            }

            return true;
        }

        /// <summary>
        /// 修改个人信息
        /// </summary>
        /// <param name="imie"></param>
        /// <param name="VirualName"></param>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public override bool UpdateOne(string imie, string VirualName, string DbName)
        {
            // The statement is built from two resource fragments that each wrap the escaped imie.
            // VirualName does not go into the SQL text.
            string UpdateOne_PromoEmployee_DraviDex = StringResources.GetString(809686) + EscapeSqlLiteral(imie) + StringResources.GetString(4038770);
            UpdateOne_PromoEmployee_DraviDex = UpdateOne_PromoEmployee_DraviDex + StringResources.GetString(809781) + EscapeSqlLiteral(imie) + StringResources.GetString(18361);
            // Any affected-row count of zero or more counts as success, so an update that matches
            // no row still returns true.
            return DBUtility.DataOpt.CommonBase.ExecCommand(SQLHelper.ConnectionStringLocalTransaction(DbName), UpdateOne_PromoEmployee_DraviDex) >= 0 ? true : false;

        }

        /// <summary>
        /// 获取循环周期
        /// </summary>
        /// <param name="cycle">字符串</param>
        private string GetPromoCycle(string cycle)
        {
            string returnString = string.Empty;
            //按周
            if (cycle.Contains('1'))
            {
                returnString = "每周一,";
            }
            if (cycle.Contains('2'))
            {
                returnString = returnString + "每周二,";
            }
            if (cycle.Contains('3'))
            {
                returnString = returnString + "每周三,";
            }
            if (cycle.Contains('4'))
            {
                returnString = returnString + "每周四,";
            }
            if (cycle.Contains('5'))
            {
                returnString = returnString + "每周五,";
            }
            if (cycle.Contains('6'))
            {
                returnString = returnString + "每周六,";
            }
            if (cycle.Contains('7'))
            {
                returnString = returnString + "每周日,";
            }
            // Drops the trailing comma left by the last weekday appended, so "135" gives
            // "每周一,每周三,每周五". An empty result is returned as is, because the guard skips Remove on
            // an empty string.
            if (string.IsNullOrEmpty(returnString) == false) returnString = returnString.Remove(returnString.Length - 1, 1);

            return returnString;
        }

        /// <summary>
        /// 插入赠品
        /// </summary>
        /// <param name="BillNumberID"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        private int InsertGift(string BillNumberID, string DBName)
        {
            // Reads the gift rows of this bill. Each row's GiftCode drives the lookups below.
            string strsql = StringResources.GetString(814436) + EscapeSqlLiteral(BillNumberID) + StringResources.GetString(518541);

            DataTable dt_PromoGift = SQLHelper.ExecuteDataTable(SQLHelper.ConnectionStringLocalTransaction(DBName), strsql);

            string BillingNumber = string.Empty;
            string ItemCode = string.Empty;
            string InitPrice = string.Empty;
            if (dt_PromoGift.Rows.Count > 0)
            {
                for (int i_PromoGift = 0; i_PromoGift < dt_PromoGift.Rows.Count; i_PromoGift = i_PromoGift + 1)
                {
                    BillingNumber = dt_PromoGift.Rows[i_PromoGift]["GiftCode"].ToString();

                    // Looks up the gift's item code and sale price by its code. Only the first
                    // matching row is used.
                    string selectsql_PromoGift_OrderSub_Gift = StringResources.GetString(767972) + EscapeSqlLiteral(BillingNumber) + StringResources.GetString(18361);
                    DataTable dt_PromoGift_OrderSub = SQLHelper.ExecuteDataTable(SQLHelper.ConnectionStringLocalTransaction(DBName), selectsql_PromoGift_OrderSub_Gift);
                    if (dt_PromoGift_OrderSub.Rows.Count > 0)
                    {
                        ItemCode = dt_PromoGift_OrderSub.Rows[0]["PLU"].ToString();
                        InitPrice = dt_PromoGift_OrderSub.Rows[0]["SALEPRICE"].ToString();
                    }

                    // A second lookup by the same gift code. It supplies the two columns named by
                    // resources 358724 and 525685 for the insert.
                    string selectsql_PromoGift_Temp = StringResources.GetString(2564761) + EscapeSqlLiteral(BillingNumber) + StringResources.GetString(18361);
                    DataTable dt_PromoGift_Temp = SQLHelper.ExecuteDataTable(SQLHelper.ConnectionStringLocalTransaction(DBName), selectsql_PromoGift_Temp);


                    // strsql is cleared on the first pass and each statement is appended, so it
                    // holds every insert that was built.
                    if (i_PromoGift == 0) strsql = string.Empty;
                    // The insert template takes nine values in order: bill, gift code, the two
                    // looked-up columns, the gift row's own column, item code, price, the current
                    // time, and an empty final value.
                    string instr_jitregid_PromoGift = StringResources.GetString(814713);
                    strsql = strsql + Environment.NewLine + string.Format(instr_jitregid_PromoGift,
                                                    EscapeSqlLiteral(BillNumberID),
                                                    EscapeSqlLiteral(BillingNumber),
                                                    EscapeSqlLiteral(dt_PromoGift_Temp.Rows[0][StringResources.GetString(358724)].ToString()),
                                                    EscapeSqlLiteral(dt_PromoGift_Temp.Rows[0][StringResources.GetString(525685)].ToString()),
                                                    EscapeSqlLiteral(dt_PromoGift.Rows[i_PromoGift][StringResources.GetString(31161)].ToString()),
                                                    EscapeSqlLiteral(ItemCode),
                                                    EscapeSqlLiteral(InitPrice),
                                                    DateTime.Now,
                                                    "");

                }
            }

            // Returns the affected-row count reported by ExecCommand.
            return DBUtility.DataOpt.CommonBase.ExecCommand(SQLHelper.ConnectionStringLocalTransaction(DBName), strsql);
        }

#if false // repeat of PunchListQuery.UnfinishedAndCarLoadBills.cs (EscapeSqlLiteral): the copy there is built
        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string EscapeSqlLiteral(string value)
        {
            // Doubles each single quote so a value can sit inside a quoted SQL literal. For
            // example, O'Neil becomes O''Neil. A null value is passed through as null.
            return value == null ? null : value.Replace("'", "''");
        }
#endif
        #endregion
    }
}
