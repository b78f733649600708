using System;
using System.Data;
using DBUtility;
using System.Text;
using Holders;
namespace DBUtility.WEBEditionName
{
    internal partial class ERPA8Top_98_3 : BaseWEBEditionName
    {
        public override Boolean CheckMobileWhenUpdateBtype(String btypeid, String mobile, String DBName)
        {
            int count;
            if (!string.IsNullOrEmpty(mobile))
            {
                DbHelperSQL db = DtHelper.GetWebSQLHelper(DBName);
                String[] sp = new string[IntConstants.Get(54528)];
                sp[IntConstants.Get(54532)] = StringResources.GetString(365639);
                sp[IntConstants.Get(54536)] = EscapeSqlLiteral(mobile);
                sp[IntConstants.Get(54540)] = StringResources.GetString(365811);
                sp[IntConstants.Get(54544)] = EscapeSqlLiteral(mobile);
                sp[IntConstants.Get(54548)] = StringResources.GetString(365834);
                sp[IntConstants.Get(54552)] = EscapeSqlLiteral(mobile);
                sp[IntConstants.Get(54556)] = StringResources.GetString(64606);
                sp[IntConstants.Get(54560)] = !string.IsNullOrEmpty(btypeid) ? (StringResources.GetString(365857) + EscapeSqlLiteral(btypeid) + StringResources.GetString(365900)) : "";
                count = db.Query(string.Concat(sp)).Tables[IntConstants.Get(54564)].Rows.Count > IntConstants.Get(54568) ? 1 : 0;
            }
            else
            {
                count = IntConstants.Get(54572);
            }
            if (count != 0)
            {
                return IntConstants.Get(54576) != 0;
            }
            else
            {
                return IntConstants.Get(54580) != 0;
            }
        }
        public void UpdateBtypeUpdateTag(string DbName, string typeid)
        {
            string sql = SingleArgFormatter.Format(StringResources.GetString(365933), ObjectTextFormatter.Format(EscapeSqlLiteral(typeid)));
            int irows = DtHelper.GetWebSQLHelper(DbName).ExecuteSql(sql);
        }
        public override DataTable GetBtypeidToSelect(string DBName)
        {
            return DtHelper.GetWebSQLHelper(DBName).Query(StringResources.GetString(366801)).Tables[IntConstants.Get(54584)];
        }
        public override DataTable GetBtypeFinishTableList(int page, int pagesize, ref DataTable count, String begindate,
           String enddate, String loginid, String lode, String DBName)
        {
            String sql = string.Format(StringResources.GetString(382690), new object[IntConstants.Get(54748)]);
            DataTable dt = DtHelper.GetWebSQLHelper(DBName).Query(sql).Tables[IntConstants.Get(54752)];
            int num = IntConstants.Get(54756);
            if (dt.Rows.Count > IntConstants.Get(54760))
            {
                if (Convert.ToString(dt.Rows[IntConstants.Get(54764)][StringResources.GetString(382916)]) == StringResources.GetString(153284))
                {
                    num = IntConstants.Get(54768);
                }
            }
            String strbt = "";
            String strpt = "";
            String strct = "";
            if ((string.IsNullOrEmpty(begindate) ? IntConstants.Get(54776) : ((string.IsNullOrEmpty(enddate) ? 1 : 0) == IntConstants.Get(54772) ? 1 : 0)) != 0)
            {
                if (num == IntConstants.Get(54780))
                {
                    strpt = strpt + string.Format(StringResources.GetString(382937), EscapeSqlLiteral(begindate), EscapeSqlLiteral(enddate));
                }
                else
                {
                    strpt = strpt + string.Format(StringResources.GetString(383024), EscapeSqlLiteral(begindate), EscapeSqlLiteral(enddate));
                }
                strbt = strbt + string.Format(StringResources.GetString(384138), EscapeSqlLiteral(begindate), EscapeSqlLiteral(enddate));
                strct = strct + string.Format(StringResources.GetString(384272), EscapeSqlLiteral(begindate), EscapeSqlLiteral(enddate));
            }
            if ((string.IsNullOrEmpty(loginid) ? 1 : 0) == IntConstants.Get(54784))
            {
                strpt = strpt + StringResources.GetString(384402) + EscapeSqlLiteral(loginid) + StringResources.GetString(28787);
            }
            if ((string.IsNullOrEmpty(lode) ? 1 : 0) == IntConstants.Get(54788))
            {
                strpt = strpt + StringResources.GetString(384441) + EscapeSqlLiteral(lode) + StringResources.GetString(28787);
            }
            String s = string.Format(StringResources.GetString(384506), strpt, strbt, strct);
            count = DtHelper.GetWebSQLHelper(DBName).Query(s).Tables[IntConstants.Get(54792)];
            String sqlFormat = StringResources.GetString(388820);
            object[] args = new object[IntConstants.Get(54796)];
            args[IntConstants.Get(54800)] = strpt;
            args[IntConstants.Get(54804)] = strbt;
            args[IntConstants.Get(54808)] = strct;
            args[IntConstants.Get(54812)] = pagesize;
            args[IntConstants.Get(54816)] = page;
            String sa = string.Format(sqlFormat, args);
            return DtHelper.GetWebSQLHelper(DBName).Query(sa).Tables[IntConstants.Get(54820)];
        }
        public override DataTable GetStockAll(String DBName)
        {
            return DtHelper.GetWebSQLHelper(DBName).Query(StringResources.GetString(396036)).Tables[IntConstants.Get(54824)];
        }
        public override DataTable GetEmployeeAll(String DBName)
        {
            return DtHelper.GetWebSQLHelper(DBName).Query(StringResources.GetString(396161)).Tables[IntConstants.Get(54828)];
        }
        public override DataTable GetMoneyBillTableList(String beginbilldate, String endbilldate, String beginusedate
            , String endusedate, String loginid, String btypeid, String moneyname, String ExplainName
            , String billtypeid, String state, String atypeid, String accountid, int page, int pagesize
            , ref int count, String DBName)
        {
            String strWhere = "";
            if ((string.IsNullOrEmpty(beginbilldate) ? IntConstants.Get(54836) : ((string.IsNullOrEmpty(endbilldate) ? 1 : 0) == IntConstants.Get(54832) ? 1 : 0)) != 0)
            {
                String[] sParams = new string[IntConstants.Get(54840)];
                sParams[IntConstants.Get(54844)] = strWhere;
                sParams[IntConstants.Get(54848)] = StringResources.GetString(396293);
                sParams[IntConstants.Get(54852)] = EscapeSqlLiteral(beginbilldate);
                sParams[IntConstants.Get(54856)] = StringResources.GetString(366979);
                sParams[IntConstants.Get(54860)] = EscapeSqlLiteral(endbilldate);
                sParams[IntConstants.Get(54864)] = StringResources.GetString(28787);
                strWhere = string.Concat(sParams);
            }
            if ((string.IsNullOrEmpty(beginusedate) ? IntConstants.Get(54872) : ((string.IsNullOrEmpty(endusedate) ? 1 : 0) == IntConstants.Get(54868) ? 1 : 0)) != 0)
            {
                String[] sParams = new string[IntConstants.Get(54876)];
                sParams[IntConstants.Get(54880)] = strWhere;
                sParams[IntConstants.Get(54884)] = StringResources.GetString(396398);
                sParams[IntConstants.Get(54888)] = EscapeSqlLiteral(beginusedate);
                sParams[IntConstants.Get(54892)] = StringResources.GetString(366979);
                sParams[IntConstants.Get(54896)] = EscapeSqlLiteral(endusedate);
                sParams[IntConstants.Get(54900)] = StringResources.GetString(28787);
                strWhere = string.Concat(sParams);
            }
            if ((string.IsNullOrEmpty(loginid) ? 1 : 0) == IntConstants.Get(54904))
            {
                strWhere = strWhere + StringResources.GetString(396449) + EscapeSqlLiteral(loginid) + StringResources.GetString(28787);
            }
            if ((string.IsNullOrEmpty(btypeid) ? 1 : 0) == IntConstants.Get(54908))
            {
                strWhere = strWhere + StringResources.GetString(396488) + EscapeSqlLiteral(btypeid) + StringResources.GetString(28787);
            }
            if ((string.IsNullOrEmpty(moneyname) ? 1 : 0) == IntConstants.Get(54912))
            {
                strWhere = strWhere + StringResources.GetString(396527) + EscapeSqlLiteral(moneyname) + StringResources.GetString(396578);
            }
            if ((string.IsNullOrEmpty(ExplainName) ? 1 : 0) == IntConstants.Get(54916))
            {
                strWhere = strWhere + StringResources.GetString(396585) + EscapeSqlLiteral(ExplainName) + StringResources.GetString(396578);
            }
            if ((string.IsNullOrEmpty(billtypeid) ? 1 : 0) == IntConstants.Get(54920))
            {
                strWhere = strWhere + StringResources.GetString(396632) + EscapeSqlLiteral(billtypeid) + StringResources.GetString(28787);
            }
            if ((string.IsNullOrEmpty(state) ? 1 : 0) == IntConstants.Get(54924))
            {
                strWhere = strWhere + StringResources.GetString(396669) + EscapeSqlLiteral(state) + StringResources.GetString(28787);
            }
            if ((string.IsNullOrEmpty(atypeid) ? 1 : 0) == IntConstants.Get(54928))
            {
                strWhere = strWhere + StringResources.GetString(396704) + EscapeSqlLiteral(atypeid) + StringResources.GetString(18361);
            }
            if ((string.IsNullOrEmpty(accountid) ? 1 : 0) == IntConstants.Get(54932))
            {
                strWhere = strWhere + StringResources.GetString(396743) + EscapeSqlLiteral(accountid) + StringResources.GetString(18361);
            }
            count = DtHelper.GetWebSQLHelper(DBName).Query(StringResources.GetString(396786) + strWhere).Tables[IntConstants.Get(54936)].Rows.Count;
            return DtHelper.GetWebSQLHelper(DBName).Query(string.Format(StringResources.GetString(396918), pagesize, strWhere, page)).Tables[IntConstants.Get(54940)];
        }
        public override String GetTypeIDByUserCode(String usercode, String DBName)
        {
            return ObjectTextFormatter.Format(DtHelper.GetWebSQLHelper(DBName).GetSingle(StringResources.GetString(360195) + EscapeSqlLiteral(usercode) + StringResources.GetString(398778)));
        }
#if false // repeat of ERPA8Top_98_3.RightsAndLimitGroups.cs (EscapeSqlLiteral): the copy there is built
        private static String EscapeSqlLiteral(String value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
#endif
    }
}
