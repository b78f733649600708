/*
 * Runs car-load bill queries against the database named by DBName, and builds insert SQL text that
 * is handed back to the caller without being executed. The two DbContext methods pass the bill ID
 * as a ValueList value to DataTableQueryRunner and dispose the context in finally. The other
 * queries put escaped values into SQL text and run it through DtHelper.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Xml.XPath;
using Holders;
using Model;

namespace DBUtility.WEBEditionName
{
    public partial class IxreDex_12_0:BaseWEBEditionName
    {
        public override DataTable GetCarLoadBillInfoExcel(string carloadbillid, string DBName)
        {
            // The context is created before try, so a failure in Create leaves nothing to dispose.
            // Any later failure, including one inside Query, still reaches the Dispose in finally.
            DbContext dbContext = DbConnectionProvider.Default.Create(DBName);
            int? timeout = null;
            try
            {
                // The resource text is formatted with an array of null entries. Format items
                // within that array's length come out as empty text, and doubled braces become
                // single ones.
                string sql = string.Format(StringResources.GetString(3551351), new object[IntConstants.Get(212772)]);
                // The bill ID travels as a parameter value inside ValueList, not as part of the
                // SQL text.
                ValueList<string> parms = new ValueList<string>(carloadbillid);
                timeout = null;
                return DataTableQueryRunner.Query(dbContext, sql, parms, null, timeout, (CommandType)IntConstants.Get(212776));
            }
            finally
            {
                if (dbContext != null)
                {
                    dbContext.Dispose();
                }
            }
        }

        /// <summary>
        /// Only returns text and never touches the database. attr is the first resource value when
        /// billType equals resource 24413, and the second for any other value, including null.
        /// </summary>
        public override string InsertIntoCLSBS(string billType, string accountBill, string billID, string guid, int priority, int rowNum, string volume, string weight)
        {
            string addSql = "";
            string attr = "";
            if (billType == StringResources.GetString(24413))
            {
                attr = StringResources.GetString(1530230);
            }
            else
            {
                attr = StringResources.GetString(39445);
            }

            string sql = StringResources.GetString(3556091);
            object[] parms = new object[IntConstants.Get(212780)];
            parms[IntConstants.Get(212784)] = attr;
            parms[IntConstants.Get(212788)] = billType;
            parms[IntConstants.Get(212792)] = accountBill;
            parms[IntConstants.Get(212796)] = billID;
            parms[IntConstants.Get(212800)] = guid;
            parms[IntConstants.Get(212804)] = priority;
            parms[IntConstants.Get(212808)] = rowNum;
            parms[IntConstants.Get(212812)] = volume;
            parms[IntConstants.Get(212816)] = weight;

            addSql = addSql + string.Format(sql, parms);
            return addSql;
        }

        /// <summary>
        /// Returns two statements in one string: the same insert text that InsertIntoCLSBS builds,
        /// followed by a second statement from resource 2106579.
        /// </summary>
        public override string InsertIntoCLSBSN(string billType, string accountBill, string billID, string guid, int priority, int rowNum, string volume, string weight, string loginid)
        {
            string addSql = "";
            string attr = "";
            if (billType == StringResources.GetString(24413))
            {
                attr = StringResources.GetString(1530230);
            }
            else
            {
                attr = StringResources.GetString(39445);
            }
            // billType is compared above before it is escaped. The six string arguments pass
            // through EscapeSqlLiteral, and the escaped values then feed both statements.
            billType = EscapeSqlLiteral(billType);
            accountBill = EscapeSqlLiteral(accountBill);
            billID = EscapeSqlLiteral(billID);
            guid = EscapeSqlLiteral(guid);
            volume = EscapeSqlLiteral(volume);
            weight = EscapeSqlLiteral(weight);

            string sql = StringResources.GetString(3556091);
            object[] parms = new object[IntConstants.Get(212820)];
            parms[IntConstants.Get(212824)] = attr;
            parms[IntConstants.Get(212828)] = billType;
            parms[IntConstants.Get(212832)] = accountBill;
            parms[IntConstants.Get(212836)] = billID;
            parms[IntConstants.Get(212840)] = guid;
            parms[IntConstants.Get(212844)] = priority;
            parms[IntConstants.Get(212848)] = rowNum;
            parms[IntConstants.Get(212852)] = volume;
            parms[IntConstants.Get(212856)] = weight;
            addSql = addSql + string.Format(sql, parms);


            string sql1 = StringResources.GetString(2106579);
            object[] parms1 = new object[IntConstants.Get(212860)];
            parms1[IntConstants.Get(212864)] = billID;
            parms1[IntConstants.Get(212868)] = billType;
            parms1[IntConstants.Get(212872)] = guid;
            parms1[IntConstants.Get(212876)] = priority;
            parms1[IntConstants.Get(212880)] = billID;
            parms1[IntConstants.Get(212884)] = billType;
            parms1[IntConstants.Get(212888)] = billType;
            parms1[IntConstants.Get(212892)] = accountBill;
            parms1[IntConstants.Get(212896)] = billID;
            parms1[IntConstants.Get(212900)] = guid;
            parms1[IntConstants.Get(212904)] = priority;
            parms1[IntConstants.Get(212908)] = loginid;
            int dateIndex = IntConstants.Get(212912);
            // The timestamp is local time when the text is built, not when the caller executes it.
            DateTime now = DateTime.Now;
            parms1[dateIndex] = now.ToString(StringResources.GetString(64649));
            parms1[IntConstants.Get(212916)] = attr;
            parms1[IntConstants.Get(212920)] = billID;
            // The first Format's output is formatted a second time with null entries. Any braces
            // left after the first pass, including braces inside inserted values, are read as
            // format items: they become empty text, or throw FormatException when the index lies
            // beyond that array.
            addSql = addSql + string.Format(string.Format(sql1, parms1), new object[IntConstants.Get(212924)]);


            return addSql;
        }

        public override DataTable GetCarLoadLode(string billType, string billID, string DBName)
        {
            string attr = "";
            // This method tests a different resource string than the insert builders do, and it
            // assigns 39445 on a match and 1530230 otherwise, the reverse of their branch order.
            if (billType == StringResources.GetString(214587))
            {
                attr = StringResources.GetString(39445);
            }
            else
            {
                attr = StringResources.GetString(1530230);
            }

            // billID goes through EscapeSqlText here, while attr is inserted unchanged.
            string sql = string.Format(StringResources.GetString(2109685), attr, EscapeSqlText(billID));
            return DtHelper.GetWebSQLHelper(DBName).Query(sql).Tables[IntConstants.Get(212928)];
        }



        public override DataTable GetBelratorCarLoadBillTypeID(string BillID, string BillType, ref string BillTypeID, string DBName)
        {
            string attr = "";
            string _attr = "";
            string sql = "";
            if (BillType == StringResources.GetString(24413))
            {
                attr = StringResources.GetString(39422);
                _attr = StringResources.GetString(1530230);
                // BillTypeID is written in both branches before BillID is checked, so the caller
                // receives it even when no query runs.
                BillTypeID = StringResources.GetString(24410);
            }
            else
            {
                attr = StringResources.GetString(39458);
                _attr = StringResources.GetString(39445);
                BillTypeID = StringResources.GetString(24340);
            }

            // The query runs only when BillID's null-or-empty flag (1 or 0) equals
            // IntConstants.Get(212932). Otherwise a new DataTable with no columns or rows is
            // returned.
            if ((string.IsNullOrEmpty(BillID) ? 1 : 0) == IntConstants.Get(212932))
            {
                string[] parts = new string[IntConstants.Get(212936)];
                parts[IntConstants.Get(212940)] = StringResources.GetString(3559635);
                parts[IntConstants.Get(212944)] = _attr;
                parts[IntConstants.Get(212948)] = StringResources.GetString(1015388);
                parts[IntConstants.Get(212952)] = attr;
                parts[IntConstants.Get(212956)] = StringResources.GetString(2112175);
                parts[IntConstants.Get(212960)] = EscapeSqlLiteral(BillID);
                parts[IntConstants.Get(212964)] = StringResources.GetString(1015752);
                sql = string.Concat(parts);
                return DtHelper.GetWebSQLHelper(DBName).Query(sql).Tables[IntConstants.Get(212968)];
            }
            else return new DataTable();
        }

        public override DataTable GetCarLoadSourceBillStatusInfo(string CarLoadBillID, string DBName)
        {
            DbContext dbContext = DbConnectionProvider.Default.Create(DBName);
            int? timeout = null;
            try
            {
                // Follows the same pattern as GetCarLoadBillInfoExcel, except that the ValueList
                // is held as object before it is passed as the parameter value.
                object accountBill = new ValueList<string>(CarLoadBillID);
                string sql = string.Format(StringResources.GetString(3560865), new object[IntConstants.Get(212972)]);
                timeout = null;
                return DataTableQueryRunner.Query(dbContext, sql, accountBill, null, timeout, (CommandType)IntConstants.Get(212976));
            }
            finally
            {
                if (dbContext != null)
                {
                    dbContext.Dispose();
                }
            }
        }
    }
}
