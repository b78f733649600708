/*
 * Three order and report queries and an identifier-escaping helper. GetSaleDetailReport picks a
 * closing fragment by bill type, gathers six permission fragments and the filter conditions, and
 * formats them into one query. IsAudit sums quantities of audited bills for a bill type and tells
 * whether any exist. GetOrderCallBodyList picks one of three lookup templates by typeflag. IsAudit
 * runs on the shared ADODB connection after f_GetSql rewrites the text; the others use the web SQL
 * helper.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using DBUtility;

namespace DBUtility.PhoneInterface
{
    partial class ERPA8Top_98_3 : BasePhoneInterface
    {
        #region 上报明细

        /// <summary>
        /// 上报明细
        /// </summary>
        /// <param name="m"></param>
        /// <returns></returns>
        public override DataTable GetSaleDetailReport(Model.JsonClass.GetSaleDetailReportRootObject m)
        {

            string Updatetext = string.Empty;
            string balanceamt = string.Empty;
            string finalPrice = string.Empty;
            string salebody = string.Empty;
            string saleBodyDateTimeInfo;

            string Info = m.Billtype;
            saleBodyDateTimeInfo = Info;
            // A null or unlisted Billtype falls to the default fragment, which is appended after
            // the conditions in the format argument.
            switch (saleBodyDateTimeInfo)
            {
                case "小火牛送货单":
                    finalPrice = Holders.StringResources.GetString(4754395);
                    break;
                case "非促销品领用单":
                    finalPrice = Holders.StringResources.GetString(4754494);
                    break;
                case "物料领用单":
                    finalPrice = Holders.StringResources.GetString(4754599);
                    break;
                case "返利单":
                    finalPrice = Holders.StringResources.GetString(4754702);
                    break;
                case "返利申请单":
                    finalPrice = Holders.StringResources.GetString(4754815);
                    break;
                case "现场检查表":
                    finalPrice = Holders.StringResources.GetString(4754936);
                    break;
                default:
                    finalPrice = Holders.StringResources.GetString(4755027);
                    break;
            }

            // The six GetLimitTable fragments for m.LoginID are joined in this order and become
            // part of the format template, not its argument.
            salebody += this.GetLimitTable(m.DbName, Holders.StringResources.GetString(4292255), Holders.StringResources.GetString(4751559), m.LoginID);
            salebody += this.GetLimitTable(m.DbName, Holders.StringResources.GetString(4292325), Holders.StringResources.GetString(4755124), m.LoginID);
            salebody += this.GetLimitTable(m.DbName, Holders.StringResources.GetString(4292149), Holders.StringResources.GetString(4739254), m.LoginID);
            salebody += this.GetLimitTable(m.DbName, Holders.StringResources.GetString(4292183), Holders.StringResources.GetString(4550172), m.LoginID);
            salebody += this.GetLimitTable(m.DbName, Holders.StringResources.GetString(4292291), Holders.StringResources.GetString(4745618), m.LoginID);
            salebody += this.GetLimitTable(m.DbName, Holders.StringResources.GetString(4292367), Holders.StringResources.GetString(4745643), m.LoginID);

            // balanceamt collects the conditions: the date range and btype, then the escaped SNo,
            // STypeID and ptype, then keyword matches on KtypeID and USNo.
            balanceamt = balanceamt
                + Holders.StringResources.GetString(4755149) + m.BeginDate
                + Holders.StringResources.GetString(4739372) + m.EndDate
                + Holders.StringResources.GetString(28787);
            balanceamt += Holders.StringResources.GetString(4755194) + m.btype + Holders.StringResources.GetString(396578);
            balanceamt += Holders.StringResources.GetString(4292714) + EscapeSqlText(m.SNo) + Holders.StringResources.GetString(396578);
            balanceamt += Holders.StringResources.GetString(4739417) + EscapeSqlText(m.STypeID) + Holders.StringResources.GetString(396578);
            balanceamt += Holders.StringResources.GetString(4550347) + EscapeSqlText(m.ptype) + Holders.StringResources.GetString(396578);
            balanceamt += this.GetMoreLikes(Holders.StringResources.GetString(4550172), m.KtypeID);
            balanceamt += this.GetMoreLikes(Holders.StringResources.GetString(4745643), m.USNo);
            // int.Parse throws if ReportID is null or not a whole number. Only a value equal to
            // the configured constant adds the extra condition.
            if (int.Parse(m.ReportID) == Holders.IntConstants.Get(258748))
            {
                balanceamt += Holders.StringResources.GetString(4755235);
            }

            // The template is fixed text, then salebody, then fixed text; its single placeholder
            // gets the conditions followed by the bill-type fragment.
            Updatetext = string.Format(Holders.StringResources.GetString(4755326) + salebody + Holders.StringResources.GetString(4757486), balanceamt + finalPrice);

            return Holders.DtHelper.GetWebSQLHelper(m.DbName).Query(Updatetext).Tables[Holders.IntConstants.Get(258752)];

        }
        #endregion

        /// <summary>
        /// 是否审核
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="Billtype"></param>
        /// <returns></returns>
        public override bool IsAudit(string DbName, string Billtype)
        {
            DataTable dt = new DataTable();
            // Both names are bracket-escaped to stay inside [database] and [table]. Billtype
            // prefixes the OrderBillMasterTable name, and only rows with BillState 3 or 4 and
            // IsSemanual 0 are summed.
            string Sql = string.Format(@"Select BillType=1,Sum(IsNull(SumQuantity,0)) Sumquantity,Sum(IsNull(SumAmt,0)) SumAmt from [{1}]..[{0}OrderBillMasterTable] where BillState in (3,4) and IsSemanual=0", EscapeIdentifierPart(Billtype), EscapeIdentifierPart(DbName));
            dt = ADODB.g_Connection.GetDataTable(this.f_GetSql(DbName, Sql, Billtype));

            // Returns true only when a row exists, SumQuantity is not DBNull, and it converts to
            // more than zero. If the sum is fractional, Convert.ToInt32 rounds it, so 0.4 becomes
            // 0 and the method returns false.
            if (dt.Rows.Count > 0 && dt.Rows[0]["SumQuantity"] != DBNull.Value && Convert.ToInt32(dt.Rows[0]["SumQuantity"]) > 0)
            {
                return true;

            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Doubles each closing bracket so the name cannot end the bracketed identifier early; for
        /// example, a]b becomes a]]b. Null becomes an empty name.
        /// </summary>
        private static string EscapeIdentifierPart(string name)
        {
            return (name ?? string.Empty).Replace("]", "]]");
        }

        /// <summary>
        /// 订货查询
        /// </summary>
        /// <param name="json"></param>
        /// <returns></returns>
        public override DataTable GetOrderCallBodyList(Model.JsonClass.GetOrderCallBodyList json)
        {
            DataTable dt = new DataTable();
            string Recid = "";
            // CustomerNumber is wrapped in fixed text and rewritten on the model itself. A null
            // CustomerNumber throws here before any query runs.
            json.CustomerNumber = Holders.StringResources.GetString(18361)
                + json.CustomerNumber.Replace(Holders.StringResources.GetString(18350), Holders.StringResources.GetString(64599))
                + Holders.StringResources.GetString(18361);

            string FieldGroupIdInfo = this.GetTableColumWhere(json.DbName, Holders.StringResources.GetString(4355270), Holders.StringResources.GetString(35533), Holders.StringResources.GetString(4355281), Holders.StringResources.GetString(4355308));
            // typeflag 3 uses a template with the field-group condition, and 2 uses one without
            // it. Any other value, including null, uses a third template whose second placeholder
            // gets a sale item value only when typeflag is 1, and is empty otherwise.
            if (json.typeflag == "3")
            {
                Recid = string.Format(Holders.StringResources.GetString(4776905) + FieldGroupIdInfo + Holders.StringResources.GetString(4777227), json.CustomerNumber);
            }
            else if (json.typeflag == "2")
            {
                Recid = string.Format(Holders.StringResources.GetString(4779419), json.CustomerNumber);
            }
            else
            {
                string date = "";
                if (json.typeflag == "1")
                {
                    date = this.GetSaleItemIDAndName(json.typeflag, json.DbName);
                }
                Recid = string.Format(Holders.StringResources.GetString(4782677) + FieldGroupIdInfo + Holders.StringResources.GetString(4782955), json.CustomerNumber, date);
            }

            return Holders.QueryTableFiller.Fill(
                Holders.DtHelper.GetWebSQLHelper(json.DbName),
                Holders.ObjectTextFormatter.Format(Recid),
                dt);
        }

    }
}
