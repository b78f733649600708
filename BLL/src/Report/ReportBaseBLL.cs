using BLL.Interface;
using Model.JsonClass;
using RALMEVEL.HashObject;

namespace BLL.Report
{
    /// <summary>The organisation-wide stock report of a product (all stores of the company).</summary>
    public static class ReportBaseBLL
    {
        public static HashObject GetOrgPTypeStockQty(HeaderData header, GetPTypeStockQtyObject model)
        {
            model.Header = header;
            return BaseInterfaceBLL.Reply(BaseInterfaceBLL.PhoneOf(model).GetOrgPTypeStockQty(model));
        }
    }
}
