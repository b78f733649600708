/*
 * Handles one request that creates or updates a back-office user. It reads the user fields from
 * the request, then passes them all to OperationUser together with a user id. In edit mode the id
 * is looked up from optr; otherwise the id is "0". The result is returned as JSON, and any
 * exception is turned into a JSON error.
 */
using System;
using System.Web;
using System.Web.Mvc;
using BLL;
using Newtonsoft.Json;
using System.Data.SqlClient;
using Model;
using DBUtility;

namespace EVTAVIA.Controllers
{
    public partial class RALMEVELManageController : BaseController
    {
        // 后台
        #region 新建或者更新用户
        /// <summary>
        /// 新建或者更新用户
        /// </summary>
        /// <returns></returns>
        public ActionResult NewOrUpdateUser()
        {
            try
            {
                // Every value is read through Utils.GetRequest with this.room.Id as its first
                // argument, and stays a string that is passed on unparsed.
                string optr = Utils.GetRequest(this.room.Id, "optr");
                string motel_id = Utils.GetRequest(this.room.Id, "motel_id");
                string account = Utils.GetRequest(this.room.Id, "account");
                string password = Utils.GetRequest(this.room.Id, "password");
                string id = Utils.GetRequest(this.room.Id, "id");
                string level = Utils.GetRequest(this.room.Id, "level");
                string name = Utils.GetRequest(this.room.Id, "name");
                string mobile = Utils.GetRequest(this.room.Id, "mobile");
                string address = Utils.GetRequest(this.room.Id, "address");
                string regCode = Utils.GetRequest(this.room.Id, "regCode");
                string fatherAccount = Utils.GetRequest(this.room.Id, "fatherAccount");
                string limitLevels = Utils.GetRequest(this.room.Id, "limitLevels");
                string openCity = Utils.GetRequest(this.room.Id, "openCity");
                string remarks = Utils.GetRequest(this.room.Id, "remarks");
                string isEdit = Utils.GetRequest(this.room.Id, "isEdit");
                string isRecommend = Utils.GetRequest(this.room.Id, "isRecommend");
                string userId = "";
                object result;
                // Only the exact string "1" selects the edit path; any other value, including an
                // empty one, creates.
                if (isEdit == "1")
                {
                    // The id comes from GetRalmevelUseridByOptr for optr, converted to a string,
                    // rather than from the id request value.
                    userId = GetRalmevelUseridByOptr(optr).ToString();
                    result = OperationUser(userId, optr, motel_id, account, password, name, level, mobile, address, regCode, fatherAccount, limitLevels, openCity, remarks, isRecommend);
                }
                else
                {
                    // "0" stands where the looked-up user id goes in the edit call.
                    result = OperationUser("0", optr, motel_id, account, password, name, level, mobile, address, regCode, fatherAccount, limitLevels, openCity, remarks, isRecommend);
                }

                return JsonContent(result);
            }
            catch (Exception ex)
            {
                // A failure while reading the request, looking up the id or calling OperationUser
                // ends here. It is answered with ApiResultHelper.Error.JKPTERR and the exception
                // message.
                return JsonResulterrMsg(ApiResultHelper.Error.JKPTERR, ex.Message);
            }
        }
        #endregion

    }
}
