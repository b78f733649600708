/*
 * Handles tag requests for the signed-in admin user: it deletes tags or photos, rewrites the
 * user's WLT_TagsSetting rows, and saves one tag setting through Editions.Web(). The two delete
 * actions reject a missing or zero user first. Each then replies with either a script for the top
 * window or a JSON-like string, chosen by request flags. SaveTagsSetting runs its deletes, count
 * checks and inserts on one DbContext. Most replies are built by hand as strings; only
 * SaveTagSetting encodes a WebResResult with JsonHelper.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Data;



using Model;
using BLL;
using DBUtility;
using static Model.Web_Query;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;


namespace EVTAVIA.Controllers
{
    public partial class WLTManageController: BaseController
    {
        public ActionResult DeleteTags()
        {
            try
            {
                // A null user or a BM_AdminUserID of 0 counts as signed out. A non-empty
                // isAppendToPage gets a script that shows the message and sends the top window to
                // the login page; otherwise the caller gets a JSON-like failure string.
                if ((CurrentUser == null || CurrentUser.BM_AdminUserID == 0))
                {
                    var jsonpAppendToPage = Request["isAppendToPage"];
                    if (!string.IsNullOrEmpty(jsonpAppendToPage))
                        return Content("<script type='text/javascript'>top.message('登录状态异常,请重新登录系统',2000);top.location.href='/MainLogin/Login';</script>");
                    else
                        return Content("{success:false,message:'登录状态异常,请重新登录系统'}");
                }
                int len = 0;
                // A missing resid becomes an empty string, so DeleteTags is still called.
                string resids = Request.Params["resid"] ?? "";
                int userID = CurrentUser.BM_AdminUserID;
                len = wlt_tagsBLL.instance.DeleteTags(userID, resids);
                // Only a result of exactly 1 counts as success; 0 or any larger count returns the
                // failure message.
                if (len == 1)
                {                                
                    string jsonpAppendIfBoxCloseInPv = Request["isInPv"];
                    // A non-empty isInPv asks for a script that shows the message and, if top.pv
                    // exists, refreshes the photo viewer's tags.
                    if (!string.IsNullOrEmpty(jsonpAppendIfBoxCloseInPv))
                        return Content("<script type='text/javascript'>top.message('标签删除成功',2000);if(top.pv)  top.PhotoViewerShowTags(false,top.aresid,null)</script>");
                    else
                        return Content("{success:true,message:'标签删除成功'}");
                }
                else
                    return Content("{success:false,message:'标签删除失败'}");
            }
            catch (Exception ex)
            { return Content("{success:false,message:'"+ex.Message+"'}"); }
        }

        public ActionResult SaveTagsSetting()
        {
            try
            {
                string data = GetString("data");
                // The data value holds comma-separated field names; empty entries are dropped, so
                // "a,,b" gives two names.
                string[] data1 = data.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

                string rules = Request.Form["rule"];
                // If the rule form field is missing, Split is called on null and throws. The catch
                // below then returns only the exception text.
                string[] rule = rules.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                using (DbContext dbContext = DbFactory.Db)
                {
                    // This first pass deletes this user's existing rows for every listed field, so
                    // the COUNT checks below start from zero for those fields.
                    for (int j = 0; j < data1.Count(); j++)
                    {
                        string param = data1[j];
                        int lenaa = dbContext.Execute("DELETE  FROM WLT_TagsSetting where UserID=@UserID AND FieldName=@param ", new
                        {
                            UserID = CurrentUser.BM_AdminUserID,
                            param = param
                        }, null, null, CommandType.Text);
                    }
                    int flag = 0;
                    for (int i = 0; i < data1.Count(); i++)
                    {
                        // Each field is tried with every rule value. After the first insert the
                        // COUNT check finds a row, so each field gets only the first rule.
                        // Example: data "a,b" with rule "1,0" inserts (a,1) and (b,1), and flag
                        // ends at 2.
                        for (int j = 0; j < rule.Count(); j++)
                        {
                            string fieldName = data1[i];
                            string fieldIsEnable = rule[j];
                            // CreateTime is the server's current time as text in the server
                            // culture's format.
                            string add = DateTime.Now.ToString();
                            var parmas = new
                            {
                                fieldName,
                                fieldIsEnable,
                                add,
                                UserID = CurrentUser.BM_AdminUserID
                            };

                            if (dbContext.ExecuteSingle<int>("select COUNT(*) from WLT_TagsSetting where UserID=@UserID and FieldName=@fieldName", parmas) == 0)
                            {
                                if (dbContext.Execute("INSERT INTO WLT_TagsSetting(FieldName,FieldIsEnable,UserID,CreateTime)" +
                                    "VALUES (@fieldName, @fieldIsEnable,@UserID,@add)", parmas) > 0)
                                    flag += 1;
                            }


                        }
                    }
                    // flag counts inserted rows. An empty rule list inserts nothing and is still
                    // reported as success, since the deletes alone were the save. Non-empty rules
                    // with no field names give flag 0 and a failure.
                    if (flag > 0)
                    { return Content("{success:true,message:'保存设置成功'}"); }
                    else if (rule.Length == 0)                //无任何标签保存
                    { return Content("{success:true,message:'保存设置成功'}"); }
                    else
                    { return Content("{success:false,message:'保存设置失败'}"); }
                }

            }
            catch (Exception ex)
            { return Content(ex.Message); }
        }
        public string SaveTagSetting(SaveTagSettingModel data)
        {
            WebResResult ret = new WebResResult();
            ret.success = false;
            try
            {
                int len = 0;
                // The save itself is delegated; only a return value of exactly 1 counts as
                // success.
                len = Editions.Web().SaveTagSetting(data);
                if (len == 1)
                {
                    ret.success = true;
                    ret.data = "保存成功";
                    return JsonHelper.Encode(ret);

                }
                else
                {
                    ret.data = "保存失败";
                    return JsonHelper.Encode(ret);
                }

            }
            catch (Exception ex)
            {
                // On an exception the encoded result carries the exception text in message and the
                // failure text in data, with success still false.
                ret.message = ex.Message;
                ret.data = "保存失败";
                return JsonHelper.Encode(ret);
            }
        }
        public ActionResult DeletePhotes()
        {
            try
            {
             
                // The sign-in check and its two reply forms match DeleteTags.
                if ((CurrentUser == null || CurrentUser.BM_AdminUserID == 0))
                {
                    var jsonpAppendToPage = Request["isAppendToPage"];
                    if (!string.IsNullOrEmpty(jsonpAppendToPage))
                        return Content("<script type='text/javascript'>top.message('登录状态异常,请重新登录系统',2000);top.location.href='/MainLogin/Login';</script>");
                    else
                        return Content("{success:false,message:'登录状态异常,请重新登录系统'}");
                }
                int len = 0;
                string aresid = GetString("aresid");
                int userID = CurrentUser.BM_AdminUserID;
                // The aresid value goes to the same DeleteTags call used for tags. Here any
                // positive count counts as success, not just 1.
                len = wlt_tagsBLL.instance.DeleteTags(userID, aresid);
                if (len > 0)
                {                    
                    string jsonpAppendIfBoxCloseInPv = Request["isInPv"];
                    if (!string.IsNullOrEmpty(jsonpAppendIfBoxCloseInPv))
                        return Content("<script type='text/javascript'>top.message('图片已经删除成功',2000);if(top.pv)  top.PhotoViewerShowTags(false,top.aresid,null)</script>");
                    else
                        return Content("{success:true,message:'图片已经删除成功'}");
                }
                else
                    return Content("{success:false,message:'图片删除失败'}");
            }
            catch (Exception ex)
            { return Content("{success:false,message:'" + ex.Message + "'}"); }
        }
        ///<summary>
        /// 进入设置界面查询下拉框中的变量
        ///</summary>
        public ActionResult SelectLodeForSearch()
        {
            // Returns the default view with no model.
            return View();
        }
    }
}
