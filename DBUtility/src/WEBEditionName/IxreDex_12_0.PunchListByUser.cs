using Model;
using System;
using System.Data;
using System.Text;

namespace DBUtility.WEBEditionName
{
    public partial class IxreDex_12_0 : BaseWEBEditionName
    {
        public override DataTable GetPunchListByUser(string aLoginID, string aStrDate, string aEndDate, string aType, int pageSize, int page, ref int recordCount, string order, string teamid, string DBName)
        {
            //得到查询月份（订单月份）
            string mtime;
            string yearmonth;
            if (string.IsNullOrEmpty(aStrDate))
            {
                DateTime d = System.DateTime.Now;
                mtime = d.ToString();
            }
            else
            {
                mtime = aStrDate;
            }
            DateTime month = aType == "alluser" ? System.DateTime.Now : Convert.ToDateTime(mtime);
            yearmonth = month.ToString("yyyy-MM-dd");
            string filter = "";

            StringBuilder anotin = new StringBuilder();
            if (string.IsNullOrEmpty(aLoginID))
            {
                anotin.Append(" anotin(-1)");
            }
            else
            {
                anotin.AppendFormat(" anotin(-1,'{0}')", EscapeSql(aLoginID));
            }
            StringBuilder fzt = new StringBuilder();
            StringBuilder zbh = new StringBuilder();

            if (aType == "user")
            {
                if ((string.IsNullOrEmpty(aStrDate) ? 1 : 0) == 0)
                {
                    anotin.Append(" where anzt = -1");
                    string[] str = aStrDate.Split('-');
                    int fztvalue = Convert.ToInt32(str[0]);
                    int zbhvalue = Convert.ToInt32(str[1]);
                    fzt.AppendFormat(" and buildingnoname = {0} and floorname={1}", fztvalue, zbhvalue);
                    zbh.AppendFormat(" where buildingnoname = {0} and floorname={1}", fztvalue, zbhvalue);
                }
                filter = " UDC002=4 and (state is null or state=0 or state=1 or state=3)";

                System.Data.DataTable tmp = Sql.QueryForDataTable(this, "GetPunchListByUser_GetNOT", yearmonth, DBName);
                if (tmp.Rows.Count > 0)
                    for (int i = 0; i < tmp.Rows.Count; i++)
                        filter = filter + " and UDC004<>'" + EscapeSql(Convert.ToString(tmp.Rows[i][0])) + "'";
            }
            else if (aType == "alluser")
            {
                if ((string.IsNullOrEmpty(teamid) ? 1 : 0) == 0)
                {
                    //加班组过滤条件
                    zbh.AppendFormat(" anbzcode= '{0}'", EscapeSql(teamid));
                    fzt.AppendFormat(" anbzcode= '{0}'", EscapeSql(teamid));
                }
                if (zbh.Length > 0)
                {
                    zbh.Insert(0, " where");
                }
                if (!string.IsNullOrEmpty(aStrDate) && !string.IsNullOrEmpty(aEndDate))
                {
                    zbh.Append(zbh.Length == 0 ? " where" : " and");
                    fzt.Append(fzt.Length == 0 ? "" : " and");
                    zbh.AppendFormat(" artcreatetime between '{0}' and '{1}'", EscapeSql(aStrDate), EscapeSql(aEndDate));
                    fzt.AppendFormat(" artcreatetime between '{0}' and '{1}'", EscapeSql(aStrDate), EscapeSql(aEndDate));
                }
                else if ((string.IsNullOrEmpty(aStrDate) ? 1 : 0) == 0)
                {
                    zbh.Append(zbh.Length == 0 ? " where" : " and");
                    fzt.Append(fzt.Length == 0 ? "" : " and");
                    zbh.AppendFormat(" year(artcreatetime) = '{0}'", EscapeSql(aStrDate));
                    fzt.AppendFormat(" year(artcreatetime) = '{0}'", EscapeSql(aStrDate));
                }
            }

            //实际系统取数据查询SQL
            string commandText = @"select * from (select yds.artid,yds.arttbile,yds.arttcode,yds.arttno,yds.artzb1userid,yds.artzb1dsdcount,yds.artzb2userid,yds.artzb2dsdcount,yds.artzb3userid,yds.artzb3dsdcount,isnull(dss.artslyydscount,0) as artslyydscount,isnull(dsz.artzlyydscount,0) as artzlyydscount,isnull(ts.arttcount,0) as arttcount,ts.arttctype,ts.arttmemo,yds.arttcreatetime from SubcontractorYDSMain yds left join SubcontractorDSDSlMain dss on yds.arttno=dss.arttno left join SubcontractorDSDSlMain dsz on yds.arttno=dsz.arttno left join SubcontractorTSMain ts on yds.arttno=ts.arttno and ts.ArttORquality=0 {1}) as qysj where {3} {0} {2}";
            string sql = string.Format(commandText, fzt, zbh, anotin, filter);

            // Each call fills a table of its own name, so it is new and needs no drop first.
            string tempTable = "PunchListByUserTemp_" + Guid.NewGuid().ToString("N");
            StringBuilder createSql = new StringBuilder();
            createSql.Append("create table " + tempTable + " (");
            createSql.Append("artid int null,");
            createSql.Append("arttbile nvarchar(200) null,");
            createSql.Append("arttcode nvarchar(100) null,");
            createSql.Append("arttno nvarchar(100) null,");
            createSql.Append("artzb1userid nvarchar(50) null,");
            createSql.Append("artzb1dsdcount int null,");
            createSql.Append("artzb2userid nvarchar(50) null,");
            createSql.Append("artzb2dsdcount int null,");
            createSql.Append("artzb3userid nvarchar(50) null,");
            createSql.Append("artzb3dsdcount int null,");
            createSql.Append("artslyydscount int null,");
            createSql.Append("artzlyydscount int null,");
            createSql.Append("arttcount int null,");
            createSql.Append("arttctype nvarchar(100) null,");
            createSql.Append("arttmemo nvarchar(500) null,");
            createSql.Append("arttcreatetime datetime null");
            createSql.Append(")");
            DbHelperSQL.ExecuteSql(ConnectionStringProvider.Create().GetConnectionString(DBName), createSql.ToString());

            string insertSql = string.Concat("insert into " + tempTable + " ", sql);
            DbHelperSQL.Query(ConnectionStringProvider.Create().GetConnectionString(DBName), insertSql);

            string count = "select count(0) from " + tempTable;
            DataTable result = DbHelperSQL.Query(ConnectionStringProvider.Create().GetConnectionString(DBName), count).Tables[0];
            recordCount = Convert.ToInt32(result.Rows[0][0].ToString());

            count = string.Concat(new string[] {
                "declare @pageSize int; set @pageSize = ",
                pageSize.ToString(),
                "; declare @page int; set @page = ",
                page.ToString(),
                "; select * from (select row_number() over(order by arttcreatetime desc) as rownum,* from " + tempTable + ") t where rownum between (@page-1)*@pageSize+1 and @page*@pageSize"
            });
            result = DbHelperSQL.Query(ConnectionStringProvider.Create().GetConnectionString(DBName), count).Tables[0];
            DbHelperSQL.ExecuteSql(ConnectionStringProvider.Create().GetConnectionString(DBName), "drop table " + tempTable);
            return result;
        }

#if false // repeat of IxreDex_12_0.UploadImagesByDate.cs (EscapeSql): the copy there is built
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
#endif
    }
}
