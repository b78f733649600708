/*
 * Turns each stats-board request into a call on the edition object that PhoneOf picks for its
 * model, and wraps the result with Reply. Most reports also get the base class's MonthStart and
 * Today values. The instant-sum and receivable/payable totals get no dates, and the customer sales
 * top list gets only Today. The sales data report adds a second span, the same days one month
 * earlier. No state is held beyond what the base class supplies.
 */
using DBUtility.PhoneInterface;
using RALMEVEL.HashObject;
using Model.JsonClass;
using System;

namespace BLL.Interface
{
    /// <summary>
    /// The web service calls of Belrator_StatsBoardReport: each request goes to the edition class of the account set (BaseInterfaceBLL.PhoneOf), whose member of the same name does the work; list results come back in the standard reply (BaseInterfaceBLL.Reply).
    /// </summary>
    public class Belrator_StatsBoardReport : BaseInterfaceBLL
    {
        public HashObject GetStatsBoardOfETypeVisitReport(GetStatsBoardOfETypeVistReportObject dal_model)
        {
            return Reply(PhoneOf(dal_model).GetStatsBoardOfETypeVistReport(dal_model, MonthStart, Today));
        }

        public HashObject GetStatsBoardOfETypeSaleReport(GetStatsBoardOfBuyReportObject dal_model)
        {
            return Reply(PhoneOf(dal_model).GetStatsBoardOfETypeSaleReport(dal_model, MonthStart, Today));
        }



        public HashObject GetStatsBoardOfInstantSumReports(GetStatsBoardOfInstantSumReportsObject get)
        {
            // No date values are passed here, so the edition works from the request alone.
            return Reply(PhoneOf(get).GetStatsBoardOfInstantSumReports(get));
        }

        public HashObject GetStatsBoardOfBuyReport(GetStatsBoardOfBuyReportObject get)
        {
            return Reply(PhoneOf(get).GetStatsBoardOfBuyReport(get, MonthStart, Today));
        }

        public HashObject GetStatsBoardOfBuyTrendReport(GetStatsBoardOfBuyReportObject get)
        {
            // Unlike the sale trend call, this one also forwards the request's ProcType to the
            // edition.
            return Reply(PhoneOf(get).GetStatsBoardOfBuyTrendReport(get, MonthStart, Today, get.ProcType));
        }

        public HashObject GetStatsBoardOfSaleReport(GetStatsBoardOfBuyReportObject get)
        {
            return Reply(PhoneOf(get).GetStatsBoardOfSaleReport(get, MonthStart, Today));
        }

        public HashObject GetStatsBoardOfSaleTrendReport(GetStatsBoardOfBuyReportObject get)
        {
            return Reply(PhoneOf(get).GetStatsBoardOfSaleTrendReport(get, MonthStart, Today));
        }

        public HashObject GetStatsBoardOfARAPTotalReport(GetStatsBoardOfInstantSumReportsObject get)
        {
            return Reply(PhoneOf(get).GetStatsBoardOfARAPTotalReport(get));
        }

        public HashObject GetStatsBoardOfBTypeSaleTopReport(GetStatsBoardOfInstantSumReportsObject get)
        {
            // Only Today is passed, without MonthStart.
            return Reply(PhoneOf(get).GetStatsBoardOfBTypeSaleTopReport(get, Today));
        }

        public HashObject GetStatsBoardOfPTypeSaleTopReport(GetStatsBoardOfBuyReportObject get)
        {
            return Reply(PhoneOf(get).GetStatsBoardOfPTypeSaleTopReport(get, MonthStart, Today));
        }

        public HashObject GetStatsBoardOfLossCustomerReport(GetStatsBoardOfBuyReportObject get)
        {
            return Reply(PhoneOf(get).GetStatsBoardOfLossCustomerReport(get, MonthStart, Today));
        }

        public HashObject GetStatsBoardOfSaleDataReport(GetStatsBoardOfBuyReportObject get)
        {
            // compared with the same days of the month before
            DateTime lastStart = Convert.ToDateTime(MonthStart).AddMonths(-1);
            // If MonthStart is the 1st and today the 15th, the earlier span runs from the 1st to
            // the 15th of the month before. AddMonths keeps the day but clamps it to the shorter
            // month, so a 31st today becomes the 30th of a 30-day previous month. MonthStart must
            // parse as a date, or Convert.ToDateTime throws.
            return Reply(PhoneOf(get).GetStatsBoardOfSaleDataReport(get, MonthStart, Today, lastStart.ToString(DateFormat), DateTime.Today.AddMonths(-1).ToString(DateFormat)));
        }

        public HashObject GetStatsBoardOfBusinessAccountReport(GetStatsBoardOfBuyReportObject get)
        {
            return Reply(PhoneOf(get).GetStatsBoardOfBusinessAccountReport(get, MonthStart, Today));
        }

    }
}
