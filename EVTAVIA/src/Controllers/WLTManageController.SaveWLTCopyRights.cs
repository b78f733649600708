using System;
using System.Net.Http;
using System.Web;
using System.Web.Mvc;
using System.Web.Security;
using System.Web.UI;
using System.Data.SqlClient;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;

using OMS;
using Model;
using BLL;
using System.IO.Compression;
using System.Drawing.Imaging;
using System.Xml.Serialization;
using NPOI.SS.UserModel;
using NPOI.HSSF.UserModel;
using NPOI.XSSF.UserModel;
using NPOI.HPSF;

using ClassLibraryMD;//数据操作类

using BaseHash;
using DBUtility;
using Newtonsoft.Json;
namespace EVTAVIA.Controllers
{
    public partial class WLTManageController : BaseController
    {
        /// <summary>
        /// 保存用户著作权
        /// </summary>
        /// <returns></returns>
        /// 
        #region 著作权信息管理
        public ActionResult SaveWLTCopyRights()
        {
            try
            {
                // Both ids and State are required; if either is missing or empty, no operation
                // runs and the fail status comes back.
                if (!string.IsNullOrEmpty(Request["ids"]) && !string.IsNullOrEmpty(Request["State"]))
                {
                    Resources rec = new Resources(GetUserLoginId());
                    // Split keeps empty entries, so "3,,5" gives three ids, and the middle one is
                    // an empty string passed on as it is.
                    string[] arrIds = Request["ids"].Split(',');
                    string Issued = Request["dmethod"];
                    string SaveRights = Request["StartDate"];
                    string ToIssued = Request["EndDate"];
                    // Counts successful operations across all ids, so two ids with all three
                    // fields set can reach 6.
                    int iResult = 0;
                    for (int i = 0; i < arrIds.Length; i++)  //保存记录
                    {
                        //状态信息变更
                        if (!string.IsNullOrEmpty(Issued))
                        {
                            DbHelperSQL rec1 = new DbHelperSQL(Public.LANTETIATableConnectionStrings, GetUserLoginId());
                            // Element 0 holds the Exec command and elements 1 to 5 its arguments,
                            // which Public.BuildSQLString turns into one SQL string.
                            string[] parm11 = new string[6];
                            parm11[0] = "Exec M_LantetiaResourceStateChangeB";
                            parm11[1] = arrIds[i];
                            parm11[2] = "授权许可";
                            parm11[3] = "正常";
                            parm11[4] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                            parm11[5] = Request["State"];
                            if (rec1.ExecuteScalars(Public.BuildSQLString(parm11)) > 0)
                            {
                                iResult += 1;
                            }
                        }
                        if (!string.IsNullOrEmpty(SaveRights))
                        {
                            if (rec.SaveUploadCopyRights(arrIds[i], Request["State"], GetUserLoginId()) > 0)
                            {
                                iResult += 1;
                            }
                        }
                        if (!string.IsNullOrEmpty(ToIssued))
                        {
                            if (rec.ResourcesTOIssued(arrIds[i], Request["State"], GetUserLoginId()) > 0)
                            {
                                iResult += 1;
                            }
                        }
                    }
                    // One success among many operations is enough for the success message, so
                    // individual failures are not reported.
                    if (iResult > 0)
                    {
                        return PackJson(PackModel.CONST_STATUS_SUCCESS, "分发成功");
                    }
                    else
                    {
                        return PackJson(PackModel.CONST_STATUS_SUCCESS, "分发失败");
                    }
                }
                else
                    return PackJson(PackModel.CONST_STATUS_FAIL, "没有操作权限!");
            }
            catch (Exception ex)
            {
                return PackJson(PackModel.CONST_STATUS_ERR, WLTLog.GetexceptionW(ex));
            }
        }
        #endregion
    }
}
