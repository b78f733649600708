/*
 * Serves controller actions for uploading label images and listing tags. UpLoadImages fills the
 * view bag with the request's business value, the domain, the user and a brand list.
 * AutoWriteImagesToUrl reads stored binary 53value data from labelinfo, passes each row to
 * pubCls.WriteImagesToUrl, and writes the returned value back through batched update statements.
 * InsertImages checks comma-separated brand entries against stored brand counts, and
 * GetTagsTableList returns one page of tags as JSON. Every action except UpLoadImages catches
 * exceptions and returns the exception message as content.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using Newtonsoft.Json;
using DBUtility;
using Model;
using BLL;

namespace EVTAVIA.Controllers
{
    public partial class WLTManageController : BaseController
    {

        public ActionResult UpLoadImages()
        {
            ViewBag.business = Request["business"];
            ViewBag.domainNoID = DomainNoID;
            ViewBag.user = CurrentUser;
            ViewBag.brandList = LabelInfoBLL.GetBrandList(CurrentUser.ConnStr, Request["business"], DomainNoID);
            return View();
        }

        public ActionResult AutoWriteImagesToUrl()
        {
            try
            {
                pubCls pub = new pubCls();
                List<object> Params = new List<object>();
                var labelid = "wltmanage";
                var l_dir = "wltmanage";
                // One fixed OA_ID switches the query to the wltshow/business pair; every other
                // user reads labelid and dir wltmanage.
                if (CurrentUser.OA_ID == "fe597d4a-4a55-4e4c-a9e7-45d10cb31750")
                {
                    labelid = "wltshow";
                    l_dir = "business";
                }
                string sql = "select labelid,53amjsonstr,53value,addtime,lookcount,dir from labelinfo where labelid='" + labelid + "' and dir='" + l_dir + "' order by 53sort asc";

                DataTable dt = DBHelper.GetDataSet(DBHelper.GetConnStr(DBHelper.ConnStr, DomainNoID), sql).Tables[0];

                string json = "";
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Params[0] becomes the new 53value; the name passed is the row's labelid, an
                    // underscore and a 32-character hex GUID, so each written image gets a
                    // distinct name.
                    Params = pub.WriteImagesToUrl((byte[])dt.Rows[i]["53value"], dt.Rows[i]["labelid"].ToString() + "_" + Guid.NewGuid().ToString("N"), DomainNoID);
                    // Rows are matched back by addtime and dir, not labelid; single quotes are
                    // doubled so each value stays inside its SQL string literal.
                    json += string.Format("update labelinfo set 53value='{0}' where addtime='{1}' and dir='{2}';",
                        Params[0].ToString().Replace("'", "''"),
                        dt.Rows[i]["addtime"].ToString().Replace("'", "''"),
                        dt.Rows[i]["dir"].ToString().Replace("'", "''"));
                    // Accumulated statements run together when i is a multiple of 500 or is the
                    // last row; with 1201 rows they run at i=0, 500, 1000 and 1200. With no rows
                    // nothing runs and ok is returned.
                    if (i % 500 == 0 || i == dt.Rows.Count - 1)
                    {
                        DBHelper.ExecuteSql(DBHelper.GetConnStr(DBHelper.ConnStr, DomainNoID), json);
                        json = "";
                    }
                }

                return ContentZxt(this, "ok");
            }
            catch (Exception ex)
            {
                return ContentZxt(this, ex.Message);
            }
        }

        public ActionResult InsertImages()
        {
            try
            {
                if (!string.IsNullOrEmpty(Request["business"]))
                {
                    string v = Request["business"].ToString();
                    char[] c = { ',' };
                    var brand = v.Split(c);
                    var h = 0;
                    for (var b = 0; b < brand.Length; b++)
                    {
                        char[] s = { '|' };
                        // Only the first '|' piece of each entry is used as the brand id.
                        var parts = brand[b].Split(s);
                        var brandid = parts[0];
                        if (LabelInfoBLL.GetBrandCount(CurrentUser.ConnStr, DomainNoID, brandid) > 0)
                        {
                            h++;
                        }
                    }
                    // h counts entries whose brand count is above zero; zero or one gives ok, two
                    // or more give a refusal, e.g. "a|x,b|y" with both brands found makes h=2.
                    if (h > 1)
                    {
                        return ContentZxt(this, "拒绝操作。您只能发布单一品牌的产品。");
                    }
                    else
                    {
                        return ContentZxt(this, "ok");
                    }

                }
                else
                {
                    // A missing or empty business value gets a separate refusal message.
                    return ContentZxt(this, "您当前不在admin运营中。无法发布产品");
                }

            }
            catch (Exception ex)
            {
                return ContentZxt(this, ex.Message);
            }
        }

        public ActionResult GetTagsTableList(int page, int pagesize, string labelTag)
        {
            try
            {
                int count = 0;
                // count is filled by reference with the total row count used for Total, while dt
                // holds only the requested page; dir comes from the request, not a parameter.
                DataTable dt = LabelInfoBLL.GetTagsTableList(CurrentUser.ConnStr, page, pagesize, labelTag, ref count, Request["dir"], DomainNoID);
                AjaxTableResult<object> result = new AjaxTableResult<object>();
                result.Data = dt;
                result.Total = count;
                result.Success = true;
                return ContentZxt(this, JsonConvert.SerializeObject(result));
            }
            catch (Exception ex)
            {
                return ContentZxt(this, ex.Message);
            }
        }

    }
}
