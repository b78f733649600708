using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace DBUtility
{
    /// <summary>
    /// The result sets of one batch: a DataSet that also reads as DataTable[] (indexer, Count(),
    /// foreach, an implicit conversion) and as its first DataTable, since callers use all three.
    /// </summary>
    public class DataTableSet : DataSet, IEnumerable<DataTable>
    {
        public DataTable this[int index]
        {
            get { return Tables[index]; }
        }

        /// <summary>The set itself (callers read result.ds).</summary>
        public DataSet ds
        {
            get { return this; }
        }

        public int Length
        {
            get { return Tables.Count; }
        }

        public DataTable ToDataTable()
        {
            return this;
        }

        public static DataTableSet Load(IDataReader reader)
        {
            DataTableSet set = new DataTableSet();
            LoadInto(set, reader);
            return set;
        }

        /// <summary>
        /// One table per result set ("Table", "Table1", ...), filled as a data adapter fills them
        /// (columns only: no keys or constraints are taken from the reader's schema).
        /// </summary>
        public static void LoadInto(DataSet ds, IDataReader reader)
        {
            new ReaderAdapter().FillFrom(ds, reader);
        }

        private class ReaderAdapter : DataAdapter
        {
            public void FillFrom(DataSet ds, IDataReader reader)
            {
                Fill(ds, "Table", reader, 0, 0);
            }
        }

        public IEnumerator<DataTable> GetEnumerator()
        {
            foreach (DataTable t in Tables) yield return t;
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>The first cell of the first table, as text (a procedure that answers one value).</summary>
        public static implicit operator string(DataTableSet set)
        {
            return set == null || set.Tables.Count == 0 || set.Tables[0].Rows.Count == 0 ? null : Convert.ToString(set.Tables[0].Rows[0][0]);
        }

        /// <summary>The first table (an empty one when there is none).</summary>
        public static implicit operator DataTable(DataTableSet set)
        {
            return set == null ? null : set.Tables.Count > 0 ? set.Tables[0] : new DataTable();
        }

        public static implicit operator DataTable[](DataTableSet set)
        {
            DataTable[] tables = new DataTable[set.Tables.Count];
            set.Tables.CopyTo(tables, 0);
            return tables;
        }
    }
}
