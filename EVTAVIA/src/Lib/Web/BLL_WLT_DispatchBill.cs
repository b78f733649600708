using System;
using System.Data;

namespace EVTAVIA.Controllers
{
    /// <summary>The transfer (dispatch) bills of the transfer-bill settings page: their statements are not in this repository.</summary>
    public class BLL_WLT_DispatchBill
    {
        public DataTable GetDispatchImgByBillID(int billId)
        {
            throw new NotSupportedException("BLL_WLT_DispatchBill.GetDispatchImgByBillID: the transfer-bill image query is not in this repository");
        }

        public string DispatchAuto_AddBill(dynamic task)
        {
            throw new NotSupportedException("BLL_WLT_DispatchBill.DispatchAuto_AddBill: the automatic transfer statement is not in this repository");
        }
    }
}
