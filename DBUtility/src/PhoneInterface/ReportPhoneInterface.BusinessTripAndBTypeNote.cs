/*
 * Builds and runs three phone report queries against the connection string that AllDbHelper
 * resolves from the request's database name. The business-trip query assembles one SQL batch from
 * reusable StringBuilder pieces, restricts non-boss users to their departments, and binds dates,
 * filters and row bounds as parameters. The product-note lookup unions one product-ID subquery per
 * filled search field. It passes that text, a colligate condition from GetPTypeColligateWhere and
 * an optional level filter as quoted arguments to a stored procedure. The colligate query combines
 * a code filter with text built around the colligate condition and returns a DataSet.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DBUtility.PhoneInterface;
using System.Data;
using System.Data.SqlClient;
using Newtonsoft.Json;
using log4net;
using ICSharpCode.SharpZipLib.Zip;
using System.Web;
using Ionic.Zip;
using System.Drawing.Imaging;
using Model;
using System.Security.Cryptography;
using Model.JsonClass;

namespace DBUtility.PhoneInterface
{
    partial class ReportPhoneInterface : BasePhoneInterface
    {
        public override DataTable GetBusinessTripData(string DbName, string BeginTime, string EndTime, string EtypeId, string BtypeId, string loginid, ref int count, int pageSize, int pageIndex)
        {
            DataTable dt = new DataTable();

            StringBuilder cmd = new StringBuilder();
            string strbtype = "";
            string emp = string.Empty;
            // A nonzero CommModel.UserType counts as boss outright. Otherwise, when a login is
            // given, EmpisPermissionIsBoss decides, and a non-boss login is limited to the
            // department IDs returned by GetDeptIds.
            bool isBoss = CommModel.UserType != 0;
            if (string.IsNullOrWhiteSpace(loginid) == false)
            {
                if (isBoss == false)
                {
                    isBoss = (new CMBV_18_2()).EmpisPermissionIsBoss(CommModel.cdp, DbName, loginid);
                    if (!isBoss)
                    {
                        emp = String.Format(" and DEPARTENID in  ({0}) ", ToPhoneSaleCommQueryCommand.GetDeptIds(loginid));
                    }
                }
            }
            // The department clause is kept in cmd so it can be appended to both statements of the
            // batch below.
            if (string.IsNullOrWhiteSpace(emp) == false)
            {
                cmd.AppendFormat(" {0}", emp);
            }

            // The customer and employee clauses refer to @btypeid and @etypeid. Both parameters
            // are always bound below, but each clause is added only for a non-blank ID.
            if (string.IsNullOrWhiteSpace(BtypeId) == false)
            {
                strbtype = strbtype + " and b.BTypeId=@btypeid";
            }
            if (string.IsNullOrWhiteSpace(EtypeId) == false)
            {
                strbtype = strbtype + " and b.EmpID=@etypeid";
            }
            StringBuilder sql = new StringBuilder();

            StringBuilder sql1 = new StringBuilder();
            // This opening returns a single message row only when no trip matches the filters;
            // sql4 later closes its NOT EXISTS.
            sql1.Append("select '此时间段内暂未有出差添加!' as QueryRecord where not exists(");

            StringBuilder sql2 = new StringBuilder();
            sql2.Append("SELECT ");
            sql2.Append("  b.BMainId as BaseDataID");
            sql2.Append("  ,b.BNo as OrderNum");
            sql2.Append("  ,e.Name as EName");
            sql2.Append("  ,b.BTypeName as Btype");
            sql2.Append("  ,CONVERT(varchar(100), b.BTime, 120) as DomainName");
            sql2.Append("  ,CONVERT(varchar(100), b.Edate, 120) as EndTime");
            sql2.Append(" ,CONVERT(varchar(100), b.RDate, 1) as CreateTime ");
            sql2.Append(" ,CONVERT(varchar(100), b.CheckRecrodEDate, 120) as AuditTime ");
            // CheckRecord codes map to display text, with 1 and 9 both reading as in review. Any
            // other code yields NULL.
            sql2.Append("  ,case b.CheckRecord when 0 then '未审核' when 1 then '审核中' when 2 then '已审核' when 3 then '复审中' when 4 then '已复审' when 9 then '审核中' end  as CheckRecord");
            sql2.Append("  ,b.SDay as SDays");
            sql2.Append("  ,b.Remark as CNote");
            sql2.Append("  ,b.CancelType as IsCancel");
            // CancelType '-1' reads as normal and '1' as revoked; other values give NULL.
            sql2.Append("  ,case b.CancelType when '-1' then '正常' when '1' then '已撤销' end as CancelState");
            // ddd is 0 on every trip row and 1 on the summary row, and the paging statement
            // numbers rows by this column.
            sql2.Append("  ,0 as ddd from BusinessTrip b");
            sql2.Append("   left join Employee e on e.empid=b.empid ");

            StringBuilder sql3 = new StringBuilder();
            sql3.Append(" where b.Cancel=1 ");
            sql3.AppendFormat(" and b.BTime>=@begintime and b.Edate <= @endtime {0} ", strbtype);

            StringBuilder sql4 = new StringBuilder();
            sql4.Append(")");

            StringBuilder sql7 = new StringBuilder();
            // The summary row is unioned onto the message query and carries @count in the EName
            // column.
            sql7.Append("   UNION SELECT '点击列表数据查看详情！' as BaseDataID,'总记录' as OrderNum ,@count as EName ,'明细展示' as Btype,'' as DomainName,'' as EndTime,'' as CreateTime,'' as AuditTime ,'' as CheckRecord ,0 as SDays ,'' as CNote,0 as IsCancel,0 as CancelState, 1 as ddd  ");

            StringBuilder sql5 = new StringBuilder();
            // The paging statement wraps the trip query, numbers its rows by ddd, and keeps
            // rownumber values between @startrow and @endrow inclusive.
            sql5.Append("select * from (");
            sql5.Append("   SELECT ROW_NUMBER() OVER(ORDER BY ddd ASC) as rownumber,BaseDataID ,OrderNum ,EName ,Btype ,DomainName ,EndTime ,CreateTime ,AuditTime ,CheckRecord ,SDays ,CNote,IsCancel,CancelState,ddd ");
            sql5.Append("   from (");

            StringBuilder sql6 = new StringBuilder();
            sql6.Append("   )as t");
            sql6.Append(")as t where rownumber BETWEEN @startrow and @endrow");

            // The assembly order matters. First comes the message query with its NOT EXISTS (sql1,
            // sql2, sql3, cmd, sql4), then the summary union (sql7), then the paged statement
            // (sql5, sql2, sql3, cmd, sql6). sql2, sql3 and cmd appear twice so both statements
            // apply the same filters.
            sql.Append(sql1);
            sql.Append(sql2);
            sql.Append(sql3);
            sql.Append(cmd);
            sql.Append(sql4);
            sql.Append(sql7);
            sql.Append(sql5);
            sql.Append(sql2);
            sql.Append(sql3);
            sql.Append(cmd);
            sql.Append(sql6);

            Dictionary<string, object> dc = new Dictionary<string, object>();
            // @count receives a boolean that is true only when EtypeId is "-99", BtypeId is
            // exactly "" and the user is not a boss. A null BtypeId makes it false.
            dc.Add("count", (EtypeId == "-99" && BtypeId == "" && !isBoss));
            // pageIndex and pageSize are used directly as the inclusive first and last row
            // numbers; for example, 11 and 20 return rows 11 to 20.
            dc.Add("startrow", pageIndex);
            dc.Add("endrow", pageSize);
            // Null inputs are bound as empty strings so every parameter named in the batch has a
            // value.
            dc.Add("begintime", BeginTime ?? "");
            dc.Add("endtime", EndTime ?? "");
            dc.Add("btypeid", BtypeId ?? "");
            dc.Add("etypeid", EtypeId ?? "");

            // The batch runs with these parameters against the connection string resolved for
            // DbName and fills dt.
            return SqlHelper.GetDataTable(AllDbHelper.GetConnectionStringFromEntity(DbName), sql.ToString(), dt, dc);
        }

        public override DataSet GetPTypeOnlineColligateData(Model.JsonClass.GetPTypeImageRootListObject model)
        {
            string strwhere = "";
            string cmd = "";
            // The base class builds the colligate condition from the database name, login, LType
            // and PID.
            cmd = base.GetPTypeColligateWhere(LoginRetail.GetDbName(model), model.loginId, model.LType, model.PID);
            // Only "" skips this branch, so a null PCode also enters it. The ?? then turns the
            // null into an empty pattern, and like '%%' matches any non-null code.
            if (model.PCode != "")
            {
                strwhere = string.Format("and p.pcode like '%{0}%'", (model.PCode ?? "").Replace("'", "''"));
            }
            else
            {
                strwhere = "";
            }
            // The colligate condition is substituted for every {0}, and ptname is split at '*' and
            // '/' into Name and Value. This text is appended after the code filter.
            strwhere = strwhere + string.Format(" decollate(select substring({0}.ptname,0,charindex('*',{0}.ptname)) Name ,substring({0}.ptname,charindex('*',{0}.ptname)+1,charindex('/',{0}.ptname)-charindex('*',{0}.ptname)-1) Value from {0} where {0}.ptid=p.ptid for ptname in (Name,Value))A ", cmd);

            // The combined text runs as it stands, and all result sets come back as a DataSet.
            return SqlHelper.GetDataSet(AllDbHelper.GetConnectionStringFromEntity(LoginRetail.GetDbName(model)), strwhere);
        }


        public override System.Data.DataTable LookBTypeNote(Model.JsonClass.LookBTypeNoteRootObject m)
        {
            DataTable dt = new DataTable();
            string cmd = "";
            // cmd collects product-ID subqueries, one per filled field, joined by union. The
            // separator is added only when cmd already has text, so the first subquery has no
            // leading union.
            if (String.IsNullOrWhiteSpace(m.ProName) == false)
            {
                cmd = string.Format("select ptid from productType where PtName like '%{0}%'", m.ProName.Replace("'", "''"));
            }
            if (String.IsNullOrWhiteSpace(m.BType) == false)
            {
                // BType is matched against product names in the same way as ProName. Argument {2}
                // supplies the union only when an earlier subquery exists.
                cmd = string.Format("{0}{2}select ptid from productType where PtName like '%{1}%'", cmd, m.BType.Replace("'", "''"), cmd == "" ? "" : " union  ");
            }
            if (String.IsNullOrWhiteSpace(m.CName) == false)
            {
                StringBuilder sb = new StringBuilder();
                sb.Append(cmd).Append(cmd == "" ? "" : " union ");
                // CName must match cpname exactly, with a null cpname treated as empty.
                sb.AppendFormat("select PtID from cpType where isnull(cpname,'')='{0}'", m.CName.Replace("'", "''"));

                cmd = sb.ToString();
            }
            if (String.IsNullOrWhiteSpace(m.Article) == false)
            {

                StringBuilder sb = new StringBuilder();
                sb.Append(cmd).Append(cmd == "" ? "" : " union ");
                // Article must match artcilename exactly.
                sb.AppendFormat("select PtID from productArticleType where artcilename='{0}' ", m.Article.Replace("'", "''"));
                cmd = sb.ToString();
            }
            // MinQty selects products that have no kCQty row whose qty is at or below MinQty.
            // MinQty is compared as a quoted literal.
            if (String.IsNullOrWhiteSpace(m.MinQty) == false)
            {
                StringBuilder sb = new StringBuilder();
                sb.Append(cmd).Append(cmd == "" ? "" : " union ");
                sb.Append("select ptid from ProductType where ptid in (");
                string[] value = new string[9];
                value[0] = " select PTID from productType ";
                value[1] = "where PTID not in";
                value[2] = "(";
                value[3] = "select PTID from kCQty";
                value[4] = " where qty<='";
                value[5] = m.MinQty.Replace("'", "''");
                value[6] = "' and ptid is not null ";
                value[7] = ")";
                value[8] = ")";
                sb.Append(string.Join("", value));

                cmd = sb.ToString();
            }
            // The colligate condition is built from the login name, BType and ProName; a null
            // result is passed to the procedure as empty.
            string cmd1 = GetPTypeColligateWhere(LoginRetail.GetDbName(m), m.LoginName, m.BType, m.ProName);
            string cmd2 = "";
            string[] arr = new string[] { "LevType1", "LevType2" };
            // Only a BType of LevType1 or LevType2 adds the employeelevel filter for the login's
            // EmpID.
            if (arr.Contains(m.BType) == true)
            {
                cmd2 = string.Format("and ptid in(select A.ptid from employeelevel A where EmpID ='{0}')", (m.LoginName ?? "").Replace("'", "''"));
            }

            // The procedure call takes three string literals. Each argument has its single quotes
            // doubled again because it sits inside a quoted literal; for example, like '%a%'
            // becomes like ''%a%'' in the call text.
            string[] ombin = new string[9];
            ombin[0] = " exec ";
            ombin[1] = "reportplatform.";
            ombin[2] = "EnpLookBTypeNote ";
            ombin[3] = "'";
            ombin[4] = cmd.Replace("'", "''");
            ombin[5] = "','";
            ombin[6] = (cmd1 ?? "").Replace("'", "''");
            ombin[7] = "','";
            ombin[8] = cmd2.Replace("'", "''") + "'";

            string sql = string.Concat(ombin);
            // The exec statement fills dt on the connection for the request's database.
            return SqlHelper.ExecuteDataFill(AllDbHelper.GetConnectionStringFromEntity(LoginRetail.GetDbName(m)), sql, dt);
        }


    }
}
