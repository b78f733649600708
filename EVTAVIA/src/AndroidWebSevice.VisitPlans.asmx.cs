/*
 * Web-service endpoints for the Android client, covering visit planning, visit data, customer
 * lists and a coordinate lookup. Most methods take one JSON string, BelratorValue, and deserialize
 * it with Newtonsoft.Json into a request object. They then check one key field, call a business
 * object from a factory, and wrap its result with Jsons.WriteSite and Jsons.WriteObjectJson under
 * a "true" flag. A failed check or a caught exception usually returns Jsons.Error_Access.
 * GetAddress instead posts to a URL built from the coordinates and reads an XML reply.
 */
using System;
using System.Web;
using System.Web.Script.Services;
using System.Web.Services;
using System.Net;
using System.IO;
using System.Text;
using System.Xml;//引用DLL
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using System.Data.Common;
using System.Data.OleDb;
using System.Data;
using System.Reflection.Emit;
using Newtonsoft.Json.Linq;
using Model;
using Model.JsonClass;
using JsonClass = Model.JsonClass;
using Newtonsoft.Json;
namespace EVTAVIA
{
    /// <summary>
    /// AndroidWebSevice 的摘要说明
    /// </summary>
    public partial class AndroidWebSevice : System.Web.Services.WebService
    {

        #region 附件
        /// <summary>
        /// 根据经纬度获取地址
        /// </summary>
        /// <param name="lng"></param>
        /// <param name="lat"></param>
        /// <returns></returns>
        [WebMethod(Description = "测试--根据经纬度获取地址")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetAddress(string lng, string lat)
        {
            // Any failure, whether in the request, the response or the XML parsing, ends in the
            // catch and gives an empty string.
            try
            {
                // The split only sizes the array to five slots; every slot is overwritten below,
                // so the split text never reaches the request.
                string[] PostData = "address,language,location,product,set_type".Split(',');
                PostData[0] = "regeocode";
                // Latitude goes in slot 1 and longitude in slot 3, so the order in which
                // BuildPostData reads the slots decides the request built.
                PostData[1] = lat;
                PostData[2] = "wgs84";
                PostData[3] = lng;
                PostData[4] = "json";
                string postDataStr = ConvertHelper.BuildPostData(PostData);

                // WebRequest.Create takes the built string as the full request URI.
                WebRequest request = WebRequest.Create(postDataStr);
                request.Method = "post";
                XmlDocument reXml = new XmlDocument();
                // The body is the InnerXml of a new XmlDocument that nothing has loaded.
                byte[] data = Encoding.GetEncoding("UTF-8").GetBytes(reXml.InnerXml);
                Stream reqStream = request.GetRequestStream();
                reqStream.Write(data, 0, data.Length);
                reqStream.Close();

                // Neither the response nor its reader is disposed here.
                WebResponse user = request.GetResponse();
                reqStream = user.GetResponseStream();
                StreamReader callstream = new StreamReader(reqStream, Encoding.GetEncoding("utf8"));
                string respo = callstream.ReadToEnd();

                XmlDocument xmldoc = new XmlDocument();
                // The reply must be XML; LoadXml throws on JSON or other text, which the catch
                // turns into an empty string.
                xmldoc.LoadXml(respo);
                string result = xmldoc.DocumentElement.SelectSingleNode("status").InnerText;
                // Only a status of exactly "1" counts as success; any other value returns an empty
                // string.
                if (result.Equals("1"))
                {
                    XmlNodeList xxnl = xmldoc.DocumentElement.SelectNodes("result");
                    if (xxnl.Count > 0)
                    {
                        // When several result nodes come back, only the first node's InnerText is
                        // returned.
                        return xxnl[0].InnerText;
                    }
                    else
                    {
                        return string.Empty;
                    }
                }
                else
                {
                    return string.Empty;
                }
            }
            catch (System.Exception ex)
            {
                return string.Empty;
            }

        }
        #endregion

        #region  测试
        /// <summary>
        /// 测试
        /// </summary>
        /// <returns></returns>
        [WebMethod(Description = "测试")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string text(string aa)
        {
            return Jsons.WriteObjectJson("ok", aa,"2014-03-21T13:13:30");
        } 
        #endregion

        #region 查询APP版本

        /// <summary>
        /// 测试查询APP版本
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string TestVersion(string BelratorValue)
        {
            // Deserialization sits outside any try, so malformed JSON throws to the caller instead
            // of returning an error payload.
            JsonClass.TestVersionOfETypeObject EmpBeat = (JsonClass.TestVersionOfETypeObject)Newtonsoft.Json.JsonConvert.DeserializeObject(BelratorValue, typeof(JsonClass.TestVersionOfETypeObject));
            // An E_Type of "1" is refused with a "false" flag and Jsons.Error_Message; every other
            // value, empty included, reaches the query.
            if (ConvertHelper.ValEmpty(EmpBeat.E_Type) == "1")
            {
                return Jsons.WriteObjectJson("false", "", Jsons.Error_Message);
            }
            BLL.Interface.TestVersion Attendace = BLL.Interface.TestVersionFactory.CreateBll();
            // The rows returned by GetList for that E_Type are wrapped by WriteSite and then
            // placed in the success envelope.
            return Jsons.WriteObjectJson("true", "", "", Jsons.WriteSite(Attendace.GetList(EmpBeat.E_Type)));
        } 
        #endregion

        #region 拜访接口
        [WebMethod(Description = "拜访规划")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string VisitPlan(string BelratorValue)
        {
            // There is no try here, so both a deserialization error and an exception from the
            // business call propagate to the caller.
            VisitPlanRootObject customerBaseObject = (VisitPlanRootObject)Newtonsoft.Json.JsonConvert.DeserializeObject(BelratorValue, typeof(VisitPlanRootObject));
            // E_ID is the only field checked; Date is also passed through ValEmpty before use,
            // while every other field goes through as it was deserialized.
            if (ConvertHelper.ValEmpty(customerBaseObject.E_ID) == "")
            {
                return Jsons.Error_Access;
            }
            return Jsons.WriteObjectJson("true", "", "", BLL.Interface.BaiFangJiHua.CreateBll().VisitPlan(ConvertHelper.ValEmpty(customerBaseObject.Date), customerBaseObject.E_ID, customerBaseObject.Group, customerBaseObject.C_ID, customerBaseObject.C_CName, customerBaseObject.LoginType,
                   customerBaseObject.Province, customerBaseObject.City, customerBaseObject.Area, customerBaseObject.DataType, customerBaseObject.UserName));
        }

        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        [WebMethod(Description = "拜访：业务员客户拜访数据（7.8调整）（客户拜访功能）")]
        public string GetEmpVisitData(string BelratorValue)
        {
            // Deserialization happens before the try, so bad JSON is not turned into Error_Access
            // here.
            GetEmpVisitDataRootObject EmpBeat = (GetEmpVisitDataRootObject)Newtonsoft.Json.JsonConvert.DeserializeObject(BelratorValue, typeof(GetEmpVisitDataRootObject));
            try
            {
                BLL.Interface.Belrator_EmBaiCusPlann Attendace = BLL.Interface.Belrator_EmBaiCusPlannFactory.CreateBll();
                // The whole request object goes to GetEmpVisitData with no field check; any
                // exception from the query returns Error_Access.
                return Jsons.WriteObjectJson("true", "", "", Jsons.WriteSite(Attendace.GetEmpVisitData(EmpBeat)));
            }
            catch (Exception e)
            {
                return Jsons.Error_Access;
            }
        }

        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        [WebMethod(Description = "拜访率")]
        public string GetVisitLV(string BelratorValue)
        {
            // Same request type as GetEmpVisitData, but this method requires E_ID before querying.
            GetEmpVisitDataRootObject customerBaseObject = (GetEmpVisitDataRootObject)Newtonsoft.Json.JsonConvert.DeserializeObject(BelratorValue, typeof(GetEmpVisitDataRootObject));
            if (ConvertHelper.ValEmpty(customerBaseObject.E_ID) == "")
            {
                return Jsons.Error_Access;
            }
            try
            {
                BLL.Interface.Belrator_EmBaiCusPlann Attendace = BLL.Interface.Belrator_EmBaiCusPlannFactory.CreateBll();
                // Only the employee, date and region fields are passed on; other fields of the
                // request object are ignored.
                return Jsons.WriteObjectJson("true", "", "", Jsons.WriteSite(Attendace.GetVisitLV(customerBaseObject.E_ID, customerBaseObject.Date, customerBaseObject.Province, customerBaseObject.City, customerBaseObject.Area)));
            }
            catch (Exception e)
            {
                return Jsons.Error_Access;
            }

        }

        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        [WebMethod(Description = "拜访详情---基本信息")]
        public string VisitPlanCusInfo(string BelratorValue)
        {
            // VisitPlanCusInfo, VisitPlanSaleReport and VisitPlanData share BaiFangRootObject and
            // all require C_ID.
            BaiFangRootObject customerBaseObject = (BaiFangRootObject)Newtonsoft.Json.JsonConvert.DeserializeObject(BelratorValue, typeof(BaiFangRootObject));
            if (ConvertHelper.ValEmpty(customerBaseObject.C_ID) == "")
            {
                return Jsons.Error_Access;
            }
            try
            {
                BLL.Interface.Belrator_EmBaiCusPlann Attendace = BLL.Interface.Belrator_EmBaiCusPlannFactory.CreateBll();
                return Jsons.WriteObjectJson("true", "", "", Jsons.WriteSite(Attendace.VisitPlanCusInfo(customerBaseObject.C_ID, customerBaseObject.Date, customerBaseObject.DataType)));
            }
            catch (Exception e)
            {
                return Jsons.Error_Access;
            }
        }

        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        [WebMethod(Description = "拜访详情---业务动态")]
        public string VisitPlanSaleReport(string BelratorValue)
        {
            // Deserialized outside the try, like the other detail endpoints, so malformed JSON
            // throws.
            BaiFangRootObject customerBaseObject = (BaiFangRootObject)Newtonsoft.Json.JsonConvert.DeserializeObject(BelratorValue, typeof(BaiFangRootObject));
            if (ConvertHelper.ValEmpty(customerBaseObject.C_ID) == "")
            {
                return Jsons.Error_Access;
            }
            try
            {
                BLL.Interface.Belrator_EmBaiCusPlann Attendace = BLL.Interface.Belrator_EmBaiCusPlannFactory.CreateBll();
                // Unlike the other detail endpoints, this one also passes BFType and E_ID on to
                // the query.
                return Jsons.WriteObjectJson("true", "", "", Jsons.WriteSite(Attendace.VisitPlanSaleReport(customerBaseObject.C_ID, customerBaseObject.Date, customerBaseObject.DataType, customerBaseObject.BFType, customerBaseObject.E_ID)));
            }
            catch (Exception e)
            {
                return Jsons.Error_Access;
            }
        }
        [WebMethod(Description = "拜访详情---拜访计划数据")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string VisitPlanData(string BelratorValue)
        {
            // The customer's plan data is read for the given C_ID, Date and DataType.
            BaiFangRootObject customerBaseObject = (BaiFangRootObject)Newtonsoft.Json.JsonConvert.DeserializeObject(BelratorValue, typeof(BaiFangRootObject));
            if (ConvertHelper.ValEmpty(customerBaseObject.C_ID) == "")
            {
                return Jsons.Error_Access;
            }
            try
            {
                BLL.Interface.Belrator_EmBaiCusPlann Attendace = BLL.Interface.Belrator_EmBaiCusPlannFactory.CreateBll();
                return Jsons.WriteObjectJson("true", "", "", Jsons.WriteSite(Attendace.VisitPlanData(customerBaseObject.C_ID, customerBaseObject.Date, customerBaseObject.DataType)));
            }
            catch (Exception e)
            {
                return Jsons.Error_Access;
            }
        }

        [WebMethod(Description = "新增拜访接口 ")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string AddBTypeVisit(string BelratorValue)
        {
            // No field is checked and there is no try, so a null request object or a failing
            // insert throws to the caller.
            AddBTypeVisitRootObject EmpBeat = (AddBTypeVisitRootObject)Newtonsoft.Json.JsonConvert.DeserializeObject(BelratorValue, typeof(AddBTypeVisitRootObject));
            BLL.Interface.Belrator_CustomerDal Attendace = BLL.Interface.Belrator_CustomerDalFactory.CreateBll();
            // The eleven fields are passed by position; their order must match the AddBTypeVisit
            // parameters.
            return Jsons.WriteObjectJson("true", "", "", Jsons.WriteSite(Attendace.AddBTypeVisit(EmpBeat.E_ID, EmpBeat.RName, EmpBeat.SubmitTime, EmpBeat.LocationAddress, EmpBeat.LocationTime, EmpBeat.VisitScope, EmpBeat.VisitScopeLatitude,
                EmpBeat.VisitScopeName, EmpBeat.longitude, EmpBeat.latitude, EmpBeat.male)));
        }
        #endregion

        #region 手机客户相关

        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        [WebMethod(Description = "获取当前操作员今日需拜访的客户列表 ")]
        public string GetBTypeVisitList(string BelratorValue)
        {
            // Deserialized without a try, so malformed JSON throws.
            GetBTypeVisitListRootObject EmpBeat = (GetBTypeVisitListRootObject)Newtonsoft.Json.JsonConvert.DeserializeObject(BelratorValue, typeof(GetBTypeVisitListRootObject));
            if (ConvertHelper.ValEmpty(EmpBeat.E_ID) == "")
            {
                // A missing E_ID returns a bare empty string, not Jsons.Error_Access, so callers
                // receive no JSON envelope in this case.
                return "";
            }
            BLL.Interface.Belrator_CustomerDal Attendace = BLL.Interface.Belrator_CustomerDalFactory.CreateBll();
            // The list is filtered by date, customer type, status and region for this operator;
            // there is no try, so a failing query throws.
            return Jsons.WriteObjectJson("true", "", "", Jsons.WriteSite(Attendace.GetBTypeVisitList(EmpBeat.E_ID, EmpBeat.Date, EmpBeat.BType, EmpBeat.C_Status, EmpBeat.Province,EmpBeat.City, EmpBeat.Area)));
        } 
        #endregion




    }
}
