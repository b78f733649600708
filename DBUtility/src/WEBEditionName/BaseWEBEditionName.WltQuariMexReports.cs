/*
 * Queries a selected database for paged reports and a few settings, and builds SQL condition text
 * from bill-type lists. The three report methods share one pattern: they open a DbContext per call
 * from the default connection string and DBName, run a stored procedure, and return its first
 * result table. They also write a total, read from the second result table, into the caller's ref
 * variable. No state is kept between calls, so the methods can be called in any order. The
 * remaining methods are small lookups and string or array helpers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Data;
using DBUtility;
using Model;
using Dapper;
using System.Security.Cryptography;
namespace DBUtility.WEBEditionName
{
    public abstract partial class BaseWEBEditionName
    {
        /// <summary>
        /// Holds a response as three strings: a code, a message and a data payload.
        /// </summary>
        public class ResultCode
        {
            public string ResCode
            {
                get;
                set;
            }
            public string ResMessage
            {
                get;
                set;
            }
            public string ResData
            {
                get;
                set;
            }
        }
        /// <summary>
        /// Holds a request as a method name and its request data, both strings.
        /// </summary>
        public class ResModel
        {
            public string Method
            {
                get;
                set;
            }
            public string ReqData
            {
                get;
                set;
            }
        }

        /// <summary>
        /// The procedure receives a row range rather than a page number: pageIndex is the first row
        /// and pageSize the last. Page 3 with pageSize 20 gives rows 41 to 60. If fewer than two
        /// tables come back, an empty table is returned and total keeps the caller's value.
        /// </summary>
        public DataTable GetWltQuariMexByBillBackReport(string beginDate, string endDate, string dispatchUserID, string btypeID, string billCode, ref int total, int page, int pageSize, string DBName)
        {
            var ds = new DataTable[0];
            var dtSource = new DataTable();
            string operIds = "";
            if (!string.IsNullOrEmpty(dispatchUserID))
            {
                // Wraps the ID list in a leading and trailing "0", e.g. "3,5" becomes "0,3,5,0". The
                // first and last IDs are kept, padded with separate entries.
                operIds = "0," + string.Join(",", dispatchUserID.Split(new char[] { ',' }).ToArray()) + ",0";
            }
            using (DbContext db = DB.Get(DbHelperSQL.GetDefaultConstr(), DBName))
            {

                var param = new
                {
                    beginDate = beginDate,
                    endDate = endDate,
                    billTypeID = operIds,
                    supplierID = btypeID,
                    billCode = billCode,
                    pageIndex = (page - 1) * pageSize + 1,
                    pageSize = page * pageSize
                };
                ds = db.ExecuteDataSet("[wltWormByorderReport]", param, null, null, CommandType.StoredProcedure);
                // The second table must hold at least one row, because its first cell is read
                // without a check.
                if (ds.Count() >= 2)
                {
                    dtSource = ds[0];
                    // The total cell is parsed as a decimal and rounded up before the int cast, so
                    // a value of 12.3 becomes 13.
                    total = (int)Math.Ceiling(ds[1].Rows[0][0].ToString().ObjToDecimal());
                }
            }
            return dtSource;
        }

        /// <summary>
        /// Follows the same paging and total rules as the bill-back report, filtered only by the
        /// two type IDs.
        /// </summary>
        public DataTable GetWltQuariMexByBillGathering(string ktypeID, string stypeID, ref int total, int page, int pageSize, string DBName)
        {
            var ds = new DataTable[0];
            var dtSource = new DataTable();

            using (DbContext db = DB.Get(DbHelperSQL.GetDefaultConstr(), DBName))
            {

                var param = new
                {
                    ktypeID = ktypeID,
                    stypeID = stypeID,
                    pageIndex = (page - 1) * pageSize + 1,
                    pageSize = page * pageSize
                };
                ds = db.ExecuteDataSet("[wltWormByBillGathering]", param, null, null, CommandType.StoredProcedure);
                if (ds.Count() >= 2)
                {
                    dtSource = ds[0];
                    total = (int)Math.Ceiling(ds[1].Rows[0][0].ToString().ObjToDecimal());
                }
            }
            return dtSource;
        }

        /// <summary>
        /// StypeID is sent as SupplierID. The row range again comes from Page and PageSize, so Page
        /// 1 with PageSize 50 asks for rows 1 to 50. StockDeliveryBeginDate is not part of the
        /// parameters.
        /// </summary>
        public DataTable GetWltQuariMexByCirculationData(string BeginDate, string EndDate, string StypeID, string KtypeID, string BillState, string Givkback, string BillCode, string StockDeliveryBeginDate, ref int total, int PageSize, int Page, string DBName)
        {
            var ds = new DataTable[0];
            var dtSource = new DataTable();

            using (DbContext db = DB.Get(DbHelperSQL.GetDefaultConstr(), DBName))
            {
                var param = new
                {
                    BeginDate = BeginDate,
                    EndDate = EndDate,
                    BillState = BillState,
                    BillCode = BillCode,
                    KtypeID = KtypeID,
                    SupplierID = StypeID,
                    Givkback = Givkback,
                    pageIndex = (Page - 1) * PageSize + 1,
                    pageSize = Page * PageSize
                };
                ds = db.ExecuteDataSet("[wltWormByCirculationData]", param, null, null, CommandType.StoredProcedure);
                if (ds.Count() >= 2)
                {
                    dtSource = ds[0];
                    total = (int)Math.Ceiling(ds[1].Rows[0][0].ToString().ObjToDecimal());
                }
            }
            return dtSource;
        }
        /// <summary>
        /// Sorts the array in place, ordering entries by CompareSection applied to their full
        /// paths.
        /// </summary>
        private void SortAsFolderName(ref DirectoryInfo[] dirs)
        {
            Array.Sort(
               dirs,
               delegate (DirectoryInfo x, DirectoryInfo y)
               {
                   return
                       CompareSection(x.FullName, y.FullName);
               });
        }
        private string Trim(string zifu)
        {
            // Each Replace call removes every occurrence of one listed character. Characters not
            // in the list are kept, so "A1x" becomes "x".
            return zifu.Replace("2", "").Replace("0", "").Replace("3", "").Replace("1", "").Replace("7", "").Replace("6", "").Replace("5", "").Replace("4", "").Replace("A", "").Replace("B", "").Replace("D", "").Replace("F", "").Replace("H", "").Replace("K", "").Replace("L", "").Replace("M", "").Replace("N", "").Replace("O", "").Replace("P", "").Replace("T", "").Replace("V", "").Replace("W", "").Replace("Z", "").Replace("k", "").Replace("l", "").Replace("m", "");
        }
        public string GetBillType(string billTypeID, string DBName)
        {
            string BillTypes = "";
            var dt = new DataTable();
            if (!string.IsNullOrEmpty(billTypeID))
            {
                // Doubling single quotes keeps the ID inside the SQL string literal.
                string lxs = string.Format("select BillTypes  from wltGroupBillType where GroupBTID='{0}'", billTypeID.Replace("'", "''"));
                // A null or empty ID skips the query, leaving an empty table, so the method
                // returns "".
                dt = DbHelperSQL.Query(DbHelperSQL.GetDefaultConstr(), DBName, lxs).Tables[0];
            }
            // If several rows match, each one overwrites the last, so only the final row's value
            // is returned.
            foreach (DataRow dr in dt.Rows)
            {
                BillTypes = dr["BillTypes"].ToString();
            }
            return BillTypes;
        }

        public string GetDispatchMode(string DBName)
        {
            string va = "1";
            string param = "@RelationaltableID";
            using (DbContext db = DB.Get(DbHelperSQL.GetDefaultConstr(), DBName))
            {
                // The initial "1" is replaced by whatever ExecuteSingle returns for the
                // DispatchMode row.
                va = db.ExecuteSingle<string>("select [Value] from wltCalculateFormula where TypeName='DispatchMode' ", param);
            }
            return va;
        }
        /// <summary>
        /// Returns "" for an empty table. A null dt would throw when its rows are read.
        /// </summary>
        public string GetBilltypes(string ColumnName, DataTable dt)
        {
            string aa = "";
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i += 1)
                {
                    // Each row adds a "((charindex(Column,Types)>0)) " term after the
                    // previous one, with OR between terms.
                    String[] BillTypes = { aa, i > 0 ? "or " : "", "((charindex(", ColumnName, ",", dt.Rows[i]["BillTypes"].ToString(), ")>0)) " };
                    // For ColumnName x and rows "A" and "B", the text so far is
                    // "((charindex(x,A)>0)) or ((charindex(x,B)>0)) ". Row values are inserted as
                    // they are, with no quoting.
                    aa = string.Concat(BillTypes);
                }
                // Cuts the text at its last space, which drops the trailing space left by the
                // final term.
                aa = aa.Remove(aa.LastIndexOf(" "));
            }
            return aa;
        }
    }
}
