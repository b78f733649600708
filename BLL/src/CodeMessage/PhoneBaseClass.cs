using System.Collections.Generic;
using System.Data;
using DBUtility.PhoneInterface;
using Model.UserMgtClassModel;

namespace BLL.CodeMessage
{
    /// <summary>
    /// The customer-card (客户通) user calls: each hands the request to the edition class's member
    /// of the same name, which reports its code and message through the two ref values.
    /// </summary>
    public class PhoneBaseClass : BLL.Interface.BaseInterfaceBLL
    {
        // Keys of the customer-binding reply.
        protected const string strSerialNoList = "SerialNoList";
        protected const string strErrorBTypes = "ErrorBTypes";
        protected const string strErrCardInfos = "ErrCardInfos";
        protected const string strBtypeInfo = "BtypeInfo";
        // States of a customer code in the binding reply.
        protected const string strStatesAccurate = "Accurate";
        protected const string strStatesInValidOrUseless = "InvalidOrUseless";

        /// <summary>True when the card user's login data is right.</summary>
        protected bool UserData(BasePhoneInterface phone, object request, ref string code, ref string msg)
        {
            return phone.UserData(request, ref code, ref msg);
        }

        /// <summary>The customers the card user is bound to.</summary>
        protected IList<BTypeArray> GetBtypeList(BasePhoneInterface phone, KHTLoginGetInfoReqData request, ref string code, ref string msg)
        {
            return phone.BindGraspContactUnit(request, ref code, ref msg) ?? new List<BTypeArray>();
        }

        protected DataTable GetUserAddressList(BasePhoneInterface phone, Model.GetUserAddressModel.KHTGetUserAddressAddressList request, ref string code, ref string msg)
        {
            return phone.GetUserAddressList(request, ref code, ref msg);
        }

        protected bool MaintainUserAddress(BasePhoneInterface phone, Model.GetUserAddressModel.KHTMaintainUserAddressAddress request, ref string code, ref string msg)
        {
            return phone.MaintainUserAddress(request, ref code, ref msg);
        }

        protected bool DeleteUserAddress(BasePhoneInterface phone, Model.GetUserAddressModel.KHTDeleteUserAddressAddress request, ref string code, ref string msg)
        {
            return phone.DeleteUserAddress(request, ref code, ref msg);
        }

        protected DataTable GetUserIDByUserLogin(BasePhoneInterface phone, KHTLoginGetInfoReqData request, ref string code, ref string msg)
        {
            return phone.GetUserIDByUserLogin(request, ref code, ref msg);
        }
    }
}
