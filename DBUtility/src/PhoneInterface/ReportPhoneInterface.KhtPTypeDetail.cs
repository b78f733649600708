/*
 * Builds a dictionary of product details for one product ID. It first works out a cart identifier
 * and a time condition: for one server type these come straight from resources and the user code,
 * and otherwise a maximum time is queried using Model.Flag. It then runs the main detail query,
 * passes the result through getStockQty, and runs two further queries for related tables. Finally
 * it copies chosen cells of the detail table into the dictionary under their column names and adds
 * the two tables. SQL text and indexes come from StringResources and IntConstants, and every query
 * goes through queryTable.
 */
using Model;
using System;
using System.Collections.Generic;
using System.Data;
using Holders;

namespace DBUtility.PhoneInterface
{
    partial class ReportPhoneInterface : BasePhoneInterface
    {

        #region "V17货介绍"
        /// <summary>
        /// 获取商品详情
        /// </summary>
        /// <returns>商品信息</returns>
        public override Dictionary<string, object> KHTGetPTypeDetailInfoByID(KHTGetPTypeDetailInfoByIDModel Model, ref string ResCode, ref string ResMessage)
        {
            #region 参数定义

            //参数定义
            DataTable dt;
            DataTable dtSecond;
            DataTable dtThird;
            string sql;
            // decodedText becomes part of the SQL format text, while decodedArg is passed as a
            // format argument and reused in the third query.
            string decodedText = ZenraRo.Invoke(this, Model.FUCompanyID);
            string decodedArg = WebDependentAssemblyAccess.getTableIDCondition_KHT(this, Model.FUCompanyID);
            //返回数据处理结果集
            Dictionary<string, object> dic = new Dictionary<string, object>();

            string cartID = "";
            string timeID = "";

            // Picks one result table by index. cellText turns DBNull into an empty string, but
            // throws if the row index is out of range.
            Func<string, int, DataTable> queryTable = (query, tableIndex) =>
                DtHelper.GetWebSQLHelper(Model.FUCompanyID).Query(query).Tables[tableIndex];
            Func<DataTable, int, string, string> cellText = (table, rowIndex, column) =>
                Convert.ToString(table.Rows[rowIndex][column]);

            #endregion

            #region 获取购物车ID，和截至时间点

            // In this branch the time condition is a fixed resource. In the other branch cartID
            // stays empty, so its format slot receives an empty string.
            if (Model.ServerType == StringResources.GetString(5366097))
            {
                cartID = SingleArgFormatter.Format(StringResources.GetString(6550998), Model.UserCode);
                timeID = StringResources.GetString(6551142);
            }
            else
            {
                string strWhere = Model.Flag;
                // Model.Flag is concatenated directly between the two time-query fragments.
                string timeSql = string.Format(StringResources.GetString(5342333) + strWhere + StringResources.GetString(5342553), new object[IntConstants.Get(292264)]);
                string maxTime = cellText(queryTable(timeSql, IntConstants.Get(292268)), IntConstants.Get(292272), StringResources.GetString(358814));
                timeID = StringResources.GetString(5744286) + maxTime + StringResources.GetString(5390969);
            }
            #endregion

            #region 获取商品详情

            string[] sqlParts = new string[IntConstants.Get(292276)];
            sqlParts[IntConstants.Get(292280)] = StringResources.GetString(6551217);
            sqlParts[IntConstants.Get(292284)] = decodedText;
            sqlParts[IntConstants.Get(292288)] = StringResources.GetString(6551457);
            sqlParts[IntConstants.Get(292292)] = timeID;
            sqlParts[IntConstants.Get(292296)] = StringResources.GetString(6551817);
            sqlParts[IntConstants.Get(292300)] = Model.UserCode;
            sqlParts[IntConstants.Get(292304)] = StringResources.GetString(5395644);
            // decodedText, timeID and UserCode become part of the format text, so any braces in
            // them would be read by string.Format as placeholders.
            string sqlFormat = string.Concat(sqlParts);

            //sql参数数组
            object[] sqlArgs = new object[IntConstants.Get(292308)];
            // ID is escaped before use; decodedArg, cartID and KTypeID fill the remaining slots as
            // given.
            sqlArgs[IntConstants.Get(292312)] = EscapeSqlLiteral(Model.ID);
            sqlArgs[IntConstants.Get(292316)] = decodedArg;
            sqlArgs[IntConstants.Get(292320)] = cartID;
            sqlArgs[IntConstants.Get(292324)] = Model.KTypeID;
            sql = string.Format(sqlFormat, sqlArgs);
            dt = queryTable(ObjectTextFormatter.Format(sql), IntConstants.Get(292328));
            // The table is replaced by whatever getStockQty returns, and all later reads of dt use
            // that returned table.
            dt = this.getStockQty(Model.EditionName, Model.FUCompanyID, Model.UserCode, dt, Model.KTypeID, "");
            #endregion

            if (Model.ServerType == StringResources.GetString(5366097))
            {
                sql = string.Format(StringResources.GetString(6555113), EscapeSqlLiteral(Model.ID), Model.UserCode);
            }
            else
            {
                // This branch queries the maximum time again instead of reusing timeID, then
                // splices it three times around the escaped ID.
                string strWhere = Model.Flag;
                string timeSql = string.Format(StringResources.GetString(5342333) + strWhere + StringResources.GetString(5342553), new object[IntConstants.Get(292332)]);
                string maxTime = cellText(queryTable(timeSql, IntConstants.Get(292336)), IntConstants.Get(292340), StringResources.GetString(358814));
                string[] listParts = new string[IntConstants.Get(292344)];
                listParts[IntConstants.Get(292348)] = StringResources.GetString(6557291);
                listParts[IntConstants.Get(292352)] = maxTime;
                listParts[IntConstants.Get(292356)] = StringResources.GetString(6521908);
                listParts[IntConstants.Get(292360)] = maxTime;
                listParts[IntConstants.Get(292364)] = StringResources.GetString(6557615);
                listParts[IntConstants.Get(292368)] = maxTime;
                listParts[IntConstants.Get(292372)] = StringResources.GetString(6557708);
                sql = SingleArgFormatter.Format(string.Concat(listParts), EscapeSqlLiteral(Model.ID));
            }
            dtSecond = queryTable(ObjectTextFormatter.Format(sql), IntConstants.Get(292376));

            sql = string.Format(StringResources.GetString(5400407), EscapeSqlLiteral(Model.ID), decodedArg);
            dtThird = queryTable(ObjectTextFormatter.Format(sql), IntConstants.Get(292380));

            // Writing the name back onto Model is a side effect the caller can see.
            Model.PTypeName = cellText(dt, IntConstants.Get(292384), StringResources.GetString(5401165));

            // Each key is both the output name and the source column. Add throws on a repeated
            // key, and a missing row or column throws when the cell is read.
            Action<int, int> addColumn = (rowIndexKey, columnKey) =>
                dic.Add(StringResources.GetString(columnKey), cellText(dt, IntConstants.Get(rowIndexKey), StringResources.GetString(columnKey)));

            addColumn(292388, 525037);
            addColumn(292392, 5401165);
            addColumn(292396, 5401174);
            addColumn(292400, 5401193);
            addColumn(292404, 1103943);
            addColumn(292408, 1103960);
            addColumn(292412, 139508);
            addColumn(292416, 767886);
            addColumn(292420, 1401478);
            addColumn(292424, 236267);
            addColumn(292428, 236217);
            addColumn(292432, 5401212);
            addColumn(292436, 5401231);
            addColumn(292440, 5401246);
            addColumn(292444, 5401271);
            addColumn(292448, 359048);
            addColumn(292452, 5401296);
            addColumn(292456, 5401319);
            addColumn(292460, 5401342);
            addColumn(292464, 5401367);
            addColumn(292468, 5401386);

            // The second and third query results are stored as whole tables under their own keys.
            dic.Add(StringResources.GetString(5401403), dtSecond);
            dic.Add(StringResources.GetString(5002564), dtThird);
            return dic;
        }
        #endregion
    }
}
