using System;

namespace EVTAVIA.Controllers
{
    public static class db_common
    {
        public static int getdictionaryF6(string v1, string date, string type, string v2)
        {
            throw Lacking.Of("db_common.getdictionaryF6");
        }

        public static int getdictionaryF5(string v1, string num, string v2)
        {
            throw Lacking.Of("db_common.getdictionaryF5");
        }

        public static bool UpdateLatitudeLongitude(string v1, string v2, string ulongitude)
        {
            return Editions.Web().UpdateLatitudeLongitude(LoginTicket.Current.DbName, ulongitude);
        }
    }
}
