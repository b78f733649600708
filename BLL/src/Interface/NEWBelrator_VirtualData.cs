/*
 * Forwards store rebinding, phone information submission and quality-check requests to a
 * data-access object created with each instance. Register and SubmitPhoneInfo return that object's
 * results as they are. PDAChecked wraps its result in a HashObject, so the caller gets a status,
 * messages and data in one value.
 */
using System;
using Model;
using DBUtility;

namespace BLL.Interface
{
    /// <summary>
    /// 门店绑定接口
    /// </summary>
    public class NEWBelrator_VirtualData : BaseInterfaceBLL
    {

        private readonly DBUtility.PhoneInterface.NEWBelrator_VirtualData dal = new DBUtility.PhoneInterface.NEWBelrator_VirtualData();

        /// <summary>
        /// 门店改绑
        /// </summary>
        /// <param name="DbName">帐套</param>
        /// <param name="DeviceID">设备唯一标识(手机IMEI码)</param>
        /// <param name="LoginID">虚拟账号(点击的门店编号)</param>
        /// <param name="LoginName">虚拟账号名称(点击的门店名称)</param>
        /// <param name="VirtualName">版本号</param>
        /// <returns></returns>
        public string Register(string DbName, string DeviceID, string LoginID, string LoginName, string VirtualName)
        {
            return dal.Register(DbName, DeviceID, LoginID, LoginName, VirtualName);
        }

        /// <summary>
        /// 提交手机信息(门店改绑)
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool SubmitPhoneInfo(Model.JsonClass.SubmitPhoneInfoObject model, string VirtualName)
        {
            return dal.SubmitPhoneInfo(model, VirtualName);
        }

        /// <summary>
        /// 质检
        /// </summary>
        /// <param name="model">Json转换出来的model</param>
        /// <returns></returns>
        public RALMEVEL.HashObject.HashObject PDAChecked(Model.JsonClass.PDACheckedModel model, string VirtualName)
        {
            try
            {
                // The data-access result goes in the data slot with empty msg and errMsg; the call
                // is made inside the try, so a throw from it reaches the catch.
                return GetHashObject(GetHashTable(), RALMEVEL.CONFIG.Pub.CONST_SUCCEED, "", "", dal.PDAChecked(model, VirtualName));
            }
            catch (Exception ex)
            {
                // On an exception, the full exception text, including the stack trace from
                // ToString, goes in the msg slot, a fixed text in errMsg, and an empty string as
                // data.
                return GetHashObject(GetHashTable(), RALMEVEL.CONFIG.Pub.CONST_SUCCEED, ex.ToString(), "登录返回结果转换失败，联系开发人员", "");
            }
        }
    }
}
