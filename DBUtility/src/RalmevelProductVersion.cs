/*
 * Reads and creates machine licence registrations in the FNetLockRegister table, keyed by an
 * encrypted hardware fingerprint and an optional virtual directory name. GetRalmevelProductVersion
 * reads the newest matching row and maps its decoded code to an edition string; GetVersion only
 * forwards to it. SetBelrator_Data inserts a row when none matches, then asks the registration web
 * service to verify and, if needed, issue a code, decrypts the reply and saves the parsed company
 * details. Both methods encrypt the hardware text with MethodLogin.EC under the "HardWareInfo" key
 * before comparing, so stored rows must hold that encrypted form.
 */
using Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Xml;

namespace DBUtility
{
    /// <summary>
    /// Keeps no state of its own; every call reads the machine fingerprint from
    /// RALMEVELPubClass.PCHardWareInfo and opens its database handle through EntityFactory.
    /// </summary>
    public class RalmevelProductVersion
    {
        public RalmevelProductVersion() { }

        /// <summary>
        /// 获取产品版本号
        /// </summary>
        /// <returns></returns>
        public String GetRalmevelProductVersion(string virtualname)
        {
            // The raw fingerprint is never compared directly; it is encrypted below so it matches
            // the stored HardWareInfo column.
            string strHardWareInfo = RALMEVELPubClass.PCHardWareInfo;
            string strCode = "";
            string strVirtualname = "";

            string strWhere = " 1=1 ";
            // With a null or empty virtualname the filter covers every virtual directory of this
            // machine, and the newest row of any of them decides the edition.
            if (!String.IsNullOrEmpty(virtualname))
            {
                // Single quotes are doubled so a name like o'neil stays inside the SQL literal.
                strWhere = strWhere + " and virtualname='" + virtualname.Replace("'", "''") + "'";
            }
            strWhere = strWhere + " and HardWareInfo='" + MethodLogin.EC(this, strHardWareInfo, "HardWareInfo") + "'";
            // Ordering by ID descending makes row 0 the most recent registration when several rows
            // match.
            string strSql = "select * from FNetLockRegister where " + strWhere + " order by ID desc";

            // Always reads the "NetLockRegister" database, unlike SetBelrator_Data, which writes
            // to the database its caller names.
            DataTable dataMAC = EntityFactory.Create().GetDb("NetLockRegister").Query(strSql).Tables[0];

            if (dataMAC.Rows.Count > 0)
            {
                strCode = dataMAC.Rows[0]["code"].ToString();
                strVirtualname = dataMAC.Rows[0]["virtualname"].ToString();
                // The edition depends on the row's own virtualname column: a row whose stored
                // virtualname is empty gives "标准版" whatever its code holds.
                if (!String.IsNullOrEmpty(strVirtualname))
                {
                    // The stored code is decoded with the same "HardWareInfo" key; a decoded "0"
                    // means "标准版" and any other value means "专业版".
                    strCode = MethodLogin.CT(this, strCode, "HardWareInfo");
                    if (strCode == "0")
                    {
                        return "标准版";
                    }
                    else
                    {
                        return "专业版";
                    }
                }
                else
                {
                    return "标准版";
                }
            }
            else
            {
                // No matching row also falls back to "标准版", so an unregistered machine is never
                // reported as the other edition.
                return "标准版";
            }
        }


        /// <summary>
        /// 当前系统版本类型: the edition the registration of this machine and virtual directory
        /// gives (as GetRalmevelProductVersion).
        /// </summary>
        public String GetVersion(string virtualname)
        {
            return GetRalmevelProductVersion(virtualname);
        }

        /// <summary>
        ///   从数据库中得到序列号信息
        /// </summary>
        /// <returns></returns>
        public String SetBelrator_Data(string DbName, string virtualname)
        {
            // The registration server is outside; appSettings "RegisterServer" names it (default 127.0.0.1).
            string strServer = System.Configuration.ConfigurationManager.AppSettings["RegisterServer"] ?? "127.0.0.1";
            // Nothing assigns a return value from this variable; every path ends by returning an
            // empty string.
            string strXML = "";
            String strHardWareInfo = RALMEVELPubClass.PCHardWareInfo;
            string clientHardWareInfoDES = MethodLogin.EC(this, strHardWareInfo, "HardWareInfo");
            // A null or empty name is kept as it is; String.Concat later writes a null as empty
            // text in the insert.
            string strSafeVirtualname = String.IsNullOrEmpty(virtualname) ? virtualname : virtualname.Replace("'", "''");
            string strVirtualname = "";
            if (!String.IsNullOrEmpty(virtualname))
            {
                strVirtualname = " and virtualname='" + strSafeVirtualname + "'";
            }

            // Unlike the version query this one has no ordering; it only tests whether any row
            // exists, so an existing registration skips all the work below.
            string strSql = "select * from FNetLockRegister where HardWareInfo='" + clientHardWareInfoDES + "'" + strVirtualname;
            DataTable dataMAC = EntityFactory.Create().GetDb(DbName).Query(strSql.ToString()).Tables[0];
            if (dataMAC.Rows.Count <= 0)
            {
                #region 新建表Receiverow
                string[] cols = new string[5];
                cols[0] = "insert into FNetLockRegister(HardWareInfo,virtualname) values('";
                cols[1] = clientHardWareInfoDES;
                cols[2] = "','";
                cols[3] = strSafeVirtualname;
                cols[4] = "')";
                // Builds an insert of the encrypted fingerprint and the quoted name; the row
                // exists before the web service is called, so a failure after this point leaves a
                // row without registration details.
                strSql = String.Concat(cols);

                EntityFactory.Create().GetDb(DbName).ExecuteSql(strSql.ToString());
                #endregion

                // The same fingerprint is encrypted again, trimmed and under the "公司名称" key; this
                // second form is what the web service and the later RegisterServerCode requests
                // receive.
                string privateNetcard = MethodLogin.EC(this, strHardWareInfo.ToString().Trim(), "公司名称");

                #region 执行查询语句
                Dictionary<string, object> DicSearchCondition = new Dictionary<string, object>();
                DicSearchCondition.Add("HardWareInfo", privateNetcard);
                DicSearchCondition.Add("FValid", "授权客户端版本,产品版本号");
                string strUrl = "http://" + strServer + "/WebService.asmx";
                // Calls VerificationRegisterCode at the configured server; an exception from this
                // call or from the decryption below is not caught here and reaches the caller.
                XmlDocument CodeDoc = WebHelperLib.ActionhHpptWebResponse.Create(strUrl, "VerificationRegisterCode", DicSearchCondition);
                #endregion

                XmlElement CodeElem = CodeDoc.DocumentElement;
                XmlNodeList CodeList = CodeElem.ChildNodes;
                //拿到加密字符
                string strValue = string.Empty;
                // The encrypted reply is rebuilt by joining the first attribute of each child of
                // the root element in document order, then DES-decrypted into a ReTurnReger.
                foreach (XmlNode nodeRow in CodeList)
                {
                    strValue += nodeRow.Attributes[0].Value;
                }
                strXML = strValue;
                ReTurnReger rexModel = (ReTurnReger)BaseHash.DataDecryptDES(strXML, typeof(ReTurnReger));

                // Only a Register value whose text is "true" goes on to fetch and save details;
                // any other value ends the method with nothing saved.
                if (rexModel.Register.ToString() == "true")
                {
                    try
                    {
                        string regCode = "";
                        try
                        {
                            // A decrypted password of "0" is treated as not yet holding
                            // registration data, so the server is asked to issue it through
                            // RegisterServerCode.
                            regCode = ActionEncryption.GetDes3Decrypt(rexModel.WPassword.ToString());
                            if (regCode == "0")
                            {
                                #region 调用方法
                                ServerRegDecode regcodeservicedecodelogin = new ServerRegDecode();
                                regcodeservicedecodelogin.RegClientDatas = privateNetcard;
                                regcodeservicedecodelogin.RegDatas = regCode;
                                MethodClass LoginM = new MethodClass();
                                // The timestamp is formatted as yyyy-MM-dd HH:mm:ss and the
                                // dashes, space and colons are stripped, leaving 14 digits in
                                // yyyyMMddHHmmss order.
                                LoginM.DateTimes = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss").Replace("-", "").Replace(" ", "").Replace(":", "");
                                LoginM.MethodName = "RegisterServerCode";
                                // Ward encrypts "Time=" plus that timestamp plus the AppKey
                                // setting under the "公司名称" key, and is sent along with the request
                                // XML that ReturnXml builds.
                                LoginM.Ward = MethodLogin.EC(this, "Time=" + LoginM.DateTimes + RALMEVELPubClass.GetAppSetting("AppKey"), "公司名称");
                                LoginM.ServerRegDecode = regcodeservicedecodelogin;
                                string strLicenseType = LoginM.ReturnXml();

                                DicSearchCondition = new Dictionary<string, object>();
                                DicSearchCondition.Add("func", strLicenseType);
                                CodeDoc = WebHelperLib.ActionhHpptWebResponse.Create(strUrl, "RegisterServerCode", DicSearchCondition);
                                CodeElem = CodeDoc.DocumentElement;
                                CodeList = CodeElem.ChildNodes;
                                strValue = string.Empty;
                                foreach (XmlNode nodeRow in CodeList)
                                {
                                    strValue += nodeRow.Attributes[0].Value;
                                }
                                strXML = strValue;
                                rexModel = (ReTurnReger)BaseHash.DataDecryptDES(strXML, typeof(ReTurnReger));
                                regCode = rexModel.WPassword.ToString();
                                #endregion
                            }
                        }
                        catch
                        {
                            #region 调用方法
                            // If decryption or the first RegisterServerCode request throws, the
                            // same request is sent here; regCode is then empty if decryption
                            // itself failed, or "0" if the failure came later.
                            ServerRegDecode ret = new ServerRegDecode();
                            ret.RegClientDatas = privateNetcard;
                            ret.RegDatas = regCode;
                            MethodClass methodClass = new MethodClass();
                            methodClass.DateTimes = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss").Replace("-", "").Replace(" ", "").Replace(":", "");
                            methodClass.MethodName = "RegisterServerCode";
                            methodClass.Ward = MethodLogin.EC(this, "Time=" + methodClass.DateTimes + RALMEVELPubClass.GetAppSetting("AppKey"), "公司名称");
                            methodClass.ServerRegDecode = ret;
                            string xmlLogin = methodClass.ReturnXml();

                            DicSearchCondition = new Dictionary<string, object>();
                            DicSearchCondition.Add("func", xmlLogin);
                            CodeDoc = WebHelperLib.ActionhHpptWebResponse.Create(strUrl, "RegisterServerCode", DicSearchCondition);
                            CodeElem = CodeDoc.DocumentElement;
                            CodeList = CodeElem.ChildNodes;
                            strValue = string.Empty;
                            foreach (XmlNode nodeRow in CodeList)
                            {
                                strValue += nodeRow.Attributes[0].Value;
                            }
                            strXML = strValue;
                            rexModel = (ReTurnReger)BaseHash.DataDecryptDES(strXML, typeof(ReTurnReger));
                            regCode = rexModel.WPassword.ToString();
                            #endregion
                        }

                        // A code that is still "0" after those requests leads to one more
                        // identical RegisterServerCode request before parsing.
                        if (regCode == "0")
                        {
                            #region 调用方法
                            ServerRegDecode regDecode = new ServerRegDecode();
                            regDecode.RegClientDatas = privateNetcard;
                            regDecode.RegDatas = regCode;
                            MethodClass LoginM32 = new MethodClass();
                            LoginM32.DateTimes = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss").Replace("-", "").Replace(" ", "").Replace(":", "");
                            LoginM32.MethodName = "RegisterServerCode";
                            LoginM32.Ward = MethodLogin.EC(this, "Time=" + LoginM32.DateTimes + RALMEVELPubClass.GetAppSetting("AppKey"), "公司名称");
                            LoginM32.ServerRegDecode = regDecode;
                            string xmlLogin32 = LoginM32.ReturnXml();

                            DicSearchCondition = new Dictionary<string, object>();
                            DicSearchCondition.Add("func", xmlLogin32);
                            CodeDoc = WebHelperLib.ActionhHpptWebResponse.Create(strUrl, "RegisterServerCode", DicSearchCondition);
                            CodeElem = CodeDoc.DocumentElement;
                            CodeList = CodeElem.ChildNodes;
                            strValue = string.Empty;
                            foreach (XmlNode nodeRow in CodeList)
                            {
                                strValue += nodeRow.Attributes[0].Value;
                            }
                            strXML = strValue;
                            rexModel = (ReTurnReger)BaseHash.DataDecryptDES(strXML, typeof(ReTurnReger));
                            regCode = rexModel.WPassword.ToString();
                            #endregion
                        }

                        // The code must have at least six '|'-separated fields: 0 is the rank, 2
                        // the encrypted company name, 4 the business phone and 5 the mobile. With
                        // fewer fields the index throws, the outer catch takes it and nothing is
                        // saved.
                        String[] strArrayScc = regCode.Split('|');
                        int registerLev = ActionDataParsing.StringToInt(strArrayScc[0]);
                        // The company name field is decoded with the "公司名称" key; the other used
                        // fields are taken as plain text.
                        String strCompanyName = MethodLogin.CT(this, strArrayScc[2], "公司名称");
                        String strBusinessPhone = strArrayScc[4];
                        String strMobile = strArrayScc[5];
                        Belrator_Register worelog = new Belrator_Register();
                        // Oemcode stores the "HardWareInfo"-keyed fingerprint, the same value
                        // written to FNetLockRegister, not the form sent to the server.
                        worelog.Oemcode = clientHardWareInfoDES;
                        worelog.DateTimes = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                        worelog.BusinessPhone = strBusinessPhone;
                        worelog.RightRank = registerLev.ToString();
                        worelog.CompanyName = strCompanyName.ToString();
                        worelog.Mobile = strMobile.ToString();

                        // The register is saved under the caller's virtualname and DbName; any
                        // exception from parsing, building or saving is discarded, and the method
                        // still returns an empty string.
                        EntityFactory.GetDal("Belrator_Register").SaveRegister(worelog, virtualname, DbName);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            return "";
        }
    }
}
