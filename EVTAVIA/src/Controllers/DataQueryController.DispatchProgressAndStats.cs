/*
 * Three query endpoints return data as strings. Dispatch progress for one bill comes from a phone
 * interface created from the controller's public key. User counts per role group come from a count
 * query on SysUsers. Trial-period status comes from BaseInterfaceBLL. All three use values held on
 * BaseControllerInterface. The first two start with Success false and set it true only after the
 * data call returns, so a thrown exception yields Success false with the exception message.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Data;
using System.Net.Http;
using System.Web.Http;
using DBUtility;
using BLL;
using BLL.Interface;
using Model;
using System.Data.SqlClient;
using DBUtility.PhoneInterface;
using System.Linq;
using Newtonsoft.Json;
using Tool;
namespace EVTAVIA.Controllers
{
    public partial class DataQueryController : BaseController
    {

        /// <summary>
        /// 查询订单派送进展
        /// </summary>
        /// <returns></returns>
        public string GetBillDispatchReport(string BillID, string BillType, string BillCode)
        {
            WebResResult result = new WebResResult();
            DataTable dt = new DataTable();
            // Success stays false unless GetDispatchBillCourse returns without throwing.
            result.Success = false;
            try
            {
                Model.JsonClass.GetDispatchBillCourse search = new Model.JsonClass.GetDispatchBillCourse();
                search.PublicKey = BaseControllerInterface.PublicKey;
                search.Context = BaseControllerInterface.Context;
                search.AccessToken = BaseControllerInterface.AccessToken;
                // BillCode is not sent in the request; it is used only in the error Content text.
                search.BillID = BillID;
                search.BillType = BillType;
                // The implementation is created from the same public key that is also placed in
                // the request.
                BasePhoneInterface phone = PhoneInterFactory.CreatePhoneInterface(BaseControllerInterface.PublicKey);
                dt = phone.GetDispatchBillCourse(search);
                result.Content = dt;
                result.Success = true;
                return Newtonsoft.Json.JsonConvert.SerializeObject(result);
            }
            catch (Exception ex)
            {
                result.Message = ex.Message;
                // On failure Content carries a fixed message around BillCode, e.g. BillCode "A1"
                // gives text ending in "A1！", while Message holds the exception text.
                result.Content = "执行出错！" + BillCode + "！";
                return Newtonsoft.Json.JsonConvert.SerializeObject(result);
            }
        }

        /// <summary>
        /// 获取数据统计
        /// </summary>
        /// <returns></returns>
        public string GetTotalCount(string Type)
        {
            WebResResult result = new WebResResult();
            result.Success = false;
            string UserRoleName = "";
            try
            {
                using (DbContext DB = new DbContext(BaseControllerInterface.ConnectString, Context))
                {
                    // Type selects a quoted, comma-separated role list that becomes the SQL
                    // in-list: "1" gives two roles, and "2" to "4" give one each. Any other value
                    // leaves UserRoleName empty.
                    if (Type == "1")
                    {
                        #region 总代+代办可见
                        UserRoleName = "'总代','代办'";
                        #endregion
                    }
                    else if (Type == "2")
                    {
                        #region 总代可见
                        UserRoleName = "'总代'";
                        #endregion
                    }
                    else if (Type == "3")
                    {
                        #region 代办可见
                        UserRoleName = "'代办'";
                        #endregion
                    }
                    else if (Type == "4")
                    {
                        #region 超级用户可见
                        UserRoleName = "'超级用户'";
                        #endregion
                    }
                    string sqlCmd = string.Format(@"select count(UserID) from SysUsers where UserRoleType in ({0})", UserRoleName);
                    // The count is read as a single int with no parameters; the using block
                    // disposes DB after the serialized result is returned.
                    int ret = DB.ExecuteSingle<int>(sqlCmd, null, null, null, System.Data.CommandType.Text);
                    result.Success = true;
                    result.Content = ret;
                    return Newtonsoft.Json.JsonConvert.SerializeObject(result);
                }
            }
            catch (Exception ex)
            {
                result.Message = ex.Message;
                result.Success = false;
                return Newtonsoft.Json.JsonConvert.SerializeObject(result);
            }
        }

        /// <summary>
        /// 判断产品的试用期是否过期
        /// </summary>
        /// <param name="ProductCode">产品ID</param>
        /// <returns></returns>
        public string TrialPeriodExpired(string ProductCode)
        {
            BaseInterfaceBLL BLL = new BaseInterfaceBLL();
            // The business-layer string is returned unchanged, without the WebResResult wrapper
            // the two methods above use.
            string Result = BLL.TrialPeriodExpired(ProductCode, BaseControllerInterface.Context);
            return Result;
        }
    }
}
