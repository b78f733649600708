/*
 * Reads catalog and staff data from the ERP database for the customer-portal phone interface. It
 * returns product barcode lists with a nested detail table per row, the brand list, contact units
 * as BTypeArray objects, the operator matching a WeChat login, and paged dispatch percentages by
 * employee. Query text comes from StringResources by numeric id. Optional filter fragments are
 * spliced in only when the matching model field is set, while the values travel as
 * anonymous-object parameters. Each query opens its own DbContext from DbContextFactory. The brand
 * and contact-unit methods log failures and return empty results; the others let exceptions reach
 * the caller.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;

using Model.UserMgtClassModel;
using Model.JsonClass;
using Holders;




namespace DBUtility.PhoneInterface
{
    internal partial class ERPA8Top_98_3 : BasePhoneInterface
    {
        /// <summary>
        /// 获取品牌商品的条码列表
        /// </summary>
        public override DataTable KHTGetPTypeBarCodeList(Model.KHTGetPTypeBarCodeList Model, ref string ResCode, ref string ResMessage)
        {
            string res = "";
            DataTable dt = new DataTable();

            // The barcode fragment goes into the {1} slot of the main query only when a barcode is
            // given. FID_BB_UnitBarCode is still bound as a parameter in every case.
            if (!string.IsNullOrEmpty(Model.FID_BB_UnitBarCode))
            {
                res += StringResources.GetString(5401420);
            }

            //SQL语句
            string sql = string.Format(StringResources.GetString(5401459), Model.CID, res);

            // A null timeout leaves the command timeout to SqlHelper's default; the same holds in
            // every method below.
            int? commandtimeout = null;
            using (DbContext db = DbContextFactory.Create(DataProvider.GetERPDataDBParameter(), Model.EID))
            {
                dt = SqlHelper.ExecuteTable(db, sql.ToString(), new { Model.CID, Model.FID_BB_UnitBarCode }, null, commandtimeout, CommandType.Text);
            }

            // Nested detail tables are attached only when the main query returned at least one
            // row.
            if (dt.Rows.Count > 0)
            {
                string columnName = StringResources.GetString(5401647);
                // If the query did not return this column, it is added with type DataTable. Only
                // row 0 is given an empty table; the other rows start as DBNull.
                if (!dt.Columns.Contains(columnName))
                {
                    dt.Columns.Add(columnName, typeof(DataTable));
                    dt.Rows[0][columnName] = new DataTable();
                }

                // Each product row runs its own detail query on a fresh DbContext, so n rows mean
                // n extra round trips after the main query.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataTable detail = new DataTable();
                    sql = string.Format(StringResources.GetString(5401670));
                    using (DbContext db2 = DbContextFactory.Create(DataProvider.GetERPDataDBParameter(), Model.EID))
                    {
                        // The product id comes from the column named by resource 767886 of the
                        // current row and is passed as text in PTypeId.
                        detail = SqlHelper.ExecuteTable(db2, sql.ToString(), new { Model.CID, PTypeId = dt.Rows[i][StringResources.GetString(767886)].ToString() }, null, commandtimeout, CommandType.Text);
                    }
                    // When a row has no detail rows, it keeps its earlier value: the empty table
                    // in row 0, DBNull in the rest.
                    if (detail.Rows.Count > 0)
                    {
                        dt.Rows[i][columnName] = detail;
                    }
                }
            }

            return dt;
        }
        //------------------------------------------------------
        public override DataTable KHTGetBrandInfoList(Model.KHTGetBrandOrLableInfoListModel Model, ref string ResCode, ref string ResMessage)
        {
            // On a failure the error is logged and the empty table is returned. ResCode and
            // ResMessage are never set, so the caller cannot tell an error from an empty brand
            // list.
            DataTable dt = new DataTable();
            int? commandtimeout = null;
            try
            {
                string sql = string.Format(StringResources.GetString(5419821));
                using (DbContext db = DbContextFactory.Create(DataProvider.GetERPDataDBParameter(), Model.EID))
                {
                    dt = SqlHelper.ExecuteTable(db, sql.ToString(), null, null, commandtimeout, CommandType.Text);
                }
            }
            catch (Exception e)
            {
                LogHelper.Error(StringResources.GetString(5420113), e.ToString());
            }
            return dt;
        }
        //------------------------------------------------

        public override IList<BTypeArray> BindGraspContactUnit(KHTLoginGetInfoReqData Model, ref string ResCode, ref string ResMessage)
        {
            //创建一个单位树的集合类
            IList<BTypeArray> Mlist = new List<BTypeArray>();
            int? commandtimeout = null;
            try
            {
                //拼SQL语句
                string sql = string.Empty;
                // The FBasisID fragment and then the Fid fragment fill the {0} slot of the query.
                // Both values are always bound, whether or not their fragment is present.
                if (!string.IsNullOrEmpty(Model.FBasisID))
                {
                    sql = sql + StringResources.GetString(5423881);
                }
                if (!string.IsNullOrEmpty(Model.Fid)) sql = sql + StringResources.GetString(5423934);

                string sqlMsg = string.Format(StringResources.GetString(5424051), sql);

                using (DbContext db = DbContextFactory.Create(DataProvider.GetERPDataDBParameter(), Model.EID))
                {
                    DataTable dt = SqlHelper.ExecuteTable(db, sqlMsg, new { Model.Fid, Model.FBasisID }, null, commandtimeout, CommandType.Text);
                    // Columns of the result are mapped onto BTypeArray properties by JsonHelper.
                    Mlist = JsonHelper.DataTableConverterList<BTypeArray>(dt);
                }
            }
            catch (Exception ex)
            {
                // After a logged failure, Mlist is still the empty list created above.
                LogHelper.Error(Model.CID, StringResources.GetString(5424403), ex.ToString());
            }
            return Mlist;
        }

        /// <summary>
        /// 微信登陆取操作员信息
        /// </summary>
        public override DataTable WeChatLoginGetInfo(PubInterModel model)
        {
            // This method takes a single parameter, the EID, under the name held by resource
            // 4787845. It uses a connection string built from ERPConstr and CID instead of a
            // DbContext.
            SqlParameter[] parameters = {
                                new SqlParameter(StringResources.GetString(4787845), model.EID)
                                       };
            string sql = string.Format(StringResources.GetString(5424444));
            // Only the first result set is returned.
            return SqlHelper.ExecuteDataset(DataProvider.GetConnectionString(SqlHelper.ERPConstr, model.CID), sql, parameters).Tables[0];
        }

        public override DataTable[] GetDispatchPercentageByEmployee(Model.JsonClass.GetDispatchPercentageByEmployee model)
        {
            int? commandtimeout = null;
            string fid = string.Empty;
            string sql = StringResources.GetString(5425152);
            string condition = string.Empty;
            string sqlTask = string.Empty;
            string sqlFun = string.Format(StringResources.GetString(5425306));
            // fid collects filter fragments for the {1} slot. The FBasisID value is formatted
            // straight into its fragment, not bound as a parameter.
            if (!string.IsNullOrEmpty(model.FBasisID))
            {
                fid = fid + string.Format(StringResources.GetString(5426126), model.FBasisID);
            }
            // For CIDs that IsNewVersion accepts, the base query in {0} is replaced by a different
            // resource.
            if (IsNewVersion(model.CID, model.EID))
            {
                sql = string.Format(StringResources.GetString(5426183));
            }
            // The member-unit filter, and the task SQL in the {4} slot, are added only when both
            // FMemberUnitId and FContractId are set.
            if (!string.IsNullOrEmpty(model.FMemberUnitId) && !string.IsNullOrEmpty(model.FContractId))
            {
                fid = fid + string.Format(StringResources.GetString(5427727));
                sqlTask = sqlTask + string.Format(StringResources.GetString(5428039));
            }
            // 判断是否带了执行人查询
            if (!string.IsNullOrEmpty(model.FEmployeeID))
            {
                fid = fid + string.Format(StringResources.GetString(5428331));
            }
            // An IsCondition equal to resource 22585 adds no filter. Otherwise the value is
            // remapped before binding: 22588 becomes 28622, 114708 becomes 22585, 114722 becomes
            // 22588, and any other value passes through unchanged. The condition fragment is then
            // appended.
            if (!string.IsNullOrEmpty(model.IsCondition))
            {
                if (model.IsCondition != StringResources.GetString(22585))
                {
                    if (model.IsCondition == StringResources.GetString(22588))
                    {
                        condition = StringResources.GetString(28622);
                    }
                    else if (model.IsCondition == StringResources.GetString(114708))
                    {
                        condition = StringResources.GetString(22585);
                    }
                    else if (model.IsCondition == StringResources.GetString(114722))
                    {
                        condition = StringResources.GetString(22588);
                    }
                    else
                    {
                        condition = model.IsCondition;
                    }
                    fid = fid + string.Format(StringResources.GetString(5428394));
                }
            }

            DataTable[] data;
            string msg = string.Empty;
            // This context is keyed by model.CID, while the other methods here key theirs by EID.
            using (DbContext db = DbContextFactory.Create(DataProvider.GetERPDataDBParameter(), model.CID))
            {
                // The slots are filled as {0} base query, {1} filters, {2} model.Fid formatted in
                // as text, {3} function SQL and {4} task SQL.
                msg = string.Format(StringResources.GetString(5428437), sql, fid, model.Fid, sqlFun, sqlTask);
                // StartIndex and EndIndex form an inclusive range that starts at 1. For example,
                // pageIndex 2 with PageSize 20 gives rows 21 to 40. A pageIndex of 0 yields a
                // negative start.
                data = SqlHelper.ExecuteTables(db, msg,
                    new
                    {
                        model.EID,
                        model.FMemberUnitId,
                        model.FContractId,
                        model.FEmployeeID,
                        IsCondition = condition,
                        StartIndex = (model.pageIndex - 1) * model.PageSize + 1,
                        EndIndex = model.pageIndex * model.PageSize
                    },
                    null, commandtimeout, CommandType.Text);
            }
            // Each result set of the batch comes back as its own table, in order.
            return data;
        }
    }
}
