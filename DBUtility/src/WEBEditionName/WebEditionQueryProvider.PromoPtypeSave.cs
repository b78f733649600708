/*
 * Creates, fills and pages per-bill promotion selection data on a web database chosen by DBName.
 * Each Create method first runs an existence query and builds its objects from resource SQL
 * fragments only when the scalar result, read as text, differs from a resource marker. Each Get
 * method first calls its Create method, then escapes the bill number, bill type and user key and
 * formats a paging query and a count query with the same three filters. InsertIntoPromo runs five
 * setup routines before running one multi-statement insert batch. All SQL text, array sizes, slot
 * indexes and return flags come from StringResources and IntConstants lookups.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using Holders;

namespace DBUtility.WEBEditionName
{
    internal partial class WebEditionQueryProvider : BaseWEBEditionName
    {
        public bool CreatePromoPtype(string DBName) 
        {
            // When the existence check returns the marker, the method returns early and the
            // creation batch is skipped, so repeated calls do not resend it.
            string sql_exists = StringResources.GetString(785718);
            // The scalar is formatted to text before the comparison, so the check is a string
            // match against the marker and not a type or numeric test.
            string exists = ObjectTextFormatter.Format(DtHelper.GetWebSQLHelper(DBName).GetSingle(sql_exists));
            if (exists == StringResources.GetString(22588)) 
            {
                return IntConstants.Get(107596) != 0;
            }
            // The fragments form one statement text, so their order matters. Reordering or
            // dropping one would change the batch sent to the server. Fragments 770760, 770847,
            // 771199, 771294 and 771444 also appear in CreatePromoEtype.
            StringBuilder strSql = new StringBuilder();
            strSql.Append(StringResources.GetString(785858));
            strSql.Append(StringResources.GetString(770760));
            strSql.Append(StringResources.GetString(770847));
            strSql.Append(StringResources.GetString(785943));
            strSql.Append(StringResources.GetString(786024));
            strSql.Append(StringResources.GetString(786107));
            strSql.Append(StringResources.GetString(786194));
            strSql.Append(StringResources.GetString(786279));
            strSql.Append(StringResources.GetString(786366));
            strSql.Append(StringResources.GetString(786453));
            strSql.Append(StringResources.GetString(786534));
            strSql.Append(StringResources.GetString(786611));
            strSql.Append(StringResources.GetString(771199));
            strSql.Append(StringResources.GetString(771294));
            strSql.Append(StringResources.GetString(771444));
            // The result of ExecuteSql is discarded, so the value this method returns does not
            // report whether creation succeeded.
            DtHelper.GetWebSQLHelper(DBName).ExecuteSql(Convert.ToString(strSql));

            // The returned flag is whether a looked-up constant is nonzero. It comes from no query
            // result.
            return IntConstants.Get(107600) != 0;
        }


        public override DataTable GetPromoPtype(string btypeid, string billNid, int pagesize, int page, ref int count, string DBName, string BillType, string TypeUseruuID)
        {
            // This runs before the paging query so the objects it reads are in place. Its return
            // value is ignored.
            this.CreatePromoPtype(DBName);
            // The emptiness flag is 1 for a null or empty btypeid and 0 otherwise. The nested call
            // runs only when that flag equals the looked-up constant.
            if ((string.IsNullOrEmpty(btypeid) ? 1 : 0) == IntConstants.Get(107740))
            {
                this.BoolPtomoPtype(btypeid, billNid, DBName, BillType, TypeUseruuID);
            }
            // Escaping happens after the nested call, so that call receives the raw values. Every
            // value formatted into SQL below is the escaped copy.
            billNid = EscapeSqlText(billNid);
            BillType = EscapeSqlText(BillType);
            TypeUseruuID = EscapeSqlText(TypeUseruuID);

            string format = StringResources.GetString(1994209);
            // The array length and each slot index are lookups. The placeholders in the resource
            // format string must line up with these slots.
            object[] args = new object[IntConstants.Get(107744)];
            args[IntConstants.Get(107748)] = page + IntConstants.Get(107752);
            // Page is added directly to pagesize, so it acts as a starting row offset rather than
            // a page number. For example, page 20 with pagesize 10 gives an upper bound of 30.
            args[IntConstants.Get(107756)] = page + pagesize;
            args[IntConstants.Get(107760)] = billNid;
            args[IntConstants.Get(107764)] = BillType;
            args[IntConstants.Get(107768)] = TypeUseruuID;
            string strSql = string.Format(format, args);
            // The count query takes the same bill number, bill type and user key filters as the
            // page query, so count describes the whole filtered set and not only the returned
            // page.
            string sql_tmp = string.Format(StringResources.GetString(789988), billNid, BillType, TypeUseruuID);
            // The direct cast unboxes the scalar. It needs a boxed int: a null or a different
            // numeric type throws instead of giving a count.
            count = (int)DtHelper.GetWebSQLHelper(DBName).GetSingle(sql_tmp);
            return DtHelper.GetWebSQLHelper(DBName).Query(strSql).Tables[IntConstants.Get(107772)];

        }

        public bool CreatePromoEtype(string DBName) 
        {
            string sql_exists = StringResources.GetString(790582);
            string exists = ObjectTextFormatter.Format(DtHelper.GetWebSQLHelper(DBName).GetSingle(sql_exists));
            if (exists == StringResources.GetString(22588)) 
            {
                return IntConstants.Get(107776) != 0;
            }
            StringBuilder strSql = new StringBuilder();
            strSql.Append(StringResources.GetString(790722));
            strSql.Append(StringResources.GetString(770760));
            strSql.Append(StringResources.GetString(770847));
            strSql.Append(StringResources.GetString(782857));
            strSql.Append(StringResources.GetString(771031));
            strSql.Append(StringResources.GetString(790807));
            strSql.Append(StringResources.GetString(1995461));
            strSql.Append(StringResources.GetString(771199));
            strSql.Append(StringResources.GetString(771294));
            strSql.Append(StringResources.GetString(771444));
            DtHelper.GetWebSQLHelper(DBName).ExecuteSql(Convert.ToString(strSql));

            return IntConstants.Get(107780) != 0;
        }

        /// <summary>
        /// Mirrors GetPromoPtype. It ensures its own objects first, uses the same row-offset bounds
        /// and the same three filters, and takes its SQL from different resources.
        /// </summary>
        public override DataTable GetPromoEtype(string btypeid, string billNid, int pagesize, int page, ref int count, string DBName, string BillType, string TypeUseruuID)
        {
            this.CreatePromoEtype(DBName);
            if ((string.IsNullOrEmpty(btypeid) ? 1 : 0) == IntConstants.Get(107848))
            {
                this.BoolEtomoEtype(btypeid, billNid, DBName, BillType, TypeUseruuID);
            }
            billNid = EscapeSqlText(billNid);
            BillType = EscapeSqlText(BillType);
            TypeUseruuID = EscapeSqlText(TypeUseruuID);
            string format = StringResources.GetString(1995546);
            object[] args = new object[IntConstants.Get(107852)];
            args[IntConstants.Get(107856)] = page + IntConstants.Get(107860);
            args[IntConstants.Get(107864)] = page + pagesize;
            args[IntConstants.Get(107868)] = billNid;
            args[IntConstants.Get(107872)] = BillType;
            args[IntConstants.Get(107876)] = TypeUseruuID;
            string strSql = string.Format(format, args);

            // As in GetPromoPtype, the count comes from a separate query with identical filters
            // and is passed back through the ref parameter.
            string sql_tmp = string.Format(StringResources.GetString(1996518), billNid, BillType, TypeUseruuID);
            count = (int)DtHelper.GetWebSQLHelper(DBName).GetSingle(sql_tmp);
            return DtHelper.GetWebSQLHelper(DBName).Query(strSql).Tables[IntConstants.Get(107880)];

        }

        public override bool InsertIntoPromo(string billNumberID, string DBName, string billType, string TypeUseruuID)
        {

            // The five setup calls run before any insert text is built, so the objects the batch
            // writes to are prepared first. Their results are all ignored.
            this.Boolmarkdown(DBName);
            this.BoolUntitledFW(DBName);
            this.CreatePromoPtype(DBName);
            this.CreatePromoEtype(DBName);
            this.BoolPtomoLengthClass(DBName);
            billNumberID = EscapeSqlText(billNumberID);
            TypeUseruuID = EscapeSqlText(TypeUseruuID);
            // The raw billType is kept for the comparison below. The escaped copy is what goes
            // into the SQL.
            string billTypeSql = EscapeSqlText(billType);

            object[] args = new object[IntConstants.Get(107884)];
            args[IntConstants.Get(107888)] = billNumberID;
            args[IntConstants.Get(107892)] = TypeUseruuID;
            // DateTime.Now is read again for each section, so sections built across a clock-second
            // boundary can carry different timestamps.
            args[IntConstants.Get(107896)] = DateTime.Now.ToString(StringResources.GetString(115449));
            args[IntConstants.Get(107900)] = billTypeSql;
            string sql_insert = string.Format(StringResources.GetString(793128), args);

            object[] args_1 = new object[IntConstants.Get(107904)];
            args_1[IntConstants.Get(107908)] = billNumberID;
            args_1[IntConstants.Get(107912)] = TypeUseruuID;
            args_1[IntConstants.Get(107916)] = DateTime.Now.ToString(StringResources.GetString(115449));
            args_1[IntConstants.Get(107920)] = billTypeSql;
            // Each section is appended to one string, and the whole batch is sent in a single
            // ExecuteSql call further down.
            string sql_insert_1 = sql_insert + string.Format(StringResources.GetString(1997118), args_1);

            object[] args_2 = new object[IntConstants.Get(107924)];
            args_2[IntConstants.Get(107928)] = billNumberID;
            args_2[IntConstants.Get(107932)] = TypeUseruuID;
            args_2[IntConstants.Get(107936)] = DateTime.Now.ToString(StringResources.GetString(115449));
            args_2[IntConstants.Get(107940)] = billTypeSql;
            string sql_insert_2 = sql_insert_1 + string.Format(StringResources.GetString(1997874), args_2);

            object[] args_3 = new object[IntConstants.Get(107944)];
            args_3[IntConstants.Get(107948)] = billNumberID;
            args_3[IntConstants.Get(107952)] = TypeUseruuID;
            args_3[IntConstants.Get(107956)] = DateTime.Now.ToString(StringResources.GetString(115449));
            args_3[IntConstants.Get(107960)] = billTypeSql;
            string strSql = sql_insert_2 + string.Format(StringResources.GetString(1998724), args_3);

            // The fifth section is added only when the unescaped bill type equals the resource
            // value. Other bill types get four sections.
            if (billType == StringResources.GetString(796524))
            {
                object[] args_4 = new object[IntConstants.Get(107964)];
                args_4[IntConstants.Get(107968)] = billNumberID;
                args_4[IntConstants.Get(107972)] = TypeUseruuID;
                args_4[IntConstants.Get(107976)] = DateTime.Now.ToString(StringResources.GetString(115449));
                args_4[IntConstants.Get(107980)] = billTypeSql;
                strSql = strSql + string.Format(StringResources.GetString(1999656), args_4);
            }


            // The result is true only when the value returned by ExecuteSql is greater than the
            // looked-up constant.
            return DtHelper.GetWebSQLHelper(DBName).ExecuteSql(strSql) > IntConstants.Get(107984);

        }

        public override bool BoolPtomoPtype(string billNumberId, string DBName, string billType, string TypeUseruuID)
        {
            // Every argument is escaped here, so callers may pass raw text.
            string strSql = string.Format(StringResources.GetString(797527), EscapeSqlText(billNumberId), EscapeSqlText(billType), EscapeSqlText(TypeUseruuID));
            // Convert.ToInt32 turns a null scalar into 0, so a missing result compares as zero.
            return Convert.ToInt32(DtHelper.GetWebSQLHelper(DBName).GetSingle(strSql)) > IntConstants.Get(107988);
        }

        /// <summary>
        /// Returns the affected-row value from ExecuteSql unchanged, so callers can check it
        /// themselves.
        /// </summary>
        public int SavePromoPtype(string billNumberId, string DBName, string billType, string TypeUseruuID)
        {
            string strSql = string.Format(StringResources.GetString(2000610), EscapeSqlText(billNumberId), EscapeSqlText(billType), EscapeSqlText(TypeUseruuID));
            int intpromoptype = DtHelper.GetWebSQLHelper(DBName).ExecuteSql(strSql);
            return intpromoptype;
        }

        public bool SavePromoStock(string billNumberId, string DBName, string billType, string TypeUseruuID)
        {
            string strSql = string.Format(StringResources.GetString(804790), EscapeSqlText(billNumberId), EscapeSqlText(billType), EscapeSqlText(TypeUseruuID));
            // The execution result is discarded, and the return value comes only from the constant
            // lookup.
            DtHelper.GetWebSQLHelper(DBName).ExecuteSql(strSql);

            return IntConstants.Get(112216) != 0;
        }
    }
}
