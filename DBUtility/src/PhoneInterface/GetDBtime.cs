/*
 * Finds the earliest creation date among body records still pending storage and returns it as a
 * date string for one account code. GetTimes applies that lookup only to the "cmath70" account
 * code and falls back to a fixed date otherwise. GetTimess runs the SQL query against the named
 * database.
 */
using System;
using System.Data;
using System.Data.OleDb;
using DBUtility;
using RALMEVEL.HashObject;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 获取时间
    /// </summary>
    public class GetDBtime
    {
        public GetDBtime()
        {
 
        }

        public string GetTimes(string DbName, string ZTCode)
        {
            #region 剔除未入库数据
            // The comparison ignores case, so "CMATH70" also matches.
            if (ZTCode.ToLower() == "cmath70".ToLower())
            {
                var obj = this.GetTimess(DbName);
                if (!string.IsNullOrEmpty(obj))
                {
                    // This keeps only the date part, dropping the time.
                    return Convert.ToDateTime(obj).ToString("yyyy-MM-dd");
                }
                else
                {
                    return "1999-01-01";
                }
            }
            #endregion

            return "1999-01-01";
        }

        public string GetTimess(string DbName)
        {
            string returnMsg = null;
            // The query matches rbody rows whose prdmark has rkflag=1 and an empty vdef20, and
            // whose own pk_prdcode is empty. When no row matches, isnull yields getdate()-4, which
            // is four days before the server's current time.
            string sql = "select rtrim(isnull(min(createdate),getdate()-4)) as createdate from (select * from rbody where prdmarkid in(select markid from prdmark where rkflag=1  and (vdef20 is null or vdef20='') ) and (pk_prdcode is null or pk_prdcode='') ) a";

            DataTable dt = HHPublicDBHelper.Query(HHPublicDBHelper.Connection.ConnectionString(DbName), sql, "").Tables[0];
            if (dt.Rows.Count > 0)
            {
                returnMsg = dt.Rows[0]["createdate"].ToString();
            }

            return returnMsg;
        }
    }
}
