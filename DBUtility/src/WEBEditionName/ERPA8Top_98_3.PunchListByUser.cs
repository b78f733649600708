using System;
using System.Data;
using System.Text;

namespace DBUtility.WEBEditionName
{
    internal partial class ERPA8Top_98_3 : BaseWEBEditionName
    {
        public override DataTable GetPunchListByUser(string aLoginID, string aStrDate, string aEndDate, string aType, int pageSize
        , int page, ref int recordCount, string order, string teamid, string DBName)
        {
            DateTime tTimeUlDate;
            String tStrDateTemp;
            if (string.IsNullOrEmpty(aStrDate))
            {
                tTimeUlDate = DateTime.Now;
                tStrDateTemp = tTimeUlDate.ToString();
            }
            else
                tStrDateTemp = aStrDate;

            tTimeUlDate = Convert.ToDateTime(tStrDateTemp);

            string sUDate = tTimeUlDate.ToString(Holders.StringResources.GetString(695321));

            string tQueryOtType = "";

            StringBuilder tSqlUPunchListManagerWhere = new StringBuilder();
            // 登陆条件
            if (string.IsNullOrEmpty(aLoginID))
            {
                tSqlUPunchListManagerWhere.Append(Holders.StringResources.GetString(837603));
            }
            else
            {
                tSqlUPunchListManagerWhere.AppendFormat(Holders.StringResources.GetString(837628), EscapeSqlLiteral(aLoginID));
            }

            StringBuilder tSqlULManagerWhere = new StringBuilder();

            StringBuilder tSqlULManagerFiled = new StringBuilder();

            if (aType == Holders.StringResources.GetString(22585))
            {
                DataTable dTTimeLimit;

                if ((string.IsNullOrEmpty(aStrDate) ? 1 : 0) == Holders.IntConstants.Get(70820))
                {
                    tSqlUPunchListManagerWhere.Append(Holders.StringResources.GetString(837699));
                    string tDateText = Holders.ObjectTextFormatter.Format(aStrDate);
                    char[] tSeparators = new char[Holders.IntConstants.Get(70824)];
                    tSeparators[Holders.IntConstants.Get(70828)] = (char)Holders.IntConstants.Get(70832);
                    string[] tDateParts = tDateText.Split(tSeparators);
                    int tDatePart1 = int.Parse(tDateParts[Holders.IntConstants.Get(70836)]);
                    int tDatePart2 = int.Parse(tDateParts[Holders.IntConstants.Get(70840)]);
                    Holders.StringBuilderFormatAppender.AppendFormat(tSqlULManagerWhere, Holders.StringResources.GetString(837794), (object)tDatePart1, (object)tDatePart2);
                    Holders.StringBuilderFormatAppender.AppendFormat(tSqlULManagerFiled, Holders.StringResources.GetString(838092), (object)tDatePart1, (object)tDatePart2);
                }

                tQueryOtType = Holders.StringResources.GetString(838386);
                dTTimeLimit = DBUtility.DbHelperSQL.GetDataTable(this, Holders.StringResources.GetString(114708), sUDate, DBName);
                if (dTTimeLimit.Rows.Count > Holders.IntConstants.Get(70844))
                {
                    for (int tRowIndex = Holders.IntConstants.Get(70848); tRowIndex < dTTimeLimit.Rows.Count; tRowIndex += Holders.IntConstants.Get(70852))
                    {
                        tQueryOtType = tQueryOtType + Holders.StringResources.GetString(838391) + Convert.ToString(dTTimeLimit.Rows[tRowIndex][Holders.StringResources.GetString(838430)]) + Holders.StringResources.GetString(838451);
                    }
                }
            }
            else if (aType == Holders.StringResources.GetString(22588))
            {
                if ((string.IsNullOrEmpty(teamid) ? 1 : 0) == Holders.IntConstants.Get(70856))
                {
                    tSqlULManagerWhere.AppendFormat(Holders.StringResources.GetString(838460), EscapeSqlLiteral(teamid));
                    tSqlULManagerFiled.AppendFormat(Holders.StringResources.GetString(838460), EscapeSqlLiteral(teamid));
                }
                if (string.IsNullOrEmpty(aStrDate)
                    ? Holders.IntConstants.Get(70864) != 0
                    : (string.IsNullOrEmpty(aEndDate) ? 1 : 0) == Holders.IntConstants.Get(70860))
                {
                    Holders.StringBuilderFormatAppender.AppendFormat(tSqlULManagerWhere, Holders.StringResources.GetString(838541), EscapeSqlLiteral(aStrDate), EscapeSqlLiteral(aEndDate));
                    Holders.StringBuilderFormatAppender.AppendFormat(tSqlULManagerFiled, Holders.StringResources.GetString(838541), EscapeSqlLiteral(aStrDate), EscapeSqlLiteral(aEndDate));
                }
                else if ((string.IsNullOrEmpty(aStrDate) ? 1 : 0) == Holders.IntConstants.Get(70868))
                {
                    tSqlULManagerWhere.AppendFormat(Holders.StringResources.GetString(838697), EscapeSqlLiteral(aStrDate));
                    tSqlULManagerFiled.AppendFormat(Holders.StringResources.GetString(838697), EscapeSqlLiteral(aStrDate));
                }
            }

            // 拼装SQL
            string tSqlFormat = Holders.StringResources.GetString(838772);
            object[] tSqlArgs = new object[Holders.IntConstants.Get(70872)];
            tSqlArgs[Holders.IntConstants.Get(70876)] = tSqlULManagerWhere;
            tSqlArgs[Holders.IntConstants.Get(70880)] = tSqlULManagerFiled;
            tSqlArgs[Holders.IntConstants.Get(70884)] = tSqlUPunchListManagerWhere;
            tSqlArgs[Holders.IntConstants.Get(70888)] = tQueryOtType;
            String tSqlUPunchListManager = string.Format(tSqlFormat, tSqlArgs);

            StringBuilder sTlimit;
            string tCheckSql = Holders.StringResources.GetString(846052);
            string tSingleValue = Holders.ObjectTextFormatter.Format(Holders.DtHelper.GetWebSQLHelper(DBName).GetSingle(tCheckSql));
            if (tSingleValue == Holders.StringResources.GetString(22588))
            {
                sTlimit = new StringBuilder();
                sTlimit.Append(Holders.StringResources.GetString(846194));
                Holders.DtHelper.GetWebSQLHelper(DBName).ExecuteSql(Convert.ToString(sTlimit));
            }

            sTlimit = new StringBuilder();
            sTlimit.Append(Holders.StringResources.GetString(846271));
            sTlimit.Append(Holders.StringResources.GetString(717375));
            sTlimit.Append(Holders.StringResources.GetString(754868));
            sTlimit.Append(Holders.StringResources.GetString(846354));
            sTlimit.Append(Holders.StringResources.GetString(846411));
            sTlimit.Append(Holders.StringResources.GetString(846464));
            sTlimit.Append(Holders.StringResources.GetString(846529));
            sTlimit.Append(Holders.StringResources.GetString(846594));
            sTlimit.Append(Holders.StringResources.GetString(846655));
            sTlimit.Append(Holders.StringResources.GetString(846718));
            sTlimit.Append(Holders.StringResources.GetString(846777));
            sTlimit.Append(Holders.StringResources.GetString(846834));
            sTlimit.Append(Holders.StringResources.GetString(846899));
            sTlimit.Append(Holders.StringResources.GetString(846964));
            sTlimit.Append(Holders.StringResources.GetString(847027));
            sTlimit.Append(Holders.StringResources.GetString(847078));
            sTlimit.Append(Holders.StringResources.GetString(847129));
            sTlimit.Append(Holders.StringResources.GetString(847192));
            sTlimit.Append(Holders.StringResources.GetString(847251));
            Holders.DtHelper.GetWebSQLHelper(DBName).ExecuteSql(Convert.ToString(sTlimit));

            string tSqlTemp = Holders.StringResources.GetString(847304) + tSqlUPunchListManager;
            Holders.DtHelper.GetWebSQLHelper(DBName).Query(tSqlTemp);

            string tQuerySql = Holders.StringResources.GetString(847778);
            DataTable dTResult = Holders.DtHelper.GetWebSQLHelper(DBName).Query(tQuerySql).Tables[Holders.IntConstants.Get(70904)];
            recordCount = int.Parse(Convert.ToString(dTResult.Rows[Holders.IntConstants.Get(70908)][Holders.IntConstants.Get(70912)]));

            tQuerySql = string.Format(Holders.StringResources.GetString(847875), (object)(page + Holders.IntConstants.Get(70916)), (object)(page + pageSize));
            dTResult = Holders.DtHelper.GetWebSQLHelper(DBName).Query(Holders.ObjectTextFormatter.Format(tQuerySql)).Tables[Holders.IntConstants.Get(70920)];
            return dTResult;
        }

#if false // repeat of ERPA8Top_98_3.RightsAndLimitGroups.cs (EscapeSqlLiteral): the copy there is built
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
#endif
    }
}
