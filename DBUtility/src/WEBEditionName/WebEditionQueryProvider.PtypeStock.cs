/*
 * Builds SQL text from stored string fragments and runs it through the per-database helper that
 * DtHelper.GetWebSQLHelper returns for DBName. GetPtypeStock follows a fixed order: it builds
 * optional filters, assembles a main query around them, runs a conditional statement and a
 * preparatory statement, runs the main query, reads a total into the ref count, and returns one
 * page of rows. GetPtypeById returns the first-selected table of a lookup keyed by one quoted id.
 * DelPtypeAlarmSetNull runs one fixed statement and reports whether its affected count passed a
 * threshold.
 */
#pragma warning disable
using System;
using Holders;
using System.Text;
namespace DBUtility.WEBEditionName {
    internal partial class WebEditionQueryProvider : BaseWEBEditionName {
        /// <summary>
        /// The later queries depend on the earlier statements having run on the same DBName, so
        /// steps must not be reordered or split across databases; count is written before the page
        /// is fetched.
        /// </summary>
        public override System.Data.DataTable GetPtypeStock(string StartTime, string EndTime, string cusid,
            string empid, int pageSize, int page, ref int count, string DBName) {
            StringBuilder stringBuilder = new StringBuilder();
            // Accumulates only the filter fragments whose test passes, and is spliced into the
            // main query once.
            string empty = "";
            // Each of the four filters follows this pattern: the fragment is added only when the
            // 1/0 emptiness flag equals the looked-up constant. Null becomes an empty string, and
            // single quotes are doubled, so A'B is inserted as A''B, then closed by the shared
            // trailing fragment.
            if ((string.IsNullOrEmpty(StartTime) ? 1 : 0) == IntConstants.Get(106260)) {
                empty = empty + StringResources.GetString(748287) + ((StartTime ?? "").Replace("'", "''")) + StringResources.GetString(28787);
            }
            if ((string.IsNullOrEmpty(EndTime) ? 1 : 0) == IntConstants.Get(106264)) {
                empty = empty + StringResources.GetString(748330) + ((EndTime ?? "").Replace("'", "''")) + StringResources.GetString(28787);
            }
            if ((string.IsNullOrEmpty(cusid) ? 1 : 0) == IntConstants.Get(106268)) {
                empty = empty + StringResources.GetString(748375) + ((cusid ?? "").Replace("'", "''")) + StringResources.GetString(28787);
            }
            if ((string.IsNullOrEmpty(empid) ? 1 : 0) == IntConstants.Get(106272)) {
                empty = empty + StringResources.GetString(748412) + ((empid ?? "").Replace("'", "''")) + StringResources.GetString(28787);
            }
            // Append returns the same builder, so stringBuilder2 through stringBuilder27 all refer
            // to stringBuilder; only its accumulated text is used later.
            StringBuilder stringBuilder2 = stringBuilder.Append(StringResources.GetString(748449));
            StringBuilder stringBuilder3 = stringBuilder.Append(StringResources.GetString(749311));
            StringBuilder stringBuilder4 = stringBuilder.Append(StringResources.GetString(749443));
            StringBuilder stringBuilder5 = stringBuilder.Append(StringResources.GetString(749643));
            StringBuilder stringBuilder6 = stringBuilder.Append(StringResources.GetString(749793));
            StringBuilder stringBuilder7 = stringBuilder.Append(StringResources.GetString(749945));
            StringBuilder stringBuilder8 = stringBuilder.Append(StringResources.GetString(750311));
            StringBuilder stringBuilder9 = stringBuilder.Append(StringResources.GetString(750467));
            StringBuilder stringBuilder10 = stringBuilder.Append(StringResources.GetString(750675));
            StringBuilder stringBuilder11 = stringBuilder.Append(StringResources.GetString(750889));
            StringBuilder stringBuilder12 = stringBuilder.Append(StringResources.GetString(751237));
            StringBuilder stringBuilder13 = stringBuilder.Append(StringResources.GetString(751437));
            StringBuilder stringBuilder14 = stringBuilder.Append(StringResources.GetString(751635));
            StringBuilder stringBuilder15 = stringBuilder.Append(StringResources.GetString(751833));
            StringBuilder stringBuilder16 = stringBuilder.Append(StringResources.GetString(752037));
            StringBuilder stringBuilder17 = stringBuilder.Append(StringResources.GetString(752219));
            StringBuilder stringBuilder18 = stringBuilder.Append(StringResources.GetString(752405));
            StringBuilder stringBuilder19 = stringBuilder.Append(StringResources.GetString(752615));
            StringBuilder stringBuilder20 = stringBuilder.Append(StringResources.GetString(752819));
            // The filter text is inserted at this exact point in the fragment sequence, so
            // fragments must stay in this order for the filters to land inside the query.
            StringBuilder stringBuilder21 = stringBuilder.Append(StringResources.GetString(1979554) + empty);
            StringBuilder stringBuilder22 = stringBuilder.Append(StringResources.GetString(753128));
            StringBuilder stringBuilder23 = stringBuilder.Append(StringResources.GetString(753266));
            StringBuilder stringBuilder24 = stringBuilder.Append(StringResources.GetString(753468));
            StringBuilder stringBuilder25 = stringBuilder.Append(StringResources.GetString(753678));
            StringBuilder stringBuilder26 = stringBuilder.Append(StringResources.GetString(753872));
            StringBuilder stringBuilder27 = stringBuilder.Append(StringResources.GetString(1979681));
            StringBuilder stringBuilder28 = new StringBuilder();
            string scalarText = StringResources.GetString(28622);
            string scalarSql = StringResources.GetString(754266);
            // The initial value of scalarText is overwritten here by the helper's single-string
            // result for scalarSql.
            scalarText = DtHelper.GetWebSQLHelper(DBName).GetSingleString(scalarSql, IntConstants.Get(106276));
            // The extra statement runs only when the scalar result matches this fragment exactly;
            // otherwise the method goes straight to the preparatory statement.
            if (scalarText == StringResources.GetString(22588)) {
                stringBuilder28 = new StringBuilder();
                stringBuilder28.Append(StringResources.GetString(754400));
                bool flag =
                    (DtHelper.GetWebSQLHelper(DBName).ExecuteSql(Convert.ToString(stringBuilder28)) >
                    IntConstants.Get(106280)
                    ? IntConstants.Get(106288)
                    : IntConstants.Get(106284)) != 0;
            }
            // A fresh builder discards the conditional statement's text before the twenty
            // preparatory fragments are appended.
            stringBuilder28 = new StringBuilder();
            stringBuilder28.Append(StringResources.GetString(754469));
            stringBuilder28.Append(StringResources.GetString(717375));
            stringBuilder28.Append(StringResources.GetString(754544));
            stringBuilder28.Append(StringResources.GetString(754591));
            stringBuilder28.Append(StringResources.GetString(754648));
            stringBuilder28.Append(StringResources.GetString(754701));
            stringBuilder28.Append(StringResources.GetString(754754));
            stringBuilder28.Append(StringResources.GetString(754811));
            stringBuilder28.Append(StringResources.GetString(754868));
            stringBuilder28.Append(StringResources.GetString(754923));
            stringBuilder28.Append(StringResources.GetString(754982));
            stringBuilder28.Append(StringResources.GetString(755039));
            stringBuilder28.Append(StringResources.GetString(755098));
            stringBuilder28.Append(StringResources.GetString(755155));
            stringBuilder28.Append(StringResources.GetString(755212));
            stringBuilder28.Append(StringResources.GetString(755271));
            stringBuilder28.Append(StringResources.GetString(755330));
            stringBuilder28.Append(StringResources.GetString(755389));
            stringBuilder28.Append(StringResources.GetString(755446));
            stringBuilder28.Append(StringResources.GetString(755503));
            // Runs before the main query, which relies on whatever this statement sets up on the
            // same database.
            int num =
                DtHelper.GetWebSQLHelper(DBName).ExecuteSql(ObjectTextFormatter.Format(stringBuilder28));
            // The main query only runs after the stored prefix is prepended to the formatted text
            // of the accumulated builder.
            string stockSql = StringResources.GetString(755558) + ObjectTextFormatter.Format(stringBuilder);
            System.Data.DataSet dataSet =
                DtHelper.GetWebSQLHelper(DBName).Query(stockSql);
            // tabName is reused: first for the total query, then for the page query.
            string tabName = StringResources.GetString(756008);
            System.Data.DataTable result =
                DtHelper.GetWebSQLHelper(DBName).Query(tabName).Tables[IntConstants.Get(106292)];
            // The total is read from the row and column picked by constants; int.Parse throws if
            // that cell's text is not an integer, and an empty result throws on row access.
            count =
                int.Parse(Convert.ToString(result.Rows[IntConstants.Get(106296)][IntConstants.Get(106300)]));
            // The five slots are joined in index order by string.Concat, so the index constants
            // decide where the pageSize and page text sit. For example, pageSize 20 and page 3
            // contribute the text "20" and "3".
            string[] array = new string[IntConstants.Get(106304)];
            array[IntConstants.Get(106308)] =
                StringResources.GetString(718457);
            array[IntConstants.Get(106312)] =
                pageSize.ToString();
            array[IntConstants.Get(106316)] =
                StringResources.GetString(756097);
            array[IntConstants.Get(106320)] =
                page.ToString();
            array[IntConstants.Get(106324)] =
                StringResources.GetString(756871);
            tabName = string.Concat(array);
            // Returns the table at the constant index of the page query's DataSet; the caller gets
            // this page while count holds the total.
            result =
                DtHelper.GetWebSQLHelper(DBName).Query(ObjectTextFormatter.Format(tabName)).Tables[IntConstants.Get(106328)];
            return result;
        }

        public override System.Data.DataTable GetPtypeById(string typeId, string DBName) {
            // Null typeId is treated as empty and single quotes are doubled before the id is
            // wrapped by the opening and closing fragments.
            string tabName = StringResources.GetString(1979869) + ((typeId ?? "").Replace("'", "''")) + StringResources.GetString(28787);
            return
                DtHelper.GetWebSQLHelper(DBName).Query(tabName).Tables[IntConstants.Get(106332)];
        }

        public override bool DelPtypeAlarmSetNull(string DBName) {
            string text = StringResources.GetString(757128);
            // True only when the helper's returned count exceeds the constant; any lower count
            // gives false rather than an error.
            return DtHelper.GetWebSQLHelper(DBName).ExecuteSql(text) > IntConstants.Get(106336);
        }
    }
}
