/*
 * Holds KHT handheld queries for received-goods bar codes, brand lists, login contacts and the
 * WeChatLoginGetInfo lookup, plus a dispatch give-back goods report. Most methods take SQL text
 * from StringResources and add optional WHERE fragments depending on which model fields are empty.
 * They run the text through a DbContext from DbContextFactory for Model.DbName, passing model
 * values as a parameter object. WeChatLoginGetInfo instead uses a SqlParameter through
 * DbHelperFactory. KHTGetPTypeBarCodeList runs a second query for each result row and stores that
 * table inside the row.
 */
namespace DBUtility.PhoneInterface
{
    using Holders;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Linq;
    using System.Text;
    using RALMEVEL.HashObject;

    public partial class IxreDex_12_0 : BasePhoneInterface
    {
        /// <summary>
        /// 收货触点根据筛选条件查询发货记录
        /// </summary>
        /// <returns></returns>
        public override DataTable KHTGetPTypeBarCodeList(Model.KHTGetPTypeBarCodeList Model, ref string ResCode, ref string ResMessage)
        {
            string WhereStr = "";
            DataTable dt = new DataTable();

            // The Status clause is added only when the emptiness test matches a configured
            // constant. SheetMakerID and Status are passed as parameters, not written into the
            // text.
            if ((string.IsNullOrEmpty(Model.Status) ? 1 : 0) == IntConstants.Get(332852))
            {
                WhereStr = WhereStr + StringResources.GetString(8875400);
            }

            string cmdText = StringResources.GetString(8875435) + WhereStr;

            // Each DbContext is created and disposed inside its own using block, so no connection
            // is held between the outer query and the per-row queries.
            using (var db = DbContextFactory.Create(Model.DbName))
            {
                dt = db.ExecuteDataTable(cmdText, new NameValueMap<string, string>(Model.SheetMakerID, Model.Status), null, null, (CommandType)IntConstants.Get(332856));
            }

            if (dt.Rows.Count > IntConstants.Get(332860))
            {
                // When the result lacks the detail column, a column holding DataTable values is
                // added. One configured row is seeded with an empty table, so it has a value even
                // if its own detail query finds nothing.
                if ((dt.Columns.Contains(StringResources.GetString(5401647)) ? 1 : 0) == IntConstants.Get(332864))
                {
                    dt.Columns.Add(StringResources.GetString(5401647), typeof(DataTable));
                    dt.Rows[IntConstants.Get(332868)][StringResources.GetString(5401647)] = new DataTable();
                }
                // For each row from a configured start index, a detail query runs with
                // SheetMakerID and that row's code column as parameters. The row receives the
                // detail table only when its row count is above the configured threshold;
                // otherwise the cell keeps its current value.
                for (int i = IntConstants.Get(332872); i < dt.Rows.Count; i = i + IntConstants.Get(332888))
                {
                    DataTable dt2 = new DataTable();
                    // The detail format receives an array of nulls, so any placeholders it covers
                    // format as empty text.
                    cmdText = string.Format(StringResources.GetString(6559527), new object[IntConstants.Get(332876)]);

                    using (var dbInner = DbContextFactory.Create(Model.DbName))
                    {
                        dt2 = dbInner.ExecuteDataTable(cmdText, new QueryArgs<string, string>(Model.SheetMakerID, dt.Rows[i][StringResources.GetString(767886)].ToString()), null, null, (CommandType)IntConstants.Get(332880));
                    }

                    if (dt2.Rows.Count > IntConstants.Get(332884))
                    {
                        dt.Rows[i][StringResources.GetString(5401647)] = dt2;
                    }
                }
            }
            return dt;
        }

        /// <summary>
        /// 获取牌子或副牌系列信息
        /// </summary>
        /// <param name="Model"></param>
        /// <param name="ResCode"></param>
        /// <param name="ResMessage"></param>
        /// <returns></returns>
        public override DataTable KHTGetBrandInfoList(Model.KHTGetBrandOrLableInfoListModel Model, ref string ResCode, ref string ResMessage)
        {
            DataTable dt = new DataTable();

            // Failures are written to the error log and swallowed, so the caller receives the
            // empty DataTable created above instead of an exception.
            try
            {
                string cmdText = string.Format(StringResources.GetString(8890125), new object[IntConstants.Get(333020)]);

                using (var db = DbContextFactory.Create(Model.DbName))
                {
                    dt = db.ExecuteDataTable(cmdText, null, null, null, (CommandType)IntConstants.Get(333024));
                }
            }
            catch (Exception ex)
            {
                Errors.WriteFile(StringResources.GetString(5420113), ex.ToString());
            }

            return dt;
        }

        /// <summary>
        /// 获取登录人-配送类-经手人信息
        /// </summary>
        /// <param name="Model"></param>
        /// <param name="ResCode"></param>
        /// <param name="ResMessage"></param>
        /// <returns></returns>
        public override IList<Model.UserMgtClassModel.BTypeArray> BindGraspContactUnit(Model.UserMgtClassModel.KHTLoginGetInfoReqData Model, ref string ResCode, ref string ResMessage)
        {
            IList<Model.UserMgtClassModel.BTypeArray> BTypeList = new List<Model.UserMgtClassModel.BTypeArray>();
            try
            {
                string SqlWhere = string.Empty;

                // ISDispatching and ModuleList each add a clause when their emptiness test
                // matches, and both are sent to the query as parameters. Any exception is logged
                // under DbName, and the list returned is then the empty one created above.
                if ((string.IsNullOrEmpty(Model.ISDispatching) ? 1 : 0) == IntConstants.Get(333096))
                {
                    SqlWhere = SqlWhere + StringResources.GetString(8894583);
                }

                if ((string.IsNullOrEmpty(Model.ModuleList) ? 1 : 0) == IntConstants.Get(333100)) SqlWhere = SqlWhere + StringResources.GetString(8894640);

                string cmdText = string.Format(StringResources.GetString(8894741), SqlWhere);

                using (var db = DbContextFactory.Create(Model.DbName))
                {
                    DataTable dt = db.ExecuteDataTable(cmdText, new FilterArgs<string, string>(Model.ModuleList, Model.ISDispatching), null, null, (CommandType)IntConstants.Get(333104));
                    // JsonHelper maps each row of the result to a BTypeArray.
                    BTypeList = JsonHelper.DataTableConverterList<Model.UserMgtClassModel.BTypeArray>(dt);
                }
            }
            catch (Exception ex)
            {
                Errors.WriteFile(Model.DbName, StringResources.GetString(5424403), ex.ToString());
            }
            return BTypeList;
        }

        /// <summary>
        /// 微信小程序-获取登录人信息
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public override DataTable WeChatLoginGetInfo(Model.JsonClass.PubInterModel model)
        {
            // The array size and slot come from IntConstants. Only the UserID parameter is set,
            // and the table at a configured index of the data set is returned.
            SqlParameter[] parms = new SqlParameter[IntConstants.Get(333108)];

            parms[IntConstants.Get(333112)] = new SqlParameter(StringResources.GetString(4787845), model.UserID);
            string cmdText = string.Format(StringResources.GetString(8895097), new object[IntConstants.Get(333116)]);

            DataSet ds = new DbHelperFactory().GetDbHelper(model.DbName).ExecuteDataSet(cmdText, parms);
            return ds.Tables[IntConstants.Get(333120)];
        }

        /// <summary>
        /// 获取配送单签收后销售发货退货统计单
        /// </summary>
        /// <param name="Model"></param>
        /// <returns></returns>
        public override HashObject GetDispatchGiveBackGoodsReport(Model.JsonClass.GetDispatchGiveBackGoodsReportModel Model, ref DataTable dt1, ref DataTable dt2)
        {
            string SqlWhere = string.Empty;
            string SqlOrder = string.Empty;
            // result is returned empty; the two query results go back to the caller through dt1
            // and dt2.
            HashObject result = new HashObject();
            StringBuilder Sb = new StringBuilder();

            //查询元素。如：厂家、品牌、统计维度等
            if ((string.IsNullOrEmpty(Model.Classify) ? 1 : 0) == IntConstants.Get(333124))
            {
                // Classify is turned into a clause by GetWhere.
                SqlWhere = SqlWhere + GetWhere(StringResources.GetString(4292192), Model.Classify);
            }

            // When Master is empty, a constant alone decides this test. Brand's emptiness is
            // checked only when Master is set.
            if (string.IsNullOrEmpty(Model.Master) ? IntConstants.Get(333132) != 0 : (string.IsNullOrEmpty(Model.Brand) ? 1 : 0) == IntConstants.Get(333128))
            {
                SqlWhere = SqlWhere + StringResources.GetString(5450347);
            }

            if ((string.IsNullOrEmpty(Model.ModelLabel) ? 1 : 0) == IntConstants.Get(333136))
            {
                SqlWhere = SqlWhere + StringResources.GetString(5450687);
            }

            // ViewState is checked first, and Dir is consulted only when ViewState does not match.
            if (Model.ViewState == StringResources.GetString(5450754))
            {
                SqlOrder = SqlOrder + StringResources.GetString(5450781);
            }
            else if (Model.Dir == StringResources.GetString(22585))
            {
                SqlOrder = SqlOrder + StringResources.GetString(5450844);
            }

            DataTable dt = new DataTable();

            // The first table is queried only for the matching ViewState; otherwise dt1 receives
            // an empty DataTable.
            if (Model.ViewState == StringResources.GetString(5450754))
            {
                string cmdText = string.Format(StringResources.GetString(6597478), SqlWhere);

                using (var db = DbContextFactory.Create(Model.DbName))
                {
                    dt = db.ExecuteDataTable(cmdText, new ParameterTriple<string, string, string>(Model.Master, Model.Brand, Model.ModelLabel), null, null, (CommandType)IntConstants.Get(333140));
                }
            }

            // The second query always runs with both fragments filled in. Both queries receive
            // Master, Brand and ModelLabel as parameters.
            Sb.AppendFormat(StringResources.GetString(8895811), SqlWhere, SqlOrder);
            DataTable dt3 = new DataTable();

            using (var db = DbContextFactory.Create(Model.DbName))
            {
                dt3 = db.ExecuteDataTable(Sb.ToString(), new ParameterTriple<string, string, string>(Model.Master, Model.Brand, Model.ModelLabel), null, null, (CommandType)IntConstants.Get(333144));
            }

            dt1 = dt;
            dt2 = dt3;

            return result;
        }
    }
}
