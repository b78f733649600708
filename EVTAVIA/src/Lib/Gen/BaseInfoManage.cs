/*
 * Removes customers from a promotion bill by passing its arguments through to
 * Editions.Web().DelPromoBtypeByID.
 */
using System;

namespace EVTAVIA.Controllers
{
    public class BaseInfoManage
    {
        /// <summary>
        /// userInfo is ignored, because Editions.Web() chooses the edition without it.
        /// </summary>
        public BaseInfoManage(WebUser userInfo)
        {
        }

        /// <summary>Takes customers off a promotion bill (edition DelPromoBtypeByID).</summary>
        public bool DelPromoBtype(string btypeid, string billnumberid, string dbName, string billType, string cSName)
        {
            return Editions.Web().DelPromoBtypeByID(btypeid, billnumberid, dbName, billType, cSName);
        }
    }
}
