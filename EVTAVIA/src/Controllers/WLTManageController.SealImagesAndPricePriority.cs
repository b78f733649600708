/*
 * Uploads and deletes a seal image for two separate stores, Seals and SealsGy, and serves a
 * price-priority page and its table data. Both upload actions lock objs and take the first posted
 * file. They reject files over 20 KB and save the file under /Upload/<folder>/, named by
 * GetLoginer() plus its extension. Then they read the saved file back into bytes and pass them to
 * Editions.Web() with the account's DBName. The Seals actions reply with a serialized WebResResult
 * whose retcode is 1 on success; the Gy actions reply with plain text.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Http;
using System.Web.Mvc;
using System.Web.Mvc.Filters;
using System.Web.SessionState;
using System.Web.UI;
using System.IO;
using System.Web.UI.WebControls;
using System.Xml.Serialization;
using Newtonsoft.Json;
using Model;
using BLL;
using OMS.Common;

namespace EVTAVIA.Controllers
{
    /// <summary>
    /// 外理网管理
    /// </summary>
    public partial class WLTManageController : BaseController
    {
        /// <summary>
        /// 上传印章图片
        /// </summary>
        /// <returns></returns>
        public string UploadImageSeals()
        {
            // The failure message stays unless an exception replaces it, and retcode is only set
            // when the remote upload succeeds.
            var result = WebResResult.Create();
            result.retmsg = "上传失败";

            // Uploads that lock the same objs object run one at a time, so deleting, saving and
            // reading back a login's file do not interleave with another such upload.
            lock (objs)
            {
                try
                {
                    #region 检测签名文件
                    HttpPostedFile file = System.Web.HttpContext.Current.Request.Files[0];
                    int length = file.ContentLength;
                    // A zero-length file skips all steps, and the default failure result is
                    // returned.
                    if (length > 0)
                    {
                        // 20 * 1024 = 20480 bytes, so a 20481-byte file is rejected before
                        // anything touches the disk.
                        if (length > 20 * 1024)
                        {
                            result.retmsg = "图片大小不能超过20K";
                            return JsonConvert.SerializeObject(result);
                        }
                        if (!Directory.Exists(Server.MapPath("/Upload/Seals/")))
                        {
                            DirectoryInfo di = Directory.CreateDirectory(Server.MapPath("/Upload/Seals/"));
                        }
                        // A file name without a dot makes LastIndexOf return -1, so Substring
                        // throws and the catch reports the error. The delete uses the uploaded
                        // extension, while the save below may use .jpg, so for "seal.bmp" the code
                        // deletes <login>.bmp and writes <login>.jpg.
                        if (System.IO.File.Exists(Server.MapPath("/Upload/Seals/" + GetLoginer() + file.FileName.Substring(file.FileName.LastIndexOf(".")))))
                        {
                            System.IO.File.Delete(Server.MapPath("/Upload/Seals/" + GetLoginer() + file.FileName.Substring(file.FileName.LastIndexOf("."))));
                        }

                        string filename = file.FileName.Substring(file.FileName.LastIndexOf("."));
                        // The comparison ignores case, but the original casing is kept, so "a.PNG"
                        // saves as <login>.PNG; any other extension becomes .jpg.
                        if (filename.ToLower() != ".jpg" && filename.ToLower() != ".jpeg" && filename.ToLower() != ".png" && filename.ToLower() != ".gif")
                        {
                            filename = ".jpg";
                        }
                        file.SaveAs(Server.MapPath("/Upload/Seals/" + GetLoginer() + filename));
                        #endregion

                        // The bytes sent on are read back from the file just written, not from the
                        // request stream.
                        var fs = System.IO.File.Open(Server.MapPath("/Upload/Seals/" + GetLoginer() + filename), FileMode.Open);
                        byte[] tdata = new byte[fs.Length];
                        BinaryReader bfs = new BinaryReader(fs);
                        tdata = bfs.ReadBytes(Convert.ToInt32(fs.Length));

                        fs.Close();

                        // The remote name gets the "Seals_" prefix, while the local file has none.
                        if (Editions.Web().UploadImageSeals("Seals_" + GetLoginer() + filename, tdata, CurrentAccount.DBName))
                        {
                            // retdata holds the site-relative URL of the local copy.
                            result.retdata = Url.Content("/Upload/Seals/" + GetLoginer() + filename);
                            result.retcode = 1;
                        }
                    }
                }
                catch (Exception ex)
                {
                    result.retmsg = CommonTran.GetMsg(ex);
                }
                return JsonConvert.SerializeObject(result);
            }
        }

        /// <summary>
        /// 展会使用
        /// </summary>
        public ActionResult UploadImageSealsGy()
        {
            // Follows the same steps as UploadImageSeals, using the SealsGy folder and the
            // "SealsGy_" prefix, and returns a text message for each outcome.
            lock (objs)
            {

                try
                {
                    #region 检测签名文件
                    HttpPostedFile file = System.Web.HttpContext.Current.Request.Files[0];
                    int length = file.ContentLength;
                    if (length > 0)
                    {
                        if (length > 20 * 1024)
                        {
                            return Content("图片大小不能超多20K");

                        }
                        if (!Directory.Exists(Server.MapPath("/Upload/SealsGy/")))
                        {
                            DirectoryInfo di = Directory.CreateDirectory(Server.MapPath("/Upload/SealsGy/"));
                        }
                        if (System.IO.File.Exists(Server.MapPath("/Upload/SealsGy/" + GetLoginer() + file.FileName.Substring(file.FileName.LastIndexOf(".")))))
                        {
                            System.IO.File.Delete(Server.MapPath("/Upload/SealsGy/" + GetLoginer() + file.FileName.Substring(file.FileName.LastIndexOf("."))));
                        }

                        string filename = file.FileName.Substring(file.FileName.LastIndexOf("."));
                        if (filename.ToLower() != ".jpg" && filename.ToLower() != ".jpeg" && filename.ToLower() != ".png" && filename.ToLower() != ".gif")
                        {
                            filename = ".jpg";
                        }
                        file.SaveAs(Server.MapPath("/Upload/SealsGy/" + GetLoginer() + filename));
                        #endregion

                        var fs = System.IO.File.Open(Server.MapPath("/Upload/SealsGy/" + GetLoginer() + filename), FileMode.Open);
                        byte[] tdata = new byte[fs.Length];
                        BinaryReader bfs = new BinaryReader(fs);
                        tdata = bfs.ReadBytes(Convert.ToInt32(fs.Length));

                        fs.Close();

                        if (Editions.Web().UploadImageSealsGy("SealsGy_" + GetLoginer() + filename, tdata, CurrentAccount.DBName))
                        {
                            return Content("上传成功");
                        }
                        return Content("上传失败");
                    }
                    // Reached only for a zero-length file.
                    return Content("上传失败");
                }
                catch (Exception ex)
                {
                    // The exception text is wrapped in parentheses after the fixed error prefix.
                    return Content("上传时出错(" + CommonTran.GetMsg(ex) + ")");
                }
            }
        }

        /// <summary>
        /// 删除印章图片
        /// </summary>
        /// <returns></returns>
        public string DelImageSeals()
        {
            var result = WebResResult.Create();
            // Only the account's DBName is passed, and no local file under /Upload/Seals/ is
            // removed here.
            if (Editions.Web().DelImageSeals(CurrentAccount.DBName))
            {
                result.retcode = 1;
            }
            return JsonConvert.SerializeObject(result);
        }

        /// <summary>
        /// 展会使用
        /// </summary>
        public ActionResult DelImagheSealsGy()
        {
            // Like DelImageSeals, this is keyed only by DBName and leaves /Upload/SealsGy/
            // untouched.
            if (Editions.Web().DelImageSealsGy(CurrentAccount.DBName))
            {
                return Content("删除成功");
            }
            else
            {
                return Content("删除失败");
            }
        }

        /// <summary>
        /// 价格优先显示页面
        /// </summary>
        public ActionResult PricePriority()
        {
            return View1();
        }

        /// <summary>
        /// 价格优先数据.
        /// </summary>
        public ActionResult GetPricePriority()
        {
            // The returned table goes into AjaxTableResult without a checkbox column, and its
            // record count equals the number of rows returned.
            var dt = Editions.Web().GetPricePriority(CurrentAccount.DBName);
            var res = new AjaxTableResult<object>();
            res.HasCheckBox = false;
            res.SetTable(dt);
            res.AddRecord(dt.Rows.Count);
            return Content(JsonConvert.SerializeObject(res));
        }
    }
}
