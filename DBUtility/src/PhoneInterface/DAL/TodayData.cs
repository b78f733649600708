using Model.JsonClass;
using System.Data;
using System;

namespace DBUtility.PhoneInterface
{
    /// <summary>Today's figures of the phone home page, as the edition of the request works them out.</summary>
    public static class TodayData
    {
        public static DataTable TodayyData(BasePhoneInterface bpi, TodayDataaRootObject uPback)
        {
            return bpi.TodayDataa(uPback);
        }
    }
}
