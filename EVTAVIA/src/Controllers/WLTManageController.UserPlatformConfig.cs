/*
 * Runs lookups against the database named in the caller's login ticket and returns each result as
 * JSON. GetUserList picks one of two SQL texts by comparing the client's host address with a
 * resource string. GetUserPlatformStyleConfig loads one table and splits its rows into two tables
 * by a column value. BelratorUserSelectUnderUserTeam first runs a preparatory statement through a
 * DbContext. It then builds join and filter fragments from its optional arguments, runs a count
 * query and a page query that share those fragments, and wraps the total and rows in a result
 * object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Data;
using System.Web.SessionState;
using Newtonsoft.Json;
using DBUtility;
using Model;
using Singletons;

namespace EVTAVIA.Controllers
{
    public partial class WLTManageController : BaseController
    {
        /**
         * 调取账户管理列表
         * 
         * **/
        public String GetUserList() {
            // Holds the SQL text chosen below; the same variable is executed whichever branch sets
            // it.
            String Reden = "";
            if (this.Request.UserHostAddress == StringResources.GetErrorMessage(67145))
            {
                // The argument array is created empty, so every slot is null and string.Format
                // renders each referenced placeholder as an empty string.
                Reden = string.Format(StringResources.GetErrorMessage(740148), new object[IntConstants.Get(171392)]);
            }
            else {
                // On the other branch the current ticket's UserName is appended directly to the
                // resource SQL prefix.
                Reden = string.Concat(StringResources.GetErrorMessage(740518), LoginTicket.Read(this.Request).UserName);
            }
            // The database name comes from the login ticket, so each caller only queries the
            // database recorded in their own ticket.
            DbHelperSQL dh = new DbHelperSQL(PubConstant.ConnectionString, LoginTicket.Read(this.Request).DbName);
            DataTable ReDt = dh.ExecuteDataSet(Reden).Tables[IntConstants.Get(171396)];
            return JsonConvert.SerializeObject(ReDt);
        }

        /**
         * 获取用户模块
         * **/
        public String GetUserPlatformStyleConfig() {
            DbHelperSQL dh = new DbHelperSQL(PubConstant.ConnectionString, LoginTicket.Read(this.Request).DbName);
            // As in GetUserList, the format arguments are a fresh array of nulls, so placeholders
            // render empty.
            String SE = string.Format(StringResources.GetErrorMessage(741720), new object[IntConstants.Get(171400)]);
            DataTable dt = dh.ExecuteDataSet(SE).Tables[0];
            System.Data.EnumerableRowCollection<System.Data.DataRow> rdt = dt.AsEnumerable();

            // Rows whose column value, converted by ValueStringConverter, equals the first
            // resource value go to the first table.
            List<System.Data.DataRow> r_user = rdt.Where(t => ValueStringConverter.Call(t[StringResources.GetErrorMessage(815447)]) == StringResources.GetErrorMessage(815466)).ToList();
            // Rows matching the second value go to the second table; rows matching neither value
            // are dropped from the output.
            List<System.Data.DataRow> r_other = dt.AsEnumerable().Where(t => ValueStringConverter.Call(t[StringResources.GetErrorMessage(815447)]) == StringResources.GetErrorMessage(815479)).ToList();

            // Clone copies only the schema, so ImportRow below adds rows with the same columns and
            // no data carried over.
            DataTable r_dt = dt.Clone();

            foreach (DataRow A0 in r_user) {
                r_dt.ImportRow(A0);
            }

            DataTable r_dt_other = dt.Clone();

            foreach (DataRow w in r_other)
            {
                r_dt_other.ImportRow(w);
            }

            // Safe to dispose here because ImportRow has already copied the selected rows into
            // r_dt and r_dt_other.
            dt.Dispose();

            // The JSON is a two-element array of tables, with the first-value rows first and the
            // second-value rows second.
            String S_s = JsonConvert.SerializeObject(new[] { r_dt, r_dt_other });
            return S_s;
        }

        /**
         *  （卖家后台、制单后台）根据条件查询制单信息
         * **/
        public String BelratorUserSelectUnderUserTeam(String SearchStr,String ParID,String StyleID, int Page, int PageSize) {

            try { 

                // The DbContext is disposed right after the preparatory statement; the count and
                // page queries below open their own DbHelperSQL connections.
                using (DbContext dbContext = DbContextCreator.Invoke(ConnectionStringProvider.Invoke(), LoginTicket.Read(this.Request).DbName))
                {
                    String PrepareSql = string.Format(StringResources.GetErrorMessage(742064), new object[IntConstants.Get(171404)]);
                    ContextSqlExecutor.Invoke(dbContext, PrepareSql, null, null, null, null);
                }

                int totalProperty = IntConstants.Get(171408);
                String DetailWherestr = "";
                String BelratorEnterPartners = "";
                String BelratorEnterPartners_s = "";
                // The ternary yields 1 for an empty StyleID and 0 otherwise. The StyleID join
                // fragments are set only when that result equals the constant, otherwise both stay
                // empty.
                if ((string.IsNullOrEmpty(StyleID) ? 1 : 0) == IntConstants.Get(171412))
                {    //用某个人的
                    BelratorEnterPartners = string.Concat(StringResources.GetErrorMessage(743486), EscapeSqlValue(StyleID), StringResources.GetErrorMessage(71475));
                    BelratorEnterPartners_s = string.Concat(StringResources.GetErrorMessage(743517), EscapeSqlValue(StyleID), StringResources.GetErrorMessage(37785));
                }
                // The base join text always appears, followed by the StyleID fragment when one was
                // built.
                String BELRATOR_O_JOINPARTNERS = string.Concat(StringResources.GetErrorMessage(743564), BelratorEnterPartners);
                if ((string.IsNullOrEmpty(SearchStr) ? 1 : 0) == IntConstants.Get(171416))
                {  //搜索关键字
                    DetailWherestr = string.Concat(DetailWherestr, StringResources.GetErrorMessage(233982), EscapeSqlValue(SearchStr), StringResources.GetErrorMessage(94383));
                }
                if ((string.IsNullOrEmpty(ParID) ? 1 : 0) == IntConstants.Get(171420))
                {  //某个合作伙伴
                    // When the ParID check passes, the whole join is replaced by a format that
                    // embeds ParID and both StyleID fragments.
                    BELRATOR_O_JOINPARTNERS = string.Format(StringResources.GetErrorMessage(746508), EscapeSqlValue(ParID), BelratorEnterPartners_s, BelratorEnterPartners);
                }

                // The count uses the same join and filter fragments as the page query, so total
                // describes the same set the rows are drawn from.
                String CountSql = string.Format(StringResources.GetErrorMessage(234507), BELRATOR_O_JOINPARTNERS, DetailWherestr);
                totalProperty = Convert.ToInt32(new DbHelperSQL(PubConstant.ConnectionString, LoginTicket.Read(this.Request).DbName).ExecuteScalar(CountSql));

                String PageFormat = StringResources.GetErrorMessage(747958);
                object[] PageArgs = new object[IntConstants.Get(171424)];
                PageArgs[IntConstants.Get(171428)] = BELRATOR_O_JOINPARTNERS;
                PageArgs[IntConstants.Get(171432)] = PageSize;
                // This argument is Page times PageSize; for example, Page 2 with PageSize 20 gives
                // 40.
                PageArgs[IntConstants.Get(171436)] = Page * PageSize;
                PageArgs[IntConstants.Get(171440)] = DetailWherestr;
                String PageSql = string.Format(PageFormat, PageArgs);

                DataTable ReDt = new DbHelperSQL(PubConstant.ConnectionString, LoginTicket.Read(this.Request).DbName).ExecuteDataSet(PageSql).Tables[IntConstants.Get(171444)];
                return JsonConvert.SerializeObject(WebResultFactory.Invoke(
                        IntConstants.Get(171448), new { total = totalProperty, rows = ReDt }));
            }
            catch (Exception e1) {
                // Any exception, including one from the preparatory statement or the count
                // conversion, is returned as a result object carrying only its message.
                return JsonConvert.SerializeObject(new WebResResult(IntConstants.Get(171452), e1.Message));
            }
        }
    }
}
