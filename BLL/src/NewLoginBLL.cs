/*
 * Reads account-set rows from the accountset table of the login base database, looked up either by
 * virtualname or by ztcode, and returns them as a DataTable. Each method opens its own DbContext
 * and disposes it in finally, so no connection state is shared between calls. Both column lists
 * include servesip1, ztflag and ZTTYPE, and the virtualname lookup also reads ztfathcode.
 */
using System.Data;
using System.Data.SqlClient;
using System.Text;


namespace BLL
{
    /// <summary>
    /// LoginInfo的摘要说明
    /// </summary>
    public class NewLoginBLL
    {
        public NewLoginBLL()
        {

        }

        public DataTable GetAccountSetInfo(string virtualname) 
        {
            DataTable dt = new DataTable();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ztcode,ztname,ztpwd,ztfathcode,indate,outdate,virtualname,webip,servesip,servesip1,servespwd,Dbcenterip,Dbname,email,serves,Yearaccount,QcFlag,LocalPath,LocalIP,");
            strSql.Append(" BackUpPath,JobFlag,VersionFlag,NewsFlag,NoticeFlag,accountFlag,YearaccountFlag,TrailFlag,TrailDays,TrailTime,SetFlag,ServesType,ztflag,ZTTYPE from accountset(Nolock) ");

            if (!string.IsNullOrEmpty(virtualname))
            {
                // Only this branch can return rows, one for each account set with that
                // virtualname.
                strSql.Append(" where virtualname=@virtualname");
            }
            else 
            {
                // Since 1=2 is false, the filter rests on 1=@virtualname, which matches no row
                // when the value is null. The parameter stays referenced, so both branches use the
                // same parameter object.
                strSql.Append(" where 1=2 or 1=@virtualname");
            }

            DBUtility.DbContext db = DBUtility.DbContext.ConntextLoginBaseInfo();
            try
            {
                // CommandType.Text marks the built string as SQL text, not a stored procedure
                // name.
                dt = db.GetDataTable(strSql.ToString(), new { virtualname = virtualname }, null, null, System.Data.CommandType.Text);

                return dt;
            }
            finally
            {
                if (db != null) db.Dispose();
            }
        }        

        public DataTable GetZTInfoWithZTCode(string ZTCode)
        {
            DataTable dt = new DataTable();            

            DBUtility.DbContext db = DBUtility.DbContext.ConntextLoginBaseInfo();
            try
            {
                // The leading 1=2 is always false, so only Ztcode=@ZTCode selects rows, and a null
                // ZTCode matches none.
                dt = db.GetDataTable("select ztcode,ztname,ztpwd,indate,outdate,virtualname,webip,servesip,servesip1,servespwd,Dbcenterip,Dbname,email,serves,Yearaccount,QcFlag,LocalPath,LocalIP,"
                    + " BackUpPath,JobFlag,VersionFlag,NewsFlag,NoticeFlag,accountFlag,YearaccountFlag,TrailFlag,TrailDays,TrailTime,SetFlag,ServesType,ztflag,ZTTYPE from accountset(Nolock) where 1=2 or Ztcode=@ZTCode", new { ZTCode = ZTCode }, null, null, System.Data.CommandType.Text);               
            }
            finally
            {
                if (db != null) db.Dispose();
            }

            // The return comes after finally, so the context is already disposed when the caller
            // gets the table.
            return dt;
        }
    }
}
