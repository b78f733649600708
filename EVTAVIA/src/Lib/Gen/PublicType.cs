/*
 * Menu-id helpers: getMenuid takes the controller and ReturnMenuId takes a number. Both throw what
 * Lacking.Of returns.
 */
using System;

namespace EVTAVIA.Controllers
{
    public static class PublicType
    {
        public static dynamic getMenuid(WLTManageController wLTManageController)
        {
            throw Lacking.Of("PublicType.getMenuid");
        }

        public static object ReturnMenuId(int v)
        {
            throw Lacking.Of("PublicType.ReturnMenuId");
        }
    }
}
