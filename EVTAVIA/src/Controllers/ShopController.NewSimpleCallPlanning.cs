/*
 * Builds the newer call-plan page: it loads the current user's call-plan table for the active plan
 * and hands it to the view both as a DataTable and as JSON. It also copies several request values
 * into ViewData and adds one string read from a read-only database before returning the view.
 */
using DBUtility;
using Newtonsoft.Json;
using Singletons;
using System.Data;

namespace EVTAVIA.Controllers
{
    public partial class ShopController : BaseController
    {
        #region 新版本呼叫計劃

        /// <summary>
        /// 新版本呼叫計劃
        /// </summary>
        public System.Web.Mvc.ActionResult V_NewSimpleCallPlanning()
        {
            System.Data.DataTable callPlanTable = BLL.OrderStatus.GetRUserSimpleCallingPlanResult(this.UserProfile.UserId, this.Plan);
            // bool.TryParse accepts only "true" or "false", ignoring case and surrounding spaces. A
            // missing value or any other text is treated as false here.
            bool flag;
            if (bool.TryParse(base.Request[StringResources.GetErrorMessage(129279)], out flag) && flag)
            {
                base.ViewData[StringResources.GetErrorMessage(129279)] = base.Request[StringResources.GetErrorMessage(129279)];
            }
            else
            {
                base.ViewData[StringResources.GetErrorMessage(129279)] = "";
            }
            base.ViewData[StringResources.GetErrorMessage(167241)] = callPlanTable;
            // Json.NET writes a DataTable as an array with one object per row, keyed by column
            // name, so page script can use the same data.
            base.ViewData[StringResources.GetErrorMessage(265247)] = JsonConvert.SerializeObject(callPlanTable);
            string empID = base.Request[StringResources.GetErrorMessage(129279)];
            base.ViewData[StringResources.GetErrorMessage(129279)] = empID;
            // Values are copied unchanged, and a key missing from the request gives null in
            // ViewData.
            base.ViewData[StringResources.GetErrorMessage(265266)] = base.Request[StringResources.GetErrorMessage(265266)];
            base.ViewData[StringResources.GetErrorMessage(176112)] = base.Request[StringResources.GetErrorMessage(176112)];
            base.ViewData[StringResources.GetErrorMessage(155354)] = base.Request[StringResources.GetErrorMessage(155354)];
            base.ViewData[StringResources.GetErrorMessage(16523)] = base.Request[StringResources.GetErrorMessage(16523)];
            base.ViewData[StringResources.GetErrorMessage(258634)] = base.Request[StringResources.GetErrorMessage(258634)];
            using (DbContext dbContext = new DbContext(DbContext.CSMallReadOnly, this.Plan))
            {
                string text = dbContext.ExecuteSingle<string>(StringResources.GetErrorMessage(163721), string.Format(StringResources.GetErrorMessage(265285)), null, null, default(int?), CommandType.Text);
                base.ViewData[StringResources.GetErrorMessage(265461)] = text;
                // The view result is created before the connection is disposed, but rendering runs
                // later, so only the string already read reaches the view.
                return base.View();
            }
        }

        #endregion
    }
}
