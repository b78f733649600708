using System;
using System.Web.Mvc;
using Model.dto;

namespace EVTAVIA.Controllers
{
    public partial class RalmevelKhtWebController
    {
        /// <summary>Saves the WeChat settings in the ordering service's own store: that store is not in this repository.</summary>
        private KhtResultCode SaveSetWechatConfig(Controller controller, SaveSetWechatConfigModel data)
        {
            throw new NotSupportedException("SaveSetWechatConfig: the store of the ordering service's WeChat settings is not in this repository");
        }

        private KhtResultCode SaveSetWechatConfig(Controller controller, string settingName, string appId, string appSecret, string code, string remark)
        {
            throw new NotSupportedException("SaveSetWechatConfig: the store of the ordering service's WeChat settings is not in this repository");
        }
    }
}
