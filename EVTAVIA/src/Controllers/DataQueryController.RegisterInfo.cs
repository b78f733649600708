/*
 * Reads and writes registration records in web_registinfo, and supplies the choices for a
 * registration form. GetRegisterInfo lists every registration with its edition and software codes
 * replaced by names from web_editionandmartket. GetRegisterInitConfig gathers the edition and
 * software choices for the form. UpdateLocalRegisterInfo updates or adds one row depending on
 * whether the model's id is found. The remaining helpers compare two files, make ids, post JSON to
 * a URL and check for a file, and they share no state beyond GetConnection's condition.
 */
using BLL;
using DBUtility;
using Model;
using static Model.Web_Query;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net;
using System.Text;
using System.Web;
using System.Web.Mvc;
using System.Xml;
using WltKhtWebController;

namespace EVTAVIA.Controllers
{
    public partial class DataQueryController : BaseController
    {
        #region MyRegion

        /// <summary>The condition of the register list: every registration (web_registinfo) of the installation.</summary>
        private new string GetConnection() { return "1=1"; }

        public string GetRegisterInfo()
        {
            DataTable dt = new DataTable();
            string sql = "select * from web_registinfo ";
            using (var dbcontext = Functions.GetDbContext(Functions.ConnectionString, HttpContext))
            {
                // GetConnection returns "1=1", so the where clause keeps every row, and the
                // ordering puts the highest id first.
                dt = dbcontext.ExecuteDataTable(
                     sql + "where " + GetConnection() + " order by id desc");
            }

            // Codes are overwritten in place, so the returned table carries names in EDITION and
            // SOFTWARE instead of the stored codes; a table without either column throws here.
            foreach (DataRow row in dt.Rows)
            {
                row["EDITION"] = Functions.GetNameByCode(row["EDITION"].ToString(), "web_editionandmartket");
                row["SOFTWARE"] = Functions.GetNameByCode(row["SOFTWARE"].ToString(), "web_editionandmartket");
            }
            // The result is a string with ErrorCode 0 and the whole table under data, including
            // when the table is empty.
            return Json(new { ErrorCode = 0, ErrorMessage = "", data = dt });
        }

        public string GetRegisterInitConfig()
        {
            DataTable dt = new DataTable();
            var gjpeditions = GetAllGjpStore(CurrentUser);

            string editionName = GetConnection();
            string sql = "select * from web_editionandmartket where EDITIONNAME=@EditionName";
            using (var dbcontext = Functions.GetDbContext(Functions.ConnectionString, HttpContext))
            {
                dt = dbcontext.ExecuteDataTable(sql, new { EditionName = editionName });
            }

            // When no edition row matches, softwarestore falls back to the SettingBLL software
            // store, limited to the CODE and NAME columns.
            if (dt.Rows.Count == 0)
            {
                dt = new SettingBLL(CurrentUser).GetSoftwareStore(GetConnection(), "CODE,NAME");
            }

            // The client receives two keys: editionstore from GetAllGjpStore and softwarestore
            // from the query or its fallback.
            var dic = new Dictionary<string, object>();
            dic.Add("editionstore", gjpeditions);
            dic.Add("softwarestore", dt);
            return Json(new { ErrorCode = 0, ErrorMessage = "", data = dic });
        }

        public bool UpdateLocalRegisterInfo(string Registcode, string SubNumber, RegisterInfoModel data, string EditionName)
        {
            int i = 0;
            string sql = "";
            try
            {
                object a = new
                {
                    registcode = Registcode,
                    subnumber = SubNumber,
                    ptid = data.ptid,
                    ptname = data.ptname,
                    cityid = data.cityid,
                    cityname = data.CityName,
                    pjproposer = data.pjproposer,
                    pjrelationway = data.pjrelationway,
                    fbjg = data.fbjg,
                    jjrdy = data.jjrdy,
                    jjrsz = data.jjrsz,
                    comment = data.comment,
                    softwareid = data.softwareid,
                    edition = EditionName
                };

                using (var dbcontext = Functions.GetDbContext(Functions.ConnectionString, HttpContext))
                {
                    // The first statement, built with the id condition and true, is run as a
                    // scalar. A positive result picks the form built with that condition and
                    // false; zero picks the form with an empty condition and true.
                    sql = DataSvr.MakeWriteSql("web_registinfo", "id='" + data.id + "'", true);
                    i = dbcontext.ExecuteSingle<int>(sql, null, CommandType.Text, null);
                    if (i > 0)
                    {
                        sql = DataSvr.MakeWriteSql("web_registinfo", "id='" + data.id + "'", false);
                    }
                    else
                    {
                        sql = DataSvr.MakeWriteSql("web_registinfo", "", true);
                    }
                    // The anonymous object a supplies the parameter values, and i becomes the
                    // affected row count, so the method returns true only when at least one row
                    // was written; any exception gives false.
                    i = dbcontext.ExecuteNonQuery(sql, CommandType.Text, a);
                }

                if (i > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        #endregion

        #region 调用网站数据接口
        /// <summary>
        /// 读取虚拟网卡mac
        /// </summary>
        /// <returns></returns>
        private string readataVirual()
        {
            // For each of the two files under AopPath, the text before the first comma is both the
            // value and, through toInt, the length of the prefix taken from it. The prefix is
            // returned only when the two prefixes match, otherwise an empty string.
            var allmac = MyWeb.StrHelp.toSafeString(MyWeb.FileHelp.ReadString(MyWeb.Help.AopPath() + "win.ini")).Trim();
            var a = allmac.Split(",".ToCharArray())[0];
            var s = MyWeb.StrHelp.toSafeString(MyWeb.FileHelp.ReadString(MyWeb.Help.AopPath() + "a.dat")).Trim();
            var b = s.Split(",".ToCharArray())[0];
            var aindex = MyWeb.StrHelp.toInt(a, 13);
            var bindex = MyWeb.StrHelp.toInt(b, 13);
            var as1 = a.Substring(0, aindex);
            var as2 = b.Substring(0, bindex);

            if (MyWeb.StrHelp.toSafeString(as1) == MyWeb.StrHelp.toSafeString(as2))
            {
                return as1;
            }
            return "";
        }

        /// <summary>
        /// 生成唯一id
        /// </summary>
        /// <returns></returns>
        private string GenerateId()
        {
            // Each of the 16 Guid bytes adds a factor of 1 to 256, and the long product wraps on
            // overflow in the default unchecked context. The current ticks are then subtracted and
            // the difference is written in lowercase hex.
            long i = 1;
            foreach (byte b in Guid.NewGuid().ToByteArray())
                i *= ((int)b + 1);
            return string.Format("{0:x}", i - DateTime.Now.Ticks);
        }

        [NonAction]
        public string HttpPost(string strURL, PostData data)
        {
            try
            {
                HttpWebRequest req = (HttpWebRequest)HttpWebRequest.Create(strURL);
                req.ContentType = "application/x-www-form-urlencoded";

                // The body has a single form field, data, holding the JSON of the PostData;
                // ContentLength is set to the UTF-8 byte count before the request stream is
                // opened.
                byte[] b = System.Text.Encoding.UTF8.GetBytes("data=" + Json(data));
                req.ContentLength = b.Length;
                req.Method = "POST";

                using (System.IO.Stream resStream = req.GetRequestStream())
                {
                    resStream.Write(b, 0, b.Length);
                    resStream.Close();
                }

                using (System.IO.StreamReader sr = new System.IO.StreamReader(req.GetResponse().GetResponseStream()))
                {
                    // The reply is read as XML with DTDs prohibited, and only the root element's
                    // text is taken, with &lt; and &gt; turned back into angle brackets. Any
                    // exception ends in an empty string.
                    System.Xml.XmlTextReader reader = new System.Xml.XmlTextReader(sr);
                    reader.DtdProcessing = DtdProcessing.Prohibit;
                    reader.MoveToContent();
                    XmlNodeType type = reader.NodeType;
                    string str = reader.ReadString();
                    str = str.Replace("&lt;", "<");
                    str = str.Replace("&gt;", ">");
                    return str;
                }

            }
            catch (Exception e)
            {
                var m = e.Message;
            }
            return "";
        }
        #endregion
        /// <summary>
        /// 是否存在该文件
        /// </summary>
        /// <param name="f"></param>
        /// <returns></returns>
        private bool HasRequestValue(string f)
        {
            // f is a virtual path, mapped to a physical path before the existence check.
            return System.IO.File.Exists(Server.MapPath(f));
        }
        /// <summary>
        /// The shape of the object HttpPost serializes into the data form field.
        /// </summary>
        public class PostData
        {
            public string Method { get; set; }

            public string Date { get; set; }

            public string Token { get; set; }

            public Dictionary<string, object> ReqData { get; set; }
        }
    }
}
