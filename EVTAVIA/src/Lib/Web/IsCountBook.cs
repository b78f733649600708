using System;
using System.Data;

namespace EVTAVIA.Controllers
{
    public static class IsCountBook
    {
        /// <summary>The accounts (ZHID) a user may see: the query is not in this repository.</summary>
        public static DataTable rzbmyhqx(string userId)
        {
            throw new NotSupportedException("IsCountBook.rzbmyhqx: the account query is not in this repository");
        }
    }
}
