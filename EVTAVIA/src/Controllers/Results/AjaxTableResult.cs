/*
 * Gives table actions one envelope whose typed properties and helper methods all write into the
 * ResultBag store, so the JSON carries only what an action touched, in first-set order. Keys are
 * case-sensitive, so pairs such as rows and Rows or total and Total become separate JSON
 * properties, and the helpers write the lowercase ones. Most helpers are aliases: several write
 * total, and the row-loading helpers all go through SetTable.
 */
using System.Collections.Generic;
using System.Data;

namespace EVTAVIA.Controllers
{
    /// <summary>
    /// JSON envelope of the table (grid) actions: the rows and the counts the grid pages with;
    /// only the fields set are written.
    /// </summary>
    public class AjaxTableResult<T> : ResultBag
    {
        public dynamic aaData { get { return GetAny(); } set { Put((object)value); } }
        public bool bAllowDelete { get { return Get<bool>(); } set { Put(value); } }
        public dynamic data { get { return GetAny(); } set { Put((object)value); } }
        public dynamic Data { get { return GetAny(); } set { Put((object)value); } }
        public string extension { get { return Get<string>(); } set { Put(value); } }
        public bool HasCheckBox { get { return Get<bool>(); } set { Put(value); } }
        public dynamic hasPervilige { get { return GetAny(); } set { Put((object)value); } }
        public bool IsFinish { get { return Get<bool>(); } set { Put(value); } }
        public bool IsSuccess { get { return Get<bool>(); } set { Put(value); } }
        public int iTotalRecords { get { return Get<int>(); } set { Put(value); } }
        public int loadFlag { get { return Get<int>(); } set { Put(value); } }
        public dynamic message { get { return GetAny(); } set { Put((object)value); } }
        public bool noStock { get { return Get<bool>(); } set { Put(value); } }
        public int pageCount { get { return Get<int>(); } set { Put(value); } }
        public int recordsFiltered { get { return Get<int>(); } set { Put(value); } }
        public int recordsTotal { get { return Get<int>(); } set { Put(value); } }
        public dynamic Rows { get { return GetAny(); } set { Put((object)value); } }
        public dynamic rows { get { return GetAny(); } set { Put((object)value); } }
        public int RowsTotalCount { get { return Get<int>(); } set { Put(value); } }
        public bool showFlagBack { get { return Get<bool>(); } set { Put(value); } }
        public bool state { get { return Get<bool>(); } set { Put(value); } }
        public int status { get { return Get<int>(); } set { Put(value); } }
        public bool success { get { return Get<bool>(); } set { Put(value); } }
        public bool Success { get { return Get<bool>(); } set { Put(value); } }
        public int total { get { return Get<int>(); } set { Put(value); } }
        public int Total { get { return Get<int>(); } set { Put(value); } }
        public int totalProperty { get { return Get<int>(); } set { Put(value); } }
        public dynamic Totle { get { return GetAny(); } set { Put((object)value); } }

        public void SetSuccess(bool value) { success = value; }
        public void setSuccess(bool value) { success = value; }
        public void Set_isok(bool value) { success = value; }
        /// <summary>
        /// Writes under any given name. A name equal to a property, such as total, replaces that
        /// property's value, and if the new value isn't an int, reading total afterwards gives 0
        /// while the JSON still writes the stored value.
        /// </summary>
        public void SetParam(string name, object value) { Put(value, name); }
        public void SetHiddenColumns(object columns) { Put(columns, "hiddenColumns"); }
        public void SetTotal(int value) { total = value; }
        public void SetTotalCount(int value) { total = value; }
        /// <summary>
        /// Sets both counts to the same number: 25 gives recordsTotal 25 and recordsFiltered 25, in
        /// that order in the JSON when neither was set before.
        /// </summary>
        public void setRecordsTotal(int value) { recordsTotal = value; recordsFiltered = value; }
        /// <summary>
        /// Replaces total with the value rather than adding to it.
        /// </summary>
        public void AddRecord(int value) { total = value; }
        public void Set_rows(object value) { rows = value; }
        /// <summary>
        /// A null table counts as 0 rows; rows itself is not set here.
        /// </summary>
        public void Set_total(DataTable table) { total = table == null ? 0 : table.Rows.Count; }

        /// <summary>The rows of a table, with the row count as the total.</summary>
        public void SetTable(DataTable table)
        {
            // rows is set before total, so a fresh envelope writes rows first. A null table gives
            // total 0 and writes rows as null.
            rows = table;
            total = table == null ? 0 : table.Rows.Count;
        }

        public void AddData(DataTable table) { SetTable(table); }
        public void Set(DataTable table) { SetTable(table); }
        public void IntPut(DataTable table) { SetTable(table); }
        /// <summary>Loads the rows; loadFlag tells the caller whether a table came back.</summary>
        public void loadData(DataTable table) { SetTable(table); loadFlag = table == null ? 0 : 1; }
        public void SetTableData(DataTable table) { SetTable(table); }

        /// <summary>
        /// Each returns this same instance, so later changes still show in what the caller
        /// serializes.
        /// </summary>
        public AjaxTableResult<T> GetResult() { return this; }
        public AjaxTableResult<T> getResult() { return this; }
        public AjaxTableResult<T> SendToClient() { return this; }
    }
}
