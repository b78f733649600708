/*
 * User configuration lookups for returns, either as one table or as a list table, each from two
 * strings; both instance methods throw the exception Lacking.Of gives.
 */
using System;
using System.Data;

namespace EVTAVIA.Controllers
{
    public class WLT_userconfigurationBLL
    {
        public DataTable GetUserConfigurationForReturn(string v1, string v2)
        {
            throw Lacking.Of("WLT_userconfigurationBLL.GetUserConfigurationForReturn");
        }

        public DataTable GetUserConfigurationListForReturn(string v1, string v2)
        {
            throw Lacking.Of("WLT_userconfigurationBLL.GetUserConfigurationListForReturn");
        }
    }
}
