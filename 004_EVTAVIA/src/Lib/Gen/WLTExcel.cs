using System;

namespace EVTAVIA.Controllers
{
    public static class WLTExcel
    {
        public static bool ImportPeriodPromoData(string gSID, string btypeID, string staDate, string endDate, string btypeids, string loginName, string userName)
        {
            throw Lacking.Of("WLTExcel.ImportPeriodPromoData");
        }
    }
}
