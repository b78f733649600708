using System;
using System.Data;

namespace BLL
{
    /// <summary>The customer-manager notes (WLTManageController.44).</summary>
    public static class vt_customer_note_info
    {
        /// <summary>One page of notes: no edition class holds the notes query.</summary>
        public static DataTable GetListByPage(string queryWhere, int page, int pagesize, ref int total, string cusId, string dbName)
        {
            throw new NotSupportedException("vt_customer_note_info.GetListByPage: no edition class holds the customer-note query");
        }
    }
}
