/*
 * Pages the rows returned by the stored procedure proc_ERPA8_RefHouseStock on the ERPA8
 * connection, and also turns numeric price-type codes into Chinese display labels.
 * GetStockCargoAreaReport builds a single procedure call from the request. It runs that call first
 * inside a sum query, which fills the SumQty and SumTotal outputs from StockQty and PriceTotal. It
 * then runs the call again inside a filtering select, which ERPA8SqlHelper executes with paging
 * options.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using Model;
using Maticsoft.DBUtility;

namespace DBUtility.PhoneInterface
{
    partial class ERPA8Top_98_3 : BasePhoneInterface
    {
        /// <summary>
        /// The codes are not in numeric order: "17" and "18" sit between "5" and "6". Any other
        /// value, including null, falls to the default and yields "未知价格". The parameter itself is
        /// reused to hold the result.
        /// </summary>
        private string GetPriceType(string pricetype)
        {
            switch (pricetype)
            {
                case "0":
                    pricetype = "零售价";
                    break;
                case "1":
                    pricetype = "会员价";
                    break;
                case "2":
                    pricetype = "批发价";
                    break;
                case "3":
                    pricetype = "统一售价";
                    break;
                case "4":
                    pricetype = "零售价1";
                    break;
                case "5":
                    pricetype = "零售价2";
                    break;
                case "17":
                    pricetype = "零售价3";
                    break;
                case "18":
                    pricetype = "零售价4";
                    break;
                case "6":
                    pricetype = "零售价5";
                    break;
                case "7":
                    pricetype = "大客户价";
                    break;
                case "8":
                    pricetype = "发展商价";
                    break;
                case "9":
                    pricetype = "工程商价";
                    break;
                case "10":
                    pricetype = "进价";
                    break;
                case "11":
                    pricetype = "分销一类";
                    break;
                case "12":
                    pricetype = "分销二类";
                    break;
                case "13":
                    pricetype = "分销三类";
                    break;
                case "14":
                    pricetype = "分销四类";
                    break;
                case "15":
                    pricetype = "分销五类";
                    break;
                case "16":
                    pricetype = "集团采购价";
                    break;
                default:
                    pricetype = "未知价格";
                    break;
            }

            return pricetype;
        }

        /// <summary>
        /// back.Unit is rewritten in place into a SQL fragment, so the caller's object holds that
        /// fragment after the call.
        /// </summary>
        public override DataTable GetStockCargoAreaReport(Model.JsonClass.GetStockCargoAreaReportObject back, int pageSize, int pageIndex, ref string SumQty, ref string SumTotal)
        {
            string refSelectType = "";
            if (string.IsNullOrEmpty(back.StockCargoAreaSerNo))
            {
                if (back.BeginValue == "0")
                {
                    refSelectType = @" Inv_No=''  ";
                }
                if (back.BeginValue == "1")
                {
                    refSelectType = @" Inv_No<>''" ;
                }
            }
            // A non-empty ProductSerNo replaces any earlier filter with the "and"-prefixed form.
            // BeginValue values other than "0" and "1" leave the earlier value unchanged.
            if (!string.IsNullOrEmpty(back.ProductSerNo))
            {
                if (back.BeginValue == "0")
                {
                    refSelectType = @" and Inv_No='' ";
                }
                if (back.BeginValue == "1")
                {
                    refSelectType = @"  and Inv_No<>'' ";
                }
            }
            if (string.IsNullOrEmpty(back.Unit))
            {
                back.Unit = "";
            }
            else
            {
                // Single quotes are stripped from the unit itself. The whole fragment then has its
                // quotes doubled when selqry is built, so it survives as one quoted procedure
                // argument: "PCS" becomes ' and a.Unit=''PCS'' '.
                back.Unit = string.Format(" and a.Unit='{0}' ", back.Unit.Replace("'", ""));
            }
            string selqry = string.Format(@"exec proc_ERPA8_RefHouseStock '','{0}','{1}','{2}'", (back.ProductSerNo ?? "").Replace("'", "''"), (back.BarCode ?? "").Replace("'", "''"), back.Unit.Replace("'", "''"));
            string sumqry = string.Format(@" select sum(StockQty) as StockQty,sum(PriceTotal) as PriceTotal from ");
            // This Format has no arguments, so it only turns the doubled braces into single ones.
            // The result is a template with {0} and {1} that the later Format fills.
            string strCount = string.Format(@" select * from ({{0}}) as A where 1=1 {{1}} ");
            sumqry += selqry;
            // Both outputs stay "0" when the sum query returns no row. A NULL sum arrives as
            // DBNull, and ToString turns it into an empty string.
            SumQty = "0";
            SumTotal = "0";
            // The totals come from the procedure output without refSelectType, so the Inv_No
            // filter does not narrow them.
            DataTable dtsum = ERPA8SqlHelper.ExecuteDataTable(BaseInfo.P_Sys_ERPA8_Conn, sumqry, CommandType.Text);
            if (dtsum.Rows.Count > 0)
            {
                SumQty = dtsum.Rows[0]["StockQty"].ToString();
                SumTotal = dtsum.Rows[0]["PriceTotal"].ToString();
            }

            // Example with ProductSerNo "P1" and BeginValue "1": " select * from (exec
            // proc_ERPA8_RefHouseStock '','P1','','') as A where 1=1   and Inv_No<>''  ".
            strCount = string.Format(strCount, selqry, refSelectType);

            // Paging is handed to ERPA8SqlHelper as named options rather than written into the SQL
            // text.
            Dictionary<string, object> pars = new Dictionary<string, object>();
            pars.Add("IsReturnPages", true);
            pars.Add("PageIndex", pageIndex);
            pars.Add("PageSize", pageSize);
            return ERPA8SqlHelper.ExecuteDataTable(BaseInfo.P_Sys_ERPA8_Conn, strCount, CommandType.Text, pars);
        }
    }
}
