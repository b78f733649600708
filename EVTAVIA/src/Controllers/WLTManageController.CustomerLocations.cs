/*
 * Serves the customer information pages. The main page builds tree data for the view from system
 * codes chosen by the current menu. A tree-list action returns JSON, and the map page is a plain
 * view. Coordinates are saved through TpeTable_Id, and the queries for the trees, salespeople and
 * saving are scoped to the logged-in user's location from LoginType.Location.
 */
using System.Web.Security;
using System.Data;
using System.Web.Mvc;
using Model;
using BLL;
using System.Runtime.Serialization.Json;
using WLTGJ.DBUtility;

namespace EVTAVIA.Controllers
{
    public partial class WLTManageController : BaseController
    {
        /// <summary>
        /// 客户信息
        /// </summary>
        /// <returns></returns>
        public ActionResult CustomerInformation()
        {
            var getmodule = PublicType.getMenuid(this);

            DataTable dt1 = WLTManage_A.GetCustomer();
            // When the current menu matches menu 515149, the tree is built from system code
            // 500144; any other menu uses system code 601986.
            if (getmodule == PublicType.ReturnMenuId(515149))
            {
                dt1 = To_DenysDatatable.CreateDataTable(To_DenysDatatable.GetGridTreeData(Subiinfo_xz.GetSubiinfo_xz_Text(Subiinfo_xz.GetSubiinfo_xz(Model.ModuleInfoContent.CityXId, LoginType.Location(this)), LoginType.SstemCode(500144))), 0);
            }
            else
            {
                dt1 = To_DenysDatatable.CreateDataTable(To_DenysDatatable.GetGridTreeData(Subiinfo_xz.GetSubiinfo_xz_Text(Subiinfo_xz.GetSubiinfo_xz(Model.ModuleInfoContent.CityXId, LoginType.Location(this)), LoginType.SstemCode(601986))), 0);
            }
            
            // A second tree for the same location, built from system code 601987.
            DataTable dt2 = To_DenysDatatable.CreateDataTable(To_DenysDatatable.GetGridTreeData(Subiinfo_xz.GetSubiinfo_xz_Text(Subiinfo_xz.GetSubiinfo_xz(Model.ModuleInfoContent.CityXId, LoginType.Location(this)), LoginType.SstemCode(601987))), 0);
            if (dt1.Rows.Count > 0)
            {
                ViewBag.JsonData = DataToJson.JsonData(dt1);
            }
            // The order matters here: when dt2 has rows it replaces the JSON from dt1, so dt1's
            // data reaches the view only when dt2 is empty; if both are empty, JsonData stays
            // unset.
            if (dt2.Rows.Count > 0)
            {
                ViewBag.JsonData = DataToJson.JsonData(dt2);
            }
            //业务员
            DataTable dt_ywy = WLTManage_A.GetCustomer_ywy(this.user.UserId, LoginType.Location(this));
            // The salesperson list for the current user and location is handed to the view.
            ViewBag.xl_DataBind = dt_ywy;
            ViewBag.RetrunText = getmodule;
            return View();
        }

        /// <summary>
        /// 客户设备位置页面DataList
        /// </summary>
        /// <returns></returns>
        public ActionResult GetCustomerInformationTreeList()
        {
            // Passes the user id, the location and the session's UserId value to CusTomerXheList
            // and returns its rows as JSON text.
            return Content(DataToJson.JsonData(CusTomerXheList(this.user.UserId, LoginType.Location(this), Session["UserId"])));
        }

        /// <summary>
        /// 加载客户设备位置MAP
        /// </summary>
        /// <returns></returns>
        public ActionResult UpdateMap()
        {
            return View();
        }
        /// <summary>
        /// 保存坐标
        /// </summary>
        /// <param name="Lat"></param>
        /// <param name="Long"></param>
        /// <param name="typeid"></param>
        /// <returns></returns>
        public ActionResult SaveLatLong(string Lat,string Long,string typeid)
        {
             // Any result above zero counts as success; zero or a negative result gives the
             // failure message.
             if(TpeTable_Id(this.user.UserId,Lat,Long,typeid,LoginType.Location(this))>0)
             {
                 return Content("设置成功");
             }
             else
             {
                 return Content("设置失败");
             }
        }
    }
}
