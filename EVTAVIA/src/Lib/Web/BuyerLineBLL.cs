using System;
using System.Data;

namespace EVTAVIA.Controllers
{
    public class BuyerLineBLL
    {
        private readonly WebUser user;

        public BuyerLineBLL(WebUser user)
        {
            this.user = user;
        }

        /// <summary>The customers of the lines that match: the query is not in this repository.</summary>
        public DataTable GetBTypeByLineList(string where, int userId)
        {
            throw new NotSupportedException("BuyerLineBLL.GetBTypeByLineList: the line-customer query is not in this repository");
        }
    }
}
