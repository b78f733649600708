/*
 * Builds purchase-statistics queries as SQL text and runs them on the helper DBFactory returns for
 * back.useID; the first result table is returned. Both methods start from the same four
 * CommonProcurementDetail fragments for back.PUT, joined by SQLDHelper.SqlJoin. They then add an
 * optional monthly-plan clause and a looked-up value before formatting a template.
 * GetProcurementDetailStat also picks a statistics-type clause. GetProcurementGoodsStat sets its
 * goods fields and user condition from goodsid and an optional Where text.
 */
using Model;
using System;
using System.Data;
using System.Text;
using Model.JsonClass;
using System.Data.SQLite;
using Holders;
namespace DBUtility.PhoneInterface
{
   public partial class ElvaRex_3:BasePhoneInterface
   {
       /// <summary>
       /// 获取采购统计
       /// </summary>
       public override DataTable GetProcurementDetailStat(GetProcurementDetailObject back)
       {
           string sql = "";
            string yutjfp = string.Empty;
            string yutjflm = string.Empty;
            string yutjf = string.Empty;
            string yutj = string.Empty;



            // The four fragments differ only in their table/column resource pair. The last one is
            // stored in sql before the join.
            yutjfp = CommonProcurementDetail(back.useID, StringResources.GetString(4292255), StringResources.GetString(4569967), back.PUT);
            yutjflm = CommonProcurementDetail(back.useID, StringResources.GetString(4292325), StringResources.GetString(4569986), back.PUT);
            yutjf = CommonProcurementDetail(back.useID, StringResources.GetString(4292149), StringResources.GetString(4570013), back.PUT);
            sql = CommonProcurementDetail(back.useID, StringResources.GetString(4292291), StringResources.GetString(4570051), back.PUT);
            yutj = SQLDHelper.SqlJoin(yutjfp, yutjflm, yutjf, sql);

            string strYueCaiGouJiHua = string.Empty;
            // The monthly-plan clause is added only when yuecaigou equals a looked-up constant.
            // Otherwise an empty string fills its placeholder.
            if (back.yuecaigou == IntConstants.Get(304940))
            {
                strYueCaiGouJiHua = StringResources.GetString(7180200);
            }

            // back.CreatorID is overwritten with what LookUpValue finds for the creator name, and
            // is passed as the sixth format argument.
            back.CreatorID = LookUpValue(StringResources.GetString(4570164), back.CreatorName);

            string strStatType = "";
            // Six StatType values each select their own clause. Any other value, including null,
            // gets the final default.
            if (back.StatType == StringResources.GetString(22588))
            {
                strStatType = StringResources.GetString(4570183);
            }
            else if (back.StatType == StringResources.GetString(114708))
            {
                strStatType = StringResources.GetString(4570222);
            }
            else if (back.StatType == StringResources.GetString(114722))
            {
                strStatType = StringResources.GetString(4570263);
            }
            else if (back.StatType == StringResources.GetString(24680))
            {
                strStatType = StringResources.GetString(4570308);
            }
            else if (back.StatType == StringResources.GetString(114747))
            {
                strStatType = StringResources.GetString(4570351);
            }
            else if (back.StatType == StringResources.GetString(24444))
            {
                strStatType = StringResources.GetString(4570396);
            }
            else
            {
                strStatType = StringResources.GetString(4570439);
            }

            string sqlFormat = StringResources.GetString(7180273) + yutj + StringResources.GetString(7184403);
            // The nine arguments fill the template in order. Request text is quote-escaped; the
            // looked-up ID and the two chosen clauses are passed as built.
            string querySql = string.Format(sqlFormat, EscapeSqlLiteral(back.MonthDate), EscapeSqlLiteral(back.YearTaDate), EscapeSqlLiteral(back.StartDate), EscapeSqlLiteral(back.EndDate), EscapeSqlLiteral(back.CreatorName), back.CreatorID, EscapeSqlLiteral(back.DepartmentID), strYueCaiGouJiHua, strStatType);
            return DBFactory.Create().GetDBHelper(back.useID).Query(querySql).Tables[0];
       }

        /// <summary>
        /// 获取采购货品统计
        /// </summary>
        public override DataTable GetProcurementGoodsStat(GetProcurementGoodsStatObject back)
        {
            string sql = "";
            string yutjfp = string.Empty;
            string yutjflm = string.Empty;
            string yutjf = string.Empty;
            string yutj = string.Empty;
            string yutjqx = string.Empty;
            string goodsid = back.goodsid;
            string RowID = back.RowID;
            string goodsID = back.goodsID;
            string goodsFullName = back.goodsFullName;
            string gysqc = back.gysqc;


            yutjfp = CommonProcurementDetail(back.useID, StringResources.GetString(4292255), StringResources.GetString(4569967), back.PUT);
            yutjflm = CommonProcurementDetail(back.useID, StringResources.GetString(4292325), StringResources.GetString(4569986), back.PUT);
            yutjf = CommonProcurementDetail(back.useID, StringResources.GetString(4292149), StringResources.GetString(4570013), back.PUT);
            sql = CommonProcurementDetail(back.useID, StringResources.GetString(4292291), StringResources.GetString(4570051), back.PUT);
            yutj = SQLDHelper.SqlJoin(yutjfp, yutjflm, yutjf, sql);

            // userid keeps its first constant when goodsid is blank and switches to a second one
            // otherwise. It ends up inside userCondition.
            int userid = IntConstants.Get(304988);

            // goodsid must not be null, because Trim is called on it. A blank or whitespace-only
            // value is replaced by a resource value.
            if (back.goodsid.Trim() == "")
            {
                goodsid = StringResources.GetString(151408);
            }
            else
            {
                userid = IntConstants.Get(304992);
            }

            string strYueCaiGouJiHua = string.Empty;
            if (back.yuecaigou == IntConstants.Get(304996))
            {
                strYueCaiGouJiHua = StringResources.GetString(7186853);
            }
            // gysqc is replaced by whatever LookUpValue returns for the supplier text.
            gysqc = LookUpValue(StringResources.GetString(4577310), back.gysqc);

            string userCondition = StringResources.GetString(5999200) + userid.ToString() + StringResources.GetString(23163);
            // A null Where also enters this branch, because only the empty string is skipped; the
            // ?? below then treats it as empty.
            if (back.Where != "")
            {
                // Where is placed into the template before string.Format runs, so quotes are
                // doubled for SQL and braces are doubled for Format. For example, a{b}'c becomes
                // a{{b}}''c, which Format prints as a{b}''c.
                string safeWhere = EscapeSqlLiteral(back.Where ?? "").Replace("{", "{{").Replace("}", "}}");
                yutjqx = StringResources.GetString(4471157) + safeWhere
                    + StringResources.GetString(4471208) + safeWhere
                    + StringResources.GetString(4471255) + safeWhere
                    + StringResources.GetString(7186922) + safeWhere
                    + StringResources.GetString(4986083);
                // When a Where clause is given, the row and goods fields all take one resource
                // value and userCondition is replaced, so the userid chosen above is dropped.
                RowID = StringResources.GetString(139251);
                goodsID = StringResources.GetString(139251);
                goodsFullName = StringResources.GetString(139251);
                goodsid = StringResources.GetString(139251);
                userCondition = StringResources.GetString(4577573);
            }

            // userCondition appears three times in the template, around the joined limit
            // fragments. yutjqx stays empty unless Where was given.
            string sqlFormat = StringResources.GetString(7186973) + userCondition
                + StringResources.GetString(7188479) + yutj
                + StringResources.GetString(7189675) + userCondition
                + StringResources.GetString(4581804) + userCondition
                + StringResources.GetString(7190859) + yutjqx
                + StringResources.GetString(7191901);
            string querySql = string.Format(sqlFormat, EscapeSqlLiteral(back.MonthDate), EscapeSqlLiteral(back.YearTaDate), RowID, gysqc, goodsID, goodsFullName, goodsid, strYueCaiGouJiHua);
            return DBFactory.Create().GetDBHelper(back.useID).Query(querySql).Tables[0];
        }
    }
}
