/*
 * Forwards stock and account report requests to the edition class that PhoneOf picks for the
 * request model, and wraps each result in the standard reply through Reply. The paged reports pass
 * the page size NewPageSize and one less than what GetPageIndex returns, so an index of 3 reaches
 * the edition class as 2. Three reports also get a quantity total and an amount total back through
 * ref strings. These are set on the reply under SumQty and SumTotal once Reply has built it.
 */
using DBUtility.PhoneInterface;
using RALMEVEL.HashObject;
using Model.JsonClass;
using System;

namespace BLL.Interface
{
    /// <summary>
    /// The web service calls of GetStockReport: each request goes to the edition class of the account set (BaseInterfaceBLL.PhoneOf), whose member of the same name does the work; list results come back in the standard reply (BaseInterfaceBLL.Reply).
    /// </summary>
    public class GetStockReport : BaseInterfaceBLL
    {
        public HashObject GetStockKWTypeAreaReport(GetStockKWTypeAreaReport dal_model)
        {
            string sumQty = "", sumTotal = "";
            // Both totals start as empty strings, so if the edition class leaves them unset, the
            // reply still carries SumQty and SumTotal holding empty strings.
            HashObject reply = Reply(PhoneOf(dal_model).GetStockKWTypeAreaReport(dal_model, NewPageSize, GetPageIndex(dal_model) - 1, ref sumQty, ref sumTotal));
            reply["SumQty"] = sumQty;
            reply["SumTotal"] = sumTotal;
            return reply;
        }

        public HashObject GetBTypeAPARTotal(GetBTypeAPARTotalObject model)
        {
            return Reply(PhoneOf(model).GetBTypeAPARTotal(model, ""));
        }

        public HashObject GetPTypeStockCargoQty(GetPTypeStockCargoQtyObject model)
        {
            return Reply(PhoneOf(model).GetPTypeStockCargoQty(model));
        }




        public HashObject GetStockCargoAreaReport(GetStockCargoAreaReportObject get)
        {
            string sumQty = "", sumTotal = "";
            HashObject reply = Reply(PhoneOf(get).GetStockCargoAreaReport(get, NewPageSize, GetPageIndex(get) - 1, ref sumQty, ref sumTotal));
            reply["SumQty"] = sumQty;
            reply["SumTotal"] = sumTotal;
            return reply;
        }

        public HashObject GetCargoPTypeReport(GetCargoPTypeReportObject get)
        {
            string sumQty = "", sumTotal = "";
            HashObject reply = Reply(PhoneOf(get).GetCargoPTypeReport(get, NewPageSize, GetPageIndex(get) - 1, ref sumQty, ref sumTotal));
            reply["SumQty"] = sumQty;
            reply["SumTotal"] = sumTotal;
            return reply;
        }

        public HashObject GetInventoryWarnReport(GetInventoryWarnReportObject get)
        {
            // This report uses the same paging as the others but returns no totals, so no SumQty
            // or SumTotal is set on its reply.
            return Reply(PhoneOf(get).GetInventoryWarnReport(get, NewPageSize, GetPageIndex(get) - 1));
        }

    }
}
