using Model.JsonClass;
using System;

namespace DBUtility.PhoneInterface
{
    /// <summary>The data class of the store rebinding (a device to a virtual store account) and of the PDA quality check, behind BLL.Interface.NEWBelrator_VirtualData. Its queries are not in this repository: each member fails, naming itself.</summary>
    public class NEWBelrator_VirtualData
    {
        public string Register(string dbName, string deviceID, string loginID, string loginName, string virtualName)
        {
            throw NotInRepository.Rule("NEWBelrator_VirtualData.Register");
        }

        public bool SubmitPhoneInfo(SubmitPhoneInfoObject model, string virtualName)
        {
            throw NotInRepository.Rule("NEWBelrator_VirtualData.SubmitPhoneInfo");
        }

        public object PDAChecked(PDACheckedModel model, string virtualName)
        {
            throw NotInRepository.Rule("NEWBelrator_VirtualData.PDAChecked");
        }
    }
}
