/*
 * Handles the member-level screens: checking whether a level is in use, and setting the customer
 * class or customer level for a list of level type IDs. Both setters read a JSON body, build one
 * SQL batch with an UPDATE for each type ID that already has a row and an INSERT for each one that
 * does not, and run the whole batch in a single call on the client's database. Every reply goes
 * through ResultJsonJA as a plain message string.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using Model;
using DBUtility.WEBEditionName;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.IO;
using BLL;
using Newtonsoft.Json.Serialization;
using System.Data.SqlClient;
using DBUtility;
using System.ServiceModel;
using System.Security.Cryptography;
using System.Text;
using System.Data.Linq;

namespace EVTAVIA.Controllers
{
    public partial class RALMEVELManageController : BaseController
    {
        #region 会员管理
        //删除等级
        public ActionResult DelBtypeLeveles(string typeID)
        {
            string jsonStr;
            //首先判断是否有会员使用该等级
            if (!businessLogic.getBType_IfHaveBLeveal_clientID(GetClientId(), typeID))
            {
                jsonStr = "The BTypeLeveal Is Not Using By Any BType";
            }else{
                jsonStr = "The BTypeLeveal is Have One Or More BType Using,You Can't Delete It";
            }
            return ResultJsonJA(this, jsonStr);
        }
        //设置会员类别
        public ActionResult SetCustomeresClass()
        {
            try
            {
                
                // The body is expected to be JSON with a CustomerClass string and a leveals array
                // whose entries each hold BLeveal_typeID.
                StreamReader st = new StreamReader(Request.InputStream);  //获取前台传过来的数据流
                string Str = st.ReadToEnd();     //把数据流接受转换为string字符串
                JObject data = (JObject)JsonConvert.DeserializeObject(Str); //转化object数据
                // Single quotes are doubled so the value stays inside the quoted SQL literal it is
                // concatenated into.
                string customerClass = data["CustomerClass"].ToString().Replace("'", "''");
                StringBuilder exStr = new StringBuilder();
                // Each entry adds one statement ending in ';'. Two entries, one existing and one
                // new, give "Update ...;Insert ...;", which is executed once.
                foreach (var child in data["leveals"])
                {
                    string BLeveal_typeID = child["BLeveal_typeID"].ToString();
                    // The raw ID goes to the count lookup, and only the quote-doubled copy is
                    // placed in the SQL text.
                    string safeTypeID = BLeveal_typeID.Replace("'", "''");
                    // A count above zero means a row exists for this type ID and client, so the
                    // row is updated rather than inserted.
                    if (UserHandler.GetHandler(GetUserId()).GetBTypeLevealCount(BLeveal_typeID, GetClientId()) > 0)
                    {
                        exStr.Append("Update BELRATOR_BTYPELEVEAL set BLeveal_NormalCus = '" + customerClass + "',BLeveal_UpdateTime = '" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' where BLevelal_typeID = '" + safeTypeID + "';");
                    }
                    else
                    {
                        exStr.Append("Insert into BELRATOR_BTYPELEVEAL(BLeveal_NormalCus,BLevelal_typeID,BLeveal_UpdateTime) values('" + customerClass + "','" + safeTypeID + "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "');");
                    }
                }
                // Success is judged only by a result greater than zero from the batch execution.
                if (WXShow.ExecuteZbGlobalSqlString(new WXShow().GetDataBaseName(GetClientId()), exStr.ToString()) > 0)
                {
                    return ResultJsonJA(this, "设置成功！");
                }
                return ResultJsonJA(this, "设置失败！");
            }
            catch (Exception ex)
            {
                // ex.ToString() sends the exception type, message and stack trace back to the
                // caller as the reply text.
                return ResultJsonJA(this, ex.ToString());
            }
        }
        //设置会员等级
        public ActionResult SetCustomeresLevel()
        {
            try
            {

                StreamReader st = new StreamReader(Request.InputStream);  //获取前台传过来的数据流
                string Str = st.ReadToEnd();     //把数据流接受转换为string字符串
                JObject data = (JObject)JsonConvert.DeserializeObject(Str); //转化object数据
                // Same flow as SetCustomeresClass, but it reads CustomerLevel and writes the
                // BLeveal_CusLevel column instead of BLeveal_NormalCus.
                string customerLevel = data["CustomerLevel"].ToString().Replace("'", "''");
                StringBuilder exStr = new StringBuilder();
                foreach (var child in data["leveals"])
                {
                    string BLeveal_typeID = child["BLeveal_typeID"].ToString();
                    string safeTypeID = BLeveal_typeID.Replace("'", "''");
                    if (UserHandler.GetHandler(GetUserId()).GetBTypeLevealCount(BLeveal_typeID, GetClientId()) > 0)
                    {
                        exStr.Append("Update BELRATOR_BTYPELEVEAL set BLeveal_CusLevel = '" + customerLevel + "',BLeveal_UpdateTime = '" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' where BLevelal_typeID = '" + safeTypeID + "';");
                    }
                    else
                    {
                        exStr.Append("Insert into BELRATOR_BTYPELEVEAL(BLeveal_CusLevel,BLevelal_typeID,BLeveal_UpdateTime) values('" + customerLevel + "','" + safeTypeID + "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "');");
                    }
                }
                if (WXShow.ExecuteZbGlobalSqlString(new WXShow().GetDataBaseName(GetClientId()), exStr.ToString()) > 0)
                {
                    return ResultJsonJA(this, "设置成功！");
                }
                return ResultJsonJA(this, "设置失败！");
            }
            catch (Exception ex)
            {
                return ResultJsonJA(this, ex.ToString());
            }
        }
        #endregion
    }
}
