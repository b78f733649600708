/*
 * Provides shared workbench helpers that run SQL taken from Holders resource lookups against the
 * web database chosen by name. Text values pass through EscapeSql before being formatted into that
 * SQL. SetARAPTotal picks a receivable or payable formula by bill type. It then either returns the
 * three totals as a cloud-print object or writes them to the bill and reports whether rows
 * changed.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using Model;
using Model.JsonClass;
using System.Runtime;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 项目工作台公共接口
    /// </summary>
    public abstract partial class BasePhoneInterface
    {
        /// <summary>
        /// 获取预约信息
        /// </summary>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public string GetSetMeeting(string DbName)
        {
            string sql = "";
            // The query text, and below the row index and column name read from the result, all
            // come from Holders lookups. A result without that row makes the row access throw.
            sql = Holders.StringResources.GetString(1716268);
            DataTable dataTable = DbHelperSQL.Query(Holders.DtHelper.GetWebSQLHelper(DbName), sql, new DataTable());
            return dataTable.Rows[Holders.IntConstants.Get(273128)][Holders.StringResources.GetString(382916)].ToString();
        }
        /// <summary>
        /// 修改产品价格
        /// </summary>
        /// <param name="UPback"></param>
        /// <returns></returns>
        public bool UpdatePTypeEdit(UpdateP UPback)
        {
            // Always returns true. UPback is not read and nothing is written.
            return 1 == 1;
        }
        /// <summary>
        /// 保存日志
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="WorkBenchID"></param>
        /// <param name="EventTime"></param>
        /// <param name="EventID"></param>
        /// <param name="EventName"></param>
        /// <param name="EventDetailID"></param>
        public bool SaveBelrator_UserSignLinkEvent(string DbName, string WorkBenchID, string EventTime, string EventID, string EventName, string EventDetailID)
        {
            string sqlFormat = Holders.StringResources.GetString(5608880);
            // Every value has its single quotes doubled before string.Format places it in the
            // template.
            object[] args = new object[] { EscapeSql(WorkBenchID), EscapeSql(EventTime), EscapeSql(EventID), EscapeSql(EventName), EscapeSql(EventDetailID) };
            string sql = string.Format(sqlFormat, args);
            // Returns true when the executed statement reports more than zero rows.
            return Convert.ToInt32(CommonCommand.ExecuteSql(Holders.DtHelper.GetWebSQLHelper(DbName), sql)) > 0 ? true : false;
        }
        /// <summary>
        /// 品牌信用额度
        /// </summary>
        public string brandarcontrollineofcredit(string DbName)
        {
            string sql = Holders.StringResources.GetString(5619705);
            // Returns the single scalar of the query as text.
            return DbHelperSQL.GetSingle(Holders.DtHelper.GetWebSQLHelper(DbName), sql).ToString();
        }
        /// <summary>
        /// 打印处理
        /// </summary>
        public object SetARAPTotal(PrintARAP pr)
        {
            decimal sumMoney = 0;
            decimal ysMoney = 0;
            decimal spMoney = 0;
            string Type1 = pr.Type;
            // Bill types fall into six groups, and a type matching none leaves all three totals at
            // zero. In this first group, ARTotal 100, IFMTotal 20, ApplyFMTotal 5 and AdvanceTotal
            // 10 give sumMoney 100 + 20 - 5 - 10 = 105.
            if (Type1 == Holders.StringResources.GetString(24345) || Type1 == Holders.StringResources.GetString(24413) || Type1 == Holders.StringResources.GetString(24491) || Type1 == Holders.StringResources.GetString(24773))
            {
                sumMoney = Convert.ToDecimal(pr.ARTotal) + Convert.ToDecimal(pr.IFMTotal) - Convert.ToDecimal(pr.ApplyFMTotal) - Convert.ToDecimal(pr.AdvanceTotal);
                ysMoney = Convert.ToDecimal(pr.ARTotal);
                spMoney = Convert.ToDecimal(pr.ARApplyTotal);
            }
            else if (Type1 == Holders.StringResources.GetString(24467))
            {
                // This group reverses the signs of IFMTotal, ApplyFMTotal and AdvanceTotal, so the
                // same numbers give 100 - 20 + 5 + 10 = 95.
                sumMoney = Convert.ToDecimal(pr.ARTotal) - Convert.ToDecimal(pr.IFMTotal) + Convert.ToDecimal(pr.ApplyFMTotal) + Convert.ToDecimal(pr.AdvanceTotal);
                ysMoney = Convert.ToDecimal(pr.ARTotal);
                spMoney = Convert.ToDecimal(pr.ARApplyTotal);
            }
            else if (Type1 == Holders.StringResources.GetString(24393) || Type1 == Holders.StringResources.GetString(24437))
            {
                // The payable groups use APTotal and APApplyTotal in place of the AR figures, with
                // the same sign patterns as the two receivable groups.
                sumMoney = Convert.ToDecimal(pr.APTotal) + Convert.ToDecimal(pr.IFMTotal) - Convert.ToDecimal(pr.ApplyFMTotal) - Convert.ToDecimal(pr.AdvanceTotal);
                ysMoney = Convert.ToDecimal(pr.APTotal);
                spMoney = Convert.ToDecimal(pr.APApplyTotal);
            }
            else if (Type1 == Holders.StringResources.GetString(24447))
            {
                sumMoney = Convert.ToDecimal(pr.APTotal) - Convert.ToDecimal(pr.IFMTotal) + Convert.ToDecimal(pr.ApplyFMTotal) + Convert.ToDecimal(pr.AdvanceTotal);
                ysMoney = Convert.ToDecimal(pr.APTotal);
                spMoney = Convert.ToDecimal(pr.APApplyTotal);
            }
            else if (Type1 == Holders.StringResources.GetString(24683))
            {
                // These last two groups leave ApplyFMTotal out, so the numbers above give 100 - 20
                // - 10 = 70.
                sumMoney = Convert.ToDecimal(pr.ARTotal) - Convert.ToDecimal(pr.IFMTotal) - Convert.ToDecimal(pr.AdvanceTotal);
                ysMoney = Convert.ToDecimal(pr.ARTotal);
                spMoney = Convert.ToDecimal(pr.ARApplyTotal);
            }
            else if (Type1 == Holders.StringResources.GetString(24717))
            {
                sumMoney = Convert.ToDecimal(pr.APTotal) - Convert.ToDecimal(pr.IFMTotal) - Convert.ToDecimal(pr.AdvanceTotal);
                ysMoney = Convert.ToDecimal(pr.APTotal);
                spMoney = Convert.ToDecimal(pr.APApplyTotal);
            }
            // The return type differs by path: a CloudPrintARAP object here and a bool on the
            // database path, so callers must check which one they got.
            if (pr.CloudPrint == Holders.StringResources.GetString(22588))
            {
                Model.CloudPrintARAP models = new Model.CloudPrintARAP();
                models.SPTOTAL = spMoney.ToString();
                models.YSTOTAL = ysMoney.ToString();
                models.SUMTOTAL = sumMoney.ToString();
                return models;
            }
            else
            {
                // Fixed SQL text pieces alternate with the three totals and the escaped BillID.
                // string.Concat joins them in array order, so the order of the nine entries is the
                // order of the statement.
                string[] _value = new string[9];
                _value[0] = Holders.StringResources.GetString(5619861);
                _value[1] = spMoney.ToString();
                _value[2] = Holders.StringResources.GetString(5619944);
                _value[3] = ysMoney.ToString();
                _value[4] = Holders.StringResources.GetString(5619983);
                _value[5] = sumMoney.ToString();
                _value[6] = Holders.StringResources.GetString(3376782);
                _value[7] = EscapeSql(pr.BillID);
                _value[8] = Holders.StringResources.GetString(28787);
                string sqlStr = string.Concat(_value);
                return Convert.ToInt32(CommonCommand.ExecuteSql(Holders.DtHelper.GetWebSQLHelper(pr.DbName), sqlStr)) > 0 ? true : false;
            }
        }

        private static string EscapeSql(string value)
        {
            // Doubles each single quote, so it's becomes it''s. Null stays null.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
