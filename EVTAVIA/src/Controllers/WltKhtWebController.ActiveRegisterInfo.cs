/*
 * Handles a device activation request. After a source-flag check, it records the registration
 * through spActiveRegister, reads a license XML file named after the terminal type and looks up a
 * key for the machine. When a key row is found, it rebuilds the license XML and reads it back as a
 * ReTurnReger result. A result code of "00" returns the edition as is. Any other code decrypts the
 * edition, registers again with the decrypted values, picks one of two query prefixes, and may go
 * through a trial registration with an expiry check. strRetuMsg collects the outcome, and only the
 * exact text "00" is reported as success.
 */
using Model;
using DBUtility;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Web;
using System.Web.Http;
using System.Xml;

namespace EVTAVIA.Controllers
{
    public partial class WltKhtWebController : BaseController
    {
        /// <summary>
        /// 巡柜机激活申请
        /// </summary>
        /// <param name="EditionCode">版本号</param>
        /// <param name="RegTypeID">注册类型</param>
        /// <param name="DesCode">加密字符串</param>
        /// <param name="Company">免费试用时工厂名称</param>
        /// <param name="Person">免费试用时联系人</param>
        /// <param name="Mobile">免费试用时联系电话</param>
        /// <param name="ProName">免费试用时所在省份</param>
        /// <param name="CityName">免费试用时所在城市</param>
        /// <param name="PayType">缴费类型</param>
        /// <returns></returns>
        public string ActiveRegisterInfo(string EditionCode, string RegTypeID, string DesCode, string Company, string Person, string Mobile, string ProName, string CityName,string PayType)
        {
            // strRetuMsg stays empty when no key row is found, and that empty text is then
            // returned under the error code.
            string strRetuMsg = "";
            string strSourceFlag = UtilityBLL.GetUrlParams(this,"sourceflag");
            try
            {
                //1、判断接口访问扩扰安全问题
                if (!SecurityVisit(1, strSourceFlag))
                {
                    // This returns before any database work when the source-flag check in mode 1
                    // fails.
                    return JsonResultData(ResultCode.Error, ResultCode.GateSecurityFail);
                }

                string strGetXMLTxt = "";
                bool NeedReg = false;
                // strIp comes from a static property rather than from the request. It is tested
                // below to decide how MacInfo is built.
                string strIp = WLTPubClass.PCMACaddressKHT;
                DataTable dtNumb = DBMssql.QueryDataTable(DBConnTool.GetDbCommand(COMMONSEL.getAllCompanyNum, null));
                try
                {
                    // A license digest is computed and NeedReg set only when the row count minus
                    // one exceeds NumValue in the first row, for example 6 rows with NumValue 4
                    // gives 5 > 4. An empty table throws on Rows[0], and the outer catch turns
                    // that into the reply.
                    if ((dtNumb.Rows.Count - 1) > Convert.ToInt32(dtNumb.Rows[0]["NumValue"]))
                    {
                        strGetXMLTxt = MD5Encry.Md5Encrypt32(new LicenseBLL().GetLicenseFile());
                        NeedReg = true;
                    }

                }
                finally { if (dtNumb != null) dtNumb.Dispose(); }
                // When no digest was produced, the XML text falls back to the URL-encoded empty
                // string.
                if (strGetXMLTxt == null || strGetXMLTxt.Length <= 0)
                {
                    strGetXMLTxt = HttpContext.Current.Server.UrlEncode("");
                }

                string MacInfo = string.Empty;
                // If strIp is already a MAC address, MacInfo is just the property value. Otherwise
                // strIp is appended after a pipe, giving "mac|strIp".
                if (PCIsKeyBLL.IsMacAddress(strIp))
                {
                    MacInfo = PCIsKeyBLL.PCMACaddressKHT;
                }
                else
                {
                    MacInfo = PCIsKeyBLL.PCMACaddressKHT + "|" + strIp;
                }

                // A size of -1 on @XmlTxt maps to nvarchar(max). The same thirteen-parameter
                // layout is rebuilt for each later spActiveRegister call.
                SqlParameter[] param = 
                { 
                    new SqlParameter("@MacInfo", SqlDbType.NVarChar,2000),
                    new SqlParameter("@XmlTxt", SqlDbType.NVarChar,-1),
                    new SqlParameter("@DesCode", SqlDbType.NVarChar,500),
                    new SqlParameter("@Company", SqlDbType.NVarChar,50),
                    new SqlParameter("@ProName", SqlDbType.NVarChar,10),
                    new SqlParameter("@CityName", SqlDbType.NVarChar, 50),
                    new SqlParameter("@Person", SqlDbType.NVarChar, 20),
                    new SqlParameter("@Mobile", SqlDbType.NVarChar, 20),
                    new SqlParameter("@MAC", SqlDbType.NVarChar, 30),
                    new SqlParameter("@PayType", SqlDbType.NVarChar, 10),
                    new SqlParameter("@RegTypeID", SqlDbType.Int, 10),
                    new SqlParameter("@EditionCode", SqlDbType.NVarChar, 10),
                    new SqlParameter("@IP", SqlDbType.NVarChar, 30)
                };
                param[0].Value = MacInfo;
                param[1].Value = strGetXMLTxt;
                param[2].Value = DesCode;
                param[3].Value = Company;
                param[4].Value = ProName;
                param[5].Value = CityName;
                param[6].Value = Person;
                param[7].Value = Mobile;
                // @MAC is sent empty on this first registration. The later calls fill it with the
                // first part of the decrypted edition.
                param[8].Value = "";
                param[9].Value = PayType;
                param[10].Value = RegTypeID;
                param[11].Value = EditionCode;
                // @IP is the client address from the request, separate from whatever strIp
                // contributed to MacInfo.
                param[12].Value = HttpContext.Current.Request.UserHostAddress;
                // The row count from this first registration is not used.
                int iResult = DBMssql.ExecuteSql("spActiveRegister", param, 60);
                // The first row of this table supplies EValue, PK and Editioncode for the key
                // lookup.
                DataTable dt = DBMssql.GetDataTable(HttpContext.Current.Server.MapPath(Constant.FILEPATH_XML + bllGunTypes.ksTermType + ".xml"));
                string StrMd5 = string.Empty;
                string Timespan = string.Empty;
                DataTable dtKey = new System.Data.DataTable();
                try
                {
                    if (DBMssql.XG_IsValidDataTable(dt))
                    {
                        DateTime dtEvalue = Convert.ToDateTime(dt.Rows[0]["EValue"]);

                        // PK holds two parts split on '^': the key string, then a number of
                        // minutes. For "abc^30", StrMd5 is "abc", Timespan is "30" and the expiry
                        // is EValue plus 30 minutes. A PK without '^' throws on sArray[1], and the
                        // outer catch reports it.
                        string[] sArray = dt.Rows[0]["PK"].ToString().Split('^');
                        StrMd5 = sArray[0];
                        Timespan = sArray[1];
                        SqlParameter[] parms ={
                        new SqlParameter("@MachineID", MacInfo),
                        new SqlParameter("@Timespan", Timespan),
                        new SqlParameter("@KeyString", StrMd5),
                        new SqlParameter("@RegTypeID", StrMd5),
                        new SqlParameter("@Editioncode", dt.Rows[0]["Editioncode"]),                       
                        new SqlParameter("@expiretime", dtEvalue.AddMinutes(Convert.ToInt32(Timespan))),
                        new SqlParameter("@sourceflag",HttpContext.Current.Request.QueryString[Constant.WLT_APP_SOURCEFLAG])   
                    };

                        dtKey = DBMssql.QueryDataTable(DBConnTool.GetDbCommand(COMMONSEL.getKeyByMacInNZJHT, parms));
                    }
                }
                finally { if (dt != null) dt.Dispose(); }
                // Without a key row none of the following steps run.
                if (DBMssql.XG_IsValidDataTable(dtKey))
                {
                    Dictionary<string, object> ht = new Dictionary<string, object>();
                    ht.Add("MachineID", MacInfo);
                    ht.Add("Timespan", StrMd5);
                    string path = HttpContext.Current.Server.MapPath(Constant.FILEPATH_XML + bllGunTypes.ksTermType + ".xml");

                    // ModifyXml receives MacInfo and the key string under the names MachineID and
                    // Timespan.
                    XmlDocument doc = XmlGenerate.ModifyXml(path, Constant.XML_LICENSE, ht);
                    XmlNodeList nodes = null;
                    XmlElement root = doc.DocumentElement;
                    nodes = root.ChildNodes;
                    string str = string.Empty;
                    // The inner text of every child of the root is joined in document order. The
                    // combined text is then deserialized as UTF-8 into a ReTurnReger.
                    foreach (XmlNode node in nodes)
                    {
                        str += node.InnerText;

                    }
                    string strReturnLicense = str;

                    ReTurnReger res = XmlHelper.XmlDeserialize<ReTurnReger>(strReturnLicense.Trim(), System.Text.Encoding.UTF8);

                    // With result code "00" the Edition field itself is the reply. Any other code
                    // sends Edition through decryption and re-registration.
                    if (res.ResultCode=="00")
                    {
                        strRetuMsg = res.Edition;
                    }
                    else
                    {
                        try
                        {
                            // The decrypted text is split on CH_VL. Part 0 is compared with
                            // DesCode, sent as @MAC and decrypted again below. Part 1 is used both
                            // as a number of seconds and as a date. A missing part throws, and the
                            // inner catch replies "ActiveRegister20".
                            string strDesCode = MD5Encry.Md5DecryptTo(res.Edition);
                            string[] sArray = strDesCode.Split(Constant.CH_VL);
                            string strMacInfo = string.Empty;
                            string MACF = sArray[0];

                            // A match sets success early, but later steps in this branch can still
                            // overwrite strRetuMsg.
                            if (DesCode == MACF)
                            {
                                strRetuMsg = "00";
                            }
                            SqlParameter[] param1 = 
                            { 
                                new SqlParameter("@MacInfo", SqlDbType.NVarChar,2000),
                                new SqlParameter("@XmlTxt", SqlDbType.NVarChar,-1),
                                new SqlParameter("@DesCode", SqlDbType.NVarChar,500),
                                new SqlParameter("@Company", SqlDbType.NVarChar,50),
                                new SqlParameter("@ProName", SqlDbType.NVarChar,10),
                                new SqlParameter("@CityName", SqlDbType.NVarChar, 50),
                                new SqlParameter("@Person", SqlDbType.NVarChar, 20),
                                new SqlParameter("@Mobile", SqlDbType.NVarChar, 20),
                                new SqlParameter("@MAC", SqlDbType.NVarChar, 30),
                                new SqlParameter("@PayType", SqlDbType.NVarChar, 10),
                                new SqlParameter("@RegTypeID", SqlDbType.Int, 10),
                                new SqlParameter("@EditionCode", SqlDbType.NVarChar, 10),
                                new SqlParameter("@IP", SqlDbType.NVarChar, 30)
                            };
                            param1[0].Value = MacInfo;
                            param1[1].Value = "";
                            param1[2].Value = strDesCode;
                            param1[3].Value = Company;
                            param1[4].Value = ProName;
                            param1[5].Value = CityName;
                            param1[6].Value = Person;
                            param1[7].Value = Mobile;
                            param1[8].Value = MACF;
                            param1[9].Value = PayType;
                            param1[10].Value = RegTypeID;
                            param1[11].Value = EditionCode;
                            param1[12].Value = HttpContext.Current.Request.UserHostAddress;
                            // This second registration differs from the first: XmlTxt is empty,
                            // DesCode is the decrypted text and MAC is part 0. NeedReg becomes
                            // true when the call reports a nonzero result.
                            NeedReg = DBMssql.ExecuteSql("spActiveRegister", param1) != 0;

                            // strMacInfo is part 0 decrypted with CommStr as key. It becomes the
                            // suffix of the command text and the @Expire value.
                            strMacInfo = Security.Desdecrypt(sArray[0],Constant.CommStr.ToString());
                            //用开发方式限定是否能够登陆
                            string strSqlCommand = COMMONSEL.ksLogonLimit;

                            DataTable pdt = DBMssql.QueryDataTable(DBConnTool.GetDbCommand(strSqlCommand));
                            try
                            {
                                // Any row in the logon-limit query forces NeedReg to true,
                                // whatever the registration call returned.
                                if (pdt.Rows.Count > 0)
                                {
                                    NeedReg = true;
                                }
                            }
                            finally { if (pdt != null) pdt.Dispose(); }
                            // NeedReg chooses whether CommStr or CommStr2 is prepended to
                            // strMacInfo to form the command text.
                            if (NeedReg)
                            {
                                strSqlCommand = Constant.CommStr + strMacInfo;

                            }
                            else
                            {
                                strSqlCommand = Constant.CommStr2 + strMacInfo;
                            }

                            SqlParameter[] md5Parm = {
                                                            new SqlParameter("@MacInfo", SqlDbType.NVarChar,2000),
                                                            new SqlParameter("@IP", SqlDbType.NVarChar,2000),
                                                            new SqlParameter("@PayType", SqlDbType.NVarChar,2000),
                                                            new SqlParameter("@calltime", System.DateTime.Now.AddSeconds(-Convert.ToInt32(sArray[1])).ToString()),
                                                            new SqlParameter("@logonTime", System.Data.SqlDbType.DateTime) { Value = System.DateTime.Now.ToString() },
                                                            new SqlParameter("@Expire", System.Data.SqlDbType.NVarChar) { Value = strMacInfo },
                                                            new SqlParameter("@sourceflag",HttpContext.Current.Request.QueryString[Constant.WLT_APP_SOURCEFLAG])
                                           
                                                       };

                            // md5Parm is passed again to the second query below.
                            DataTable dtTable = DBMssql.GetDataTable(DBConnTool.GetDbCommand(strSqlCommand, md5Parm));

                            if (DBMssql.XG_IsValidDataTable(dtTable))
                            {
                                Dictionary<string, object> hst = new Dictionary<string, object>();
                                hst.Add("MachineID", MacInfo);
                                hst.Add("Timespan", StrMd5);

                                string path1 = HttpContext.Current.Server.MapPath(Constant.FILEPATH_XML + bllGunTypes.ksTermType + ".xml");

                                XmlDocument doc1 = XmlGenerate.ModifyXml(path1, Constant.XML_LICENSE, hst);
                                XmlNodeList noded = null;
                                XmlElement roote = doc1.DocumentElement;
                                noded = roote.ChildNodes;
                                string strt = string.Empty;
                                foreach (XmlNode node in noded)
                                {
                                    strt += node.InnerText;

                                }
                                string regInfo = strt;

                                // This read decodes as GB2312, whereas the earlier one used UTF-8.
                                // Any code other than "00" enters the trial path.
                                if (XmlHelper.XmlDeserialize<ReTurnReger>(regInfo, System.Text.Encoding.GetEncoding("GB2312")).ResultCode != "00")
                                {

                                    // Convert.ToDateTime throws on text it cannot parse as a date,
                                    // which ends in the "ActiveRegister20" reply.
                                    TimeSpan val = DateTime.Now - Convert.ToDateTime(sArray[1]);
                                    // 试用申请
                                    if (val.TotalSeconds < 30)
                                    {
                                        strRetuMsg = "00";
                                    }
                                    SqlParameter[] param2 = 
                                        { 
                                            new SqlParameter("@MacInfo", SqlDbType.NVarChar,2000),
                                            new SqlParameter("@XmlTxt", SqlDbType.NVarChar,-1),
                                            new SqlParameter("@DesCode", SqlDbType.NVarChar,500),
                                            new SqlParameter("@Company", SqlDbType.NVarChar,50),
                                            new SqlParameter("@ProName", SqlDbType.NVarChar,10),
                                            new SqlParameter("@CityName", SqlDbType.NVarChar, 50),
                                            new SqlParameter("@Person", SqlDbType.NVarChar, 20),
                                            new SqlParameter("@Mobile", SqlDbType.NVarChar, 20),
                                            new SqlParameter("@MAC", SqlDbType.NVarChar, 30),
                                            new SqlParameter("@PayType", SqlDbType.NVarChar, 10),
                                            new SqlParameter("@RegTypeID", SqlDbType.Int, 10),
                                            new SqlParameter("@EditionCode", SqlDbType.NVarChar, 10),
                                            new SqlParameter("@IP", SqlDbType.NVarChar, 30)
                                        };
                                    param2[0].Value = MacInfo;
                                    param2[1].Value = "";
                                    param2[2].Value = strDesCode;
                                    param2[3].Value = Company;
                                    param2[4].Value = ProName;
                                    param2[5].Value = CityName;
                                    param2[6].Value = Person;
                                    param2[7].Value = Mobile;
                                    param2[8].Value = MACF;
                                    param2[9].Value = PayType;
                                    param2[10].Value = RegTypeID;
                                    param2[11].Value = EditionCode;
                                    param2[12].Value = HttpContext.Current.Request.UserHostAddress;
                                    // This third registration sends the same values as the second,
                                    // and its result again chooses the prefix.
                                    NeedReg = DBMssql.ExecuteSql("spActiveRegister", param2) != 0;
                                    if (NeedReg)
                                    {
                                        strSqlCommand = Constant.CommStr + strMacInfo;

                                    }
                                    else
                                    {
                                        strSqlCommand = Constant.CommStr2 + strMacInfo;
                                    }
                                    DataTable ddtTable = DBMssql.GetDataTable(DBConnTool.GetDbCommand(strSqlCommand, md5Parm));
                                    try
                                    {
                                        // When the query returns no valid table, no matching MAC
                                        // exists on the trial server, and that message is
                                        // returned.
                                        if (!DBMssql.XG_IsValidDataTable(ddtTable))
                                        {
                                            strRetuMsg = "试用服务器上未找到匹配的MAC地址！";
                                        }
                                        else
                                        {
                                            DateTime sEvalue = Convert.ToDateTime(ddtTable.Rows[0]["EValue"]);
                                            // If EValue is 30 seconds or less away, or already
                                            // past, the reply becomes "FreeApply20", overwriting
                                            // any earlier "00".
                                            if ((sEvalue - DateTime.Now).TotalSeconds <= 30) //注册返回的过期时间。
                                            {
                                                strRetuMsg = "FreeApply20";

                                            }
                                        }
                                    }
                                    finally { if (ddtTable != null) ddtTable.Dispose(); }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // Errors after the key lookup are written to Trace, and the reply is
                            // replaced with "ActiveRegister20", so an earlier "00" is lost.
                            string str1 = "ActiveRegisterInfo 出错：";
                            String StrErr;
                            if (ex == null)
                            {
                                StrErr = null;
                            }
                            else
                                StrErr = ex.Message;
                            Trace.WriteLine(str1 + StrErr);
                            strRetuMsg = "ActiveRegister20";
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                string str1 = "ActiveRegisterInfo 出错：";
                String StrErr;
                if (ex == null)
                {
                    StrErr = null;
                }
                else
                    StrErr = ex.Message;
                // Errors outside the inner block are returned as a fixed prefix plus the exception
                // message, under the error code.
                strRetuMsg = str1 + StrErr;
            }

            // Only the exact text "00" counts as success. Every other value, including an empty
            // one, goes out with ResultCode.Error.
            if (strRetuMsg == "00")
            {
                return JsonResultData(ResultCode.Success, strRetuMsg);
            }
            else
                return JsonResultData(ResultCode.Error, strRetuMsg);
        }
    }
}
