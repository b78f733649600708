/*
 * Returns one page of a car-load map summary and sets count to the total. The shared builder makes
 * the condition string and two name strings, and the condition feeds both the count query and the
 * page query.
 */
using System.Data;
using Holders;


namespace DBUtility.WEBEditionName
{
    internal partial class WebEditionQueryProvider : BaseWEBEditionName
    {
        
        public override DataTable GetCarLoadMapBtypeTableSummary(Model.Web_Query.Query_CarLoadBtypeSummary clbs, string DispatchBillType, ref int count, int page, int pageSize, string DBName)
        {
            string 金额字段 = "";
            // The first two dispatch types share one amount fragment, and every other type uses a
            // second one.
            if (DispatchBillType == StringResources.GetString(209635))
            {
                金额字段 = StringResources.GetString(1534682);
            }
            else if (DispatchBillType == StringResources.GetString(209579))
            {
                金额字段 = StringResources.GetString(1534682);
            }
            else
            {
                金额字段 = StringResources.GetString(1530230);
            }
            string 运单组合名称 = "";
            string 车型名称 = "";
            string 条件字符串s = GetBtypeSummaryCommonWhere(clbs, DispatchBillType, ref 运单组合名称, ref 车型名称, DBName);
            string countSQL = StringResources.GetString(1026084) + 条件字符串s + StringResources.GetString(1026282);
            // The (int) cast unboxes the scalar, so the count query must return a non-null boxed
            // int.
            count = (int)DbHelperSQL.GetSingle(PubConstant.GetConnectionString(DBName), countSQL);

            // Here page is a page number, so page 3 with pageSize 10 puts an offset of 20 into the
            // text, after pageSize.
            string cmdText = StringResources.GetString(1026672) + pageSize.ToString() + StringResources.GetString(2118985) + 条件字符串s
                + StringResources.GetString(1027419) + ((page - 1) * pageSize).ToString() + StringResources.GetString(2119727) + 金额字段
                + StringResources.GetString(2122371) + 运单组合名称 + StringResources.GetString(1032177) + 车型名称 + StringResources.GetString(1032311);
            return DbHelperSQL.Query(PubConstant.GetConnectionString(DBName), cmdText).Tables[0];
        }

    }

}
