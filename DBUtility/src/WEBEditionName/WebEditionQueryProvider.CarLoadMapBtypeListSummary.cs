/*
 * Runs one car-load map summary query. The shared builder turns the query object and dispatch bill
 * type into a condition string, which is placed between two stored fragments and run on DBName's
 * connection, and the first table is returned.
 */
using System.Data;
using static Model.Web_Query;
using Newtonsoft.Json;
using Holders;

namespace DBUtility.WEBEditionName
{
    internal partial class WebEditionQueryProvider : BaseWEBEditionName
    {
        public override DataTable GetCarLoadMapBtypeListSummary(Model.Web_Query.Query_CarLoadBtypeSummary clbs, string DispatchBillType, ref int count, string DBName)
        {
            string 运单组合名称 = "";
            string 车型名称 = "";
            string 条件字符串s = GetBtypeSummaryCommonWhere(clbs, DispatchBillType, ref 运单组合名称, ref 车型名称, DBName);
            string countSQL = StringResources.GetString(2123839) + 条件字符串s + StringResources.GetString(1034577);
            return DbHelperSQL.Query(PubConstant.GetConnectionString(DBName), countSQL).Tables[0];

        }
    }

}
