/*
 * Saves a delivery-cycle value for several customers into mbusermanage from the JSON in the data
 * form field. Customers that GetCustomerCount finds get an update, and the rest get an insert, all
 * in one SQL batch. Every outcome, including an exception's text, goes back through Success.
 */
using System;
using DBUtility;
using System.Text;
using Newtonsoft.Json;
using DBUtility.WEBEditionName;

namespace EVTAVIA.Controllers
{
    public partial class WLTManageController : BaseController
    {
        public System.Web.Mvc.ActionResult SetCustomerDeliverDays()
        {
            try
            {
                dynamic data = JsonConvert.DeserializeObject(this.Request["data"]);
                // The value under the 配送周期 key has its single quotes doubled once here and is
                // reused for every customer.
                string days = data["配送周期"].ToString().Replace("'", "''");

                var stringBuilder = new StringBuilder();

                foreach (var customer in data["customers"])
                {
                    // A fresh instance is fetched for each customer, with the same EditionName
                    // each time.
                    BaseWEBEditionName webEditionName = BaseWEBEditionName.GetInstance(this.EditionName);

                    if (webEditionName.GetCustomerCount((string)customer["id"].ToString(), this.DbName) > 0)
                    {
                        // DateTime.Now.ToString("d") uses the current culture's short date
                        // pattern, so the stored text depends on the server's culture.
                        stringBuilder.AppendLine("update mbusermanage set VCGYSDELIVERINCLUDESUNDAY = '" + days +
                                                 "', dtmonthenddate = '" + DateTime.Now.ToString("d") +
                                                 "' where vcuserid = '" +
                                                 customer["id"].ToString().Replace("'", "''") + "'");
                    }
                    else
                    {
                        stringBuilder.AppendLine("insert into mbusermanage(VCGYSDELIVERINCLUDESUNDAY, vcuserid, dtmonthenddate) values('" +
                                                 days + "','" +
                                                 customer["id"].ToString().Replace("'", "''") + "','" +
                                                 DateTime.Now.ToString("d") + "')");
                    }
                }

                // Zero affected rows gives the 无操作 reply instead of 操作完成.
                if (new DbHelperSQL(PubConstant.ConnectionString, this.DbName).ExecuteSql(stringBuilder.ToString()) > 0)
                { 
                return this.Success("操作完成");
                }
                else
                {
                    return this.Success("无操作");
                }
            }
            catch (Exception ex)
            {
                return this.Success(ex.ToString());
            }
        }
    }
}
