/*
 * Implements one edition's data access for store and department lookups, store sync, store
 * purchase info and lat/long and car-load queries. Each method opens its own DbContext from
 * FormatDbName(connectionString, DBName) and disposes it before returning. SQL text comes from
 * WayBillCenter fragments, joined with string.Format, and values go in through an anonymous
 * parameter object. The paged lists run a count query and then a page query over the same filter,
 * so the ref total matches the rows that can be paged.
 */
using Dapper;
using static Model.Web_Query;
using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// IITOP项目中98.3系统
    /// </summary>
    internal partial class ElvaRex_3 : BaseWEBEditionName
    {
        /// <summary>
        /// 获取类型页下拉选择项集合(客户端授权以及相应类型)
        /// </summary>
        /// <param name="data"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public DataTable GetEtypeSelectList_Right(GetRightInfoSelectListModel data, ref int Total, string DBName)
        {
            // Collects the filter fragments that are put into both the count and the page
            // templates.
            string strWhere = "";

            // Exactly one of these two fragments is always added, depending on whether PlatFormID
            // holds any non-blank text.
            if (string.IsNullOrWhiteSpace(data.PlatFormID) == false)
            {
                strWhere += WebDBGG.Base.SQLMapper.WayBillCenter.RightStoreSelectList317859;

            }
            else
            {
                strWhere += WebDBGG.Base.SQLMapper.WayBillCenter.RightStoreSelectList317860;
            }

            // The context lives only for this call, including the early return from the check
            // below.
            using (DbContext DB = new(FormatDbName(connectionString, DBName)))
            {
                // One parameter object serves the check, the count and the page queries. A blank
                // SalesPlatForm falls back to the default constant. PlatFormID is always wrapped
                // in the wildcard constant on both sides, so a null PlatFormID yields just the two
                // wildcards.
                object parameter = new
                {
                    SalesPlatForm = !string.IsNullOrWhiteSpace(data.SalesPlatForm) ? data.SalesPlatForm : WebDBGG.Base.SQLMapper.WayBillCenter.DefaultSalesPlatForm727910,
                    PlatFormID = WebDBGG.Base.SQLMapper.WayBillCenter.Wildcard139251 + data.PlatFormID + WebDBGG.Base.SQLMapper.WayBillCenter.Wildcard139251,
                    Category = data.Category
                };

                // With IsCheck set, the check query runs first, against the DBName_1_8 target
                // rather than the 98.3 one.
                if (data.IsCheck)
                {
                    #region 1.8系统check

                    string checkCheck = FormatSql((WebDBGG.Base.SQLMapper.WayBillCenter.CheckWebInfoRight317861));

                    // A positive check count ends the method with a DataTable that has no columns.
                    // Total is not assigned on this path, so it keeps the caller's value.
                    if (DB.ExecuteSingle<int>((int)Convert_98_3_1_8.DBName_1_8, checkCheck, parameter, null, null, CommandType.Text) > 0)
                    {
                        return new DataTable();
                    }

                    #endregion 1.8系统check


                    // This extra condition is added only after the check has passed, so it narrows
                    // both the count and the page.
                    strWhere += WebDBGG.Base.SQLMapper.WayBillCenter.RightStoreSelectList317862;
                }


                // Because strWhere is already complete here, the count uses the same conditions as
                // the page query below.
                string cmdstr = string.Format(WebDBGG.Base.SQLMapper.WayBillCenter.RightStoreSelectList317863, strWhere);

                Total = DB.ExecuteSingle<int>((int)Convert_98_3.DBName, cmdstr, parameter, null, null, CommandType.Text);

                // PageSize and the offset go into the SQL text, not into parameters. For example,
                // PageIndex 3 with PageSize 20 gives offset 40, which skips the first 40 rows.
                string cm = string.Format(WebDBGG.Base.SQLMapper.WayBillCenter.RightStoreSelectList317864, strWhere, data.PageSize, (data.PageIndex - 1) * data.PageSize);


                // Unlike ExecuteSingle, this call takes no target index, and its result is cast to
                // DataTable.
                return (DataTable)DB.ExecuteReader(cm, parameter, null, null, CommandType.Text);
            }
        }

        /// <summary>
        /// 获取部门页下拉选择项集合(客户端授权以及服务站)
        /// </summary>
        /// <param name="data"></param>
        /// <param name="DBName"></param>
        public DataTable GetDepartmentSelectList_Right(GetRightInfoSelectListModel data, ref int Total, string DBName)
        {
            // Follows the same flow as GetEtypeSelectList_Right but uses its own fragments.
            string strWhere = "";

            if (string.IsNullOrWhiteSpace(data.PlatFormID) == false)
            {
                strWhere += WebDBGG.Base.SQLMapper.WayBillCenter.RightStoreSelectList317865;
            }
            else
            {
                strWhere += WebDBGG.Base.SQLMapper.WayBillCenter.RightStoreSelectList317866;
            }

            using (DbContext DB = new(FormatDbName(connectionString, DBName)))
            {
                object parameter = new
                {
                    SalesPlatForm = !string.IsNullOrWhiteSpace(data.SalesPlatForm) ? data.SalesPlatForm : WebDBGG.Base.SQLMapper.WayBillCenter.DefaultSalesPlatForm727910,
                    PlatFormID = WebDBGG.Base.SQLMapper.WayBillCenter.Wildcard139251 + data.PlatFormID + WebDBGG.Base.SQLMapper.WayBillCenter.Wildcard139251,
                    Category = data.Category
                };

                // Uses the same check query as the type list, so one positive check empties both
                // lists.
                if (data.IsCheck)
                {
                    #region 1.8系统check

                    string checkCheck = FormatSql((WebDBGG.Base.SQLMapper.WayBillCenter.CheckWebInfoRight317861));

                    if (DB.ExecuteSingle<int>((int)Convert_98_3_1_8.DBName_1_8, checkCheck, parameter, null, null, CommandType.Text) > 0)
                    {
                        return new DataTable();
                    }

                    #endregion 1.8系统check


                    strWhere += WebDBGG.Base.SQLMapper.WayBillCenter.RightStoreSelectList317867;
                }


                string cmdstr = string.Format(WebDBGG.Base.SQLMapper.WayBillCenter.RightStoreSelectList317868, strWhere);

                // The count runs with the complete filter before the page query.
                Total = DB.ExecuteSingle<int>((int)Convert_98_3.DBName, cmdstr, parameter, null, null, CommandType.Text);

                // The offset is worked out as in the type list: (PageIndex - 1) * PageSize.
                string cm = string.Format(WebDBGG.Base.SQLMapper.WayBillCenter.RightStoreSelectList317869, strWhere, data.PageSize, (data.PageIndex - 1) * data.PageSize);


                return (DataTable)DB.ExecuteReader(cm, parameter, null, null, CommandType.Text);
            }
        }

        /// <summary>
        /// 与门店库进行差异比对，并补充最新门店(主要是取的云物流数据参照1.8系统 有新门店及时更新)
        /// </summary>
        /// <returns></returns>
        public override void DiffKtypeInfo(string KtypeID, string DBName)
        {
            using (DbContext DB = new(FormatDbName(connectionString, DBName)))
            {
                // Runs one formatted statement with no parameters and does not use the
                // affected-row count.
                string SqlStr = FormatSql(WebDBGG.Base.SQLMapper.WayBillCenter.DiffKtypeInfo317870);

                DB.Execute(SqlStr);
            }
        }

        /// <summary>
        /// 根据当前用户权限获取门店列表
        /// </summary>
        /// <returns></returns>
        public override DataTable GetKtypeInfoList(GetKtypeInfoListModel data, ref int total, string DBName)
        {
            string strWhere = "";

            // The name and code filters are independent, so either, both or neither may be added.
            if (string.IsNullOrWhiteSpace(data.KTypeName) == false)
            {
                strWhere += WebDBGG.Base.SQLMapper.WayBillCenter.GetKtypeInfoList317882;
            }

            if (string.IsNullOrWhiteSpace(data.KTypeCode) == false)
            {
                strWhere += WebDBGG.Base.SQLMapper.WayBillCenter.GetKtypeInfoList317883;
            }

            // KTypeName is wrapped in wildcards, but KTypeCode is passed as given. This object is
            // built before the context is opened.
            object parameter = new
            {
                KTypeName = WebDBGG.Base.SQLMapper.WayBillCenter.Wildcard139251 + data.KTypeName + WebDBGG.Base.SQLMapper.WayBillCenter.Wildcard139251,
                KTypeCode = data.KTypeCode
            };


            using (DbContext DB = new(FormatDbName(connectionString, DBName)))
            {
                string cmdstr = string.Format(WebDBGG.Base.SQLMapper.WayBillCenter.GetKtypeInfoList317884, strWhere);


                // The count uses the same strWhere and parameters as the page query.
                total = DB.ExecuteSingle<int>((int)Convert_98_3.DBName, cmdstr, parameter);


                // Passes a row range, not an offset, with strWhere as the third format argument.
                // For example, pageIndex 2 with PageSize 10 gives start 11 and end 20.
                return (DataTable)DB.ExecuteReader(string.Format(WebDBGG.Base.SQLMapper.WayBillCenter.GetKtypeInfoList317885, (data.pageIndex - 1) * data.PageSize + 1, (data.pageIndex) * data.PageSize, strWhere), parameter);
            }
        }

        /// <summary>
        /// 门店采购信息推送
        /// </summary>
        /// <param name="data"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool SetBelrator_StockExtendInfo(SetBelrator_StockExtendInfoModel data, string DBName)
        {
            using (DbContext _db = new(FormatDbName(connectionString, DBName)))
            {
                string PlatFormID = data.PlatFormID;

                string FactoryId = data.FactoryId;
                string FactoryName = data.FactoryName;

                // The timestamp is the server's local time, sent as a string in the DateFormat
                // constant's pattern rather than as a DateTime.
                var Modifies = DateTime.Now;

                object Parameter = new { PlatFormID = PlatFormID, FactoryId = FactoryId, FactoryName = FactoryName, Modifies = Modifies.ToString(WebDBGG.Base.SQLMapper.WayBillCenter.DateFormat64649) };


                string cmdText = FormatSql(WebDBGG.Base.SQLMapper.WayBillCenter.SetBelrator_StockExtendInfo317886);

                // Returns true only when at least one row was affected.
                return _db.Execute(cmdText, Parameter) > 0;
            }
        }

        /// <summary>
        /// 获取门店库门店经纬度
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetLatitudeAndLongitude(string KtypeID, string DBName)
        {
            using (DbContext _db = new(FormatDbName(connectionString, DBName)))
            {
                string strWhere = "";

                // This FormatSql overload builds the condition from KtypeID before it goes into
                // the outer template.
                strWhere += FormatSql(true, WebDBGG.Base.SQLMapper.WayBillCenter.GetLatitudeAndLongitude317887, KtypeID);

                string cmdText = string.Format(WebDBGG.Base.SQLMapper.WayBillCenter.GetLatitudeAndLongitude317888, strWhere);

                return (DataTable)_db.ExecuteReader(cmdText);
            }
        }
        /// <summary>
        /// 获取无经纬度的预约单列表(整网)
        /// </summary>
        /// <param name="data"></param>
        /// <param name="Total"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetNoLngLatBillList(GetNoLngLatBillListModel data, ref int Total, string DBName) => throw new DBUtilityException();


        /// <summary>
        /// 车辆装车使用GetCarLoadBillIndexSortInfo
        /// </summary>
        /// <param name="BillID"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetCarLoadBillIndexSortInfo(string BillID, string DBName)
        {
            string cmdstr = string.Empty;

            using (DbContext DB = new(FormatDbName(connectionString, DBName)))
            {
                // Single quotes in BillID are doubled before it is placed in the SQL text. A null
                // BillID formats as an empty placeholder.
                cmdstr = string.Format(WebDBGG.Base.SQLMapper.WayBillCenter.GetCarLoadBillIndexSortInfo317889, BillID?.Replace("'", "''"));

                return (DataTable)DB.ExecuteReader(cmdstr);
            }
        }


        /// <summary>
        /// 根据关键字简称/名称获取门店
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetKtypeSelect(string STypeID, string DBName)
        {
            // The empty table is replaced by the query result, and the result is returned after
            // the context has been disposed.
            DataTable table = new();

            using (DbContext DB = new(FormatDbName(connectionString, DBName)))
            {
                string cmdstr = FormatSql(WebDBGG.Base.SQLMapper.WayBillCenter.GetKtypeSelect317890);

                table = (DataTable)DB.ExecuteReader(cmdstr);

            }

            return table;
        }

    }
}
