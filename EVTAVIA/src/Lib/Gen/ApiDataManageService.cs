/*
 * Holds five static agent-name members: three return a DataTable and two return an int. Each one
 * throws the exception that Lacking.Of builds from its qualified name on every call. No argument
 * is read, including the connection text. Callers therefore get that exception, never an empty
 * table or a zero count.
 */
using System;
using System.Data;

namespace EVTAVIA.Controllers
{
    public static class ApiDataManageService
    {
        public static DataTable ApiDataManage_GetRecordsByAgentName(string v, string dBConnection)
        {
            throw Lacking.Of("ApiDataManageService.ApiDataManage_GetRecordsByAgentName");
        }

        public static DataTable ApiDataManage_GetCheckInPersonByAgentName(string v, string dBConnection)
        {
            throw Lacking.Of("ApiDataManageService.ApiDataManage_GetCheckInPersonByAgentName");
        }

        public static DataTable ApiDataManage_GetBlacklistByAgentName(string v, string dBConnection)
        {
            throw Lacking.Of("ApiDataManageService.ApiDataManage_GetBlacklistByAgentName");
        }

        public static int ApiDataManage_UpdateRecordsByAgentName(string v1, string v2, string v3, string autoCheckInSetting, string dBConnection)
        {
            throw Lacking.Of("ApiDataManageService.ApiDataManage_UpdateRecordsByAgentName");
        }

        public static int ApiDataManage_DeleteRecordsByAgentName(string v1, string v2, string v3, string dBConnection)
        {
            throw Lacking.Of("ApiDataManageService.ApiDataManage_DeleteRecordsByAgentName");
        }
    }
}
