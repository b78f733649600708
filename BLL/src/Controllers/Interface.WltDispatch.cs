using System;

namespace BLL.Interface
{
    public static class WltDispatch
    {
        /// <summary>
        /// The parameters of the ERP's car-load map summary procedures (P_WH_CarLoadMapBtype*Summary): nothing shows
        /// their names. The editions' GetCarLoadMapBtype*Summary compute the rows themselves, for a DispatchBillType the action has not.
        /// </summary>
        public static object GetCarLoadMapBtypeSummarySql(string beginDate, string endDate, string lodeIds, string ktypeIds, string status, string table = null)
        {
            throw new NotSupportedException("WltDispatch.GetCarLoadMapBtypeSummarySql: the car-load map summary procedure's parameters are not in this repository");
        }
    }
}
