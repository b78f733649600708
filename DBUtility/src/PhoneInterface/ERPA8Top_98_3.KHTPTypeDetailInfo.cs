/*
 * Assembles a product's detail view as a dictionary. It runs three queries against the web SQL
 * helper chosen by FUCompanyID: a form table, a list table and an extra table. ServerType selects
 * both the table-suffix and category columns of the form query and the shape of the list query.
 * SQL text comes from StringResources, while array sizes, slots and row or table indexes come from
 * IntConstants. The form table passes through getStockQty before selected cells are copied out,
 * and Model.PTypeName is set as a side effect.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using log4net;
using Holders;

namespace DBUtility.PhoneInterface
{
    internal partial class ERPA8Top_98_3 : BasePhoneInterface
    {
        public override Dictionary<string, object> KHTGetPTypeDetailInfoByID(Model.KHTGetPTypeDetailInfoByIDModel Model, ref string ResCode, ref string ResMessage)
        {
            string ExtInfo = ZenraRo.Invoke(this, Model.FUCompanyID);
            string BID = WebDependentAssemblyAccess.getTableIDCondition_KHT(this, Model.FUCompanyID);
            string UserID = StringResources.GetString(22588);
            string FormID = Model.UserCode;
            // FormID and UserID start as UserCode and a resource value, and
            // getBtypePriceTrackConfig may replace them. That must happen before they are
            // formatted into tableSuffix and the list query.
            this.getBtypePriceTrackConfig(Model.FUCompanyID, ref FormID, ref UserID);
            string MaterialSerial = this.GetData(Model.FUCompanyID, Model.UserCode);
            string tableSuffix = "", categoryInColumns = "";
            Dictionary<string, object> result = new Dictionary<string, object>();
            string sqlCmd;
            DataTable formTable, listTable, extraTable;
            // The same ServerType test is repeated for the list query, so both queries always take
            // matching branches.
            if (Model.ServerType == StringResources.GetString(5366097))
            {
                tableSuffix = string.Format(StringResources.GetString(5390415), FormID, UserID, MaterialSerial);
                categoryInColumns = StringResources.GetString(5390701);
            }
            else
            {
                string goodsTypeValue = getGoodsTypeValue(Model, 266380, 266384, 266388);
                // Every element of this argument array is null, so each placeholder formats as
                // empty text.
                tableSuffix = string.Format(StringResources.GetString(5390772), new object[IntConstants.Get(266392)]);
                categoryInColumns = StringResources.GetString(5390948) + goodsTypeValue + StringResources.GetString(5390969);
            }

            // ExtInfo, the category columns and UserCode are concatenated in before string.Format
            // runs. Any braces in them would be read as format placeholders.
            string[] formSqlParts = new string[IntConstants.Get(266396)];
            formSqlParts[IntConstants.Get(266400)] = StringResources.GetString(5391008);
            formSqlParts[IntConstants.Get(266404)] = ExtInfo;
            formSqlParts[IntConstants.Get(266408)] = StringResources.GetString(5391248);
            formSqlParts[IntConstants.Get(266412)] = categoryInColumns;
            formSqlParts[IntConstants.Get(266416)] = StringResources.GetString(5391612);
            formSqlParts[IntConstants.Get(266420)] = Model.UserCode;
            formSqlParts[IntConstants.Get(266424)] = StringResources.GetString(5395644);
            string formSql = string.Concat(formSqlParts);
            object[] formSqlArgs = new object[IntConstants.Get(266428)];
            formSqlArgs[IntConstants.Get(266432)] = EscapeSqlLiteral(Model.ID);
            formSqlArgs[IntConstants.Get(266436)] = BID;
            formSqlArgs[IntConstants.Get(266440)] = tableSuffix;
            formSqlArgs[IntConstants.Get(266444)] = Model.KTypeID;
            sqlCmd = string.Format(formSql, formSqlArgs);
            formTable = queryDetailTable(Model, ObjectTextFormatter.Format(sqlCmd), 266448);
            // The table returned by getStockQty replaces the queried form table for everything
            // below.
            formTable = this.getStockQty(Model.EditionName, Model.FUCompanyID, Model.UserCode, formTable, Model.KTypeID, "");

            if (Model.ServerType == StringResources.GetString(5366097))
            {
                string listSql = StringResources.GetString(5395956);
                object[] listSqlArgs = new object[IntConstants.Get(266452)];
                listSqlArgs[IntConstants.Get(266456)] = EscapeSqlLiteral(Model.ID);
                listSqlArgs[IntConstants.Get(266460)] = FormID;
                listSqlArgs[IntConstants.Get(266464)] = UserID;
                listSqlArgs[IntConstants.Get(266468)] = MaterialSerial;
                sqlCmd = string.Format(listSql, listSqlArgs);
            }
            else
            {
                string goodsTypeValue = getGoodsTypeValue(Model, 266472, 266476, 266480);
                string[] listSqlParts = new string[IntConstants.Get(266484)];
                listSqlParts[IntConstants.Get(266488)] = StringResources.GetString(5397990);
                listSqlParts[IntConstants.Get(266492)] = goodsTypeValue;
                listSqlParts[IntConstants.Get(266496)] = StringResources.GetString(5367327);
                listSqlParts[IntConstants.Get(266500)] = goodsTypeValue;
                listSqlParts[IntConstants.Get(266504)] = StringResources.GetString(5398310);
                listSqlParts[IntConstants.Get(266508)] = goodsTypeValue;
                listSqlParts[IntConstants.Get(266512)] = StringResources.GetString(5398393);
                // The escaped ID is the only value formatted into the non-ServerType list query.
                sqlCmd = SingleArgFormatter.Format(string.Concat(listSqlParts), EscapeSqlLiteral(Model.ID));
            }
            listTable = queryDetailTable(Model, ObjectTextFormatter.Format(sqlCmd), 266516);
            sqlCmd = string.Format(StringResources.GetString(5400407), EscapeSqlLiteral(Model.ID), BID);
            extraTable = queryDetailTable(Model, ObjectTextFormatter.Format(sqlCmd), 266520);

            // PTypeName is written back into the caller's model from the form table.
            Model.PTypeName = getDetailCell(formTable, 266524, StringResources.GetString(5401165));

            // columnIds[i] is paired with rowIndexIds[i], so both arrays must keep the same
            // length, 21 here. A repeated column name makes Dictionary.Add throw.
            int[] columnIds = { 525037, 5401165, 5401174, 5401193, 1103943, 1103960, 139508, 767886, 1401478, 236267, 236217, 5401212, 5401231, 5401246, 5401271, 359048, 5401296, 5401319, 5401342, 5401367, 5401386 };
            int[] rowIndexIds = { 266528, 266532, 266536, 266540, 266544, 266548, 266552, 266556, 266560, 266564, 266568, 266572, 266576, 266580, 266584, 266588, 266592, 266596, 266600, 266604, 266608 };
            for (int index = 0; index < columnIds.Length; index++)
            {
                string column = StringResources.GetString(columnIds[index]);
                result.Add(column, getDetailCell(formTable, rowIndexIds[index], column));
            }
            // The list and extra tables are added whole, under two further keys.
            result.Add(StringResources.GetString(5401403), listTable);
            result.Add(StringResources.GetString(5002564), extraTable);
            return result;
        }

        /// <summary>
        /// Returns the default resource value unless Flag equals a specific resource. Only then is
        /// Flag concatenated into a lookup query and the cell read. The three ids give the argument
        /// count, the table index and the row index.
        /// </summary>
        private string getGoodsTypeValue(Model.KHTGetPTypeDetailInfoByIDModel Model, int argCountId, int tableIndexId, int rowIndexId)
        {
            string goodsTypeValue = StringResources.GetString(4471657);
            string goodsKey = Model.Flag;
            if (goodsKey == StringResources.GetString(4471733))
            {
                string sqlCmd = string.Format(StringResources.GetString(5342333) + goodsKey + StringResources.GetString(5342553), new object[IntConstants.Get(argCountId)]);
                goodsTypeValue = getDetailCell(queryDetailTable(Model, sqlCmd, tableIndexId), rowIndexId, StringResources.GetString(358814));
            }
            return goodsTypeValue;
        }

        /// <summary>
        /// The table is selected by the index stored under tableIndexId. An index past the returned
        /// sets throws.
        /// </summary>
        private DataTable queryDetailTable(Model.KHTGetPTypeDetailInfoByIDModel Model, string sqlCmd, int tableIndexId)
        {
            return DtHelper.GetWebSQLHelper(Model.FUCompanyID).Query(sqlCmd).Tables[IntConstants.Get(tableIndexId)];
        }

        /// <summary>
        /// Convert.ToString turns DBNull into an empty string. A row index past the end throws.
        /// </summary>
        private string getDetailCell(DataTable table, int rowIndexId, string column)
        {
            return Convert.ToString(table.Rows[IntConstants.Get(rowIndexId)][column]);
        }
    }
}
