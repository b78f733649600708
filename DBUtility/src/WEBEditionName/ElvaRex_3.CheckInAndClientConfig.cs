/*
 * Reads and updates check-in settings and records, stored payment QR images and front-desk client
 * configuration. Each method opens a connection for the named database through
 * SqlHelper.GetConnectionStringByDBName and CreateConnectionByDBName, then runs one SQL statement,
 * or two for the paged lists. The check-in settings share the table zl_yskaoqintj, where the fbzlb
 * column sets the row kind: '考勤间隔' rows are read by GetTimeSpanSign and changed by
 * UpdateTimeSpanSign, and '考勤' rows by GetTimeset and UpdateTimeset. Both updates write the same
 * jianxitime column. The methods keep no fields between calls, and null string arguments are sent
 * as DBNull.Value.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.Common;
using Model;

namespace DBUtility.WEBEditionName
{
    partial class ElvaRex_3 : BaseWEBEditionName
    {



        /// <summary>
        /// 获取签到Top(后台使用)
        /// </summary>
        /// <returns></returns>
        public override DataTable GetAutoCheckInList(int page, int pagesize, ref int count, string DBName)
        {
            // The total is counted over the whole table with no filter, so it does not depend on
            // page or pagesize. It reaches the caller through the ref argument before the page
            // itself is fetched.
            String strcount = @"select COUNT(*) from zl_yskaoqintj where 1=1";
            //获取总数
            count = Convert.ToInt32(SqlHelper.ExecuteScalar(
                         SqlHelper.CreateConnectionByDBName(
                         SqlHelper.GetConnectionStringByDBName(DBName)), strcount));

            StringBuilder strbuilder3 = new StringBuilder();
            // ROW_NUMBER numbers all rows by fbdyh ascending from 1, and the outer filter keeps
            // Row > page and Row <= page + pagesize. So page works as a row offset, not a page
            // index: page 20 with pagesize 10 returns rows 21 to 30, and page 0 returns the first
            // pagesize rows.
            strbuilder3.Append(string.Format(@"select  * from(select  ROW_NUMBER() OVER(ORDER BY fbdyh ASC) AS Row,* from zl_yskaoqintj where 1=1)temp
            where Row > {0} and Row <= {1}", page, page + pagesize));
            StringBuilder strbuilder2 = new StringBuilder();
            strbuilder2.Append(strbuilder3.ToString());
            return SqlHelper.ExecuteDataTable(
            SqlHelper.CreateConnectionByDBName(
            SqlHelper.GetConnectionStringByDBName(DBName)), CommandType.Text, strbuilder2.ToString());
        }
        /// <summary>
        /// 获取Top(后台使用)
        /// </summary>
        /// <returns></returns>
        public override DataTable GetALLAutoCheckInList(string DBName)
        {
            StringBuilder strbuilder3 = new StringBuilder();
            // Returns every row of zl_yskaoqintj of every kind, unpaged and in no set order, since
            // the query has no ORDER BY.
            strbuilder3.Append(@"select * from zl_yskaoqintj where 1=1");
            StringBuilder strbuilder2 = new StringBuilder();
            strbuilder2.Append(strbuilder3.ToString());
            return SqlHelper.ExecuteDataTable(
            SqlHelper.CreateConnectionByDBName(
            SqlHelper.GetConnectionStringByDBName(DBName)), CommandType.Text, strbuilder2.ToString());
        }
        /// <summary>
        /// 获取Top
        /// </summary>
        /// <returns></returns>
        public override DataTable GetTimeSpanSign(string DBName)
        {
            StringBuilder strbuilder3 = new StringBuilder();
            // Returns only rows whose kind column fbzlb equals '考勤间隔'; UpdateTimeSpanSign writes
            // to these same rows.
            strbuilder3.Append(@"select * from zl_yskaoqintj where 1=1 and fbzlb='考勤间隔'");
            StringBuilder strbuilder2 = new StringBuilder();
            strbuilder2.Append(strbuilder3.ToString());
            return SqlHelper.ExecuteDataTable(
            SqlHelper.CreateConnectionByDBName(
            SqlHelper.GetConnectionStringByDBName(DBName)), CommandType.Text, strbuilder2.ToString());
        }
        /// <summary>
        /// 修改考勤间隔
        /// </summary>
        /// <returns></returns>
        public override int UpdateTimeSpanSign(string tine, string DBName)
        {
            StringBuilder strbuilder3 = new StringBuilder();
            // Every '考勤间隔' row gets the same jianxitime value, and an UPDATE adds no row when none
            // matches. A null tine is sent as DBNull.Value, and SqlHelper.ExecuteNonQuery's result
            // is passed back unchanged.
            strbuilder3.Append(@"UPDATE zl_yskaoqintj SET jianxitime=@tine WHERE fbzlb='考勤间隔'");
            StringBuilder strbuilder2 = new StringBuilder();
            strbuilder2.Append(strbuilder3.ToString());
            return SqlHelper.ExecuteNonQuery(
            SqlHelper.CreateConnectionByDBName(
            SqlHelper.GetConnectionStringByDBName(DBName)), CommandType.Text, strbuilder2.ToString(), new SqlParameter("tine", (object)tine ?? DBNull.Value));
        }
        /// <summary>
        /// 获取考勤
        /// </summary>
        /// <returns></returns>
        public override DataTable GetTimeset(string DBName)
        {
            StringBuilder strbuilder3 = new StringBuilder();
            // Same table as GetTimeSpanSign, but filtered on the kind '考勤'; UpdateTimeset writes
            // these rows.
            strbuilder3.Append(@"select * from zl_yskaoqintj where 1=1 and fbzlb='考勤'");
            StringBuilder strbuilder2 = new StringBuilder();
            strbuilder2.Append(strbuilder3.ToString());
            return SqlHelper.ExecuteDataTable(
            SqlHelper.CreateConnectionByDBName(
            SqlHelper.GetConnectionStringByDBName(DBName)), CommandType.Text, strbuilder2.ToString());
        }
        /// <summary>
        /// 修改考勤
        /// </summary>
        /// <returns></returns>
        public override int UpdateTimeset(string tine, string DBName)
        {
            StringBuilder strbuilder3 = new StringBuilder();
            // Writes jianxitime, the same column UpdateTimeSpanSign writes, but only on '考勤' rows.
            // The fbzlb filter alone keeps the two settings apart.
            strbuilder3.Append(@"UPDATE zl_yskaoqintj SET jianxitime=@tine WHERE fbzlb='考勤'");
            StringBuilder strbuilder2 = new StringBuilder();
            strbuilder2.Append(strbuilder3.ToString());
            return SqlHelper.ExecuteNonQuery(
            SqlHelper.CreateConnectionByDBName(
            SqlHelper.GetConnectionStringByDBName(DBName)), CommandType.Text, strbuilder2.ToString(), new SqlParameter("tine", (object)tine ?? DBNull.Value));
        }
        /// <summary>
        /// 考勤删除
        /// </summary>
        /// <returns></returns>
        public override int DeleteAutoCheckInPerson(string LoginID, string Num, string DBName)
        {
            StringBuilder strbuilder3 = new StringBuilder();
            // Deletes from zl_ygmd each row whose Num appears in zl_kaoqinlog for this LoginID on
            // one day. The Num argument is used as the date compared with ykqdate, and datediff(d,
            // ...) = 0 matches any time on that calendar day. Only zl_ygmd rows are removed; the
            // zl_kaoqinlog entries stay.
            strbuilder3.Append("Delete From zl_ygmd Where Num in (select Num from zl_kaoqinlog where LoginID=@LoginID and datediff(d,ykqdate,@Num)=0)");
            StringBuilder strbuilder2 = new StringBuilder();
            strbuilder2.Append(strbuilder3.ToString());
            return SqlHelper.ExecuteNonQuery(
            SqlHelper.CreateConnectionByDBName(
            SqlHelper.GetConnectionStringByDBName(DBName)), CommandType.Text, strbuilder2.ToString(),
            new SqlParameter("LoginID", (object)LoginID ?? DBNull.Value), new SqlParameter("Num", (object)Num ?? DBNull.Value));
        }
        /// <summary>
        /// 访客是否考勤
        /// </summary>
        /// <returns></returns>
        public override int isrecord(string LoginID, string DBName)
        {
            StringBuilder strbuilder3 = new StringBuilder();
            // Counts this LoginID's zl_yskaoqinlog entries dated today, where today comes from the
            // database server's GETDATE() and not from the web server's clock. Any result above 0
            // means the visitor already has a record for the day.
            strbuilder3.Append(@"select count(Num) from zl_yskaoqinlog where LoginID=@LoginID and datediff(d,ykqdate,GETDATE())=0");
            StringBuilder strbuilder2 = new StringBuilder();
            strbuilder2.Append(strbuilder3.ToString());
            return Convert.ToInt32(SqlHelper.ExecuteScalar(
            SqlHelper.CreateConnectionByDBName(
            SqlHelper.GetConnectionStringByDBName(DBName)), CommandType.Text, strbuilder2.ToString(), new SqlParameter("LoginID", (object)LoginID ?? DBNull.Value)));
        }
        /// <summary>
        /// 获取新增签到信息(后台使用)
        /// </summary>
        /// <returns></returns>
        public override DataTable GetNewAutoCheckInPersonList(int page, int pagesize, ref int count, string where, string DBName)
        {
            // The where argument is appended after FROM as raw text, and the same text is reused
            // in the paged query below. This keeps the count and the page built from one
            // caller-supplied clause.
            String strcount = @"select COUNT(*) from " + where;
            //获取总数
            count = Convert.ToInt32(SqlHelper.ExecuteScalar(
                         SqlHelper.CreateConnectionByDBName(
                         SqlHelper.GetConnectionStringByDBName(DBName)), strcount));

            StringBuilder strbuilder3 = new StringBuilder();
            // The where text is inserted right after the six named zl_ygmd columns and a comma.
            // Rows are numbered by ytime, newest first, and paging keeps Row > page and Row <=
            // page + pagesize, as in GetAutoCheckInList.
            strbuilder3.Append(string.Format(@"select  * from(select ROW_NUMBER() OVER(ORDER BY ytime DESC) AS Row,zl_ygmd.xingming,zl_ygmd.departname,zl_ygmd.number,zl_ygmd.itime,zl_ygmd.sourcetxt_num,zl_ygmd.txtaddress,{0})temp
            where Row > {1} and Row <= {2}", where, page, page + pagesize));

            StringBuilder strbuilder2 = new StringBuilder();
            strbuilder2.Append(strbuilder3.ToString());
            return SqlHelper.ExecuteDataTable(
            SqlHelper.CreateConnectionByDBName(
            SqlHelper.GetConnectionStringByDBName(DBName)), CommandType.Text, strbuilder2.ToString());
        }
        /// <summary>
        /// 用户列表
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetUserList(string DBName)
        {
            StringBuilder strbuilder3 = new StringBuilder();
            // Returns every zl_login row with all columns, unfiltered and unpaged.
            strbuilder3.Append(@"select * from zl_login");
            StringBuilder strbuilder2 = new StringBuilder();
            strbuilder2.Append(strbuilder3.ToString());
            return SqlHelper.ExecuteDataTable(
            SqlHelper.CreateConnectionByDBName(
            SqlHelper.GetConnectionStringByDBName(DBName)), CommandType.Text, strbuilder2.ToString());
        }
        /// <summary>
        /// 删除支付宝/微信
        /// </summary>
        /// <returns></returns>
        public override int DelAliOrWeChat(string typename, string DBName)
        {
            StringBuilder strbuilder3 = new StringBuilder();
            // Removes every stored record for the payment type given in typename, so a later
            // UpdateAliOrWeChat call for that type starts from no rows. A type with nothing stored
            // deletes nothing.
            strbuilder3.Append(@"Delete From zl_ygjspay where fzfway=@typename");
            StringBuilder strbuilder2 = new StringBuilder();
            strbuilder2.Append(strbuilder3.ToString());
            return SqlHelper.ExecuteNonQuery(
            SqlHelper.CreateConnectionByDBName(
            SqlHelper.GetConnectionStringByDBName(DBName)), CommandType.Text, strbuilder2.ToString(), new SqlParameter("typename", (object)typename ?? DBNull.Value));
        }
        /// <summary>
        /// 存储二维码
        /// </summary>
        /// <returns></returns>
        public override int UpdateAliOrWeChat(string type, byte[] imagebyte, string src, string DBName)
        {
            StringBuilder strbuilder3 = new StringBuilder();
            // Always inserts a new row and never updates one, so storing a second image for the
            // same type adds a row unless DelAliOrWeChat ran first. finserttime comes from the
            // server clock through getdate().
            strbuilder3.Append(@"Insert Into zl_ygjspay(fimg,fimgaddress,finserttime,fzfway) values(@src,@address,getdate(),@type)");
            StringBuilder strbuilder2 = new StringBuilder();
            strbuilder2.Append(strbuilder3.ToString());
            // The image bytes are bound as an explicit VarBinary parameter named src, while the
            // src string argument is bound to @address. A null byte array stores NULL.
            SqlParameter imageParameter = new SqlParameter("src", SqlDbType.VarBinary);
            imageParameter.Value = (object)imagebyte ?? DBNull.Value;
            return SqlHelper.ExecuteNonQuery(
                    SqlHelper.CreateConnectionByDBName(
                    SqlHelper.GetConnectionStringByDBName(DBName)), CommandType.Text, strbuilder2.ToString(), imageParameter,
                    new SqlParameter("address", (object)src ?? DBNull.Value), new SqlParameter("type", (object)type ?? DBNull.Value));
        }
        /// <summary>
        /// 客户端数据预读取
        /// </summary>
        /// <returns></returns>
        public override DataTable GetUserConfiguration(string DBName)
        {
            StringBuilder strbuilder2 = new StringBuilder();
            // Reads the zl_qtkehu rows whose fzhifu equals the fixed value '支付方式', in no set
            // order. GetUserConfigurationByHtml does the same for any fzhifu value and sorts by
            // forderby.
            strbuilder2.Append(@"select * from zl_qtkehu where fzhifu='支付方式'");
            return SqlHelper.ExecuteDataTable(
            SqlHelper.CreateConnectionByDBName(
            SqlHelper.GetConnectionStringByDBName(DBName)), CommandType.Text, strbuilder2.ToString());
        }
        /// <summary>
        /// 客户端数据预读取
        /// </summary>
        /// <returns></returns>
        public override DataTable GetUserConfigurationByHtml(string DBName, string ConfigurationName)
        {
            StringBuilder strbuilder2 = new StringBuilder();
            // The requested name selects rows by exact fzhifu match, sorted by forderby so callers
            // get them in configured order.
            strbuilder2.Append(@"select * from zl_qtkehu where fzhifu=@ConfigurationName order by forderby");
            return SqlHelper.ExecuteDataTable(
            SqlHelper.CreateConnectionByDBName(
            SqlHelper.GetConnectionStringByDBName(DBName)), CommandType.Text, strbuilder2.ToString(), new SqlParameter("ConfigurationName", (object)ConfigurationName ?? DBNull.Value));
        }
        /// <summary>
        /// 客户端数据预读取
        /// </summary>
        /// <returns></returns>
        public override DataTable GetAlertUserConfiguration(string DBName)
        {
            StringBuilder strbuilder2 = new StringBuilder();
            // LIKE 'kqname%' matches every fzhifu value that begins with kqname, for example
            // kqname1 or kqnameTitle, in one query.
            strbuilder2.Append(@"select * from zl_qtkehu where fzhifu like 'kqname%'");
            return SqlHelper.ExecuteDataTable(
            SqlHelper.CreateConnectionByDBName(
            SqlHelper.GetConnectionStringByDBName(DBName)), CommandType.Text, strbuilder2.ToString());
        }
        /// <summary>
        /// 获取接待设置
        /// </summary>
        /// <returns></returns>
        public override DataTable GetFrontDeskGlobalConfiguration(string DBName)
        {
            // Returns only these six columns, for every zl_yongzhang row, with no filter.
            return SqlHelper.ExecuteDataTable(
            SqlHelper.CreateConnectionByDBName(
            SqlHelper.GetConnectionStringByDBName(DBName)), CommandType.Text, @"select fremark,fseatassign,fslvip,ftset,fsoundcustomer,fincludenone from zl_yongzhang");
        }

    }
}
