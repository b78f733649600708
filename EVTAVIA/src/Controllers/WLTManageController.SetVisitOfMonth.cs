/*
 * For each FCHLID in the list of the JSON data field, appends an update when GetVisitCount finds
 * existing visits and an insert otherwise. Each statement joins the month, the current time and
 * the id between fixed text pieces. The batch then runs in one ExecuteSql, and the reply is plain
 * text.
 */
using System;
using System.Text;
using System.Web.Mvc;
using BLL;
using DBUtility;
using Newtonsoft.Json;

namespace EVTAVIA.Controllers {
	public partial class WLTManageController : BaseController {
		public ActionResult SetVisitOfMonth() {
			try {
				dynamic data = JsonConvert.DeserializeObject(Request["data"]);
				// A missing month key makes this access throw, and the catch returns the exception
				// message.
				string month = data["month"].Value;
				StringBuilder sqlText = new StringBuilder();
				foreach ( var item in data["list"] ) {
					var con = BLLConn.GetBaseWEBEditionName(Name());
					if ( con.GetVisitCount((string)item["FCHLID"].Value, DBName) > 0 ) {
						sqlText.AppendLine("update-head" + month + "update-set" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "update-where" + item["FCHLID"].Value + "update-tail");
					} else {
						sqlText.AppendLine("insert-head" + month + "value-separator" + item["FCHLID"].Value + "value-separator" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "insert-tail");
					}
				}

				// A positive affected-row count gives 成功写入, and anything else gives 没有可写入数据.
				if ( BLLConn.GetDbHelper(BLLConn.GetConnectionString(), DBName).ExecuteSql(sqlText.ToString()) > 0 ) {
					return Content("成功写入");
				}
				return Content("没有可写入数据");
			} catch ( Exception ex ) {
				return Content(ex.Message);
			}
		}
	}
}
