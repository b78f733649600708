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
            if (Holders.Sentinel0052.IsNullOrEmpty(aStrDate))
            {
                tTimeUlDate = Holders.Clock.Now();
                tStrDateTemp = Holders.SingletonHolder0932.ToText(ref tTimeUlDate);
            }
            else
                tStrDateTemp = aStrDate;

            tTimeUlDate = Holders.SingletonHolder0624.Parse(tStrDateTemp);

            string sUDate = Holders.InstanceHolder0206.Format(ref tTimeUlDate, Holders.StringResources.GetString(695321));

            string tQueryOtType = "";

            StringBuilder tSqlUPunchListManagerWhere = Holders.SingletonHolder1144.Create();
            // 登陆条件
            if (Holders.Sentinel0052.IsNullOrEmpty(aLoginID))
            {
                Holders.SentinelHolder109.Append(tSqlUPunchListManagerWhere, Holders.StringResources.GetString(837603));
            }
            else
            {
                Holders.InstanceHolder098.AppendFormat(tSqlUPunchListManagerWhere, Holders.StringResources.GetString(837628), EscapeSqlLiteral(aLoginID));
            }

            StringBuilder tSqlULManagerWhere = Holders.SingletonHolder1144.Create();

            StringBuilder tSqlULManagerFiled = Holders.SingletonHolder1144.Create();

            if (Holders.StringEqualityChecker.Matches(aType, Holders.StringResources.GetString(22585)))
            {
                DataTable dTTimeLimit;

                if ((Holders.Sentinel0052.IsNullOrEmpty(aStrDate) ? 1 : 0) == Holders.IntConstants.Get(70820))
                {
                    Holders.SentinelHolder109.Append(tSqlUPunchListManagerWhere, Holders.StringResources.GetString(837699));
                    string tDateText = Holders.InstanceHolder0247.Format(aStrDate);
                    char[] tSeparators = Holders.CharArrayFactory.CreateArray(Holders.IntConstants.Get(70824));
                    tSeparators[Holders.IntConstants.Get(70828)] = (char)Holders.IntConstants.Get(70832);
                    string[] tDateParts = Holders.Sentinel5.Split(tDateText, tSeparators);
                    int tDatePart1 = Holders.Sentinel138.ToInt32(tDateParts[Holders.IntConstants.Get(70836)]);
                    int tDatePart2 = Holders.Sentinel138.ToInt32(tDateParts[Holders.IntConstants.Get(70840)]);
                    Holders.InstanceHolder0867.AppendFormat(tSqlULManagerWhere, Holders.StringResources.GetString(837794), (object)tDatePart1, (object)tDatePart2);
                    Holders.InstanceHolder0867.AppendFormat(tSqlULManagerFiled, Holders.StringResources.GetString(838092), (object)tDatePart1, (object)tDatePart2);
                }

                tQueryOtType = Holders.StringResources.GetString(838386);
                dTTimeLimit = Holders.InstanceHolder0696.QueryTable(this, Holders.StringResources.GetString(114708), sUDate, DBName);
                if (Holders.QuiverToken.Count(Holders.SingletonHolder130.Count2(dTTimeLimit)) > Holders.IntConstants.Get(70844))
                {
                    for (int tRowIndex = Holders.IntConstants.Get(70848); tRowIndex < Holders.QuiverToken.Count(Holders.SingletonHolder130.Count2(dTTimeLimit)); tRowIndex += Holders.IntConstants.Get(70852))
                    {
                        tQueryOtType = Holders.SingletonHolder0655.Replace(tQueryOtType, Holders.StringResources.GetString(838391),
                            Holders.InstanceHolder0247.Format(Holders.Sentinel0053.Round(Holders.InstanceHolder20.Scale(Holders.SingletonHolder130.Count2(dTTimeLimit), tRowIndex), Holders.StringResources.GetString(838430))),
                            Holders.StringResources.GetString(838451));
                    }
                }
            }
            else if (Holders.StringEqualityChecker.Matches(aType, Holders.StringResources.GetString(22588)))
            {
                if ((Holders.Sentinel0052.IsNullOrEmpty(teamid) ? 1 : 0) == Holders.IntConstants.Get(70856))
                {
                    Holders.InstanceHolder098.AppendFormat(tSqlULManagerWhere, Holders.StringResources.GetString(838460), EscapeSqlLiteral(teamid));
                    Holders.InstanceHolder098.AppendFormat(tSqlULManagerFiled, Holders.StringResources.GetString(838460), EscapeSqlLiteral(teamid));
                }
                if (Holders.Sentinel0052.IsNullOrEmpty(aStrDate)
                    ? Holders.IntConstants.Get(70864) != 0
                    : (Holders.Sentinel0052.IsNullOrEmpty(aEndDate) ? 1 : 0) == Holders.IntConstants.Get(70860))
                {
                    Holders.InstanceHolder0867.AppendFormat(tSqlULManagerWhere, Holders.StringResources.GetString(838541), EscapeSqlLiteral(aStrDate), EscapeSqlLiteral(aEndDate));
                    Holders.InstanceHolder0867.AppendFormat(tSqlULManagerFiled, Holders.StringResources.GetString(838541), EscapeSqlLiteral(aStrDate), EscapeSqlLiteral(aEndDate));
                }
                else if ((Holders.Sentinel0052.IsNullOrEmpty(aStrDate) ? 1 : 0) == Holders.IntConstants.Get(70868))
                {
                    Holders.InstanceHolder098.AppendFormat(tSqlULManagerWhere, Holders.StringResources.GetString(838697), EscapeSqlLiteral(aStrDate));
                    Holders.InstanceHolder098.AppendFormat(tSqlULManagerFiled, Holders.StringResources.GetString(838697), EscapeSqlLiteral(aStrDate));
                }
            }

            // 拼装SQL
            string tSqlFormat = Holders.StringResources.GetString(838772);
            object[] tSqlArgs = Holders.ObjectArrayFactory.CreateArray(Holders.IntConstants.Get(70872));
            tSqlArgs[Holders.IntConstants.Get(70876)] = tSqlULManagerWhere;
            tSqlArgs[Holders.IntConstants.Get(70880)] = tSqlULManagerFiled;
            tSqlArgs[Holders.IntConstants.Get(70884)] = tSqlUPunchListManagerWhere;
            tSqlArgs[Holders.IntConstants.Get(70888)] = tQueryOtType;
            String tSqlUPunchListManager = Holders.SelfHolder020.Format(tSqlFormat, tSqlArgs);

            StringBuilder sTlimit;
            string tCheckSql = Holders.StringResources.GetString(846052);
            string tSingleValue = Holders.InstanceHolder0247.Format(Holders.SingletonHolder0104.GetSingle(Holders.VesperMarker.Serialize(Holders.InstanceHolder1066.Create(), DBName), tCheckSql));
            if (Holders.StringEqualityChecker.Matches(tSingleValue, Holders.StringResources.GetString(22588)))
            {
                sTlimit = Holders.SingletonHolder1144.Create();
                Holders.SentinelHolder109.Append(sTlimit, Holders.StringResources.GetString(846194));
                Holders.InstanceHolder0437.ExecuteSql(Holders.VesperMarker.Serialize(Holders.InstanceHolder1066.Create(), DBName), Holders.InstanceHolder0247.Format(sTlimit));
            }

            sTlimit = Holders.SingletonHolder1144.Create();
            Holders.SentinelHolder109.Append(sTlimit, Holders.StringResources.GetString(846271));
            Holders.SentinelHolder109.Append(sTlimit, Holders.StringResources.GetString(717375));
            Holders.SentinelHolder109.Append(sTlimit, Holders.StringResources.GetString(754868));
            Holders.SentinelHolder109.Append(sTlimit, Holders.StringResources.GetString(846354));
            Holders.SentinelHolder109.Append(sTlimit, Holders.StringResources.GetString(846411));
            Holders.SentinelHolder109.Append(sTlimit, Holders.StringResources.GetString(846464));
            Holders.SentinelHolder109.Append(sTlimit, Holders.StringResources.GetString(846529));
            Holders.SentinelHolder109.Append(sTlimit, Holders.StringResources.GetString(846594));
            Holders.SentinelHolder109.Append(sTlimit, Holders.StringResources.GetString(846655));
            Holders.SentinelHolder109.Append(sTlimit, Holders.StringResources.GetString(846718));
            Holders.SentinelHolder109.Append(sTlimit, Holders.StringResources.GetString(846777));
            Holders.SentinelHolder109.Append(sTlimit, Holders.StringResources.GetString(846834));
            Holders.SentinelHolder109.Append(sTlimit, Holders.StringResources.GetString(846899));
            Holders.SentinelHolder109.Append(sTlimit, Holders.StringResources.GetString(846964));
            Holders.SentinelHolder109.Append(sTlimit, Holders.StringResources.GetString(847027));
            Holders.SentinelHolder109.Append(sTlimit, Holders.StringResources.GetString(847078));
            Holders.SentinelHolder109.Append(sTlimit, Holders.StringResources.GetString(847129));
            Holders.SentinelHolder109.Append(sTlimit, Holders.StringResources.GetString(847192));
            Holders.SentinelHolder109.Append(sTlimit, Holders.StringResources.GetString(847251));
            Holders.InstanceHolder0437.ExecuteSql(Holders.VesperMarker.Serialize(Holders.InstanceHolder1066.Create(), DBName), Holders.InstanceHolder0247.Format(sTlimit));

            string tSqlTemp = Holders.SingletonHolder0746.Join(Holders.StringResources.GetString(847304), tSqlUPunchListManager);
            Holders.Supplier.Select2(Holders.VesperMarker.Serialize(Holders.InstanceHolder1066.Create(), DBName), tSqlTemp);

            string tQuerySql = Holders.StringResources.GetString(847778);
            DataTable dTResult = Holders.InstanceHolder1158.Convert(Holders.Sentinel90.Transform(Holders.Supplier.Select2(Holders.VesperMarker.Serialize(Holders.InstanceHolder1066.Create(), DBName), tQuerySql)), Holders.IntConstants.Get(70904));
            recordCount = Holders.Sentinel138.ToInt32(Holders.InstanceHolder0247.Format(Holders.SelfInstanceHolder057.GetValue(Holders.InstanceHolder20.Scale(Holders.SingletonHolder130.Count2(dTResult), Holders.IntConstants.Get(70908)), Holders.IntConstants.Get(70912))));

            tQuerySql = Holders.SlotHolder079.Hash(Holders.StringResources.GetString(847875), (object)(page + Holders.IntConstants.Get(70916)), (object)(page + pageSize));
            dTResult = Holders.InstanceHolder1158.Convert(Holders.Sentinel90.Transform(Holders.Supplier.Select2(Holders.VesperMarker.Serialize(Holders.InstanceHolder1066.Create(), DBName), Holders.InstanceHolder0247.Format(tQuerySql))), Holders.IntConstants.Get(70920));
            return dTResult;
        }

#if false // repeat of ERPA8Top_98_3.15.cs (EscapeSqlLiteral): the copy there is built
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
#endif
    }
}
