using System;
using System.Data;
using System.Linq;
using static Model.Web_Query;

namespace EVTAVIA.Controllers
{
    /// <summary>The bill lines that already have a dispatch task (dtBillID, first column: the dispatch detail id); Filter keeps the others.</summary>
    public class DispatchTaskState
    {
        public DataTable dtBillID { get; set; }

        public bool Filter(CheckDispatchBillInfo bill)
        {
            return dtBillID == null || !dtBillID.AsEnumerable().Any(r => string.Equals(Convert.ToString(r[0]), bill.DBD_ID, StringComparison.OrdinalIgnoreCase));
        }
    }
}
