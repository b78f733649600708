/*
 * Installation and upgrade checks against the configured SQL Server database, and fetches
 * registration data from a remote XML service. Some methods query the server directly: its product
 * version, whether a table exists, or the stored version history, and one writes rows to
 * SysUpdateHisInfo. Others only assemble SQL or connection text, pass it through helper transforms
 * and return it unexecuted. The HTTP methods build a request string, parse the XML reply and join
 * the text of the root's direct children. The methods do not depend on each other's state; only
 * the DES cipher field is shared, and only GetZhuCeinfo uses it.
 */
using System;
using System.Data.SQLite;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using DBUtility;
using System.Data;
using ClassLibraryMD;
using DB = ClassLibraryMD.DB;
using System.Xml;
using System.Collections;
namespace WELRENIX
{
    public partial class Install
    {
        /// <summary>
        /// Used only by GetZhuCeinfo to decrypt the request header value.
        /// </summary>
        private DESEncrypt desCipher = new DESEncrypt();
        public static string VersionValidation = string.Empty; 
        /// <summary>
        /// 获取安装后的sql server 版本
        /// </summary>
        /// <returns></returns>
        public string GetSQLServerProductVersion()
        {

            // The SQL is appended to this builder, and the builder's text, not the returned value,
            // is compressed and executed.
            StringBuilder zipsqlstr = new StringBuilder();
            string version = string.Empty;
            // Also the result when the query returns no rows.
            string _return = "false";
            

            StringBuilder str = DataBaseUpdate.sqlzx(zipsqlstr, "Select serverproperty('productversion') as pv");
            DataTable dt = DbHelperSQL.Query(DesUtils.compress(zipsqlstr.ToString())).Tables[0];
            if (dt.Rows.Count > 0)
            {
                version = dt.Rows[0]["pv"].ToString();
                string binVersion = "11.0.3000.0";
                // Plain string comparison, so "12.0.2000.8" against "11.0.3000.0" differs first at
                // '2' versus '1', sorts after it, and gives "true"; an equal version also gives
                // "true".
                if (version.CompareTo(binVersion) < 0)
                {
                    _return = "false";
                }
                else
                {
                    _return = "true";
                }
            }
            return _return;
        }
        /// <summary>
        /// Transforms the current connection string with enccZhuRu and SystemUtils.noSerialKey,
        /// then hands it to DB.GetProxyStrList together with an empty table.
        /// </summary>
        public DataTable GetSqlProcedure_SerEdition()
        {
            DataTable dt = new DataTable();
            dt.Dispose();
            string sqltext = DB.connectionString;
            sqltext = sqlServer.New().enccZhuRu(sqltext, SystemUtils.noSerialKey);
            return DB.GetProxyStrList(sqltext, dt);
        }
        /// <summary>
        /// 判断远程服务器是否能连接网络
        /// </summary>
        /// <returns></returns>
        public bool IsOpen()
        {
            string url = "www.baidu.com";
            string str = sqlServer.New().Ping(url, 32);
            // Any reply other than the exact text "False" counts as reachable, including an empty
            // string.
            return str == "False" ? false : true;
        }

        public bool SQLServerVersionVerification()
        {
            bool returns = false;
            DataTable dt = new DataTable();
            string str = "select serverproperty('productversion') as pv";
            // The query text is converted by entexec, compressed, and run with the value from
            // strconvertint(60) as the second argument.
            dt = DB.Query(DesUtils.compress(sqlServer.New().entexec("SqlStringToHex", str)), StringUtils.strconvertint(60)).Tables[0];
            if (dt.Rows.Count > 0)
            {
                // Returns true only when CompareVersion reports a positive result for the decoded
                // version against 13.0.2218.0; an equal version stays false.
                int result = VersionUtils.CompareVersion(sqlServer.New().entdeszip(dt.Rows[0]["pv"].ToString()), "13.0.2218.0"); ;
                if (result > 0)
                {
                    returns = true;
                }
            }
            return returns;
        }

        /// <summary>
        /// 判断是否是初装
        /// </summary>
        /// <returns></returns>
        public bool IsNew()
        {
            string sqlstr = "select 1 from sysobjects where xtype = 'U' and name = 'SystemInfor'";
            string l = sqlServer.New().GetScalar(sqlstr, 80);
            // True when a user table named SystemInfor exists in the current database, whatever
            // the summary above says.
            return l == "1" ? true : false;
        }

        /// <summary>
        /// 判断没初装，只需安装原系统
        /// 判断初装，只需安装DBO，DBOU库
        /// </summary>

        /// <returns></returns>

        public string OldVerion()
        {
            // Stays "true" unless the newest recorded version matches the decoded assembly
            // version, in which case that version string is returned instead.
            string isUpDBase = "true";
            string assemblyVersion = string.Empty;
            string strSql = "SELECT Version FROM [RALMEVEL2019].[dbo].[SysVerInfo]";
            // History rows are written only when this fully qualified table returns at least one
            // row; otherwise "true" is returned with nothing logged.
            DataTable dt = DB.Query(strSql);
            if (dt.Rows.Count > 0)
            {
                // Unqualified, so this reads SysVerInfo in the connection's current database,
                // taking the row with the highest XuHao.
                strSql = "SELECT TOP 1 Version FROM SysVerInfo ORDER BY XuHao DESC";
                dt = DB.Query(strSql);
                if (dt.Rows.Count > 0)
                {
                    if (string.Compare(ValueUtils.ConvertToString(dt.Rows[0][0]), sqlServer.New().entdeszip(SystemUtils.AssemblyVersion)) == 0)
                    {
                        isUpDBase = sqlServer.New().entdeszip(SystemUtils.AssemblyVersion);
                    }
                }

                #region  //记录升级过程(SP3)
                string sql = "INSERT INTO SysUpdateHisInfo(UpdateDate, UpdateEmp, UpdateType, Description) VALUES ('ZTADD_SRVTIME', '系统', '{0}', '{1}')";
                // Only indexes 30 and 34 are set here; the rest of the array comes from
                // strConvertArray.
                string[] _o = StringUtils.strConvertArray(36);
                _o[30] = "数据库更新";
                _o[34] = string.Format("数据库版本 {0}", isUpDBase);
                DataBaseUpdate.InsertUpdateHis(sql, _o);
                #endregion

                #region  //记录升级过程
                string sqlTemp = "INSERT INTO SysUpdateHisInfo(UpdateDate, UpdateEmp, UpdateType, Description) VALUES ('ZTADD_SRVTIME', '系统', '{0}', '{1}')";
                string[] o = StringUtils.strConvertArray(56);
                o[30] = "数据库连接";
                // The connection string is logged only after MaskPassword, so its password value
                // is not written to the history table.
                o[34] = string.Format("数据库连接设置 {0}", MaskPassword(DbHelperSQL.connectionString));
                DataBaseUpdate.InsertUpdateHis(sqlTemp, o);
                #endregion
            }

            return isUpDBase;
        }

        /// <summary>
        /// Case-insensitive; "Server=a;Password = x1;pwd=y" becomes
        /// "Server=a;Password=***;pwd=***", keeping the keyword as written and dropping spaces
        /// around "=". Null or empty input is returned unchanged.
        /// </summary>
        private static string MaskPassword(string connectionString)
        {
            if (string.IsNullOrEmpty(connectionString))
            {
                return connectionString;
            }
            return Regex.Replace(connectionString, @"(?i)(password|pwd)\s*=\s*[^;]*", "$1=***");
        }

        /// <summary>
        /// 更新系统用户登录数据
        /// </summary>
        /// <returns></returns>
        public bool UpdateSysdata()
        {
           
            //登录日期
            string sqlstr = "Select registed from Euser_Info where xuhao=1";
            string result;
            DateTime date = DateTime.Now; ;

            // The suffix from DataBaseUpdate.bw is appended to the query, and date is passed by
            // ref, so bw may change it.
            result = sqlServer.New().GetScalar(sqlstr + DataBaseUpdate.bw(ref date, "del"), 64);
            int i = sqlServer.New().ResultValue(result);

            // Any nonzero value from ResultValue counts as success.
            return i != 0 ? true : false;
        }

        /// <summary>
        /// 获取登录
        /// </summary>
        /// <returns></returns>
        public PubReturnExTable GetLoginUserSqlStr()
        {
            PubReturnExTable _P = new PubReturnExTable();
            // The expression always evaluates to true.
            _P.IsTran = (false == false);
           
            #region 获取登录用户信息
            _P._InfoData = String.Empty;
            StringBuilder StrBSql = new StringBuilder();
            // The three fragments go into the same StrBSql builder in select, from, where order;
            // the returned builders are not used.
            StringBuilder StrTemp1 = DataBaseUpdate.sqlzx(StrBSql, "Select nxuhao ");
         
            StringBuilder StrTemp2 = DataBaseUpdate.sqlzx(StrBSql, "From EY_Info() opuser ");
           
            StringBuilder StrTemp3 = DataBaseUpdate.sqlzx(StrBSql, "Where exists(select Xuhao from Euser_Info where Xuhao=1) ");

            

            // No query runs here; the caller receives the compressed, transformed SQL in
            // _InfoData.
            _P._InfoData = sqlServer.New().enccZhuRu(DesUtils.compress(StrBSql), SystemUtils.noSerialKey);
            #endregion
             return _P;
        }

        /// <summary>
        /// get网络时间
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public string GetDate(string url)
        {
            try
            {
                // The request string is the verb, URL and encoding joined with no separators, the
                // format CreateXMLDocument receives here.
                string str = "GET" + url + "utf-8";
                Hashtable httpHeaders = new Hashtable();

                XmlDocument xmlDoc = MyHttpGetHelper.CreateXMLDocument(str, "Envelope", httpHeaders);
                XmlNodeList xmlNodeList = null;
                XmlElement element = xmlDoc.DocumentElement;
                xmlNodeList = element.ChildNodes;
                string s = string.Empty;
                foreach (XmlNode xNode in xmlNodeList)
                {
                    s += xNode.InnerText;
                }
                return s;
            }
            catch
            {
                // Any failure, whether network, XML or a null element, yields an empty string.
                return "";
            }
        }

        //获取文件中年限
        public string GetZhuCeinfo(string virtualname)
        {
            string returns = "";
            try
            {
                Hashtable headers = new Hashtable();
                // The header value is WZTMd5's result, decrypted with the DES cipher.
                headers.Add("soapactive", desCipher.Decrypt(WZTMd5(virtualname).ToString(), "DES_KEY_PLACEHOLDER"));


                string str = "GET" + GetServiceUrl() + "utf-8";

                XmlDocument xmlDoc = MyHttpGetHelper.CreateXMLDocument(str, "Envelope", headers);
                XmlNodeList xmlNodeList = null;
                XmlElement element = xmlDoc.DocumentElement;
                xmlNodeList = element.ChildNodes;
                string s = string.Empty;
                foreach (XmlNode xNode in xmlNodeList)
                {
                    s += xNode.InnerText;
                }


                string[] sss = s.Split(new char[] { '.' });
                // A reply of "Year.3" returns "3". A reply without a dot after "Year" throws when
                // sss[1] is read, and the catch below returns "".
                if (sss[0].ToString() == "Year")
                {
                    returns = sss[1];
                }



            }
            catch
            {
            }


            // Empty when the first segment is not "Year" or when any step threw.
            return returns;
        }

        /// <summary>
        /// 根据产品ID获取注册过后保存的产品文件的MAC地址
        /// 软件APPLICATION/产品ID.txt
        /// </summary>
        /// <param name="virtualname"></param>
        /// <returns></returns>

        public string GetProductPCMACaddress(string virtualname)
        {
            string zhuce = WZTMd5(virtualname);


            // Only prefixes WZTMd5's result with a fixed string; no file is read here.
            zhuce = "wuwuwuww" + zhuce;
            return zhuce;
        
        }
    }
}
