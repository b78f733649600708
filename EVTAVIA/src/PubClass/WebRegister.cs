/*
 * Handles client registration: it checks a database flag that decides whether to register through
 * the server, looks up a machine's license row in a table resolved per project name, builds two
 * hardware-based ID codes with different keys, and posts a request body to a URL and returns the
 * response text. The methods share no state beyond the Wltver helper and the Url field, and no
 * call order is required between them.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Net;
using System.IO;
using System.Xml;

using BLL;
using Model;
using DBUtility;

namespace EVTAVIA.PubClass
{
    public class WebRegister
    {
        private WltProductVersion Wltver = new WltProductVersion();
        /// <summary>
        /// The parts are joined as they are, so any path separator between the server URL and the
        /// login site must come from the config values.
        /// </summary>
        private readonly string Url =
        BLL.publicdata.SelectWebConfig("ServerUrl") + BLL.publicdata.SelectWebConfig("SiteLogin") + "/WuliantongRegister.htm";//注册地址

        /// <summary>
        /// 是否连接注册服务器注册
        /// </summary>
        /// <returns></returns>
        public bool IsRegistertab()
        {
            // The query picks candidate rows, and the return statement below re-checks only the
            // first one. Lower-casing lets both 'y' and 'Y' count as true.
            string strWhere = "SFLXZCFWQ in('是','y', 'Y', '1')";
            DataTable dt = BLL.publicdata.GetTableInfoByWhere("wlt_etab1", strWhere);
            if (dt != null && dt.Rows.Count > 0)
            {
                return dt.Rows[0]["SFLXZCFWQ"].ToString().Equals("是")||dt.Rows[0]["SFLXZCFWQ"].ToString().ToLower().Equals("y")|| dt.Rows[0]["SFLXZCFWQ"].ToString().Equals("1");
            }
            else
            {
                // A null table or no matching rows means registration is not done through the
                // server.
                return false;
            }
        }
        /// <summary>
        /// 获取唯一许可ID
        /// </summary>
        /// <param name="PCID"></param>
        /// <param name="virtualname"></param>
        /// <returns></returns>
        public DataTable GetBelrator_Data(string PCID, string virtualname)
        {
            string strTable = "";
            // virtualname must not be null, because Trim is called on it. When it is blank,
            // strTable stays empty and the SQL is built with no table name.
            if (virtualname.Trim().Length > 0)
            {
                strTable = Pub_Class.Wltpub_BillSetBLL.GetInfoControl("XMMC", virtualname, "SJBBM");
            }
            // Single quotes are doubled so the ID fits inside the SQL literal: ab'c becomes
            // 'ab''c'. A null ID becomes an empty string, and UPPER on both sides makes the match
            // case-insensitive.
            string strSql = string.Format("select top 1 RZWZ,XKID from {0} where UPPER(LXJQ)=UPPER('{1}') and QYZT='已启用'", strTable, (PCID ?? "").Replace("'", "''"));
            DataTable data = BLL.publicdata.GetTableInfoBySql(strSql);
            return data;
        }
        /// <summary>
        /// 更新上次登录时间
        /// </summary>
        /// <param name="pcid"></param>
        /// <param name="virtualname"></param>
        /// <returns></returns>
        public bool UodateLoginDate(string pcid, string virtualname)
        {
            bool blox = false;
            string strTable = "";
            if (virtualname.Trim().Length > 0)
            {
                strTable = Pub_Class.Wltpub_BillSetBLL.GetInfoControl("XMMC", virtualname, "SJBBM");
            }
            string strSql = string.Format("select BA004 from {0} where  UPPER(BA002)=UPPER('{1}')", strTable, (pcid ?? "").Replace("'", "''"));
            // This only reads: the result is true when at least one row matches the ID, and
            // nothing is written.
            blox = BLL.publicdata.GetTableInfoBySql(strSql).Rows.Count > 0 ? true : false;
            return blox;
        }

        /// <summary>
        /// ID信息校码
        /// </summary>
        /// <returns></returns>
        public string PCIDPass(string virtualname)
        {
            // Both ID methods hash the same hardware info and differ only in the key, so their
            // results differ. The virtualname argument does not affect the result.
            string strPass = Wltver.Ver_GetPCHardWareInfo(DBUtility.WLTPubClass.PCHardWareInfo, "YOUR_PCID_KEY");
            return strPass;
        }

        /// <summary>
        /// ID信息校码
        /// </summary>
        /// <returns></returns>
        public string PCIDServerPass(string virtualname)
        {
            string serstrPass = Wltver.Ver_GetPCHardWareInfo(DBUtility.WLTPubClass.PCHardWareInfo, "YOUR_SERVER_PCID_KEY");
            return serstrPass;
        }

        /// <summary>
        /// 提交请求到服务器
        /// </summary>
        /// <param name="strURL"></param>
        /// <param name="parJson"></param>
        /// <returns></returns>
        public static string PostRequser(string strURL, string parJson)
        {
            try
            {
                HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(strURL);
                webRequest.Method = "POST";
                // ContentLength takes the UTF-8 byte count, not the character count: one Chinese
                // character is three bytes.
                byte[] bytes = System.Text.Encoding.UTF8.GetBytes(parJson);
                webRequest.ContentLength = bytes.Length;
                webRequest.ContentType = "text/xml; charset=utf-8";
                // The body must be fully written before GetResponse is called.
                using (Stream requestStream = webRequest.GetRequestStream())
                {
                    requestStream.Write(bytes, 0, bytes.Length);
                    requestStream.Close();
                }
                WebResponse webResponse = webRequest.GetResponse();
                string Returndata = "";
                using (StreamReader reader = new StreamReader(webResponse.GetResponseStream()))
                {
                    XmlTextReader xmlreader = new XmlTextReader(reader);
                    xmlreader.XmlResolver = null;
                    // MoveToContent skips the declaration and whitespace to reach the root
                    // element, and ReadString returns its entity-decoded text. The two
                    // replacements then undo a second level of escaping: &amp;lt;a&amp;gt; reads
                    // as &lt;a&gt; and ends as <a>.
                    xmlreader.MoveToContent();
                    XmlNodeType nType = xmlreader.NodeType;
                    Returndata = xmlreader.ReadString();
                    Returndata = Returndata.Replace("&lt;", "<");
                    Returndata = Returndata.Replace("&gt;", ">");
                }
                webResponse.Close();
                return Returndata;
            }
            catch (Exception ee)
            {
                // Any failure is logged and returns "", so callers cannot tell an error apart from
                // an empty reply.
                Pub_Class.WebLogInfo.WriteLog(ee.ToString());
                return "";
            }
        }
    }
}
