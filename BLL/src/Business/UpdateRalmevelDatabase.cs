using DBUtility.PhoneInterface;
using RALMEVEL.HashObject;
using Model.JsonClass;
using System;

namespace BLL.Interface
{
    /// <summary>
    /// The web service calls of UpdateRalmevelDatabase: each request goes to the edition class of the account set (BaseInterfaceBLL.PhoneOf), whose member of the same name does the work; list results come back in the standard reply (BaseInterfaceBLL.Reply).
    /// </summary>
    public class UpdateRalmevelDatabase : BaseInterfaceBLL
    {
        public HashObject GetDifDloadInfoByPType(GetDifDloadInfoByPTypeObject dal_model)
        {
            return Reply(PhoneOf(dal_model).GetDifDloadInfoByPType(dal_model));
        }

        public HashObject GetDifDloadInfoByBType(GetDifDloadInfoByBTypeObject dal_model)
        {
            return Reply(PhoneOf(dal_model).GetDifDloadInfoByBType(dal_model));
        }

        public string Method(string dBPath, string filePath, string type)
        {
            // builds the phone's offline database package from the account set
            return PhoneOf(null).UpdateRalmevelDatabase(dBPath, filePath, type);
        }

        public string Method(string tZDate, string v)
        {
            // merges the phone's changes (unzipped JSON) made since tZDate
            return PhoneOf(null).UpdateRalmevelCYDatabase(tZDate, v);
        }

    }
}
