/*
 * Builds a goods stock report from ptype and its left-joined setting, batch and name tables.
 * Optional start, end, maker and checker filters narrow the rows, which are copied into a per-call
 * table with an identity id. The method counts that table, reads one page by id range and then
 * drops it. Two smaller members look up a typeid and clear the alarm fields on every ptype row.
 */
using System;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using System.Data;
using log4net;
using Model;
using System.Data.OleDb;
using System.Web;
namespace DBUtility.WEBEditionName
{
    public partial class IxreDex_12_0:BaseWEBEditionName
    {
        /// <summary>
        /// count returns the total number of matching rows before paging, while the returned table
        /// holds only the requested page.
        /// </summary>
        public override DataTable GetPtypeStock(string StartTime, string EndTime, string cusid, string empid, int pageSize, int page, ref int count, string DBName)
        {
            StringBuilder sbCol = new StringBuilder();
            // Each non-empty filter adds its own " and" clause, so any mix of filters can be
            // combined after the "where 1=1" below.
            String strwhere = "";
            if (string.IsNullOrEmpty(StartTime) == false)
            {
                // Doubling single quotes keeps the value inside its SQL string literal; for
                // example, O'Hara becomes O''Hara.
                strwhere = " and stime>='" + StartTime.Replace("'", "''") + "'";
            }

            if (string.IsNullOrEmpty(EndTime) == false)
            {
                strwhere = strwhere + " and etime<='" + EndTime.Replace("'", "''") + "'";
            }
            if (string.IsNullOrEmpty(cusid) == false)
            {
                strwhere = strwhere + " and Maker='" + cusid.Replace("'", "''") + "'";
            }
            if (string.IsNullOrEmpty(empid) == false)
            {
                strwhere = strwhere + " and checker='" + empid.Replace("'", "''") + "'";
            }
            // Aliases a to an are matched by position to the insert column list below, so adding
            // or moving a column means changing the select, the create table and the insert
            // together.
            sbCol.Append("select GETDATE() a,"); //当前时间
            sbCol.Append("指导价格 b,");
            sbCol.Append("批发价 c,");
            sbCol.Append("批发含税价 d,");
            sbCol.Append("包装 e,");
            sbCol.Append("简要包装 f,");
            sbCol.Append("货品备注 g,");
            sbCol.Append("用途 h,");
            sbCol.Append("货品备注3 i,");
            sbCol.Append("货品条码 j,");
            sbCol.Append("小包装 k,");
            sbCol.Append("当日累计库存 l,");
            sbCol.Append("当日库存 m,");
            sbCol.Append("零售价 n,");
            sbCol.Append("货品名称 o,");
            sbCol.Append("产地 p,");
            sbCol.Append("保质期 q,");
            sbCol.Append("货品类型 r,");
            sbCol.Append("单位 s,");
            sbCol.Append("批号 t,");
            sbCol.Append("货品状态 u,");
            sbCol.Append("货品责任人 v,");
            sbCol.Append("供应商 w,");
            sbCol.Append("隔筒 x,");
            sbCol.Append("层 y,");
            sbCol.Append("箱子 z,");
            sbCol.Append("储位名称 aa,");
            sbCol.Append("重量 ab,");
            sbCol.Append("体积 ac,");
            sbCol.Append("清理日期 ad,");
            sbCol.Append("核价日期 ae,");
            sbCol.Append("出厂货号 af,");
            sbCol.Append("系统货号 ag,");
            sbCol.Append("库位备注 ah,");
            sbCol.Append("[24小时判断] ai,");
            sbCol.Append("警戒提示 aj,");
            sbCol.Append("报警提示 ak,");
            // A missing ptypeansysetting row leaves COMPANY null, which matches no WHEN and so
            // yields '1'.
            sbCol.Append(" CASE ptypeansysetting.COMPANY WHEN 'MD3' THEN '0' else '1'  end al,");
            // Prefers the name from ptypeansysetting1 and falls back to ptypename. LEN of null is
            // null, so a missing row fails its test and moves to the next branch, ending at ''.
            sbCol.Append(" case when len(ptypeansysetting1.businessname)>0 then ptypeansysetting1.businessname  when len(ptypename.business_name)>0  THEN ptypename.business_name else '' END am ,"); //工艺流程名称
            // c100 is used only when c90 is empty and c110 has length 0. If c110 is null,
            // LEN(c110)=0 is not true, so the result is ''.
            sbCol.Append(" CASE WHEN LEN(c90) > 0 THEN c90 WHEN LEN(c100) > 0 AND LEN(c110)=0 THEN c100   else ''  end an  ");
            sbCol.Append(" from ptype left join  ptypepizhu on ptype.typeid=ptypepizhu.ptypeid left join  ptypecust on ptype.cpid=ptypecust.typeid left join ptypeansysetting on ptype.typeid=ptypeansysetting.ptypeid left join ptypeansysetting1 on ptype.typeid=ptypeansysetting1.ptypeid left join ptypename on ptypename.business_id=ptypeansysetting1.businessname where 1=1 " + strwhere);

            // Each call fills a new table of its own name, so its identity starts at 1, which the
            // id-range paging below depends on.
            string tableName = "tmpPtypeStock_" + Guid.NewGuid().ToString("N");
            StringBuilder strSql1 = new StringBuilder();
            // Every report column is stored as nvarchar(500), so numeric and date values come back
            // as text.
            strSql1.Append("create table " + tableName + "(id int identity(1,1) primary key,");
            strSql1.Append("a nvarchar(500),b nvarchar(500),c nvarchar(500),d nvarchar(500),");
            strSql1.Append("e nvarchar(500),f nvarchar(500),g nvarchar(500),h nvarchar(500),");
            strSql1.Append("i nvarchar(500),j nvarchar(500),k nvarchar(500),l nvarchar(500),");
            strSql1.Append("m nvarchar(500),n nvarchar(500),o nvarchar(500),p nvarchar(500),");
            strSql1.Append("q nvarchar(500),r nvarchar(500),s nvarchar(500),t nvarchar(500),");
            strSql1.Append("u nvarchar(500),v nvarchar(500),w nvarchar(500),x nvarchar(500),");
            strSql1.Append("y nvarchar(500),z nvarchar(500),aa nvarchar(500),ab nvarchar(500),");
            strSql1.Append("ac nvarchar(500),ad nvarchar(500),ae nvarchar(500),af nvarchar(500),");
            strSql1.Append("ag nvarchar(500),ah nvarchar(500),ai nvarchar(500),aj nvarchar(500),");
            strSql1.Append("ak nvarchar(500),al nvarchar(500),am nvarchar(500),an nvarchar(500))");
            SQLHelper.ExecuteSqlOtherDB(DBName, strSql1.ToString());

            string strInsert = "insert into " + tableName + "(a,b,c,d,e,f,g,h,i,j,k,l,m,n,o,p,q,r,s,t,u,v,w,x,y,z,aa,ab,ac,ad,ae,af,ag,ah,ai,aj,ak,al,am,an) " + sbCol.ToString();
            SQLHelper.GetIntOtherDB(DBName, strInsert);

            string strSql = "select count(1) from " + tableName;
            DataTable ds = SQLHelper.GetDataTableOtherDB(DBName, strSql, CommandType.Text);
            // This count is taken before paging.
            count = Convert.ToInt32(ds.Rows[0][0].ToString());

            // Paging relies on ids running from 1 with no gaps, which holds because the table is
            // created just above. For example, pageSize 20 and page 3 return ids 41 to 60; a
            // page of 0 or less returns no rows.
            strSql = "declare @size int,@page int;select @size=" + pageSize.ToString() + ",@page=" + page.ToString() + ";select * from " + tableName + " where id>@size*(@page-1) and id<=@size*@page order by id";
            ds = SQLHelper.GetDataTableOtherDB(DBName, strSql, CommandType.Text);
            // The table is dropped only after the page has been read.
            SQLHelper.ExecuteSqlOtherDB(DBName, "drop table " + tableName);
            return ds;
        }
        //根据typeid获取系统货号
        public override DataTable GetPtypeById(string typeId, string DBName)
        {
            string Sql = string.Empty;
            // A null typeId is treated as an empty string, which yields a filter of typeid=''.
            Sql = string.Format(@"select typeid from ptype where typeid='{0}'", (typeId ?? "").Replace("'", "''"));
            return SQLHelper.GetDataTableOtherDB(DBName, Sql, CommandType.Text);
        }

        //将ptype 所有库存告警、高低库存告警、有效期告警设置为空
        public override bool DelPtypeAlarmSetNull(string DBName)
        {
            // No where clause, so every ptype row is updated, and AlarmStock is also set to 1.
            string strSql = " update ptype set AlarmStockOut='' ,AlarmStockLow='',AlarmExpireDate='' ,AlarmStock=1 ";
            // Returns true only when the returned count is above zero.
            return SQLHelper.GetIntOtherDB(DBName, strSql) > 0;
        }

    }
}
