using System;

namespace EVTAVIA.Controllers
{
    public static class BelratorSystemBLL
    {
        public static bool AddPtypeGroup(string userAccount, string ptypeCode, string ptypeName, string v)
        {
            throw Lacking.Of("BelratorSystemBLL.AddPtypeGroup");
        }

        public static bool AddPtypeGroup(string userAccount, string ptypeCode, string ptypeName, string comment, string v)
        {
            throw Lacking.Of("BelratorSystemBLL.AddPtypeGroup");
        }

        public static bool EditPtypeGroup(string userAccount, string ptypeId, string ptypeCode, string ptypeName, string v)
        {
            throw Lacking.Of("BelratorSystemBLL.EditPtypeGroup");
        }

        public static bool EditPtypeGroup(string userAccount, string ptypeId, string ptypeCode, string ptypeName, string comment, string v)
        {
            throw Lacking.Of("BelratorSystemBLL.EditPtypeGroup");
        }

        public static bool DelPtypeGroup(string userAccount, string ptypeId, string v)
        {
            throw Lacking.Of("BelratorSystemBLL.DelPtypeGroup");
        }

        public static bool AddPtypeGroupSet(string userAccount, string ptypeid, string commodityBtypeid, string v)
        {
            throw Lacking.Of("BelratorSystemBLL.AddPtypeGroupSet");
        }

        public static bool DelPtypeGroupSet(string userAccount, string ptypeId, string typeid, string v)
        {
            throw Lacking.Of("BelratorSystemBLL.DelPtypeGroupSet");
        }
    }
}
