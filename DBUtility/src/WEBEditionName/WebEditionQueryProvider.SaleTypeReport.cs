using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;

using Model;
using DBUtility;
using Holders;
namespace DBUtility.WEBEditionName
{
    internal partial class WebEditionQueryProvider : BaseWEBEditionName
    {
        public override Dictionary<string, object> GetSaleTypeReport(bool lastLevel, string graspField, string beginDate, string endDate, string ptypeName, string saleTypeID, string parID, int pageIndex, int pageSize, string dbName, bool isPage)
        {
            DbHelperSQL dbHelperSQL = new DbHelperSQL(Connection.Connstr, dbName);
            string whereParam = "";
            string groupFieldName = "";
            if (SaleTypeAPI.SaleTypeNameIsTeam(ptypeName.Trim()))
            {
                int subIsVipCustomerPer = parID == StringResources.GetString(151408) ? IntConstants.Get(116436) : IntConstants.Get(116432);
                if (lastLevel)
                {
                    if (parID != StringResources.GetString(151408))
                    {
                        whereParam = StringResources.GetString(1107756) + EscapeSql(parID) + StringResources.GetString(1107843) + EscapeSql(parID) + StringResources.GetString(18361);
                    }
                    else
                    {
                        whereParam = StringResources.GetString(1107854);
                    }

                    groupFieldName = StringResources.GetString(31146);
                }
                else
                {
                    whereParam = StringResources.GetString(1107881) + EscapeSql(parID) + StringResources.GetString(1107908) + EscapeSql(parID) + StringResources.GetString(1107937);
                    groupFieldName = StringResources.GetString(1107972) + EscapeSql(parID) + StringResources.GetString(1108023) + subIsVipCustomerPer.ToString() + StringResources.GetString(23163);
                }
            }
            else
            {
                whereParam = StringResources.GetString(1108030) + EscapeSql(ptypeName) + StringResources.GetString(1108075);

                groupFieldName = StringResources.GetString(31146);
            }
            string selectSql = StringResources.GetString(1108106) + whereParam;
            DataTable dt = dbHelperSQL.QueryDataTable(selectSql, pageIndex, pageSize, isPage);

            string arbitrageSelect = string.Join(StringResources.GetString(18350), dt.AsEnumerable().Select(d => d.Field<string>(StringResources.GetString(9284289))).ToArray());
            string summarySql =
                     StringResources.GetString(1108236) + groupFieldName
                   + StringResources.GetString(2168534) + graspField
                   + StringResources.GetString(2171458) + graspField
                   + StringResources.GetString(2171868) + EscapeSql(beginDate)
                   + StringResources.GetString(2172926) + EscapeSql(endDate)
                   + StringResources.GetString(2173096) + graspField
                   + StringResources.GetString(2173236) + GetInCondition(IntConstants.Get(116572) != 0, graspField, saleTypeID)
                   + StringResources.GetString(2173532) + graspField
                   + StringResources.GetString(2173676) + groupFieldName
                   + StringResources.GetString(2173998)
                   + (isPage ? GetInCondition(IntConstants.Get(116600) != 0, StringResources.GetString(31146), arbitrageSelect) : StringResources.GetString(1110873) + selectSql + StringResources.GetString(1110942));
            string selectSql2 =
                     StringResources.GetString(1117546) + groupFieldName
                   + StringResources.GetString(2174238) + graspField
                   + StringResources.GetString(2177248) + graspField
                   + StringResources.GetString(2177666) + EscapeSql(beginDate)
                   + StringResources.GetString(2172926) + EscapeSql(endDate)
                   + StringResources.GetString(2173096) + graspField
                   + StringResources.GetString(2173236) + GetInCondition(IntConstants.Get(116664) != 0, graspField, saleTypeID)
                   + StringResources.GetString(2178728) + graspField
                   + StringResources.GetString(2178876) + groupFieldName
                   + StringResources.GetString(2179186) + selectSql
                   + StringResources.GetString(2179398);
            Dictionary<string, object> dictionary = new Dictionary<string, object>();
            dictionary.Add(StringResources.GetString(1127936), dt);
            dictionary.Add(StringResources.GetString(1127947), (int)dbHelperSQL.GetSingle(StringResources.GetString(1127958) + whereParam));
            dictionary.Add(StringResources.GetString(1128047), dbHelperSQL.QueryDataRow(summarySql));
            dictionary.Add(StringResources.GetString(1128056), dbHelperSQL.QueryDataRow(selectSql2));

            return dictionary;
        }

        /// <summary>
        /// 获取单据类型
        /// </summary>
        public override List<string[]> GetBillSaleSelect(string billType, string DBName)
        {
            List<string[]> list = new List<string[]>();
            string bills = CommTools.GetBillType(this, billType, DBName);

            string selectsql = string.Format(StringResources.GetString(2179521), bills);

            DataTable dt = new DbHelperSQL(Connection.Connstr, DBName).Query(selectsql).Tables[IntConstants.Get(116696)];
            foreach (DataRow dr in dt.Rows)
            {
                string[] Str = new string[]
                    {
                        dr[StringResources.GetString(2181255)].ToString(),
                        dr[StringResources.GetString(2181276)].ToString()
                    };
                list.Add(Str);
            }

            return list;
        }

        /// <summary>
        /// 获取对方银行账户
        /// </summary>
        public override DataTable GetAtypeBankList(string DBName)
        {
            string serviceSql = string.Format(StringResources.GetString(2181295));
            DataTable dt = new DbHelperSQL(Connection.Connstr, DBName).Query(serviceSql).Tables[IntConstants.Get(116716)];
            return dt;
        }

#if false // repeat of WebEditionQueryProvider.WorkshopSchedule.cs (EscapeSql): the copy there is built
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
#endif
    }
}
