/*
 * Reads and writes customer modification requests and related lookup data in the database that
 * DBName selects. Every method goes through DtHelper.GetWebSQLHelper. GetModifyCustomerList
 * filters requests by type, requester, review and submit state, login user, date range and
 * customer. UpdateBtypeModify loads a customer's base fields, SaveModifyBtype writes edited
 * values, and DeleteModifyBtype and GetUpdateCustomerImage act on one request by id. The remaining
 * methods supply login users, the templates linked to a login user, and a paged customer list for
 * a dropdown, filtered by parent id or by a name or code. Statements are made by joining resource
 * fragments with argument values, and the indexes come from IntConstants.
 */
using System;
using System.Web;
using System.Data;
using System.Text;
using System.Web.SessionState;
using Model;
using System.Data.SqlClient;
using System.IO;
using System.Data.OleDb;
using Holders;

namespace DBUtility.WEBEditionName
{
    partial class ElvaRex_3 : BaseWEBEditionName
    {

        #region 客户信息修改 和删除
        /// <summary>
        /// 获取客户信息修改清单
        /// </summary>
        /// <param name="datatype">数据类型-1</param>
        /// <param name="uploadliginid">请求登陆ID-2</param>
        /// <param name="shnehezt">审核状态-3</param>
        /// <param name="uploadzt">提交状态-4</param>
        /// <param name="stardate">提交时间开始-5</param>
        /// <param name="enddate">提交时间结束-6</param>
        /// <param name="customerId">客户ID-7</param>
        /// <param name="loginUser">登录者</param>
        /// <param name="DBName">操作数据库</param>
        /// <returns></returns>
        public override DataTable GetModifyCustomerList(string datatype, string uploadliginid, string shnehezt, string uploadzt, string stardate, string enddate,
            string customerId, string loginUser, string DBName)
        {
            DataTable dt = new DataTable();
            // where starts empty, and each filter adds its clause to the end. With no filters, the
            // final statement is only the fixed fragments.
            string where = string.Empty;
            StringBuilder strHtml = new StringBuilder();

            // Same flag test as elsewhere: 1 for null or empty input, compared with a constant,
            // and the clause is added only on a match. datatype and uploadliginid are escaped
            // before insertion.
            if ((string.IsNullOrEmpty(datatype) ? 1 : 0) == IntConstants.Get(163240))
            {
                where = where + StringResources.GetString(587670) + EscapeSql(datatype) + StringResources.GetString(18361);
            }
            if ((string.IsNullOrEmpty(uploadliginid) ? 1 : 0) == IntConstants.Get(163244))
            {
                where = where + StringResources.GetString(587705) + EscapeSql(uploadliginid) + StringResources.GetString(18361);
            }
            if ((string.IsNullOrEmpty(shnehezt) ? 1 : 0) == IntConstants.Get(163248))
            {
                // The review state is trimmed and compared with a resource string, and one of two
                // fixed clauses is added. The argument's own text never enters the SQL.
                if (shnehezt.Trim() == StringResources.GetString(22588))
                {
                    where = where + StringResources.GetString(587738);
                }
                else
                {
                    where = where + StringResources.GetString(587773);
                }
            }
            if ((string.IsNullOrEmpty(uploadzt) ? 1 : 0) == IntConstants.Get(163252))
            {
                // The submit state follows the same two-way choice, with its own pair of fixed
                // clauses.
                if (uploadzt.Trim() == StringResources.GetString(22588))
                {
                    where = where + StringResources.GetString(587808);
                }
                else
                {
                    where = where + StringResources.GetString(587845);
                }
            }
            // loginUser, the two dates and customerId are escaped. The dates use a different
            // closing fragment from the id-style values.
            if ((string.IsNullOrEmpty(loginUser) ? 1 : 0) == IntConstants.Get(163256))
            {
                where = where + StringResources.GetString(587882) + EscapeSql(loginUser) + StringResources.GetString(18361);
            }
            if ((string.IsNullOrEmpty(stardate) ? 1 : 0) == IntConstants.Get(163260))
            {
                where = where + StringResources.GetString(587923) + EscapeSql(stardate) + StringResources.GetString(28787);
            }
            if ((string.IsNullOrEmpty(enddate) ? 1 : 0) == IntConstants.Get(163264))
            {
                where = where + StringResources.GetString(587962) + EscapeSql(enddate) + StringResources.GetString(28787);
            }
            if ((string.IsNullOrEmpty(customerId) ? 1 : 0) == IntConstants.Get(163268)) where = where + StringResources.GetString(588001) + EscapeSql(customerId) + StringResources.GetString(18361);

            // StringBuilder.Append returns the same builder, so every strSql* variable refers to
            // strHtml. The fragments join in the order written, with where placed between the last
            // two resource texts.
            StringBuilder strSql = strHtml.Append(StringResources.GetString(2498206));
            StringBuilder strSqlFrom = strHtml.Append(StringResources.GetString(2498972));
            StringBuilder strSqlFromT1 = strHtml.Append(StringResources.GetString(2499250));
            StringBuilder strSqlFromT2 = strHtml.Append(StringResources.GetString(589658));
            StringBuilder strSqlFromT3 = strHtml.Append(StringResources.GetString(592791));
            StringBuilder strSqlFromT4 = strHtml.Append(StringResources.GetString(589960));
            StringBuilder strSqlFromT5 = strHtml.Append(StringResources.GetString(590246) + where + StringResources.GetString(2499746));
            // The resulting table is picked by a constant index.
            dt = DtHelper.GetWebSQLHelper(DBName).Query(Convert.ToString(strHtml)).Tables[IntConstants.Get(163272)];
            return dt;
        }
        public override int DeleteModifyBtype(string id, string DBName)
        {
            // The resource template is formatted with id as its {0} argument, and the result of
            // ExecuteSql is returned.
            string sql = string.Format(StringResources.GetString(591136), id);
            return DtHelper.GetWebSQLHelper(DBName).ExecuteSql(sql);
        }
        public override DataTable GetUpdateCustomerImage(string id,string DBName)
        {
            // The escaped id is passed with the template to SingleArgFormatter.Format, and that
            // formatted text is the query that runs.
            DataTable dt = DtHelper.GetWebSQLHelper(DBName).Query(SingleArgFormatter.Format(StringResources.GetString(2499785), EscapeSql(id))).Tables[IntConstants.Get(163276)];
            return dt;
        }
        /// <summary>
        /// 修改时查询客户基础字段
        /// </summary>
        /// <param name="typeid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable UpdateBtypeModify(string typeid, string DBName)
        {
            DataTable dt = new DataTable();
            StringBuilder strHtml = new StringBuilder();
            // The same aliasing applies here: the twelve fragments join in order, and the escaped
            // typeid goes just before the closing fragment.
            StringBuilder strSqlSelect = strHtml.Append(StringResources.GetString(591245));
            StringBuilder strSqlFrom = strHtml.Append(StringResources.GetString(591567));
            StringBuilder strSqlFromT1 = strHtml.Append(StringResources.GetString(592051));
            StringBuilder strSqlFromT2 = strHtml.Append(StringResources.GetString(592277));
            StringBuilder strSqlFromT3 = strHtml.Append(StringResources.GetString(2500059));
            StringBuilder strSqlFromT4 = strHtml.Append(StringResources.GetString(589658));
            StringBuilder strSqlFromT5 = strHtml.Append(StringResources.GetString(592791));
            StringBuilder strSqlFromT6 = strHtml.Append(StringResources.GetString(592945));
            StringBuilder strSqlFromT7 = strHtml.Append(StringResources.GetString(593183));
            StringBuilder strSqlFromT8 = strHtml.Append(StringResources.GetString(593298));
            StringBuilder strSqlFromT9 = strHtml.Append(StringResources.GetString(593387));
            StringBuilder strSqlFromT10 = strHtml.Append(StringResources.GetString(593502));
            StringBuilder strSqlFromT11 = strHtml.Append(StringResources.GetString(593615) + EscapeSql(typeid) + StringResources.GetString(18361));
            dt = DtHelper.GetWebSQLHelper(DBName).Query(Convert.ToString(strHtml)).Tables[IntConstants.Get(163280)];
            return dt;
        }
        public override int SaveModifyBtype(string typeid, string newPerson, string newTel, string newPhone, string newAddress, string btypeName, string btypeClass,
            string btypeArea, string Etypeid, string VisitDay, string ARCredit,  string DBName)
        {
            string NowDate, sql;
            DateTime EnterDate = DateTime.Now;
            // The entry time is formatted with a resource format string and is saved along with
            // the edited fields.
            NowDate = EnterDate.ToString(StringResources.GetString(115449));
            string sql1 = StringResources.GetString(593664);
            // Each value's slot index must match the placeholder number the template expects,
            // because string.Format substitutes the values by position.
            object[] sqlArr = new object[IntConstants.Get(163284)];
            sqlArr[IntConstants.Get(163288)] = newPerson;//联系人
            sqlArr[IntConstants.Get(163292)] = newTel;//电话
            sqlArr[IntConstants.Get(163296)] = newAddress;
            sqlArr[IntConstants.Get(163300)] = typeid;
            sqlArr[IntConstants.Get(163304)] = newPhone;//手机
            sqlArr[IntConstants.Get(163308)] = btypeName;//客户名称
            sqlArr[IntConstants.Get(163312)] = NowDate;
            sqlArr[IntConstants.Get(163316)] = Etypeid;//业务员
            sqlArr[IntConstants.Get(163320)] = btypeClass;//客户类别
            sqlArr[IntConstants.Get(163324)] = btypeArea;//客户区域
            sqlArr[IntConstants.Get(163328)] = VisitDay;//访问必须天数
            sqlArr[IntConstants.Get(163332)] = ARCredit;//客户信用额度
            // Every slot is escaped before formatting. The cast needs each element to be a string
            // or null, and all assigned values are strings.
            for (int i = 0; i < sqlArr.Length; i++) sqlArr[i] = EscapeSql((string)sqlArr[i]);
            // Passing the object[] lets string.Format read all its elements as separate arguments.
            sql = string.Format(sql1, sqlArr);
            return DtHelper.GetWebSQLHelper(DBName).ExecuteSql(sql);

        }
        /// <summary>
        /// 获取登录账号清单列表
        /// </summary>
        /// <param name="DbName">操作数据库</param>
        /// <returns></returns>
        public override DataTable GetLoginUserList(string DbName)
        {
            // The login-account list is a fixed statement with no parameters.
            string sql = StringResources.GetString(2500377);
            return DtHelper.GetWebSQLHelper(DbName).Query(sql).Tables[IntConstants.Get(163336)];
        }
        /// <summary>
        /// 获取登录者相关联的清单模板信息
        /// </summary>
        /// <param name="DbName">操作数据库</param>
        /// <param name="loginUser">登录者</param>
        /// <returns></returns>
        public override DataTable GetAllLinesTemplateForSelect(string DbName,string loginUser)
        {
            // The escaped loginUser sits between the opening fragment and the shared closing
            // fragment.
            string sql = StringResources.GetString(594352) + EscapeSql(loginUser) + StringResources.GetString(18361);
            return DtHelper.GetWebSQLHelper(DbName).Query(sql).Tables[IntConstants.Get(163340)];
        }
        /// <summary>
        /// 获取客户查询下拉列表
        /// </summary>
        /// <param name="selType">查询条件类型</param>
        /// <param name="nameORcode">客户名称或客户编码</param>
        /// <param name="pagesize">页数</param>
        /// <param name="page">页码</param>
        /// <param name="parid">父类id</param>
        /// <param name="DBName">数据库实例</param>
        /// <returns></returns>
        public override DataTable GetcustomerSelect(string selType, string nameORcode, int pagesize, int page, string parid, string DBName)
        {
            string sql = "";
            // Both inputs are escaped before their emptiness is tested, so the checks below look
            // at the escaped text.
            parid = EscapeSql(parid);
            nameORcode = EscapeSql(nameORcode);
            // An empty parid gives a fixed base statement. Otherwise parid is placed inside a
            // different base statement.
            if (string.IsNullOrEmpty(parid))
            {
                sql = StringResources.GetString(594490);
            }
            else
            {
                sql = StringResources.GetString(594533) + parid + StringResources.GetString(18361);
            }
            // When a search term is present and selType matches one of the five resource strings,
            // sql is replaced rather than extended, so the parid-based text from above is dropped.
            // An unmatched selType leaves sql unchanged.
            if ((string.IsNullOrEmpty(nameORcode) ? 1 : 0) == IntConstants.Get(163344))
            {
                if (selType == StringResources.GetString(22588))
                {
                    sql = StringResources.GetString(594566) + nameORcode + StringResources.GetString(594615);
                }
                else if (selType == StringResources.GetString(114708))
                {
                    sql = StringResources.GetString(594652) + nameORcode + StringResources.GetString(594701);
                }
                else if (selType == StringResources.GetString(114722))
                {
                    sql = StringResources.GetString(594736) + nameORcode + StringResources.GetString(594701);
                }
                else if (selType == StringResources.GetString(24680))
                {
                    sql = StringResources.GetString(594787) + nameORcode + StringResources.GetString(594701);
                }
                else if (selType == StringResources.GetString(114747))
                {
                    sql = StringResources.GetString(594838) + nameORcode + StringResources.GetString(594701);
                }
            }

            // The array is filled at constant indexes with a prefix, the chosen sql, a middle
            // fragment, a start bound, another fragment and an end bound. Concat joins them in
            // index order.
            string[] sqlArr = new string[IntConstants.Get(163348)];
            sqlArr[IntConstants.Get(163352)] = StringResources.GetString(594897);
            sqlArr[IntConstants.Get(163356)] = sql;
            sqlArr[IntConstants.Get(163360)] = StringResources.GetString(596535);
            // startArr and endArr are the same array as sqlArr, so writing through them fills
            // sqlArr.
            string[] startArr = sqlArr;
            int startIndex = IntConstants.Get(163364);
            int page1 = page + IntConstants.Get(163368);
            // page works as a row offset: the start bound is page plus a constant, and the end
            // bound is page + pagesize. For example, page 20 with pagesize 10 gives an end of 30.
            startArr[startIndex] = page1.ToString();
            sqlArr[IntConstants.Get(163372)] = StringResources.GetString(230883);
            string[] endArr = sqlArr;
            int endIndex = IntConstants.Get(163376);
            page1 = page + pagesize;
            endArr[endIndex] = page1.ToString();
            string sql1 = string.Concat(sqlArr);
            // The result table is picked by a constant index.
            return DtHelper.GetWebSQLHelper(DBName).Query(sql1).Tables[IntConstants.Get(163380)];
        }
        #endregion
    }
}
