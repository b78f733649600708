/*
 * Serves product barcodes, brand lists, customer binding, user login data and dispatch
 * percentages. Each method loads SQL text through LoadVersion.ConfigLoad and runs it against the
 * merchant's database. Optional conditions are spliced into the text as fixed fragments, while the
 * user-supplied values travel as named parameters in anonymous objects passed to CommonSqlPara.
 * The barcode list runs one query for the list and then one per returned row, storing each row's
 * detail table in an extra column. The brand and binding lookups log exceptions through
 * SysHelper.WriteCatch and return their empty default instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Model;
using Model.JsonClass;
using Model.UserMgtClassModel;
using Newtonsoft.Json;

namespace DBUtility.PhoneInterface
{
    public partial class ElvaRex_3 : BasePhoneInterface
    {

        /// <summary>
        /// 获取商品条码列表
        /// </summary>
        /// <param name="Model">查询条件</param>
        /// <param name="ResCode">返回code</param>
        /// <param name="ResMessage">返回msg</param>
        /// <returns></returns>

        public override DataTable KHTGetPTypeBarCodeList(KHTGetPTypeBarCodeList Model, ref string ResCode, ref string ResMessage)
        {
            string strSql = "";
            DataTable dt = new DataTable();

            // The MerchantType fragment is added only when MerchantType is set, and the value
            // itself is bound as a parameter below rather than spliced in.
            if (!string.IsNullOrEmpty(Model.MerchantType))
            {
                strSql += LoadVersion.ConfigLoad("It_98_Sql_551");
            }


            // StrWhere fills {0} directly in the SQL text and is also passed as a parameter, so it
            // reaches the query both ways.
            string sql = string.Format(LoadVersion.ConfigLoad("Top_98_Sql_116"), Model.StrWhere, strSql);

            using (DbContext db = ClassLibraryMD.ClassMd.InitClass(new DbContext(), Model.MerchantId))
            {
                var dictionary = new { Model.StrWhere, Model.MerchantType };

                dt = CommonSqlPara.ExecuteDataTable(db, sql, dictionary, null, null);
            }


            if (dt.Rows.Count > 0)
            {

                // The column is added once and seeded with an empty table in row 0 only; other
                // rows keep DBNull unless their detail query returns rows.
                if (!dt.Columns.Contains("DrugDataComparison_031"))
                {
                    dt.Columns.Add("DrugDataComparison_031", typeof(DataTable));
                    dt.Rows[0]["DrugDataComparison_031"] = new DataTable();
                }

                // Each row opens its own DbContext and runs the detail query with its Pid, so a
                // list of 3 rows costs 4 queries in all. A row whose detail query is empty keeps
                // its previous value.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataTable dr = new DataTable();
                    sql = string.Format(LoadVersion.ConfigLoad("Top_98_Sql_117"));

                    using (DbContext db = ClassLibraryMD.ClassMd.InitClass(new DbContext(), Model.MerchantId))
                    {
                        var dictionary = new { Model.StrWhere, Pid = dt.Rows[i]["Pid"].ToString() };

                        dr = CommonSqlPara.ExecuteDataTable(db, sql, dictionary, null, null);
                    }
                    if (dr.Rows.Count > 0)
                    {
                        dt.Rows[i]["DrugDataComparison_031"] = dr;
                    }
                }

            }
            return dt;
        }





        /// <summary>
        /// 查询经销企业品牌分类列表
        /// </summary>
        /// <param name="Model">查询条件</param>
        /// <param name="ResCode">返回Code</param>
        /// <param name="ResMessage">返回提示</param>
        /// <returns></returns>
        public override DataTable KHTGetBrandInfoList(KHTGetBrandOrLableInfoListModel Model, ref string ResCode, ref string ResMessage)
        {
            DataTable dt = new DataTable();
            try
            {
                string sql = string.Format(LoadVersion.ConfigLoad("Top98Sql_59"));
                using (DbContext db = ClassLibraryMD.ClassMd.InitClass(new DbContext(), Model.MerchantId))
                {
                    // This query takes no parameters; only the merchant's database varies.
                    dt = CommonSqlPara.ExecuteDataTable(db, sql, null, null);
                }
            }
            catch (Exception ex)
            {
                // After a failure the empty table created above is returned, so a caller sees the
                // same result as an empty brand list.
                SysHelper.WriteCatch(LoadVersion.ConfigLoad(29856), ex.ToString());
            }
            return dt;
        }




        /// <summary>
        /// 绑定客户方客户与我方联系人关系
        /// </summary>
        /// <param name="Model">查询条件</param>
        /// <param name="ResCode">返回Code</param>
        /// <param name="ResMessage">返回提示</param>
        /// <returns></returns>
        public override IList<BTypeArray> BindGraspContactUnit(KHTLoginGetInfoReqData Model, ref string ResCode, ref string ResMessage)
        {
            //返回
            IList<BTypeArray> list = new List<BTypeArray>();
            try
            {
                //如果是有营业执照数据，则添加按照该条件查询。否则，返回该企业下的客户
                string strWhere = string.Empty;
                // Each fragment is added only when DtypeHelper.IsToString gives a non-empty
                // string, and with neither value set strWhere stays empty. Both values are always
                // bound as parameters.
                if (DtypeHelper.IsToString(Model.BLicence) != string.Empty)
                {
                    strWhere += LoadVersion.ConfigLoad("Top98Sql_92");
                }
                if (DtypeHelper.IsToString(Model.BusinessName) != string.Empty) strWhere += LoadVersion.ConfigLoad("Top98Sql_94");

                string sql = string.Format(LoadVersion.ConfigLoad("Top_98_Sql_119"), strWhere);
                using (DbContext db = ClassLibraryMD.ClassMd.InitClass(new DbContext(), Model.MerchantId))
                {
                    var dictionary = new { Model.BusinessName, Model.BLicence };
                    DataTable dt = CommonSqlPara.ExecuteDataTable(db, sql, dictionary, null, null);

                    // Rows are mapped to BTypeArray. If anything above throws, the empty list
                    // created at the start is returned after logging.
                    list = JsonHelper.DataTableConverterList<BTypeArray>(dt);
                }
            }
            catch (Exception ex)
            {
                SysHelper.WriteCatch(DtypeHelper.IsToString(Model), LoadVersion.ConfigLoad(28864), ex.ToString());
            }
            return list;
        }




        /// <summary>
        /// 用户登录
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public override DataTable WeChatLoginGetInfo(PubInterModel model)
        {
            SqlParameter[] sp = new SqlParameter[1];
            // The user id travels as a SqlParameter rather than being spliced into the text.
            sp[0] = new SqlParameter(LoadVersion.ConfigLoad(18864), model.UserId);

            string sql = string.Format(LoadVersion.ConfigLoad(6872));
            // Only the first table of the returned data set is used.
            return ClassLibraryMD.ClassMd.InitClass(new BasePubOperate(), model.MerchantId).BasePubToDataSet(sql, sp).Tables[0];
        }

        /// <summary>
        /// 根据员工查询待配送派货百分比
        /// </summary>
        /// <param name="model">参数列表</param>
        /// <returns></returns>
        public override DataTable[] GetDispatchPercentageByEmployee(GetDispatchPercentageByEmployee model)
        {
            string strWhere = string.Empty;
            // WhereOrderType and Join both start from the same config entry, and DIsOk for this
            // merchant and user swaps WhereOrderType for another entry.
            string WhereOrderType = LoadVersion.ConfigLoad("It_98_Sql_552");
            string Project = string.Empty;
            string transportId = string.Empty;
            string Join = string.Format(LoadVersion.ConfigLoad("It_98_Sql_552"));
            if (DIsOk(model.MerchantId, model.UserId))
            {
                WhereOrderType = string.Format(LoadVersion.ConfigLoad("It_98_Sql_553"));
            }
            // The order filter and its extra projection are added only when both BackOrderType and
            // OrderNo are set.
            if (!string.IsNullOrEmpty(model.BackOrderType) && !string.IsNullOrEmpty(model.OrderNo))
            {
                strWhere += string.Format(LoadVersion.ConfigLoad("It_98_Sql_554"));
                Project += string.Format(LoadVersion.ConfigLoad("It_98_Sql_555"));
            }
            if (!string.IsNullOrEmpty(model.WhichMerchant))
            {
                strWhere += string.Format(LoadVersion.ConfigLoad("It_98_Sql_556"));
            }
            if (!string.IsNullOrEmpty(model.LogisticsId))
            {

                // LogisticsId "22585" adds no transport filter. "22588", "114708" and "114722" map
                // to "28622", "22585" and "22588", and any other value passes through unchanged,
                // so "114708" binds transportId "22585".
                if (model.LogisticsId != "22585")
                {
                    if (model.LogisticsId == "22588")
                    {
                        transportId = "28622";
                    }
                    else if (model.LogisticsId == "114708")
                    {
                        transportId = "22585";
                    }
                    else if (model.LogisticsId == "114722")
                    {
                        transportId = "22588";
                    }
                    else
                    {
                        transportId = model.LogisticsId;
                    }
                    strWhere += string.Format(LoadVersion.ConfigLoad("It_98_Sql_557"));
                }
            }

            DataTable[] arr = new DataTable[] { };
            string sql = LoadVersion.ConfigLoad("Top98_Sql_337");
           using (DbContext db = ClassLibraryMD.ClassMd.InitClass(new DbContext(), model.MerchantId))
            {
                // The placeholders take, in order, WhereOrderType, strWhere, DistributionMode
                // spliced directly, Join and Project.
                sql = String.Format(sql, WhereOrderType, strWhere, model.DistributionMode, Join, Project);

                // Start counts pages from 1: Start 2 with PageSize 10 gives pageEndIndex 11 and
                // pageStartIndex 20, the first and last row numbers of that page.
                int pageEndIndex = (model.Start - 1) * model.PageSize + 1;
                int pageStartIndex = model.Start * model.PageSize;

                // Each result set of the query becomes one table in the returned array.
                arr = CommonSqlPara.ExecuteDataTables(db, sql, new
                {
                    model.UserId,
                    model.BackOrderType, model.OrderNo, model.WhichMerchant, transportId, PageEndIndex = pageEndIndex, PageStartIndex = pageStartIndex
                });
            }
            return arr;
        }
    }
}
