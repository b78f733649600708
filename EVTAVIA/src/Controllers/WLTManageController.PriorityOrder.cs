/*
 * Sets waybill quota priorities from a posted JSON body, giving each "rows" entry priority 1, 2,
 * 3… in array order, matched by its BusinessBrands value, all run as one batched SQL text.
 */
using System;
using System.Web;
using Model;
using System.Web.Mvc;
using DBUtility;
using BLL;
using System.IO;
using Newtonsoft.Json.Linq;
namespace EVTAVIA.Controllers
{
  public partial class WLTManageController : BaseController
  {
    /// <summary>
    /// 运单优先顺序设置
    /// </summary>
    /// <returns></returns>
    public ActionResult PriorityOrder()
    {
      try
      {
        StreamReader reader = new StreamReader(Request.InputStream);
        string str = reader.ReadToEnd();
        JObject jObj = JObject.Parse(str);
        int order = 1;
        string sql = "";
        // A missing "rows" key throws here, and the catch returns the message.
        foreach (JToken j in jObj["rows"])
        {
          JToken brands = j["BusinessBrands"];
          // Quotes in the brand are doubled, and a missing brand matches BusinessBrands=''.
          sql += string.Format(@"update wltwaybillquota set priority=" + order.ToString()
          + ",OperationTime='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
          + "' where BusinessBrands='" + (brands == null ? null : brands.ToString().Replace("'", "''")) + "';");
          order = order + 1;
        }
        // Only a positive affected-row count is reported as set.
        if (WLTImportBaseDataBLL.Excute(CurrentCookie.G(this), sql) > 0)
        {
          return this.Success("优先顺序设置成功！");
        }
        else
        {
          return this.Success("优先顺序设置失败！");
        }
      }
      catch (Exception ex)
      {
        return this.Success(ex.Message);
      }
    }
  }
}
