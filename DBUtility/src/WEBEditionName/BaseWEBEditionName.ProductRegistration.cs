/*
 * Reads and updates product registration records in the teventtime table. Each method opens its
 * own connection by database name, through DbConnectionFactory or, for the latest record,
 * DbContext, and builds its SQL text by concatenation. Caller-supplied text goes through EscapeSql
 * and is wrapped in single quotes before insertion, and a null or empty product name becomes the
 * empty literal ''. The methods share no state: each call queries the table afresh and returns a
 * DataTable, a status string or a flag.
 */
using log4net;
using System;
using System.Data;
using System.Linq;
using System.Text;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// 数据库基础类
    /// </summary>
    public abstract partial class BaseWEBEditionName
    {
        /// <summary>
        /// Writes the begin date, the end date, the weeks argument (into vkod_HasReg) and the
        /// current local time as yyyy-MM-dd HH:mm:ss. The statement has no WHERE clause, so every
        /// row of teventtime receives these values. Returns the integer from ExecuteSql.
        /// </summary>
        public int updatedata(string begindate, string enddate, string weeks, string DBName)
        {
            System.Text.StringBuilder SqlStr = new System.Text.StringBuilder();
            string[] map = new string[9];
            map[0] = "UPDATE teventtime SET V_kod_dateBegin='";
            map[1] = EscapeSql(begindate);
            map[2] = "',vkod_dateEnd='";
            map[3] = EscapeSql(enddate);
            map[4] = "',vkod_HasReg='";
            map[5] = EscapeSql(weeks);
            map[6] = "',Vkod_CURDATE='";
            map[7] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            map[8] = "'";
            SqlStr.Append(string.Concat(map));
            return new DbConnectionFactory().OpenConnection(DBName).ExecuteSql(SqlStr.ToString());
        }
        //获取已经注册信息
        public System.Data.DataTable GetRegisteList(string VirualName,string DbName)
        {
            // A name such as ab'c becomes the literal 'ab''c', while null or empty matches the
            // empty product name.
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = string.Format("{1}{0}{1}", EscapeSql(VirualName), "'");
            }
            else 
            {
                VirualName = "''";
            }

           WltProductVersion wpv= new WltProductVersion();
           // The joined version and hardware text goes into the SQL unquoted and unescaped, so it
           // must already be a valid SQL value expression.
           string HardWareInfo = ClassLibraryMD.StringEx.CStringHelper.StrConcat(wpv, WLTPubClass.PCHardWareInfo, ",");
            string[] map = new string[5];
            map[0] = "SELECT productname ,creatUser, dateBegin ,dateEnd,CURDATE,hasreg,ProductVersion FROM  teventtime WHERE  ProductVersion= ";
            map[1] = HardWareInfo;
            map[2] = " AND  productname=";
            map[3] = VirualName;
            // Newest CURDATE comes first, so row 0 is the most recent registration.
            map[4] = " order by CURDATE desc";
            string SqlStr = string.Concat(map);
            return new DbConnectionFactory().OpenConnection(DbName).Query(SqlStr).Tables[0];
        }

        /// <summary>
        /// 获取是否已经注册
        /// </summary>
        public string GetIfRegister(string DbName ,string Virtual) 
        {
            string re="";
            string VerSomeText="";
            string datebegin = "dateBegin";
            // The product rows are examined only when GetSingle returns the string "1"; any other
            // result returns an empty string.
            re = new DbConnectionFactory().OpenConnection(DbName).GetSingle(datebegin, 0);
            if (re == "1")
            {
                string coename = "SELECT productName,CURDATE from teventtime Where productName=''";
                if (!string.IsNullOrEmpty(Virtual))
                {
                    coename = string.Format("SELECT productName,CURDATE from teventtime Where productName={1}{0}{1}", EscapeSql(Virtual), "'");
                }
                System.Data.DataTable dtable = new DbConnectionFactory().OpenConnection(DbName).Query(coename).Tables[0];
                if (dtable.Rows.Count > 0)
                {
                    // Column 1 is CURDATE: a blank value gives the wait-one-hour message and any
                    // other value gives the locked message. No matching row leaves the result
                    // empty.
                    if (dtable.Rows[0][1].ToString().Trim() == "")
                    {
                        VerSomeText = "小于一小时，请1小时再进行注册！";
                    }
                    else
                    {
                        VerSomeText = "软件已经锁定！";

                    }

                }
            }
            return VerSomeText;
        }

        //获取是否已经提交
        public string GetTijiao(string DbName, string Virtual)
        {

            string re = "";
            string VirualName = "SELECT dateBegin,hasreg from teventtime Where productName=''";
            if (!string.IsNullOrEmpty(Virtual))
            {
                VirualName = string.Format("SELECT dateBegin,hasreg from teventtime Where productName={1}{0}{1}", EscapeSql(Virtual), "'");
            }

            // Maps column 1 (hasreg) of the first matching row: "1" and "0" pass through, and any
            // other value or no row gives "". The query is run again for each comparison.
            if (new DbConnectionFactory().OpenConnection(DbName).Query(VirualName).Tables[0].Rows.Count > 0)
            {
                if (new DbConnectionFactory().OpenConnection(DbName).Query(VirualName).Tables[0].Rows[0][1].ToString() == "1")
                {
                    re = "1";
                }
                else if (new DbConnectionFactory().OpenConnection(DbName).Query(VirualName).Tables[0].Rows[0][1].ToString() == "0")
                {
                    re = "0";
                }
                else
                {
                    re = "";
                }
            }
            return re;
        }
        /// <summary>
        /// 查看是否注册
        /// </summary>
        public bool GetRegister(string DbName) 
        {
            // Returns true when teventtime holds any row at all, whatever its product name.
            string datebegin="SELECT dateBegin FROM teventtime";
            System.Data.DataTable dtable = new DbConnectionFactory().OpenConnection(DbName).Query(datebegin).Tables[0];
            return dtable.Rows.Count > 0;
        }

        public System.Data.DataTable GetlastRegisterInfo(string virtualname,string DbName)
        {
            System.Data.DataTable tbles = new System.Data.DataTable();
            string name = "";
            if (!string.IsNullOrEmpty(virtualname))
            {
                name = string.Format("{1}{0}{1}", EscapeSql(virtualname), "'");
            }
            else
            {
                name = "''";
            }
            using (DbContext dbhelper=new DbContext (DbConnectionFactory.ConnectionString, DbName))
            {
                // Orders by CURDATE descending and keeps one row, so the result holds at most the
                // latest record for the product.
                string sql = string.Format("select * from teventtime where productname = {0}{1}", name, " order by CURDATE desc LIMIT 0 , 1");
                tbles = MediaMarkupLanguageEx.CMediaMarkupLanguageExtension.ExecuteDataTable(dbhelper, sql, null, null, null, CommandType.Text);

            }
            return tbles;
        }

        private static string EscapeSql(string value)
        {
            // Doubles backslashes, then single quotes, so O'Ne\l becomes O''Ne\\l. Null stays
            // null, which string.Concat and string.Format render as empty, giving ''.
            return value == null ? null : value.Replace("\\", "\\\\").Replace("'", "''");
        }
    }
}
