/*
 * GetCurrentUserInfo throws the exception Lacking.Of gives instead of returning user data.
 */
using System;

namespace EVTAVIA.Controllers
{
    public static class WLTUserService
    {
        public static object GetCurrentUserInfo()
        {
            throw Lacking.Of("WLTUserService.GetCurrentUserInfo");
        }
    }
}
