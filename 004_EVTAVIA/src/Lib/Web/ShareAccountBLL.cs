using System;
using System.Data;

namespace EVTAVIA.Controllers
{
    public class ShareAccountBLL
    {
        private readonly string systemName;

        public ShareAccountBLL(string systemName)
        {
            this.systemName = systemName;
        }

        /// <summary>The settlement (share) records of the export: their query is not in this repository.</summary>
        public DataTable GetDataSet(string businessId, string beginDate, string endDate, string shareUser, string btypeId, string payStatus,
            ref int total, ref DataTable totals, int page, int pageSize, string dbName)
        {
            throw new NotSupportedException("ShareAccountBLL.GetDataSet: the share-account query is not in this repository");
        }
    }
}
