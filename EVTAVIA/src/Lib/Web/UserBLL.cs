using System;
using System.Data;

namespace EVTAVIA.Controllers
{
    public class UserBLL
    {
        private readonly string dbName;

        public UserBLL(string dbName)
        {
            this.dbName = dbName;
        }

        /// <summary>The users that match the condition: the users query is not in this repository.</summary>
        public DataSet GetList(string where)
        {
            throw new NotSupportedException("UserBLL.GetList: the users query is not in this repository");
        }
    }
}
