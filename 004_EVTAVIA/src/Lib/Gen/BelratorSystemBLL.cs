using System;

namespace EVTAVIA.Controllers
{
    public static class BelratorSystemBLL
    {
        public static bool AddPtypeGroup(string userAccount, string ptypeCode, string ptypeName, string v)
        {
            return AddPtypeGroup(userAccount, ptypeCode, ptypeName, "", v);
        }

        public static bool AddPtypeGroup(string userAccount, string ptypeCode, string ptypeName, string comment, string v)
        {
            return Editions.Web().AddPtypeGroup(ptypeCode, ptypeName, comment, v);
        }

        public static bool EditPtypeGroup(string userAccount, string ptypeId, string ptypeCode, string ptypeName, string v)
        {
            return EditPtypeGroup(userAccount, ptypeId, ptypeCode, ptypeName, "", v);
        }

        public static bool EditPtypeGroup(string userAccount, string ptypeId, string ptypeCode, string ptypeName, string comment, string v)
        {
            return Editions.Web().EditPtypeGroup(ptypeId, ptypeCode, ptypeName, comment, v);
        }

        public static bool DelPtypeGroup(string userAccount, string ptypeId, string v)
        {
            return Editions.Web().DelPtypeGroup(ptypeId, v);
        }

        public static bool AddPtypeGroupSet(string userAccount, string ptypeid, string commodityBtypeid, string v)
        {
            return Editions.Web().AddPtypeGroupSet(ptypeid, commodityBtypeid, v);
        }

        public static bool DelPtypeGroupSet(string userAccount, string ptypeId, string typeid, string v)
        {
            return Editions.Web().DelPtypeGroupSet(ptypeId, typeid, v);
        }
    }
}
