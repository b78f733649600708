using DBUtility.PhoneInterface;
using RALMEVEL.HashObject;
using Model.JsonClass;
using System;

namespace BLL.Interface
{
    /// <summary>
    /// The web service calls of GetSerialTrack: each request goes to the edition class of the account set (BaseInterfaceBLL.PhoneOf), whose member of the same name does the work; list results come back in the standard reply (BaseInterfaceBLL.Reply).
    /// </summary>
    public class GetSerialTrack : BaseInterfaceBLL
    {
        public HashObject BillBodyGetPTypeSerial(BillBodyGetPTypeSerialObject model)
        {
            return Reply(PhoneOf(model).BillBodyGetPTypeSerial(model));
        }


        public string BillHeadGetPTypeBySerial(BillHeadGetPTypeBySerialRootObject a)
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(PhoneOf(a).BillHeadGetPTypeBySerial(a));
        }

        public string GetSerialTrackOnLine(GetSerialTrackOnLineRootObject a)
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(PhoneOf(a).GetSerialTrackOnLine(a));
        }

        public string GetSerialStock(string comId, string code, string wID, string sID, string departmentId)
        {
            // The serial stock of product code in warehouse wID of branch sID, in the installation's account set.
            return Newtonsoft.Json.JsonConvert.SerializeObject(PhoneOf(null).GetSerialStock(DbNameOf(null), sID, wID, code));
        }

        public string GetSerialBill(GetSerialBillRootObject a)
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(PhoneOf(a).GetSerialBill(a));
        }

        public HashObject BillBodyPTypeCheckSerial(BillBodyPTypeCheckSerialObject get)
        {
            return Reply(PhoneOf(get).BillBodyPTypeCheckSerial(get));
        }

    }
}
