/*
 * Builds and runs two purchase statistics queries for the phone interface, one over goods and one
 * over suppliers. Each gathers four fragments from GetLimitTable for the caller's useID and PUT
 * and joins them into countSql. It then splices fixed SQL pieces from StringResources, sort values
 * and filters into a format template and fills the placeholders from the request. It returns one
 * table from the query run through DtHelper.GetWebSQLHelper for useID. Array sizes, slot positions
 * and the returned table index all come from IntConstants.
 */
using System;
using System.Data;
using Holders;
using Model.JsonClass;

namespace DBUtility.PhoneInterface
{
    internal partial class ReportPhoneInterface : BasePhoneInterface
    {
        /// <summary>
        /// 采购物资统计
        /// </summary>
        public override DataTable GetProcurementGoodsStat(GetProcurementGoodsStatObject back)
        {
            // Computes the goods statistics, with an optional grouped mode when the request
            // carries a Where value.
            string limitWaitSql = "";
            string waitSql = string.Empty;
            string filterWaitSql = string.Empty;
            string noticeWaitSql = string.Empty;
            string countSql = string.Empty;
            string groupSql = string.Empty;
            // Each call passes the user, two resource strings and PUT. The four results are
            // concatenated without separators, so any joining text has to come from the fragments
            // themselves.
            waitSql = this.GetLimitTable(back.useID, StringResources.GetString(4292255), StringResources.GetString(4569967), back.PUT);
            filterWaitSql = this.GetLimitTable(back.useID, StringResources.GetString(4292325), StringResources.GetString(5995654), back.PUT);
            noticeWaitSql = this.GetLimitTable(back.useID, StringResources.GetString(4292149), StringResources.GetString(4570013), back.PUT);
            limitWaitSql = this.GetLimitTable(back.useID, StringResources.GetString(4292291), StringResources.GetString(5995673), back.PUT);
            //依据返回的SQL语句拼接
            countSql = waitSql + filterWaitSql + noticeWaitSql + limitWaitSql;
            int order = IntConstants.Get(281396);
            string orderby = string.Empty;
            // A blank goodsid is replaced in the request object itself with a resource default and
            // keeps the default order. A non-blank goodsid switches order to a second constant.
            if (back.goodsid.Trim() == "")
            {
                back.goodsid = StringResources.GetString(151408);
            }
            else
            {
                order = IntConstants.Get(281400);
            }
            string startValue = back.Where;
            string rangeSql = this.GetMoreLikes(StringResources.GetString(4577310), back.gysqc);
            // goodsID and goodsid are separate members: goodsID feeds the end value, while
            // goodsid, possibly defaulted above, feeds orderby.
            string endValue = back.goodsID;
            string extraValue = back.RowID;
            orderby = back.goodsid;
            if (orderby == "")
            {
                orderby = StringResources.GetString(151408);
            }
            // orderSql embeds the order number between two resource strings and is inserted into
            // the template three times.
            string orderSql = StringResources.GetString(5999200) + order.ToString() + StringResources.GetString(23163);
            // A non-empty Where switches to grouped mode. back.Where appears six times between
            // seven resource pieces to form groupSql, and the start, end, extra and orderby
            // arguments all become one fixed resource string while orderSql is replaced.
            if (!(back.Where == ""))
            {
                string[] groupParts = new string[IntConstants.Get(281404)];
                groupParts[IntConstants.Get(281408)] = StringResources.GetString(5999275);
                groupParts[IntConstants.Get(281412)] = back.Where;
                groupParts[IntConstants.Get(281416)] = StringResources.GetString(5999324);
                groupParts[IntConstants.Get(281420)] = back.Where;
                groupParts[IntConstants.Get(281424)] = StringResources.GetString(4471255);
                groupParts[IntConstants.Get(281428)] = back.Where;
                groupParts[IntConstants.Get(281432)] = StringResources.GetString(5999371);
                groupParts[IntConstants.Get(281436)] = back.Where;
                groupParts[IntConstants.Get(281440)] = StringResources.GetString(5999418);
                groupParts[IntConstants.Get(281444)] = back.Where;
                groupParts[IntConstants.Get(281448)] = StringResources.GetString(5999467);
                groupParts[IntConstants.Get(281452)] = back.Where;
                groupParts[IntConstants.Get(281456)] = StringResources.GetString(4986083);
                groupSql = string.Concat(groupParts);
                startValue = StringResources.GetString(139251);
                endValue = StringResources.GetString(139251);
                extraValue = StringResources.GetString(139251);
                orderby = StringResources.GetString(139251);
                orderSql = StringResources.GetString(4577573);
            }
            string extraCondition = string.Empty;
            // extraCondition is set only when yuecaigou equals a configured constant; otherwise it
            // stays empty.
            if (back.yuecaigou == IntConstants.Get(281460))
            {
                extraCondition = StringResources.GetString(5999516);
            }
            string[] sqlParts = new string[IntConstants.Get(281464)];
            sqlParts[IntConstants.Get(281468)] = StringResources.GetString(5999583);
            sqlParts[IntConstants.Get(281472)] = orderSql;
            sqlParts[IntConstants.Get(281476)] = StringResources.GetString(6001227);
            sqlParts[IntConstants.Get(281480)] = countSql;
            sqlParts[IntConstants.Get(281484)] = StringResources.GetString(6002425);
            sqlParts[IntConstants.Get(281488)] = orderSql;
            sqlParts[IntConstants.Get(281492)] = StringResources.GetString(4581804);
            sqlParts[IntConstants.Get(281496)] = orderSql;
            sqlParts[IntConstants.Get(281500)] = StringResources.GetString(6003669);
            // countSql and orderSql become part of the format template before string.Format runs,
            // so braces in them are read as placeholders. The sqlArgs values, by contrast, are
            // inserted verbatim.
            string sqlTemplate = string.Concat(sqlParts);
            object[] sqlArgs = new object[IntConstants.Get(281504)];
            sqlArgs[IntConstants.Get(281508)] = back.RowID;
            sqlArgs[IntConstants.Get(281512)] = back.YearTaDate;
            sqlArgs[IntConstants.Get(281516)] = startValue;
            sqlArgs[IntConstants.Get(281520)] = rangeSql;
            sqlArgs[IntConstants.Get(281524)] = endValue;
            sqlArgs[IntConstants.Get(281528)] = extraValue;
            sqlArgs[IntConstants.Get(281532)] = orderby;
            sqlArgs[IntConstants.Get(281536)] = extraCondition;
            sqlArgs[IntConstants.Get(281540)] = groupSql;
            string sql = string.Format(sqlTemplate, sqlArgs);
            // Query returns a DataSet, and the table at the index given by IntConstants is
            // returned. The helper is chosen by useID, not by a database name.
            return DtHelper.GetWebSQLHelper(back.useID).Query(sql).Tables[IntConstants.Get(281544)];
        }

        /// <summary>
        /// 采购供应商统计
        /// </summary>
        /// <param name="back"></param>
        /// <returns></returns>
        public override DataTable GetProcurementSupplierStat(GetProcurementSupplierStatObject back)
        {
            // Follows the same pipeline as the goods statistics but has no grouped mode. Order and
            // extraCondition go straight into the template, order three times. The format
            // arguments are the request's dates, the supplier filter and the goods fields.
            string limitWaitSql = "";
            string waitSql = string.Empty;
            string filterWaitSql = string.Empty;
            string noticeWaitSql = string.Empty;
            string countSql = string.Empty;
            waitSql = this.GetLimitTable(back.useID, StringResources.GetString(4292255), StringResources.GetString(2787454), back.PUT);
            filterWaitSql = this.GetLimitTable(back.useID, StringResources.GetString(4292325), StringResources.GetString(4583119), back.PUT);
            noticeWaitSql = this.GetLimitTable(back.useID, StringResources.GetString(4292149), StringResources.GetString(4570013), back.PUT);
            limitWaitSql = this.GetLimitTable(back.useID, StringResources.GetString(4292291), StringResources.GetString(5995673), back.PUT);
            //依据返回的SQL语句拼接
            countSql = waitSql + filterWaitSql + noticeWaitSql + limitWaitSql;
            int order = IntConstants.Get(281548);
            if (back.goodsid.Trim() == "")
            {
                back.goodsid = StringResources.GetString(151408);
            }
            else
            {
                order = IntConstants.Get(281552);
            }
            string extraCondition = string.Empty;
            if (back.yuecaigou == IntConstants.Get(281556))
            {
                extraCondition = StringResources.GetString(4577220);
            }
            // Overwrites back.gysqc with the GetMoreLikes result, so the request object holds the
            // expanded filter after this call.
            back.gysqc = this.GetMoreLikes(StringResources.GetString(4577310), back.gysqc);
            string[] sqlParts = new string[IntConstants.Get(281560)];
            sqlParts[IntConstants.Get(281564)] = StringResources.GetString(6004065);
            sqlParts[IntConstants.Get(281568)] = order.ToString();
            sqlParts[IntConstants.Get(281572)] = StringResources.GetString(6005215);
            sqlParts[IntConstants.Get(281576)] = countSql;
            sqlParts[IntConstants.Get(281580)] = StringResources.GetString(6006601);
            sqlParts[IntConstants.Get(281584)] = order.ToString();
            sqlParts[IntConstants.Get(281588)] = StringResources.GetString(6007747);
            sqlParts[IntConstants.Get(281592)] = order.ToString();
            sqlParts[IntConstants.Get(281596)] = StringResources.GetString(6007975);
            sqlParts[IntConstants.Get(281600)] = extraCondition;
            sqlParts[IntConstants.Get(281604)] = StringResources.GetString(6008249);
            string sqlTemplate = string.Concat(sqlParts);
            object[] sqlArgs = new object[IntConstants.Get(281608)];
            // begindate fills two consecutive slots ahead of enddate.
            sqlArgs[IntConstants.Get(281612)] = back.begindate;
            sqlArgs[IntConstants.Get(281616)] = back.begindate;
            sqlArgs[IntConstants.Get(281620)] = back.enddate;
            sqlArgs[IntConstants.Get(281624)] = back.gysqc;
            sqlArgs[IntConstants.Get(281628)] = back.goodsID;
            sqlArgs[IntConstants.Get(281632)] = back.goodsFullName;
            sqlArgs[IntConstants.Get(281636)] = back.goodsid;
            string sql = string.Format(sqlTemplate, sqlArgs);
            return DtHelper.GetWebSQLHelper(back.useID).Query(sql).Tables[IntConstants.Get(281640)];
        }
    }
}
