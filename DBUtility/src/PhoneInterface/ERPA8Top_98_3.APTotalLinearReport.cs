/*
 * Builds and runs two order report queries on the database that DBHelperFactory picks by the
 * request's AID. The first is a call to the Get_BTypeApportionReport procedure, assembled from
 * request filters. The second is a per-agency count of confirmed orders. Request strings are
 * mostly escaped by doubling single quotes before they are spliced into the SQL text.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using Model.JsonClass;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace DBUtility.PhoneInterface
{
    internal partial class ERPA8Top_98_3 : BasePhoneInterface
    {
        /// <summary>
        /// Also writes NotConfirmOrder and SelectSQL back onto model.rows, and returns only the
        /// first result table of the procedure.
        /// </summary>
        public override DataTable GetBTypeAPTotalLinerReport(GetBTypeAPTotalLinearReportRootObject model)
        {
            string sql = string.Empty;
            string sqlMin = "";
            string sqlMax = "";
            string halfWhere = " sop_qty!=0  and AID=";

            string orderSelect = string.Empty;
            // orderPerson, RptType and odSopState must be non-null because instance Equals is
            // called on them, and so must OrderType when orderPerson is not "tb_driver". Example:
            // orderPerson "A" with OrderType "CarPhone" gives NotConfirmOrder "tb_ConfirmOrderA"
            // and SelectSQL "TotalConfirmOrder".
            if (model.rows.orderPerson.Equals("tb_driver"))
            {
                model.rows.NotConfirmOrder = "tb_driver";
                model.rows.SelectSQL = "NotConfirmOrder";
            }
            else
            {
                model.rows.NotConfirmOrder = string.Concat("tb_ConfirmOrder", model.rows.orderPerson);
                if (model.rows.OrderType.Equals("CarPhone"))
                {
                    model.rows.SelectSQL = "TotalConfirmOrder";
                }
                else
                {
                    model.rows.SelectSQL = "NotConfirmOrder";
                }
            }

            if (!string.IsNullOrEmpty(model.rows.comodityCode))
            {
                // Quotes are doubled here for the SQL fragment, and doubled again when orderSelect
                // is placed inside the quoted procedure argument below.
                orderSelect = string.Concat(orderSelect, " and BillType='", model.rows.comodityCode.Replace("'", "''"), "'");

            }
            // halfWhere ends in "AID=" at this point and is continued by whatever SelectTradeType
            // returns for the TC_BillType column.
            halfWhere = string.Concat(halfWhere, this.SelectTradeType("TC_BillType", model.rows.billType));
            if (!model.rows.RptType.Equals(""))
            {
                string[] sp = new string[8];
                sp[0] = halfWhere;
                sp[1] = " and odOrderTime>='";
                string rptType = model.rows.RptType.Replace("'", "''");
                sp[2] = rptType;
                sp[3] = " and odSopState=";
                sp[4] = rptType;
                sp[5] = " and odCommodityCode='";
                sp[6] = rptType;
                sp[7] = " and odOrderTime<='";
                halfWhere = string.Concat(sp);
            }

            // Only "1", "2" or "3" adds a state filter; any other value leaves the order state
            // unfiltered.
            if (model.rows.odSopState.Equals("1"))
            {
                orderSelect = string.Concat(orderSelect, " and odSopState=1");
            }
            else if (model.rows.odSopState.Equals("2"))
            {
                orderSelect = string.Concat(orderSelect, " and odSopState=2");
            }
            else if (model.rows.odSopState.Equals("3"))
            {
                orderSelect = string.Concat(orderSelect, " and odSopState=3");
            }

            // The MAX condition fills the first quoted slot after the three format items, and the
            // MIN condition fills the second.
            sqlMin = string.Concat(sqlMin, this.GetDateCondition(model.rows.AID, "MIN", " and odOrderTime>='", model.rows.dateType));
            sqlMax = string.Concat(sqlMax, this.GetDateCondition(model.rows.AID, "MAX", " and odOrderTime<='", model.rows.dateType));

            string[] gbq = new string[7];
            gbq[0] = "[Get_BTypeApportionReport] '{0}','{1}','{2}','";
            gbq[1] = sqlMax;
            gbq[2] = "','";
            gbq[3] = sqlMin;
            gbq[4] = "','";
            gbq[5] = model.rows.orderPerson.Replace("'", "''");
            gbq[6] = (model.rows.OrderType ?? "").Replace("'", "''");
            // The joined template is itself the format string, so {0}, {1} and {2} take the
            // escaped commodity code, halfWhere and orderSelect. A null comodityCode or OrderType
            // counts as empty here.
            sql = string.Format(string.Concat(gbq), (model.rows.comodityCode ?? "").Replace("'", "''"), halfWhere, orderSelect.Replace("'", "''"));

            return DBHelperFactory.Create().GetHelper(model.rows.AID).Query(sql).Tables[0];
        }

        public override DataTable GetGoodsNumber(GetGoodsNumberRootObject back)
        {
            DataTable table = new DataTable();
            string sql = "";
            StringBuilder sqlWhere = new StringBuilder();
            // agencyID must not be null, and a blank value skips the filter; "3, 7" becomes am_ID
            // in ('3','7').
            if (back.agencyID.ToString().Trim() != "")
            {
                sql = String.Concat(sql, " and base_agency.am_ID in (", QuoteList(back.agencyID.ToString()), ")");
            }
            if (back.comodityCode.ToString().Trim() != "")
            {
                sql = String.Concat(sql, " and odCommodityCode='", back.comodityCode.Replace("'", "''"), "'");

            }
            if (!string.IsNullOrEmpty(back.isTest))
            {
                sql = String.Concat(sql, " and BillType='", back.isTest.Replace("'", "''"), "'");
            }
            sqlWhere.Append("select base_agency.am_ID,am_Name,COUNT(0) as total from tb_ConfirmOrder INNER join base_agency on base_agency.am_ID=tb_ConfirmOrder.odSopAID where odSopState=4");
            sqlWhere.Append(" and odBaoqian>1");
            sqlWhere.Append(" and odByAID =6");
            sqlWhere.Append(" and odSopAID>0");
            sqlWhere.Append(" and (TC_BillType='VEHICLE_CODE' OR TC_BillType='BUSINESSUHF_CODE' OR TC_BillType='BUSINESSVHF_CODE')");
            // Keeps orders dated from 30 whole days ago through today; a future odOrderTime gives
            // a negative difference and is left out.
            sqlWhere.Append(" and DATEDIFF(d,odOrderTime,GETDATE())>=0");
            sqlWhere.Append(" and DATEDIFF(d,odOrderTime,GETDATE())<=30");
            // Unless the first nrValue in tb_NORMAL_CODE is "CarPhone", every bill type listed in
            // that table is excluded from the count.
            if (DBHelperFactory.Create().GetHelper(back.AID).GetSingle("select top 1 nrValue from tb_NORMAL_CODE", Holders.IntConstants.Get(253432)) != "CarPhone")
            {
                sqlWhere.Append(" and isnull((select 1 from tb_NORMAL_CODE where nrValue = TC_BillType),0)=0");
            }
            sqlWhere.Append(" and Picture5 is null");
            // The optional filters collected in sql join the same WHERE clause here, ahead of
            // GROUP BY.
            sqlWhere.Append(" AND AID=6" + sql);
            sqlWhere.Append(" and odIsMaster=100291");
            sqlWhere.Append(" and odSopState !=7");
            sqlWhere.Append(" GROUP BY base_agency.am_ID,am_Name");
            return DBHelperFactory.Create().GetHelper(back.AID).Fill(sqlWhere.ToString(), table);
        }

        /// <summary>
        /// Trims each comma-separated item, doubles its quotes and wraps it in quotes, so "1, o'k"
        /// becomes '1','o''k'.
        /// </summary>
        private static string QuoteList(string list)
        {
            return string.Join(",", list.Split(',').Select(v => "'" + v.Trim().Replace("'", "''") + "'"));
        }
    }
}
