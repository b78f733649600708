/*
 * Produces the A-type total report and its detail report for phone clients. Each method builds a
 * phone interface from the request's phone info and loads the full table through
 * PhoneInterfaceDAL. It then cuts one page from that table with GetDatasTable and passes the page
 * through DataTableHelper.ComputeDataTable. The totals are computed over the whole unpaged table,
 * so they stay the same on every page.
 */
using System.Data;
using RALMEVEL.HashObject;
using Model.JsonClass;
using DBUtility;
using Newtonsoft.Json;
using DBUtility.PhoneInterface;

namespace BLL.Interface
{
    public class GetATypeTotalReport : BaseInterfaceBLL
    {
        public GetATypeTotalReport()
        {
        }

        public HashObjectList GetList(GetATypeTotalReportRootObject model)
        {
            BasePhoneInterface phoneInterface = CreatePhoneInterface.CreatePHone(ToBasePhone(model.PhoneInfo));
            DataTable dt = PhoneInterfaceDAL.GetATypeTotalReport(phoneInterface, model);
            // The request's PageIndex counts from 1, while GetDatasTable takes a zero-based page,
            // so page 1 becomes 0.
            DataTable totalQtyDT = GetDatasTable(this, dt, model.BaseInfo.PageIndex - 1);
            totalQtyDT = DataTableHelper.ComputeDataTable(DBServer.GetReadTableName(Category.ReportFormType.Field.FS_ATotalReport), totalQtyDT, Category.ReportFormType.Field.FNumber);
            HashObjectList listRes = new HashObjectList();

            HashObject resHashObject = new HashObject();
            resHashObject.Add(Category.Res.source, totalQtyDT);
            // Compute with an empty filter evaluates the expression named by aTotalIManage across
            // every row of dt, not just the current page.
            resHashObject.Add(Category.ReportFormType.Field.aTotalIManage, dt.Compute(Category.ReportFormType.Field.aTotalIManage, string.Empty).ToString());
            listRes.Add(resHashObject);
            return listRes;
        }

        public HashObjectList GetDetailList(GetATypeTotalDetailReportRootObject model)
        {
            HashObjectList list = new HashObjectList();
            HashObject hash = new HashObject();
            BasePhoneInterface phoneInterface = CreatePhoneInterface.CreatePHone(ToBasePhone(model.PhoneInfo));
            DataTable dt = PhoneInterfaceDAL.GetATypeTotalDetailReport(phoneInterface, model);
            DataTable totalQtyDT = GetDatasTable(this, dt, model.BaseInfo.PageIndex - 1);
            totalQtyDT = DataTableHelper.ComputeDataTable(DBServer.GetReadTableName(Category.ReportFormType.Field.FS_ATotalReport), totalQtyDT, Category.ReportFormType.Field.FNumber);
            // The quantity and amount totals use column expressions prefixed with
            // PhoneInterfaceDAL.T_ST_StockValueMonthly. Both are taken over all rows of dt.
            hash.Add(Category.ReportFormType.Field.FQty, dt.Compute(PhoneInterfaceDAL.T_ST_StockValueMonthly + Category.ReportFormType.Field.FQty, string.Empty).ToString());
            hash.Add(Category.ReportFormType.Field.TotalSum, dt.Compute(PhoneInterfaceDAL.T_ST_StockValueMonthly + Category.ReportFormType.Field.TotalSum, string.Empty).ToString());
            hash.Add(Category.Res.source, totalQtyDT);
            list.Add(hash);
            return list;
        }
    }
}
