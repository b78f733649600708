using System;
using System.Data;
using System.Text;
using Model;
using Holders;

namespace DBUtility.WEBEditionName
{
    internal partial class ElvaRex_3 : BaseWEBEditionName
    {
        public override bool CheckMobileWhenUpdateBtype(string btypeid, string mobile, string DBName)
        {
            int matched;
            if (!string.IsNullOrEmpty(mobile))
            {
                DbHelperSQL helper = DtHelper.GetWebSQLHelper(DBName);
                string[] sqlParts = new string[IntConstants.Get(158404)];
                sqlParts[IntConstants.Get(158408)] = StringResources.GetString(365639);
                sqlParts[IntConstants.Get(158412)] = EscapeSqlText(mobile);
                sqlParts[IntConstants.Get(158416)] = StringResources.GetString(365811);
                sqlParts[IntConstants.Get(158420)] = EscapeSqlText(mobile);
                sqlParts[IntConstants.Get(158424)] = StringResources.GetString(365834);
                sqlParts[IntConstants.Get(158428)] = EscapeSqlText(mobile);
                sqlParts[IntConstants.Get(158432)] = StringResources.GetString(64606);
                sqlParts[IntConstants.Get(158436)] = !string.IsNullOrEmpty(btypeid) ? (StringResources.GetString(365857) + EscapeSqlText(btypeid) + StringResources.GetString(365900)) : "";
                matched = helper.Query(string.Concat(sqlParts)).Tables[IntConstants.Get(158440)].Rows.Count > IntConstants.Get(158444) ? 1 : 0;
            }
            else
            {
                matched = IntConstants.Get(158448);
            }
            if (matched != 0)
            {
                return IntConstants.Get(158452) != 0;
            }
            else
            {
                return IntConstants.Get(158456) != 0;
            }
        }

        public void UpdateBtypeUpdateTag(string DbName,string typeid)
        {
            string CardSql = SingleArgFormatter.Format(StringResources.GetString(365933), ObjectTextFormatter.Format(EscapeSqlText(typeid)));
            var Num = DtHelper.GetWebSQLHelper(DbName).ExecuteSql(CardSql);
        } 
        /// <summary>
        /// 获取系统往来单位类型和往来单位类型范围
        /// </summary>
        /// <returns>返回结果集</returns>
        public override DataTable GetBtypeidToSelect(string DBName)
        {
            return DtHelper.GetWebSQLHelper(DBName).Query(StringResources.GetString(366801)).Tables[IntConstants.Get(158460)];
        }

        /// <summary>
        /// 完成
        /// </summary>
        /// <param name="page">页数</param>
        /// <param name="pagesize">每页条数</param>
        /// <param name="count">总和</param>
        /// <param name="begindate">开始时间</param>
        /// <param name="enddate">结束时间</param>
        /// <param name="loginid">员工ID</param>
        /// <param name="lode">往来单位</param>
        /// <param name="DBName">数据名称</param>
        /// <returns>返回结果集</returns>
        public override DataTable GetBtypeFinishTableList(int page, int pagesize, ref DataTable count, string begindate, string enddate, string loginid, string lode, string DBName)
        {

            string Btype = string.Format(StringResources.GetString(382690), new object[IntConstants.Get(158628)]);
            DataTable BtypeAllBtypeT = DtHelper.GetWebSQLHelper(DBName).Query(Btype).Tables[IntConstants.Get(158632)];
            int Btypeid = IntConstants.Get(158636);
            if (BtypeAllBtypeT.Rows.Count > IntConstants.Get(158640))
            {
                if (Convert.ToString(BtypeAllBtypeT.Rows[IntConstants.Get(158644)][StringResources.GetString(382916)]) == StringResources.GetString(153284))
                {
                    Btypeid = IntConstants.Get(158648);
                }
            }

            string sSlistQ = "";
            string sSlistH = "";
            string sSlistS = "";
            //判断是哪个区间
            if ((string.IsNullOrEmpty(begindate) ? IntConstants.Get(158656) : ((string.IsNullOrEmpty(enddate) ? 1 : 0) == IntConstants.Get(158652) ? 1 : 0)) != 0)
            {
                if (Btypeid == IntConstants.Get(158660))
                {
                    sSlistQ = sSlistQ + string.Format(StringResources.GetString(382937), EscapeSqlText(begindate), EscapeSqlText(enddate));

                }
                else
                {
                    sSlistQ = sSlistQ + string.Format(StringResources.GetString(383024), EscapeSqlText(begindate), EscapeSqlText(enddate));
                }
                sSlistH = sSlistH + string.Format(StringResources.GetString(384138), EscapeSqlText(begindate), EscapeSqlText(enddate));
                sSlistS = sSlistS + string.Format(StringResources.GetString(384272), EscapeSqlText(begindate), EscapeSqlText(enddate));
            }
            if ((string.IsNullOrEmpty(loginid) ? 1 : 0) == IntConstants.Get(158664))
            {
                sSlistQ = sSlistQ + StringResources.GetString(384402) + EscapeSqlText(loginid) + StringResources.GetString(28787);
            }
            if ((string.IsNullOrEmpty(lode) ? 1 : 0) == IntConstants.Get(158668))
            {
                sSlistQ = sSlistQ + StringResources.GetString(384441) + EscapeSqlText(lode) + StringResources.GetString(28787);
            }
            string Sql = string.Format(StringResources.GetString(384506), sSlistQ, sSlistH, sSlistS);
            count = DtHelper.GetWebSQLHelper(DBName).Query(Sql).Tables[IntConstants.Get(158672)];
            string SQLStr = StringResources.GetString(2454371);
            object[] DDDD = new object[IntConstants.Get(158676)];
            DDDD[IntConstants.Get(158680)] = sSlistQ;
            DDDD[IntConstants.Get(158684)] = sSlistH;
            DDDD[IntConstants.Get(158688)] = sSlistS;
            DDDD[IntConstants.Get(158692)] = pagesize;
            DDDD[IntConstants.Get(158696)] = page;
            string SSQLStr = string.Format(SQLStr, DDDD);
            return DtHelper.GetWebSQLHelper(DBName).Query(SSQLStr).Tables[IntConstants.Get(158700)];
        }

        /// <summary>
        /// 取得库存表
        /// </summary>
        public override DataTable GetStockAll(string DBName)
        {
            return DtHelper.GetWebSQLHelper(DBName).Query(StringResources.GetString(396036)).Tables[IntConstants.Get(158704)];
        }
        /// <summary>
        /// 获取员工表
        /// </summary>
        public override DataTable GetEmployeeAll(string DBName)
        {
            return DtHelper.GetWebSQLHelper(DBName).Query(StringResources.GetString(396161)).Tables[IntConstants.Get(158708)];
        }


        /// <summary>
        /// 取得现金银行预览表
        /// </summary>
        /// <param name="btypeid">供应商</param>
        /// <param name="moneyname">结算账户</param>
        /// <param name="ExplainName">摘要</param>
        /// <param name="billtypeid">类型</param>
        /// <param name="state">经办人</param>
        public override DataTable GetMoneyBillTableList(string beginbilldate, string endbilldate, string beginusedate, string endusedate, string loginid, string btypeid, string moneyname, string ExplainName, string billtypeid, string state, string atypeid, string accountid, int page, int pagesize, ref int count, string DBName)
        {
            string sSlist = "";
            if ((string.IsNullOrEmpty(beginbilldate) ? IntConstants.Get(158716) : ((string.IsNullOrEmpty(endbilldate) ? 1 : 0) == IntConstants.Get(158712) ? 1 : 0)) != 0)
            {
                string[] arr6 = new string[IntConstants.Get(158720)];
                arr6[IntConstants.Get(158724)] = sSlist;
                arr6[IntConstants.Get(158728)] = StringResources.GetString(396293);
                arr6[IntConstants.Get(158732)] = EscapeSqlText(beginbilldate);
                arr6[IntConstants.Get(158736)] = StringResources.GetString(366979);
                arr6[IntConstants.Get(158740)] = EscapeSqlText(endbilldate);
                arr6[IntConstants.Get(158744)] = StringResources.GetString(28787);
                sSlist = string.Concat(arr6);
            }
            if ((string.IsNullOrEmpty(beginusedate) ? IntConstants.Get(158752) : ((string.IsNullOrEmpty(endusedate) ? 1 : 0) == IntConstants.Get(158748) ? 1 : 0)) != 0)
            {
                string[] arr7 = new string[IntConstants.Get(158756)];
                arr7[IntConstants.Get(158760)] = sSlist;
                arr7[IntConstants.Get(158764)] = StringResources.GetString(396398);
                arr7[IntConstants.Get(158768)] = EscapeSqlText(beginusedate);
                arr7[IntConstants.Get(158772)] = StringResources.GetString(366979);
                arr7[IntConstants.Get(158776)] = EscapeSqlText(endusedate);
                arr7[IntConstants.Get(158780)] = StringResources.GetString(28787);
                sSlist = string.Concat(arr7);
            }
            if ((string.IsNullOrEmpty(loginid) ? 1 : 0) == IntConstants.Get(158784))
            {
                sSlist = sSlist + StringResources.GetString(396449) + EscapeSqlText(loginid) + StringResources.GetString(28787);
            }
            if ((string.IsNullOrEmpty(btypeid) ? 1 : 0) == IntConstants.Get(158788))
            {
                sSlist = sSlist + StringResources.GetString(396488) + EscapeSqlText(btypeid) + StringResources.GetString(28787);
            }
            if ((string.IsNullOrEmpty(moneyname) ? 1 : 0) == IntConstants.Get(158792))
            {
                sSlist = sSlist + StringResources.GetString(396527) + EscapeSqlText(moneyname) + StringResources.GetString(396578);
            }
            if ((string.IsNullOrEmpty(ExplainName) ? 1 : 0) == IntConstants.Get(158796))
            {
                sSlist = sSlist + StringResources.GetString(396585) + EscapeSqlText(ExplainName) + StringResources.GetString(396578);
            }
            if ((string.IsNullOrEmpty(billtypeid) ? 1 : 0) == IntConstants.Get(158800))
            {
                sSlist = sSlist + StringResources.GetString(396632) + EscapeSqlText(billtypeid) + StringResources.GetString(28787);
            }
            if ((string.IsNullOrEmpty(state) ? 1 : 0) == IntConstants.Get(158804))
            {
                sSlist = sSlist + StringResources.GetString(396669) + EscapeSqlText(state) + StringResources.GetString(28787);
            }
            if ((string.IsNullOrEmpty(atypeid) ? 1 : 0) == IntConstants.Get(158808))
            {
                sSlist = sSlist + StringResources.GetString(396704) + EscapeSqlText(atypeid) + StringResources.GetString(18361);
            }
            if ((string.IsNullOrEmpty(accountid) ? 1 : 0) == IntConstants.Get(158812))
            {
                sSlist = sSlist + StringResources.GetString(396743) + EscapeSqlText(accountid) + StringResources.GetString(18361);
            }

            count = DtHelper.GetWebSQLHelper(DBName).Query(string.Format(StringResources.GetString(2461587), sSlist)).Tables[IntConstants.Get(158816)].Rows.Count;

            return DtHelper.GetWebSQLHelper(DBName).Query(string.Format(StringResources.GetString(396918), pagesize, sSlist, page)).Tables[IntConstants.Get(158820)];
        }

        /// <summary>
        /// 根据编号取得往来单位ID
        /// </summary>
        public override string GetTypeIDByUserCode(string usercode, string DBName)
        {

            return ObjectTextFormatter.Format(DtHelper.GetWebSQLHelper(DBName).GetSingle(StringResources.GetString(360195) + EscapeSqlText(usercode) + StringResources.GetString(398778)));
        }

#if false // repeat of ElvaRex_3.SettingsAndSeals.cs (EscapeSqlText): the copy there is built
        private static string EscapeSqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
#endif
    }
}
