using System;
using System.Data;

namespace EVTAVIA.Controllers
{
    /// <summary>Customer levels (member grades): their queries are not in this repository.</summary>
    public static class businessLogic
    {
        public static DataTable GetBTypeLeveal(string dbName, int pageSize, int page, string parentId, out int total)
        {
            throw NotHeld("GetBTypeLeveal");
        }

        public static object AddBtypeLevel(string dbName, string parentTypeId, string fullName, string userCode, string comment)
        {
            throw NotHeld("AddBtypeLevel");
        }

        public static object EditeBtypeLevel(string dbName, string typeId, string fullName, string userCode, string comment)
        {
            throw NotHeld("EditeBtypeLevel");
        }

        public static object BackBtypeLevel(string dbName, string parentId)
        {
            throw NotHeld("BackBtypeLevel");
        }

        public static bool getBType_IfHaveBLeveal_clientID(string clientId, string typeId)
        {
            throw NotHeld("getBType_IfHaveBLeveal_clientID");
        }

        private static Exception NotHeld(string name)
        {
            return new NotSupportedException("businessLogic." + name + ": the customer-level query is not in this repository");
        }
    }
}
