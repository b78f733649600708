using System;
using System.Text;
using System.Data;
using Holders;

namespace DBUtility.WEBEditionName
{
    partial class WebEditionQueryProvider : BaseWEBEditionName
    {
        public override DataTable GetSaleReportPriceList(string stardate, string enddate, string userid, string btypeId, int pagesize, int page, ref int count, string DbName)
        {

            StringBuilder sbsbsubsub = new StringBuilder();
            string Att_BranchManager = "";
            StringBuilder verify = new StringBuilder();
            StringBuilder verifyLine = verify.AppendLine(StringResources.GetString(889736));
            Att_BranchManager = Convert.ToString(DtHelper.ExecuteScalar(DbName, CommandType.Text, verify.ToString()));
            string cmdText;
            DataTable data;
            string mode, dateWhere, fullWhere;
            if(Att_BranchManager.Equals("1"))
            {

            }
            else
            {
                sbsbsubsub = new StringBuilder();
                StringBuilder assf = sbsbsubsub.AppendLine("   AND E.UserId = users.UserId");
                StringBuilder ccsh = sbsbsubsub.AppendLine("   AND (F.billId IS NULL OR F.UserId = users.UserId)");
                StringBuilder aasccc = sbsbsubsub.AppendLine("   AND G.LimitEquip_RepCheck_Payoff_SManager <> 1");
                StringBuilder ccssss = sbsbsubsub.AppendLine("   AND H.LimitEquip_RepCheck_Payoff_SManager IS NULL");
            }
            cmdText = StringResources.GetString(890164);
            data = DtHelper.GetWebSQLHelper(DbName).Query(cmdText).Tables[0];
            mode = string.Empty;
            dateWhere = string.Empty;
            fullWhere = string.Empty;
            if (data.Rows.Count > 0)
            {
                mode = data.Rows[0][StringResources.GetString(382916)].ToString();
                if (!string.IsNullOrEmpty(stardate))
                {
                    dateWhere = string.Concat(StringResources.GetString(2034201), SqlText(stardate), StringResources.GetString(18361));
                    fullWhere = string.Concat(StringResources.GetString(2034201), SqlText(stardate), StringResources.GetString(18361));
                }
                if (!string.IsNullOrEmpty(enddate))
                {
                    dateWhere = string.Concat(dateWhere, StringResources.GetString(2034238), SqlText(enddate), StringResources.GetString(18361));
                    fullWhere = string.Concat(fullWhere, StringResources.GetString(2034238), SqlText(enddate), StringResources.GetString(18361));
                }
                if (!string.IsNullOrEmpty(userid))
                {
                    fullWhere = string.Concat(fullWhere, StringResources.GetString(890504), SqlText(userid), StringResources.GetString(18361));
                }
                if (!string.IsNullOrEmpty(btypeId))
                {
                    dateWhere = string.Concat(dateWhere, StringResources.GetString(890541), SqlText(btypeId), StringResources.GetString(18361));
                    fullWhere = string.Concat(fullWhere, StringResources.GetString(890541), SqlText(btypeId), StringResources.GetString(18361));
                }

                if (mode.Equals(StringResources.GetString(580546)))
                {
                    cmdText = string.Format(StringResources.GetString(2034275), pagesize, page, dateWhere, fullWhere);
                    string count_sql = string.Concat(StringResources.GetString(2045461), dateWhere, fullWhere);
                    DataTable countTable = DtHelper.GetWebSQLHelper(DbName).Query(count_sql).Tables[0];
                    count = countTable.Rows.Count;
                }
                else
                {
                    cmdText = StringResources.GetString(899072);
                    data = DtHelper.GetWebSQLHelper(DbName).Query(cmdText).Tables[0];
                    string linkDb = string.Empty;
                    if (data.Rows.Count > 0)
                    {
                        string dbSql = StringResources.GetString(899236);
                        object dbValue = data.Rows[0][StringResources.GetString(382916)];
                        string dbKey;
                        if (dbValue == null)
                        {
                            dbKey = null;
                        }
                        else dbKey = dbValue.ToString();
                        linkDb = DtHelper.ExecuteScalar(DbName, CommandType.Text, string.Concat(dbSql, SqlText(dbKey), StringResources.GetString(18361))).ToString();
                        cmdText = string.Format(StringResources.GetString(2048471), pagesize, page, linkDb, dateWhere, fullWhere);
                        string count_sql = string.Concat(StringResources.GetString(2058325), dateWhere, fullWhere);
                        DataTable countTable = DtHelper.GetWebSQLHelper(DbName).Query(count_sql).Tables[0];
                        count = countTable.Rows.Count;
                    }
                }
                data = DtHelper.GetWebSQLHelper(DbName).Query(cmdText).Tables[0];
            }

            return data;
        }


        public override bool IsCheckReport(string billid, string DbName)
        {
            string sql = "Exec GetPubConfig 'Rep_IsCheck','" + SqlText(billid) + "',2";
            int IsCheck = Convert.ToInt32(DtHelper.ExecuteScalar(DbName, CommandType.Text, sql));
            return IsCheck > 0;
        }

#if false // repeat of WebEditionQueryProvider.LimitGroupAndPtypeGroup.cs (SqlText): the copy there is built
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
#endif
    }
}
