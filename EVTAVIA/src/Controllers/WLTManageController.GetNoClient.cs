/*
 * Serves one page of WLTManage.GetNoClient results as JSON, filling a missing bill id or type from
 * the current user's Cust_id and passing the user, role and paging values through.
 */
using System.Web;
using System.Web.Mvc;

namespace EVTAVIA.Controllers
{
    public partial class WLTManageController : BaseController
    {
        public ActionResult GetNoClient(string btypeid, string billNid, int pagesize, int page, string billType)
        {
        // A null or empty billNid is replaced by a value decoded with the current Cust_id.
        if(string.IsNullOrEmpty(billNid))
        {
        billNid = Utils.DBBase64Decode(this.Curr__User_().Cust_id,"f6b4e9bd90874d7c9c2d75275b4da8fa");
        }
        if(string.IsNullOrEmpty(billType))
        {
        billType = Utils.DBBase64Decode(this.Curr__User_().Cust_id,"d571bf70d44240ca93ca738de32ff9e0");
        }
        int rows=0;
        var dt=WLTManage.GetNoClient(Utils.DBBase64Decode(this.Curr__User_().Cust_id),btypeid, billNid, pagesize, page, out rows,this.Curr__User_().User_id, billType, this.Curr__User_().Role_id);
        AjaxTableResult<object> tres = new AjaxTableResult<object>();
        tres.rows =dt;
        tres.total = rows;
        // Success is false when the total is zero, even if the query itself ran.
        tres.success = (rows > 0);
        return Json(ResultCode.ToJson(tres));
        }
    }
}
