/*
 * Builds two SQL texts against the account set DBName and runs them: a count, whose single value
 * goes to the ref parameter count, and a row query whose first table is returned. Filter pieces
 * from clbs, BtypeID and DispatchBillType are appended in order to 条件字符串s. DispatchBillType also
 * sets 运单组合名称, 车型名称, 金额字段 and 起始行, which are spliced into both texts. The display fields from
 * GetDisplayFields fill the remaining slots of the row query.
 */
using System;
using System.Data;
using Holders;

namespace DBUtility.WEBEditionName
{
    internal partial class WebEditionQueryProvider : BaseWEBEditionName
    {
        public override DataTable GetMapBtypeBillInfo(Model.Web_Query.Query_CarLoadBtypeSummary clbs, string DispatchBillType, string BtypeID, ref int count,string DBName)
        {
            string 条件字符串s = "";
            string 车型名称 = "";
            string 金额字段 = "";
            string 运单组合名称 = "";
            string cmdText = "";
            string countSQL = "";
            int 起始行 = IntConstants.Get(115984);
            // checkTable is fetched on every call, before any branch, but only its row count is
            // read. That happens only in the last DispatchBillType branch, where a non-empty
            // result adds one more condition.
            DataTable checkTable = DbHelperSQL.Query(PubConstant.GetConnectionString(DBName), StringResources.GetString(1562962)).Tables[0];
            if (!clbs.GoodsTypeRef.IsNullOrEmpty() && !clbs.OpCode.IsNullOrEmpty())
            {
                // Single quotes in both values are doubled before they are spliced in. The
                // condition is added only when GoodsTypeRef and OpCode are both non-empty, so
                // either one alone filters nothing.
                条件字符串s = 条件字符串s + StringResources.GetString(2125451) + clbs.GoodsTypeRef.Replace("'", "''") + StringResources.GetString(160466) + clbs.OpCode.Replace("'", "''") + StringResources.GetString(18361);
            }
            条件字符串s = 条件字符串s + GetFieldCondition(IntConstants.Get(116028) != 0, StringResources.GetString(2125496), clbs.CarLoadCode);
            条件字符串s = 条件字符串s + GetFieldCondition(IntConstants.Get(116032) != 0, StringResources.GetString(2125517), clbs.GoodsNameRef);
            if (!BtypeID.IsNullOrEmpty())
            {
                条件字符串s = 条件字符串s + StringResources.GetString(2125570) + BtypeID.Replace("'", "''") + StringResources.GetString(18361);
            }
            // The final else takes every DispatchBillType that matches neither looked-up text,
            // null included. So each call sets all four of 运单组合名称, 车型名称, 金额字段 and 起始行 before they
            // are used.
            if (DispatchBillType == StringResources.GetString(209635))
            {
                运单组合名称 = StringResources.GetString(24345);
                车型名称 = StringResources.GetString(39458);
                金额字段 = StringResources.GetString(1534682);
                起始行 = IntConstants.Get(116040);
                条件字符串s = 条件字符串s + StringResources.GetString(2125605);
            }
            else if (DispatchBillType == StringResources.GetString(209579))
            {
                运单组合名称 = StringResources.GetString(24345);
                车型名称 = StringResources.GetString(1530182);
                金额字段 = StringResources.GetString(1534682);
                起始行 = IntConstants.Get(116044);
                条件字符串s = 条件字符串s + StringResources.GetString(2125682);
            }
            else
            {
                运单组合名称 = StringResources.GetString(24413);
                车型名称 = StringResources.GetString(39422);
                金额字段 = StringResources.GetString(1530230);
                条件字符串s = 条件字符串s + StringResources.GetString(2125763);
                起始行 = IntConstants.Get(116048);
                if (checkTable.Rows.Count > 0)
                {
                    条件字符串s = 条件字符串s + StringResources.GetString(2125838);
                }
            }

            // A QueryType matching none of the three texts adds nothing. The first two cases share
            // the same leading text and differ only in the piece after 运单组合名称.
            if (!clbs.QueryType.IsNullOrEmpty())
            {
                if (clbs.QueryType == StringResources.GetString(22585))
                {
                    条件字符串s = 条件字符串s + StringResources.GetString(2125883) + 运单组合名称 + StringResources.GetString(1035966);
                }
                else if (clbs.QueryType == StringResources.GetString(22588))
                {
                    条件字符串s = 条件字符串s + StringResources.GetString(2125883) + 运单组合名称 + StringResources.GetString(1036015);
                }
                else if (clbs.QueryType == StringResources.GetString(114708))
                {
                    条件字符串s = 条件字符串s + StringResources.GetString(2126083) + 运单组合名称 + StringResources.GetString(222094);
                }
            }

            string[] fields = GetDisplayFields(DBName);
            if (fields[IntConstants.Get(116060)].IsNullOrEmpty())
            {
                fields[IntConstants.Get(116064)] = StringResources.GetString(139517);
                fields[IntConstants.Get(116068)] = StringResources.GetString(1036290);
            }
            if (fields[IntConstants.Get(116072)].IsNullOrEmpty())
            {
                fields[IntConstants.Get(116076)] = StringResources.GetString(139517);
                fields[IntConstants.Get(116080)] = StringResources.GetString(1036290);
            }

            // The count text ends with 金额字段 after the where text, so the order of the appends
            // above shapes both statements. The (int) unboxing needs GetSingle to return a boxed
            // int: a null result throws NullReferenceException and any other numeric type throws
            // InvalidCastException.
            countSQL = StringResources.GetString(2126299) + 条件字符串s + 金额字段;
            count = (int)DbHelperSQL.GetSingle(PubConstant.GetConnectionString(DBName), countSQL);

            cmdText = string.Format(StringResources.GetString(2128099), 条件字符串s, 车型名称,
                fields[IntConstants.Get(116100)], fields[IntConstants.Get(116108)], fields[IntConstants.Get(116116)], fields[IntConstants.Get(116124)],
                金额字段, 运单组合名称, 起始行);
            return DbHelperSQL.Query(PubConstant.GetConnectionString(DBName), cmdText).Tables[0];
        }

    }

}
