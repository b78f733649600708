using System;

namespace EVTAVIA.Controllers
{
    public class BaseInfoManage
    {
        public BaseInfoManage(WebUser userInfo)
        {
        }

        public bool DelPromoBtype(string btypeid, string billnumberid, string dbName, string billType, string cSName)
        {
            throw Lacking.Of("BaseInfoManage.DelPromoBtype");
        }
    }
}
