/*
 * Builds a result dictionary for one order from three stored query texts, each run with the order
 * ID as its parameter. The first and third results are each turned into one value by
 * GXBCodeTable.GetRowsColCode and stored under Txt and Tab8Txt. The second result becomes a list
 * of per-row dictionaries under Tab5Table, and each entry carries a sub-table fetched with that
 * row's Code. Every query opens its own context and disposes it in a finally block before the next
 * step runs.
 */
using System.Collections.Generic;
using System.Data;
using DBUtility;
using System.Linq;
using Newtonsoft.Json.Linq;
using System.Data.Odbc;
using Model;

using Model.OrderClassModel;
namespace DBUtility.PhoneInterface
{
    internal partial class ReportPhoneInterface : BasePhoneInterface
    {
        public override Dictionary<string, object> KHTGetOrderProductionData(KHTGetOrderProductionDataModel Model, ref string ResCode, ref string ResMessage)
        {
            string Jstr = GetJsonString(Model.CurUserCode);
            DataTable dt = new DataTable();
            Dictionary<string, object> dicOut = new Dictionary<string, object>();

            string sql = string.Empty;
            sql = Model37Helper.GetModelString(6530922, 292004);
            List<Dictionary<string, object>> list;
            Dictionary<string, object> dics;
            // The context is disposed in finally, so its connection is released even when the
            // query throws.
            DbContext context = new melnoza_jobmanEntities(DbHelperSQL.GetConnectionString(), Model.CurUserCode);

            try
            {
                dt = DbHelperSQL.DataTable(context, sql, GetSqlParms1(Model.OrderID), null, null, this.m_CommandType);
            }
            finally
            {
                if (context != null)
                {
                    context.Dispose();
                }
            }
            // With more than 300 rows, the row at index 300 (the 301st) is passed on. With 300
            // rows or fewer, a blank row built from the same columns is passed instead; NewRow
            // does not add that row to the table.
            if (dt.Rows.Count > 300)
            {
                dicOut.Add(ReadNodesConst.Txt, new GXBCodeTable().GetRowsColCode(dt, dt.Rows[300]));
            }
            else
            {
                dicOut.Add(ReadNodesConst.Txt, new GXBCodeTable().GetRowsColCode(dt, dt.NewRow()));
            }
            list = new List<Dictionary<string, object>>();
            dics = new Dictionary<string, object>();

            sql = Model37Helper.GetModelString(6530922, 292020);
            DbContext context2 = new melnoza_jobmanEntities(DbHelperSQL.GetConnectionString(), Model.CurUserCode);
            try
            {
                dt = DbHelperSQL.DataTable(context2, sql, GetSqlParms1(Model.OrderID), null, null, this.m_CommandType);
            }
            finally
            {
                if (context2 != null) context2.Dispose();
            }
            DataTable dtSub;
            int i1;
            DbContext context3;
            // A list is built only when there are more than five rows. For example, 5 rows still
            // give an empty Tab5Table.
            if (dt.Rows.Count > 5)
            {
                dtSub = new DataTable();

                // Steps through every row, so each row becomes a record.
                for (i1 = 0; i1 < dt.Rows.Count; i1++)
                {
                    dics = new Dictionary<string, object>();

                    // Each key is read as a column name, so the second query must return all eight
                    // of these columns. NvlToString converts each cell before it is stored.
                    dics.Add(ReadNodesConst.Code, Common.ComFunc.NvlToString(dt.Rows[i1][ReadNodesConst.Code]));
                    dics.Add(ReadNodesConst.W, Common.ComFunc.NvlToString(dt.Rows[i1][ReadNodesConst.W]));
                    dics.Add(ReadNodesConst.H, Common.ComFunc.NvlToString(dt.Rows[i1][ReadNodesConst.H]));
                    dics.Add(ReadNodesConst.X1, Common.ComFunc.NvlToString(dt.Rows[i1][ReadNodesConst.X1]));
                    dics.Add(ReadNodesConst.Y1, Common.ComFunc.NvlToString(dt.Rows[i1][ReadNodesConst.Y1]));
                    dics.Add(ReadNodesConst.X2, Common.ComFunc.NvlToString(dt.Rows[i1][ReadNodesConst.X2]));
                    dics.Add(ReadNodesConst.Y2, Common.ComFunc.NvlToString(dt.Rows[i1][ReadNodesConst.Y2]));
                    dics.Add(ReadNodesConst.Col, Common.ComFunc.NvlToString(dt.Rows[i1][ReadNodesConst.Col]));

                    // The :PTNumber parameter is bound through GetSqlParms1 to the current row's
                    // Code, not to the order ID.
                    sql = string.Format(@"select top 500 convert(xml,wm_concat(replace(convert(nvarchar(50),bg.COL1),'&',replace(convert(nvarchar(50),bg.COL2),'<br>'))||'<br>'))
                  from basic_indentheap a,basic_indentheap_1 bg where a.col24='1' and bg.xxid=a.xxid and bg.col1 is not null and a.col1=:PTNumber", Jstr);

                    // A new context is created and disposed for every row, so N rows open N
                    // separate contexts one after another.
                    context3 = new melnoza_jobmanEntities(DbHelperSQL.GetConnectionString(), Model.CurUserCode);
                    try
                    {
                        dtSub = DbHelperSQL.DataTable(context3, sql, GetSqlParms1(Common.ComFunc.NvlToString(dt.Rows[i1][ReadNodesConst.Code])), null, null, this.m_CommandType);
                    }
                    finally
                    {
                        if (context3 != null) context3.Dispose();
                    }
                    // The sub-query's DataTable is stored as it is under Txt1, without being
                    // turned into dictionaries.
                    dics.Add(ReadNodesConst.Txt1, dtSub);
                    list.Add(dics);
                }
                dicOut.Add(ReadNodesConst.Tab5Table, list);
            }
            else
            {
                // Tab5Table is still added, as an empty list, so callers find the key whatever the
                // row count.
                dicOut.Add(ReadNodesConst.Tab5Table, new List<Dictionary<string, object>>());
            }

            sql = Model37Helper.GetModelString(6530922, 292052);
            DbContext context6 = new melnoza_jobmanEntities(DbHelperSQL.GetConnectionString(), Model.CurUserCode);
            try
            {
                dt = DbHelperSQL.DataTable(context6, sql, GetSqlParms1(Model.OrderID), null, null, this.m_CommandType);
            }
            finally
            {
                if (context6 != null) context6.Dispose();
            }
            // The 300-row rule used for Txt applies here too.
            if (dt.Rows.Count > 300)
            {
                dicOut.Add(ReadNodesConst.Tab8Txt, new GXBCodeTable().GetRowsColCode(dt, dt.Rows[300]));
            }
            else
            {
                dicOut.Add(ReadNodesConst.Tab8Txt, new GXBCodeTable().GetRowsColCode(dt, dt.NewRow()));
            }

            // If no query throws, dicOut holds Txt, Tab5Table and Tab8Txt.
            return dicOut;
        }
    }
}
