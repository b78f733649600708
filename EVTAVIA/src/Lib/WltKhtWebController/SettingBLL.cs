using System;
using System.Data;
using EVTAVIA.Controllers;

namespace WltKhtWebController
{
    public class SettingBLL
    {
        private readonly WebUser user;

        public SettingBLL(WebUser user)
        {
            this.user = user;
        }

        /// <summary>The software list of an edition: its query is not in this repository.</summary>
        public DataTable GetSoftwareStore(string editionName, string columns)
        {
            throw new NotSupportedException("SettingBLL.GetSoftwareStore: the software-store query is not in this repository");
        }
    }
}
