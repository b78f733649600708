/*
 * Runs customer-visit reports against the database chosen by DtHelper.GetWebSQLHelper. The visit
 * list picks a condition fragment by ConditionType, formats it with today's date and the login
 * into a resource template, and runs it with three named parameters. The visit sale report and the
 * customer info method each append resource fragments to one StringBuilder, with request values
 * escaped through EscapeSqlLiteral. The customer info method executes a batch, reads the table for
 * one customer, then runs a closing command before returning that table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using Holders;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// V17.0版本存储过程定义
    /// </summary>
    partial class ReportPhoneInterface : BasePhoneInterface
    {
        /// <summary>
        /// 得到各种类型客户的拜访信息
        /// </summary>
        /// <returns></returns>
        public override DataTable GetWeiBTypeVisitList(string DbName, string LoginID, string ConditionType, string Condition, int CountNub, int PageSize)
        {
            string Sqlstr = "";
            StringBuilder stb = new StringBuilder();
            DataTable _dt = new DataTable();
            // ConditionType is compared with resource values in turn. The first branch interleaves
            // Condition four times between five fragments, and the others wrap Condition between a
            // prefix and a shared suffix. An unmatched type leaves Sqlstr empty.
            if (ConditionType == StringResources.GetString(4619090))
            {
                string[] strArray = new string[IntConstants.Get(283536)];
                strArray[IntConstants.Get(283540)] = StringResources.GetString(6081927);
                strArray[IntConstants.Get(283544)] = Condition;
                strArray[IntConstants.Get(283548)] = StringResources.GetString(4619144);
                strArray[IntConstants.Get(283552)] = Condition;
                strArray[IntConstants.Get(283556)] = StringResources.GetString(4619193);
                strArray[IntConstants.Get(283560)] = Condition;
                strArray[IntConstants.Get(283564)] = StringResources.GetString(6081974);
                strArray[IntConstants.Get(283568)] = Condition;
                strArray[IntConstants.Get(283572)] = StringResources.GetString(4619285);
                Sqlstr = string.Concat(strArray);
            }
            else if (ConditionType == StringResources.GetString(4619300))
            {
                Sqlstr = StringResources.GetString(6082021) + Condition + StringResources.GetString(396578);
            }
            else if (ConditionType == StringResources.GetString(358741))
            {
                Sqlstr = StringResources.GetString(4619360) + Condition + StringResources.GetString(396578);
            }
            else if (ConditionType == StringResources.GetString(358857))
            {
                Sqlstr = StringResources.GetString(4619411) + Condition + StringResources.GetString(396578);
            }
            else if (ConditionType == StringResources.GetString(4619462))
            {
                Sqlstr = StringResources.GetString(6082068) + Condition + StringResources.GetString(396578);
            }

            string proName = StringResources.GetString(6082115);
            string sqlIF = Sqlstr;
            // The current local time, formatted with a resource pattern, becomes the second
            // argument of the template; the condition fragment is the first and LoginID the third.
            DateTime nowDate = DateTime.Now;
            string sNowDate = nowDate.ToString(StringResources.GetString(115449));
            sqlIF = string.Format(proName, sqlIF, sNowDate, LoginID);
            
            Dictionary<string, Object> _paras = new Dictionary<string, object>();
            // The three named parameters are a boolean taken from a constant, CountNub multiplied
            // by a constant, and PageSize.
            _paras.Add(StringResources.GetString(28677), (object)(IntConstants.Get(283576) != 0));
            _paras.Add(StringResources.GetString(28702), (object)(CountNub * IntConstants.Get(283580)));
            _paras.Add(StringResources.GetString(28723), (object)PageSize);
            return DtHelper.GetWebSQLHelper(DbName).ExecuteSqlForDataTable(sqlIF, _dt, _paras);
        }

        /// <summary>
        /// 得到拜访报表数据
        /// </summary>
        /// <returns></returns>
        public override DataTable GetBaiFangSaleReport(string DbName, string Btypeid, string BeginDate, string EndDate)
        {
            StringBuilder stb = new StringBuilder();
            DataTable _dt = new DataTable();
            // Every Append returns the same stb instance, so these variables are all aliases of
            // stb. The final text is every fragment in append order.
            StringBuilder qsfcmd = stb.Append(StringResources.GetString(6091299));
            StringBuilder rcmd = stb.Append(StringResources.GetString(6091737));
            StringBuilder czcmd = stb.Append(StringResources.GetString(6091937));
            StringBuilder fwgscmd = stb.Append(StringResources.GetString(6092032));
            StringBuilder tt = stb.Append(StringResources.GetString(6092212));
            StringBuilder yhs = stb.Append(StringResources.GetString(6092410));
            string[] strArray = new string[IntConstants.Get(283584)];
            strArray[IntConstants.Get(283588)] = StringResources.GetString(6092610);
            // Btypeid and the two dates are escaped by doubling single quotes before they are
            // placed between the fragments.
            strArray[IntConstants.Get(283592)] = EscapeSqlLiteral(Btypeid);
            strArray[IntConstants.Get(283596)] = StringResources.GetString(6092677);
            strArray[IntConstants.Get(283600)] = EscapeSqlLiteral(BeginDate);
            strArray[IntConstants.Get(283604)] = StringResources.GetString(6092712);
            strArray[IntConstants.Get(283608)] = EscapeSqlLiteral(EndDate);
            strArray[IntConstants.Get(283612)] = StringResources.GetString(28787);
            StringBuilder qt = stb.Append(string.Concat(strArray));
            StringBuilder sb = stb.Append(StringResources.GetString(6092745));
            StringBuilder add = stb.Append(StringResources.GetString(6092925));
            // The whole builder text runs through QueryTableFiller.Fill into _dt.
            return QueryTableFiller.Fill(DtHelper.GetWebSQLHelper(DbName), Convert.ToString(stb), _dt);
        }

        /// <summary>
        /// 得到拜访客户信息
        /// </summary>
        /// <returns></returns>
        public override DataTable GetBaiFangCusinfo(string DbName, string Btypeid)
        {
            StringBuilder stb = new StringBuilder();
            DataTable _dt = new DataTable();
            StringBuilder cmd = new StringBuilder();
            string adso = StringResources.GetString(4631510);
            // A single string read by the resource query decides whether an extra command runs
            // before the main batch.
            string gai = DtHelper.GetWebSQLHelper(DbName).GetSingleString(adso, IntConstants.Get(283616));
            if (gai == StringResources.GetString(22588))
            {
                cmd = new StringBuilder();
                StringBuilder eid = cmd.Append(StringResources.GetString(4631605));
                int state = DtHelper.GetWebSQLHelper(DbName).ExecuteSql(Convert.ToString(cmd)) > IntConstants.Get(283620) ? IntConstants.Get(283628) : IntConstants.Get(283624);
            }
            // The main batch is appended piece by piece to stb, and as above each variable aliases
            // stb.
            StringBuilder qs = stb.Append(StringResources.GetString(4631636));
            StringBuilder qb = stb.Append(StringResources.GetString(6093107));
            StringBuilder qt = stb.Append(StringResources.GetString(4632152));
            StringBuilder sb = stb.Append(StringResources.GetString(6093341));
            StringBuilder @add = stb.Append(StringResources.GetString(6093545));
            StringBuilder cmd2 = stb.Append(StringResources.GetString(6093741));
            StringBuilder cus = stb.Append(StringResources.GetString(6093895));
            StringBuilder eid2 = stb.Append(StringResources.GetString(6094095));
            StringBuilder fzt = stb.Append(StringResources.GetString(6094365));
            StringBuilder fzw = stb.Append(StringResources.GetString(4633979));
            // The batch runs before the customer query, which is sent separately with the escaped
            // Btypeid.
            bool flag = (DtHelper.GetWebSQLHelper(DbName).ExecuteSql(Convert.ToString(stb)) > IntConstants.Get(283632) ? IntConstants.Get(283640) : IntConstants.Get(283636)) != 0;
            // The customer query is read into result before lastCmd runs, so the returned table
            // reflects the data as it stood before that final command.
            DataTable result = DtHelper.GetWebSQLHelper(DbName).Query(StringResources.GetString(4634040) + EscapeSqlLiteral(Btypeid) + StringResources.GetString(28787)).Tables[IntConstants.Get(283644)];
            string lastCmd = StringResources.GetString(4634111);
            int affected = DtHelper.GetWebSQLHelper(DbName).ExecuteSql(lastCmd);
            return result;
        }
    }
}
