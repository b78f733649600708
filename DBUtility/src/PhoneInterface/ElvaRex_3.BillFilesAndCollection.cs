/*
 * Serves bill attachment lookups and collection summary and detail reports. It assembles SQL from
 * StringResources fragments, caller values passed through EscapeSqlValue, and permission text from
 * GetLimitTable, then runs it on the database named by DbName or back.unitid. The two file methods
 * check their identifiers first; if the check fails they return a new, column-less DataTable
 * without querying. The two report methods share a department filter built from deptno and
 * deptsyslv and a switch on revsession. The summary returns one table, while the detail returns
 * the whole DataSet.
 */
namespace DBUtility.PhoneInterface
{
    using Model.JsonClass;
    using System;
    using System.Data;
    using System.Text;

    public partial class ElvaRex_3 : BasePhoneInterface
    {
        public override DataTable GetBillFileList(string DbName, string IsBusiness, string LoginID, string BillID, string BillType, string BillTypeID)
        {
            DataTable dataTable = new DataTable();
            string str = string.Empty;
            // When BillID is empty, the outcome is fixed by whether IntConstants.Get(307468) is
            // non-zero. Otherwise it depends only on whether BillTypeID is empty.
            if (string.IsNullOrEmpty(BillID) ? Holders.IntConstants.Get(307468) != 0 : (string.IsNullOrEmpty(BillTypeID) ? 1 : 0) == Holders.IntConstants.Get(307464))
            {
                string[] textArray1 = new string[Holders.IntConstants.Get(307472)];
                textArray1[Holders.IntConstants.Get(307476)] = Holders.StringResources.GetString(4650165);
                textArray1[Holders.IntConstants.Get(307480)] = EscapeSqlValue(BillID);
                textArray1[Holders.IntConstants.Get(307484)] = Holders.StringResources.GetString(780501);
                textArray1[Holders.IntConstants.Get(307488)] = EscapeSqlValue(BillTypeID);
                textArray1[Holders.IntConstants.Get(307492)] = Holders.StringResources.GetString(18361);
                str = string.Concat(textArray1);
            }
            else
            {
                // Callers get an empty table rather than null, and no database call is made.
                return dataTable;
            }
            // The BillID/BillTypeID filter fills a placeholder of a format string from the
            // resources.
            string sqlString = string.Format(Holders.StringResources.GetString(7227789), str);
            dataTable = Holders.DtHelper.GetWebSQLHelper(DbName).Query(sqlString).Tables[Holders.IntConstants.Get(307496)];
            return dataTable;
        }

        /// <summary>
        /// Applies the same BillID/BillTypeID guard as GetBillFileList, then a second FileID guard.
        /// Either guard failing returns the empty table without querying.
        /// </summary>
        public override DataTable GetGraspBillFile(string DbName, string IsBusiness, string LoginID, string BillID, string BillType, string BillTypeID, string FileID)
        {
            DataTable dataTable = new DataTable();
            string str = string.Empty;
            if (string.IsNullOrEmpty(BillID) ? Holders.IntConstants.Get(307504) != 0 : (string.IsNullOrEmpty(BillTypeID) ? 1 : 0) == Holders.IntConstants.Get(307500))
            {
                string[] textArray1 = new string[Holders.IntConstants.Get(307508)];
                textArray1[Holders.IntConstants.Get(307512)] = Holders.StringResources.GetString(4650165);
                textArray1[Holders.IntConstants.Get(307516)] = EscapeSqlValue(BillID);
                textArray1[Holders.IntConstants.Get(307520)] = Holders.StringResources.GetString(780501);
                textArray1[Holders.IntConstants.Get(307524)] = EscapeSqlValue(BillTypeID);
                textArray1[Holders.IntConstants.Get(307528)] = Holders.StringResources.GetString(18361);
                str = string.Concat(textArray1);
            }
            else
            {
                return dataTable;
            }
            // The FileID clause is appended only when this branch runs. The other branch returns
            // before any query, so the query never runs without it.
            if ((string.IsNullOrEmpty(FileID) ? 1 : 0) == Holders.IntConstants.Get(307532))
            {
                str = str + Holders.StringResources.GetString(4651368) + EscapeSqlValue(FileID) + Holders.StringResources.GetString(18361);
            }
            else
            {
                return dataTable;
            }
            string sqlString = string.Format(Holders.StringResources.GetString(4651389), str);
            dataTable = Holders.DtHelper.GetWebSQLHelper(DbName).Query(sqlString).Tables[Holders.IntConstants.Get(307536)];
            return dataTable;
        }

        public override DataTable GetCollectionTotalSumReport(GetCollectionTotalSumReportObj back)
        {
            string str = "";
            string str2 = "";
            string str3 = "";
            string str4 = "";
            // Same guard shape as the file methods, using deptno and deptsyslv. If it fails, the
            // department filter simply stays empty instead of ending the method.
            if (string.IsNullOrEmpty(back.deptno) ? Holders.IntConstants.Get(307544) != 0 : (string.IsNullOrEmpty(back.deptsyslv) ? 1 : 0) == Holders.IntConstants.Get(307540))
            {
                string[] textArray1 = new string[Holders.IntConstants.Get(307548)];
                // str2 is still empty at this point, so its leading slot adds nothing; the result
                // is just the department filter.
                textArray1[Holders.IntConstants.Get(307552)] = str2;
                textArray1[Holders.IntConstants.Get(307556)] = Holders.StringResources.GetString(4651621);
                textArray1[Holders.IntConstants.Get(307560)] = EscapeSqlValue(back.deptno);
                textArray1[Holders.IntConstants.Get(307564)] = Holders.StringResources.GetString(4651712);
                textArray1[Holders.IntConstants.Get(307568)] = EscapeSqlValue(back.deptsyslv);
                textArray1[Holders.IntConstants.Get(307572)] = Holders.StringResources.GetString(28787);
                str2 = string.Concat(textArray1);
            }
            // The revsession fragment is used only when revsession equals resource 22585;
            // otherwise str stays empty.
            if (back.revsession == Holders.StringResources.GetString(22585))
            {
                str = Holders.StringResources.GetString(4651828);
            }
            // Both GetLimitTable calls use back.unitid as the database name and back.printno as
            // the login. The same unitid later selects the database the report runs on.
            str3 = str3 + this.GetLimitTable(back.unitid, Holders.StringResources.GetString(4292149), Holders.StringResources.GetString(4651889), back.printno);
            str4 = str4 + this.GetLimitTable(back.unitid, Holders.StringResources.GetString(4440967), Holders.StringResources.GetString(4651912), back.printno);
            string format = Holders.StringResources.GetString(7228951);
            // The format arguments are the escaped accountno, the department filter, the
            // revsession fragment and the two limit texts. Their positions are set by IntConstants
            // lookups.
            object[] objArray1 = new object[Holders.IntConstants.Get(307576)];
            objArray1[Holders.IntConstants.Get(307580)] = EscapeSqlValue(back.accountno);
            objArray1[Holders.IntConstants.Get(307584)] = str2;
            objArray1[Holders.IntConstants.Get(307588)] = str;
            objArray1[Holders.IntConstants.Get(307592)] = str3;
            objArray1[Holders.IntConstants.Get(307596)] = str4;
            string doc = string.Format(format, objArray1);
            // The formatted text passes through ObjectTextFormatter.Format before Query, and only
            // one table at a looked-up index is returned.
            return Holders.DtHelper.GetWebSQLHelper(back.unitid).Query(Holders.ObjectTextFormatter.Format(doc)).Tables[Holders.IntConstants.Get(307600)];
        }

        public override DataSet GetCollectionTotalDetailReport(GetCollectionTotalSumReportObj back)
        {
            string str = string.Empty;
            string integratedQuery = "";
            string TotalQuery = string.Empty;
            string DrillSql = string.Empty;
            string left = "";
            string whereStr = "";
            // This builds the same department filter as the summary report, but from a different
            // pair of fragments.
            if (string.IsNullOrEmpty(back.deptno) ? Holders.IntConstants.Get(307608) != 0 : (string.IsNullOrEmpty(back.deptsyslv) ? 1 : 0) == Holders.IntConstants.Get(307604))
            {
                string[] textArray1 = new string[Holders.IntConstants.Get(307612)];
                textArray1[Holders.IntConstants.Get(307616)] = integratedQuery;
                textArray1[Holders.IntConstants.Get(307620)] = Holders.StringResources.GetString(4665221);
                textArray1[Holders.IntConstants.Get(307624)] = EscapeSqlValue(back.deptno);
                textArray1[Holders.IntConstants.Get(307628)] = Holders.StringResources.GetString(4665310);
                textArray1[Holders.IntConstants.Get(307632)] = EscapeSqlValue(back.deptsyslv);
                textArray1[Holders.IntConstants.Get(307636)] = Holders.StringResources.GetString(28787);
                integratedQuery = string.Concat(textArray1);
            }
            // accountno extends both integratedQuery and TotalQuery, with different fragments.
            // This way both parts of the report filter on the same account.
            if ((string.IsNullOrEmpty(back.accountno) ? 1 : 0) == Holders.IntConstants.Get(307640))
            {
                integratedQuery = integratedQuery + Holders.StringResources.GetString(4665422) + EscapeSqlValue(back.accountno) + Holders.StringResources.GetString(396578);
                TotalQuery = TotalQuery + Holders.StringResources.GetString(4665469) + EscapeSqlValue(back.accountno) + Holders.StringResources.GetString(160663);
            }
            if (back.revsession == Holders.StringResources.GetString(22585))
            {
                // A new object array holds only nulls, and string.Format renders null arguments as
                // empty strings. Any placeholders in this fragment therefore come out empty.
                DrillSql = string.Format(Holders.StringResources.GetString(4665510), new object[Holders.IntConstants.Get(307644)]);
            }
            whereStr = whereStr + this.GetLimitTable(back.unitid, Holders.StringResources.GetString(4292149), Holders.StringResources.GetString(4665850), back.printno);
            left = left + this.GetLimitTable(back.unitid, Holders.StringResources.GetString(4440967), Holders.StringResources.GetString(4651912), back.printno);
            // The statement is assembled from fixed fragments, with the column-limit text once and
            // the row-limit text twice. This lets two parts of the batch apply the same permission
            // filter.
            string[] textArray2 = new string[Holders.IntConstants.Get(307648)];
            textArray2[Holders.IntConstants.Get(307652)] = Holders.StringResources.GetString(4665888);
            textArray2[Holders.IntConstants.Get(307656)] = left;
            textArray2[Holders.IntConstants.Get(307660)] = Holders.StringResources.GetString(7242227);
            textArray2[Holders.IntConstants.Get(307664)] = whereStr;
            textArray2[Holders.IntConstants.Get(307668)] = Holders.StringResources.GetString(7244671);
            textArray2[Holders.IntConstants.Get(307672)] = whereStr;
            textArray2[Holders.IntConstants.Get(307676)] = Holders.StringResources.GetString(4669934);
            // The joined text is then used as a format string. integratedQuery, TotalQuery and
            // DrillSql are its arguments 0, 1 and 2.
            str = string.Format(string.Concat(textArray2), integratedQuery, TotalQuery, DrillSql);
            // The whole DataSet is returned, so the caller receives every result set the batch
            // produces, in order.
            return Holders.DtHelper.GetWebSQLHelper(back.unitid).Query(Holders.ObjectTextFormatter.Format(str));
        }
    }
}
