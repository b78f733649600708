/*
 * Checks the fromDate query-string value and returns a JSON-serialized ResponseData. The status is
 * success when the value matches a fixed text and error otherwise; if anything throws, it is fail
 * and carries the exception text.
 */
using System;
using System.Web.Mvc;
using EVTAVIA;
using Newtonsoft.Json;
using Model;
using BLL;
using DBUtility;
using Newtonsoft.Json.Linq;
using System.Data.SqlClient;
using ICSharpCode.SharpZipLib.Zip;
using BaseHash;

namespace EVTAVIA.Controllers
{
    public partial class RALMEVELManageController : BaseController
    {
        public string GetDifBillUserField()
        {
            ResponseData tt = new ResponseData();
            try
            {
                string fromDate = Request.QueryString.GetValueStr("fromDate");
                // This is an exact ordinal comparison against the same literal that becomes the
                // success message, so any other value takes the error branch.
                if (fromDate == "查询成功")
                {
                    tt.StatusCode = (int)RequestStatus.Success;
                    tt.Message = "查询成功";
                }
                else
                {
                    tt.StatusCode = (int)RequestStatus.Error;
                    tt.Message = "无权查看";
                }

                return JsonConvert.SerializeObject(tt);
            }
            catch (Exception ex)
            {
                // Exceptions are turned into a JSON body here instead of propagating, so the
                // caller still gets a ResponseData string.
                tt.StatusCode = (int)RequestStatus.Fail;
                tt.Message = DBUtil.GetExceptionMsg(ex);
                return JsonConvert.SerializeObject(tt);
            }
        }
    }
}
