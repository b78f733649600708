/*
 * Looks up account-set rows by virtualname in the accountset table of the login base database and
 * returns them as a DataTable. A null or empty name swaps in a query whose where 1=2 can match
 * nothing, so the caller gets an empty table with the table's columns instead of an error. The
 * database context is opened for each call and disposed in finally, even when the query throws.
 */
using System.Data;
using System.Data.SqlClient;



namespace BLL
{
    /// <summary>
    /// LoginInfo的摘要说明
    /// </summary>
    public class LoginBLL
    {
        public LoginBLL()
        {

        }
        public System.Data.DataTable getZTInfo(string virtualname)
        {
            DataTable dt = new DataTable();
            string strSql;
            if (!string.IsNullOrEmpty(virtualname))
            {
                // The (Nolock) table hint reads without shared locks, so uncommitted rows can be
                // returned.
                strSql = "select ztcode,ztname,ztpwd,indate,outdate,virtualname,webip,servesip,servespwd,Dbcenterip,Dbname,email,serves,Yearaccount,QcFlag,LocalPath,LocalIP," +
                         " BackUpPath,JobFlag,VersionFlag,NewsFlag,NoticeFlag,accountFlag,YearaccountFlag,TrailFlag,TrailDays,TrailTime,SetFlag,ServesType from accountset(Nolock) " +
                         " where virtualname=@virtualname";
            }
            else
            {
                strSql = "select * from accountset(Nolock) where 1=2";
            }

            DBUtility.DbContext db = DBUtility.DbContext.ConntextLoginBaseInfo();
            try
            {
                // The anonymous object binds @virtualname, but the fallback query never references
                // it.
                dt = db.GetDataTable(strSql, new { virtualname = virtualname });

                return dt;
            }
            finally
            {
                if (db != null) db.Dispose();
            }       
        } 
    }
}
