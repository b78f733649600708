/*
 * Serves the AJAX endpoints for two parent-and-child lookup sections, BType classes and BType
 * areas. Page actions return partial views. Data actions pass request values and the site key from
 * GetWebUrl() to that section's repository and send back its text. List actions wrap one page of
 * rows, the total count and an edit-privilege flag in an AjaxTableResult serialized to JSON. The
 * area section also has a usage check that queries the database directly on a connection it opens
 * and always closes.
 */
using DBUtility;
using DBUtility.WEBEditionName;
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace EVTAVIA.Controllers
{
    public partial class RALMEVELManageController : BaseController
    {
        #region 货主分类
        /// <summary>
        /// One repository instance per controller instance; every class action calls it with the
        /// current GetWebUrl() value.
        /// </summary>
        Belrator_BTypeClass classRepository = new Belrator_BTypeClass();
        /// <summary>
        /// 调入页面
        /// </summary>
        public ActionResult BTypeClass()
        {
            return PartialView();
        }
        /// <summary>
        /// 获取数据
        /// </summary>
        public ActionResult GetBTypeClass(int pagesize, int page, string parID)
        {
            int count = 0;
            // count is filled by the repository through ref, so it must start assigned; it becomes
            // recordsFiltered, the total used for paging rather than the number of rows on this
            // page.
            var table = classRepository.GetBTypeClass(GetWebUrl(), pagesize, page, parID, ref count);
            AjaxTableResult<object> obj = new AjaxTableResult<object>();
            obj.data = table;
            // Lets the client show or hide edit controls based on the current user's privilege,
            // without another request.
            obj.hasPervilige = PageAuthority.HavePrivilig(157908);//编辑
            obj.recordsFiltered = (int)count;
            return Content(JsonResult(obj));
        }
        /// <summary>
        /// 编辑页面
        /// </summary>
        public ActionResult EditOrAddBtypeClass()
        {
            return PartialView();
        }
        /// <summary>
        /// 添加
        /// </summary>
        public ActionResult AddBtypeClasss(string parentTypeID, string fullName, string userCode, string comment,string typeimg)
        {
            // userCode is trimmed before saving, so a null userCode throws here before the
            // repository is reached.
            return Content(classRepository.AddBtypeClasss(GetWebUrl(), parentTypeID, fullName, userCode.Trim(), comment, typeimg));
        }
        /// <summary>
        /// 编辑
        /// </summary>
        public ActionResult EditBtypeClasss(string typeID, string fullName, string userCode, string comment,string typeimg)
        {
            return Content(classRepository.EditBtypeClasss(GetWebUrl(), typeID, fullName, userCode.Trim(), typeimg,comment));
        }
        /// <summary>
        /// 返回上级
        /// </summary>
        public ActionResult BackBtypeClass(string parid)
        {
            // Takes the current parent id and returns the repository's text for the level above,
            // so the client can move back up one level.
            return Content(classRepository.BackBtypeClass(GetWebUrl(), parid));
        }
        /// <summary>
        /// 删除
        /// </summary>
        public ActionResult DelBtypeClass(string typeID)
        {
            // The repository's bool is turned into the shared ResultMessage.TRUE or FALSE strings
            // that the client expects.
            return Content(classRepository.DelBtypeClass(GetWebUrl(), typeID) ? ResultMessage.TRUE : ResultMessage.FALSE);
        }


        #endregion
        #region 货主区域
        Belrator_BTypeArea areaRepository = new Belrator_BTypeArea();
        /// <summary>
        /// 调入页面
        /// </summary>
        public ActionResult BTypeArea()
        {
            return PartialView();
        }
        /// <summary>
        /// 获取数据
        /// </summary>
        public ActionResult GetBTypeArea(int pagesize, int page, string parID)
        {
            int count = 0;
            // Same paging contract as GetBTypeClass, except this repository hands back the total
            // through out instead of ref.
            var table = areaRepository.GetBTypeArea(GetWebUrl(), pagesize, page, parID, out count);
            AjaxTableResult<object> obj = new AjaxTableResult<object>();
            obj.data = table;
            obj.hasPervilige = PageAuthority.HavePrivilig(157932);//编辑
            obj.recordsFiltered = (int)count;
            return Content(JsonResult(obj));
        }
        /// <summary>
        /// 配货区
        /// </summary>
        public ActionResult EditOrAddBtypeArea()
        {
            return PartialView();
        }
        /// <summary>
        /// 添加
        /// </summary>
        public ActionResult AddBtypeArea(string parentTypeID, string fullName, string userCode, string comment, string deliveryUser, string pageType)
        {
            // pageType is passed through so the repository can tell which screen the add came
            // from.
            return Content(areaRepository.AddBTypeAreaSql(GetWebUrl(), parentTypeID, fullName, userCode.Trim(), comment, deliveryUser, pageType));
        }
        /// <summary>
        /// 编辑
        /// </summary>
        public ActionResult EditBtypeArea(string typeID, string fullName, string userCode, string comment, string deliveryUser)
        {
            return Content(areaRepository.UpdateBTypeAreaSql(GetWebUrl(), typeID, fullName, userCode.Trim(), comment, deliveryUser));
        }
        #region 判断配货区是否被使用
        /// <summary>
        /// 判断配货区是否被使用
        /// </summary>
        public ActionResult IfUseBtypeArea()
        {
            DbContext DB = DataBase.GetConn(GetWebUrl());
            try
            {
                string sqlWhere = "";
                // The PageType value selects which bill column the ids are matched against: "151"
                // matches f60Channel, and any other value, including a missing one, matches
                // f60FactoryID.
                if (Request["PageType"] == "151")//仓库概况
                {
                    sqlWhere = string.Format(@" and f60Channel in ({0})", ToSqlInList(Request["typeid"]));
                }
                else//仓储管理配置
                {
                    sqlWhere = string.Format(@" and f60FactoryID in ({0})", ToSqlInList(Request["typeid"]));
                }

                // The query yields TT = 1 if any T59_BillInfo row has a matching id, else 0.
                string sql = @"if exists(select * from T59_BillInfo where 1=1 " + sqlWhere + @")
                                begin
								select 1 TT
								end
								else
								begin
								select 0 TT
								end;";
                int isCount = DB.ExecuteSingle<int>(0, sql);
                // The procedure receives the name list that BaseFunction builds for
                // T60_BaseProductLineName; ab holds whatever CommandDML returns for that call.
                sql = string.Format(@"exec proc_Check_UseCountInfo {0}", BaseFunction.GetOneTypeNameList(GetWebUrl(), typeName: T60_BaseProductLineName));
                int ab = DB.CommandDML(sql, null, null, null, CommandType.Text);
                // Bill usage or the procedure's count decides the answer. Any positive result returns FALSE,
                // so FALSE means the area is still in use and TRUE means no use was found.
                if (isCount > 0 || ab > 0)
                {
                    return Content(ResultMessage.FALSE);
                }
                else
                {
                    return Content(ResultMessage.TRUE);
                }
            }
            finally
            {
                // Runs on every exit path, including thrown exceptions, so the connection opened
                // above is always closed.
                if (DB != null)
                {
                    DB.Close();
                }
            }
        }

        private static string ToSqlInList(string ids)
        {
            if (string.IsNullOrEmpty(ids))
            {
                return ids;
            }
            // Each comma-separated id is trimmed, stripped of surrounding quotes, has inner quotes
            // doubled and is then quoted, e.g. "a, 'b'" becomes 'a','b'. A null or empty input is
            // returned unchanged.
            return string.Join(",", ids.Split(',').Select(id => "'" + id.Trim().Trim('\'').Replace("'", "''") + "'"));
        }
        #endregion
        /// <summary>
        /// 返回
        /// </summary>
        public ActionResult BackBtypeArea(string parid)
        {
            // Mirrors BackBtypeClass for the area tree.
            return Content(areaRepository.BackBTypeArea(GetWebUrl(), parid));
        }
        /// <summary>
        /// 删除
        /// </summary>
        public ActionResult DelBtypeArea(string typeID)
        {
            // Same bool-to-ResultMessage mapping as DelBtypeClass.
            return Content(areaRepository.DelBTypeArea(GetWebUrl(), typeID) ? ResultMessage.TRUE : ResultMessage.FALSE);
        }

        #endregion
    }
}
