using BLL.Interface;
using DBUtility.PhoneInterface;
using Model.JsonClass;
using RALMEVEL.HashObject;

namespace BLL.Report
{
    /// <summary>
    /// The stock, sale and receivable reports of the phone app: each builds the report request from
    /// the header and body the app sent and hands it to the edition class of the installation.
    /// </summary>
    public static class ReportBLL
    {
        public static HashObject GetStockARTotalReport(HeaderData header, ReportBodyData body, string billType, string groupTypeList, string filterDate)
        {
            GetStockARTotalReport model = new GetStockARTotalReport { Header = header, Body = body, BillType = billType, GroupTypeList = groupTypeList, FilterDate = filterDate };
            // The request names no branch, warehouse or login: every branch and warehouse.
            return BaseInterfaceBLL.Reply(BaseInterfaceBLL.PhoneOf(model).GetStockARTotalReport(BaseInterfaceBLL.DbNameOf(model), "", "", ""));
        }

        public static HashObject GetSaleTotalReport(HeaderData header, GetStockARTotalReport model)
        {
            model.Header = header;
            return BaseInterfaceBLL.Reply(BaseInterfaceBLL.PhoneOf(model).GetSaleTotalReport(model));
        }

        /// <summary>The stock status, with the reference price the report is valued at.</summary>
        public static HashObject GetStockReport(HeaderData header, ReportBodyData body)
        {
            GetStockReportRootObject model = new GetStockReportRootObject { Header = header, Body = body };
            string priceType = "", priceName = "";
            HashObject reply = BaseInterfaceBLL.Reply(BaseInterfaceBLL.PhoneOf(model).GetStockReport(model, ref priceType, ref priceName));
            reply["ReferencePriceType"] = priceType;
            reply["ReferencePriceName"] = priceName;
            return reply;
        }

        /// <summary>The stock by age (<paramref name="targetValue"/>: the target storage or on-sale age in days).</summary>
        public static HashObject GetStockLinearReport(HeaderData header, ReportBodyData body, string ageType, string wTypeIDList, string nIDList, string brandIDList, string pTypeIDList, string areaIDList, int targetValue, string reportTypes)
        {
            GetStockReportRootObject model = new GetStockReportRootObject { Header = header, Body = body, AgeType = ageType, WTypeIDList = wTypeIDList, NIDList = nIDList, BrandIDList = brandIDList, PTypeIDList = pTypeIDList, AreaIDList = areaIDList, ReportTypes = reportTypes };
            return BaseInterfaceBLL.Reply(BaseInterfaceBLL.PhoneOf(model).GetStockLinearReport(model, targetValue));
        }

        /// <summary>The stock movements, with the balance before the period.</summary>
        public static HashObject GetStockDetailReport(HeaderData header, ReportBodyData body)
        {
            GetStockDetailReportRootObject model = new GetStockDetailReportRootObject { Header = header, Body = body };
            string beforeData = "";
            HashObject reply = BaseInterfaceBLL.Reply(BaseInterfaceBLL.PhoneOf(model).GetStockDetailReport(model, ref beforeData));
            reply["BeforeData"] = beforeData;
            return reply;
        }

        public static HashObject GetStockCargoReport(HeaderData header, ReportBodyData body, string wTypeIDList, string brandIDList, string nIDList, string pTypeIDList, string reportTypes)
        {
            GetStockAreaReportRootObject model = new GetStockAreaReportRootObject { Header = header, Body = body, WTypeIDList = wTypeIDList, BrandIDList = brandIDList, NIDList = nIDList, PTypeIDList = pTypeIDList, ReportTypes = reportTypes };
            // The warehouses (KType) of the request; it names no login or cargo space.
            return BaseInterfaceBLL.Reply(BaseInterfaceBLL.PhoneOf(model).GetStockCargoReport(BaseInterfaceBLL.DbNameOf(model), wTypeIDList ?? "", "", ""));
        }

        /// <summary>The stock by area and cargo space, with the total in the auxiliary unit.</summary>
        public static HashObject GetStockAreaReport(HeaderData header, ReportBodyData body, string wTypeIDList, string brandIDList, string nIDList, string pTypeIDList, string areaIDList, string cargoIDList, string reportTypes)
        {
            GetStockAreaReportRootObject model = new GetStockAreaReportRootObject { Header = header, Body = body, WTypeIDList = wTypeIDList, BrandIDList = brandIDList, NIDList = nIDList, PTypeIDList = pTypeIDList, AreaIDList = areaIDList, CargoIDList = cargoIDList, ReportTypes = reportTypes };
            string sumAuxUnitQty = "";
            HashObject reply = BaseInterfaceBLL.Reply(BaseInterfaceBLL.PhoneOf(model).GetStockAreaReport(model, ref sumAuxUnitQty));
            reply["SumAuxUnitQty"] = sumAuxUnitQty;
            return reply;
        }

        public static HashObject GetPTypeStockQty(HeaderData header, GetPTypeStockQtyObject model)
        {
            model.Header = header;
            return BaseInterfaceBLL.Reply(BaseInterfaceBLL.PhoneOf(model).GetPTypeStockQty(model));
        }

        /// <summary>The virtual stock, with its quantity and amount totals.</summary>
        public static HashObject GetXNStockReport(HeaderData header, GetXNStockReportRootObject model)
        {
            model.Header = header;
            string sumQty = "", sumTotal = "";
            HashObject reply = BaseInterfaceBLL.Reply(BaseInterfaceBLL.PhoneOf(model).GetXNStockReport(model, ref sumQty, ref sumTotal));
            reply["SumQty"] = sumQty;
            reply["SumTotal"] = sumTotal;
            return reply;
        }

        public static HashObject GetXNStockAreaReport(HeaderData header, GetPTypeStockQtyObject model)
        {
            model.Header = header;
            return BaseInterfaceBLL.Reply(BaseInterfaceBLL.PhoneOf(model).GetXNStockAreaReport(model));
        }

        /// <summary>The customer visit counts of the departments and users between two dates.</summary>
        public static HashObject BaiFangCount(HeaderData header, string beginDate, string endDate, string departMentIDList, string el_UserIDList)
        {
            return BaseInterfaceBLL.Reply(BaseInterfaceBLL.PhoneOf(header).BaiFangCount(header, beginDate, endDate, departMentIDList, el_UserIDList));
        }

        public static HashObject GetBTypeAPTotalReport(HeaderData hd, GetBTypeAPTotalReportRootObject model)
        {
            model.Header = hd;
            return BaseInterfaceBLL.Reply(BaseInterfaceBLL.PhoneOf(model).GetBTypeAPTotalReport(model));
        }
    }
}
