/*
 * Serves phone-interface requests for bill lists, dispatch bills and summary reports. Each public
 * method resolves a BasePhoneInterface from the request's Guid with GetPhoneInterfaceClass. Many
 * methods rewrite model fields in place before passing the model to a BusinessReportAccess
 * instance, so the data layer reads the rewritten values rather than what the client sent. The
 * returned DataTable is usually paged or reshaped with the CutTheDataTable overloads and then
 * wrapped by GetNoticeModel and GetErrorCodeModel into a HashObject. Some methods return a raw
 * DataTable or bool instead, and several have no try block, so their exceptions reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Model.JsonClass;
using DBUtility.PhoneInterface;
using RALMEVEL.HashObject;

namespace BLL.Interface
{
    /// <summary>
    /// 内容摘要：手机接口单据、配载单及报表查询
    /// </summary>
    public partial class GetBusinessInReport : BaseInterfaceBLL
    {
        /// <summary>
        /// Data-access object used by nearly every method here; being readonly, the one instance
        /// serves every call made on this object.
        /// </summary>
        private readonly BusinessReportAccess business = new BusinessReportAccess();
        /// <summary>
        /// A second, separate BusinessReportAccess instance; only GetDispatchBillCourse uses it,
        /// the other methods all go through business.
        /// </summary>
        private readonly BusinessReportAccess businessStatisticsRoad = new BusinessReportAccess();
        /// <summary>
        /// 构造方法
        /// </summary>
        public GetBusinessInReport()
            : base()
        {
        }        

        /// <summary>
        /// 根据流水号获取单据列表
        /// </summary>
        /// <param name="Model">Json实体类</param>
        /// <returns>HashObject公共类</returns>
        public HashObject GetBillListByQCode(GetBillListByQCodeModel Model)
        {
            // Any exception from resolving the interface, running the query or trimming the table
            // lands in the catch, which returns a failure notice with no data instead of
            // rethrowing.
            try
            {
                BasePhoneInterface bp = GetPhoneInterfaceClass(Model.Guid);
                DataTable dtResult = createNewDataTable();
                dtResult = business.GetBillListByQCode(bp, Model);
                // The query result goes through CutTheDataTable with GetPublicCommand() and the
                // inherited apRetRows value, whereas the other methods pass an ErrorCode constant
                // as that argument.
                dtResult = CutTheDataTable(GetPublicCommand(), dtResult, apRetRows);
                // This method and GetDispatchCarInfo report with the
                // ErrorCode.IntSuccess/IntErrorCode pair, while the report methods use
                // StrReturnSuccess/StrReturnFailed.
                return GetNoticeModel(
                    GetErrorCodeModel(), ErrorCode.IntSuccess, "", "", dtResult);
            }
            catch (Exception)
            {
                return GetNoticeModel(
                    GetErrorCodeModel(), ErrorCode.IntErrorCode, ErrorCode.GetBillListByQCodeFailed, ErrorCode.IntHandleFailed, "");
            }
        }

        

        /// <summary>
        /// 按单据种类报表
        /// </summary>
        /// <param name="model">Json实体类</param>
        /// <returns>HashObject公共类</returns>
        public HashObject GetBillReportOfBillList(GetBillReportOfBillListObject model)
        {
            // Normalises the validator, bill-type and branch filters on the model, queries, then
            // pages and trims the result; every step is inside the try, so any failure yields
            // GetBillReportOfBillListFailed.
            try
            {
                BasePhoneInterface bp = GetPhoneInterfaceClass(model.Guid);
                DataTable dtResult = createNewDataTable();
                //验证字段为空时取全部
                if (string.IsNullOrEmpty(model.ValidatorID))
                {
                    // An empty or null ValidatorID becomes ErrorCode.ValidatorAll, so the data
                    // layer never receives an empty validator filter.
                    model.ValidatorID = ErrorCode.ValidatorAll;
                }
                else
                {
                    // Only the exact, case-sensitive text "true" becomes ValidatorOwn; any other
                    // non-empty value, "True" included, passes through unchanged.
                    model.ValidatorID = (Convert.ToString(model.ValidatorID) == "true" ? ErrorCode.ValidatorOwn : model.ValidatorID);
                }
                //单据类别
                model.BillTypeID = (model.IsAllBillType == ErrorCode.StrReturnFailed ? ErrorCode.BillTypeAll : "");
                //网点ID赋值
                if (!string.IsNullOrEmpty(model.CurrentBranchID))
                {
                    // Single quotes inside CurrentBranchID are doubled first, then each
                    // ErrorCode.Comma is replaced by QuoteComma and the result is wrapped in
                    // SingleQuote. When CurrentBranchID is empty, CurrentBranchIDList keeps
                    // whatever the model already held.
                    model.CurrentBranchIDList = ErrorCode.SingleQuote + model.CurrentBranchID.Replace("'", "''").Replace(ErrorCode.Comma, ErrorCode.QuoteComma) + ErrorCode.SingleQuote;
                }
                // Reads the ValidatorID, BillTypeID and CurrentBranchIDList values set just above,
                // so those assignments must stay before this call.
                dtResult = business.GetBillReportOfBillList(bp, model);
                //分页数据获取
                dtResult = CutTheDataTable(dtResult, Convert.ToInt32(model.IntPageIndex) - ErrorCode.NumOne);
                // The page is cut from the full result first, and only that page is then shaped
                // with GetPublicCommand and ApRetBillListRows.
                dtResult = CutTheDataTable(GetPublicCommand(), dtResult, ErrorCode.ApRetBillListRows);
                return GetNoticeModel(
                    GetErrorCodeModel(), ErrorCode.StrReturnSuccess, "", "", dtResult);
            }
            catch (Exception)
            {
                return GetNoticeModel(
                    GetErrorCodeModel(), ErrorCode.StrReturnFailed, ErrorCode.GetBillReportOfBillListFailed, ErrorCode.IntHandleFailed, "");
            }
        }

        /// <summary>
        /// 按单据报表
        /// </summary>
        /// <param name="model">Json实体类</param>
        /// <returns>HashObject公共类</returns>
        public HashObject GetBillReportOfBillBody(GetBillReportOfBillBodyObject model)
        {
            // Queries the bill body with no field rewriting and no paging; only the column/row
            // shaping through CutTheDataTable is applied.
            try
            {
                BasePhoneInterface bp = GetPhoneInterfaceClass(model.Guid);
                DataTable dtResult = createNewDataTable();
                dtResult = business.GetBillReportOfBillBody(bp, model);
                dtResult = CutTheDataTable(GetPublicCommand(), dtResult, ErrorCode.ApRetBillBodyRows);
                return GetNoticeModel(
                    GetErrorCodeModel(), ErrorCode.StrReturnSuccess, "", "", dtResult);
            }
            catch (Exception ex)
            {
                // Unlike the neighbouring catches, the exception's Message is appended to
                // IntDataTransitionError, so the cause text reaches the caller in the notice.
                return GetNoticeModel(
                    GetErrorCodeModel(), ErrorCode.StrReturnFailed, ErrorCode.GetBillReportOfBillBodyFailed, ErrorCode.IntDataTransitionError + ex.Message, "");
            }
        }

        /// <summary>
        /// 获取配载单列表
        /// </summary>
        /// <param name="model">Json实体类</param>
        /// <returns>HashObject公共类</returns>
        public HashObject GetDispatchBillList(GetDispatchBillListModel model)
        {
            // There is no try block: failures while resolving the interface, querying or paging
            // propagate to the caller instead of becoming a failure notice.
            BasePhoneInterface bp = GetPhoneInterfaceClass(model.Guid);            
            Dictionary<string, object> dic = new Dictionary<string, object>();
            DataTable dtResult = createNewDataTable();
            //验证字段为空时取全部
            if (string.IsNullOrEmpty(model.ValidatorID))
            {
                // Same validator normalisation as GetBillReportOfBillList: empty becomes
                // ValidatorAll, and only the exact text "true" becomes ValidatorOwn.
                model.ValidatorID = ErrorCode.ValidatorAll;
            }
            else
            {
                model.ValidatorID = (model.ValidatorID == "true" ? ErrorCode.ValidatorOwn : model.ValidatorID);
            }
            // BillTypeID becomes BillTypeAll only when IsAllBillType equals StrReturnFailed; in
            // every other case it is cleared to an empty string.
            model.BillTypeID = (model.IsAllBillType == ErrorCode.StrReturnFailed ? ErrorCode.BillTypeAll : "");
            // This check runs after the ValidatorID and BillTypeID rewrites, so those model fields
            // are already changed even when the method returns the IntParaNull failure.
            if (string.IsNullOrEmpty(model.DispatchBillId))
            {
                return GetNoticeModel(GetErrorCodeModel(), ErrorCode.StrReturnFailed, ErrorCode.IntParaNull, ErrorCode.IntParaNull, "");
            }
            // CarList has its single quotes doubled and ApRetSplitChar separators swapped for
            // ApRetSqlSplitChar, and the result is stored in GirdList for the query. A null
            // CarList throws here, and with no try block the exception reaches the caller.
            model.GirdList = model.CarList.Replace("'", "''").Replace(ErrorCode.ApRetSplitChar, ErrorCode.ApRetSqlSplitChar);
            #region 分页数据获取
            // The data layer receives the model with the rewritten ValidatorID, BillTypeID and
            // GirdList; paging and trimming then follow the same two-step order as the bill-list
            // report.
            dtResult = business.GetDispatchBillList(bp, model, dic);
            dtResult = CutTheDataTable(dtResult, Convert.ToInt32(model.IntPageIndex) - ErrorCode.NumOne);
            dtResult = CutTheDataTable(GetPublicCommand(), dtResult, ErrorCode.ApRetDispatchBillRows);
            return GetNoticeModel(
                         GetErrorCodeModel(), ErrorCode.StrReturnSuccess, "", "", dtResult);
            #endregion
        }

        /// <summary>
        /// 更新配载单明细数据
        /// </summary>
        /// <param name="model">Json实体类</param>
        /// <returns>处理结果</returns>
        public Boolean DistributionUpData(GetDispatchBillListModel model)
        {            
            bool flag = false;
            // Any exception is logged through LogHelper.Error under the request Guid and not
            // rethrown; the method still returns flag.
            try
            {
                // Works in up to two phases on the same model, rewriting DispatchBillId and
                // GirdList between the data calls, so the order of the assignments below matters.
                BasePhoneInterface bp = GetPhoneInterfaceClass(model.Guid);                
                // Keeps the client's raw id text, because the first phase overwrites
                // model.DispatchBillId with the return value of DeleteDispatchBillDetail.
                string un_BillID = model.DispatchBillId;                
                string deleteBillId = string.Empty;
                // The first phase runs only when isSameBatchBillIds returns true for this model:
                // it deletes detail rows with StrReturnSuccess as the state and then removes
                // packages for the ids reported back.
                if (business.isSameBatchBillIds(bp, model))
                {
                    // A DispatchBillId equal to ErrorCode.strOne is handled as a special value and
                    // replaced by EmptyBillIdList instead of being turned into an id list.
                    if (string.Equals(model.DispatchBillId, ErrorCode.strOne))
                    {
                        model.DispatchBillId = ErrorCode.EmptyBillIdList;
                    }
                    else
                    {
                        // Builds the id list by doubling single quotes, replacing each Comma with
                        // QuoteComma and wrapping the text between ApRetBillIdList and DApRetSql2.
                        model.DispatchBillId = ErrorCode.ApRetBillIdList + model.DispatchBillId.Replace("'", "''").Replace(ErrorCode.Comma, ErrorCode.QuoteComma) + ErrorCode.DApRetSql2;
                    }
                    // DeleteDispatchBillDetail returns a new DispatchBillId, which overwrites the
                    // model field, and reports deleted ids through the ref deleteBillId.
                    model.DispatchBillId = business.DeleteDispatchBillDetail(bp, model.DispatchBillType, model.Guid, model.DispatchBillId, ErrorCode.StrReturnSuccess, ErrorCode.ApRetSplitChar, ref deleteBillId);
                    // GirdList has to hold the deleted ids before DeleteAllBillPackage runs,
                    // because that call receives only the model.
                    model.GirdList = deleteBillId;
                    business.DeleteAllBillPackage(bp, model);
                }
                // Restores the raw id text so the second phase builds its list from the client's
                // input and not from the first phase's return value.
                model.DispatchBillId = un_BillID;
                if (string.Equals(model.DispatchBillId, ErrorCode.strOne))
                {
                    model.DispatchBillId = ErrorCode.EmptyBillIdList;
                }
                else
                {
                    model.DispatchBillId = ErrorCode.ApRetBillIdList + model.DispatchBillId.Replace("'", "''").Replace(ErrorCode.Comma, ErrorCode.QuoteComma) + ErrorCode.DApRetSql2;
                }
                #region 删除流水号对应的数据
                // Reset so the second DeleteDispatchBillDetail call does not start with the ids
                // the first phase wrote.
                deleteBillId = string.Empty;
                // Unlike the first phase, this call passes model.State as the state argument.
                model.DispatchBillId = business.DeleteDispatchBillDetail(bp, model.DispatchBillType, model.Guid, model.DispatchBillId, model.State, ErrorCode.ApRetSplitChar, ref deleteBillId);
                model.GirdList = deleteBillId;
                #endregion
            }
            catch (Exception ex)
            {
                LogHelper.Error(model.Guid, ErrorCode.DistributionUpDataLog, ex.ToString());
            }
            return flag;
        }

        /// <summary>
        /// 根据配载单ID获取配载单信息
        /// </summary>
        /// <param name="Model">Json实体类</param>
        /// <returns>HashObject公共类</returns>
        public HashObject GetDispatchCarInfo(GetDispatchCarInfoModel Model)
        {
            // Returns the dispatch information table unchanged, without paging or CutTheDataTable
            // shaping.
            try
            {
                BasePhoneInterface bp = GetPhoneInterfaceClass(Model.Guid);
                DataTable dt = business.GetDispatchCarInfo(bp, Model);
                return GetNoticeModel(
                    GetErrorCodeModel(), ErrorCode.IntSuccess, "", "", dt);
            }
            catch (Exception)
            {
                // Every exception here is reported with IntConnectionFailed as the handling code,
                // whatever its cause.
                return GetNoticeModel(
                    GetErrorCodeModel(), ErrorCode.IntErrorCode, ErrorCode.GetDispatchCarInfoFailed, ErrorCode.IntConnectionFailed, "");
            }

        }

        /// <summary>
        /// 单量统计查询
        /// </summary>
        /// <param name="json">Json实体类</param>
        /// <returns>DataTable</returns>
        public DataTable GetOrderCallListData(OrderCallList json)
        {
            // No try block, so query and conversion errors reach the caller; the bare DataTable is
            // returned rather than a notice.
            BasePhoneInterface bp = GetPhoneInterfaceClass(json.Guid);
            int pageSize = NewPageSize;
            // The row offset is computed here and passed to the query, so paging happens in the
            // data layer rather than by cutting the full result: one-based page index minus
            // NumOne, times NewPageSize.
            int startIndex = (Convert.ToInt32(json.IntPageIndex) - ErrorCode.NumOne) * pageSize;
            DataTable dtResult = business.GetOrderCallListData(bp, json, pageSize, startIndex);
            // The paged rows are shaped with GetPublicCommand and
            // ErrorCode.ApRetRejectionReasonObject before being returned.
            dtResult = CutTheDataTable(GetPublicCommand(), dtResult, ErrorCode.ApRetRejectionReasonObject);
            return dtResult;
        }

        /// <summary>
        /// 获取补填单据列表
        /// </summary>
        /// <param name="mode">Json实体类</param>
        /// <returns>DataTable</returns>
        public DataTable GetCheckFillBillList(GetCheckFillBillListObject mode)
        {

            // Same offset calculation as GetOrderCallListData; the result is returned without any
            // CutTheDataTable shaping.
            BasePhoneInterface bp = GetPhoneInterfaceClass(mode.Guid);
            int pageSize = NewPageSize;
            int startIndex = (Convert.ToInt32(mode.IntPageIndex) - ErrorCode.NumOne) * pageSize;
            DataTable dtResult = business.GetCheckFillBillList(bp, mode, pageSize, startIndex);

            return dtResult;
        }

        /// <summary>
        /// 检查卡件是否下载
        /// </summary>
        /// <param name="mode">Json实体类</param>
        /// <returns>是否已下载</returns>
        public Boolean GetCheckDownLoadState(GetCheckDownLoadStateObject mode)
        {
            // Straight pass-through to the data layer with no try block; the bool comes directly
            // from BusinessReportAccess.GetCheckDownLoadState.
            BasePhoneInterface bp = GetPhoneInterfaceClass(mode.Guid);

            bool flag = business.GetCheckDownLoadState(bp, mode);

            return flag;
        }

        /// <summary>
        /// 按单据类型统计
        /// </summary>
        /// <param name="back">Json实体类</param>
        /// <returns>HashObject公共类</returns>
        public HashObject GetOrderReportOfBType(GetOrderReportOfBTypeObject back)
        {

            // The data call below sits outside the try, so query failures propagate to the caller;
            // only building the response hash is guarded.
            BasePhoneInterface basePhone = GetPhoneInterfaceClass(back.Guid);

            // pageSize and startIndex go to the data layer by ref, so the values used in the query
            // may be changed by that call.
            int pageSize = NewPageSize;
            int startIndex = (Convert.ToInt32(back.IntPageIndex) - ErrorCode.NumOne) * pageSize;

            // These six strings start empty and are filled by the data call through ref; any the
            // call leaves unset are sent back as empty strings.
            String billType = "";//单据种类
            String vipCustomerName = "";//客户名
            String fleetName = "";//车队名
            String driverMan = "";//司机姓名
            String proportionalConnotation = "";//比例content
            String mouseId = "";
            DataTable dtResult = business.GetOrderReportOfBType(
                basePhone, back, ref pageSize, ref startIndex, ref billType, ref vipCustomerName,
                ref fleetName, ref driverMan, ref proportionalConnotation, ref mouseId);

            try
            {
                // The response hash carries the six header values plus the report table under
                // DataHashOrderBillList, which is passed through CutTheDataTable with
                // GetDateTimeCommand.
                HashObject dataHash = GetNewHashObject();
                dataHash.Add(ErrorCode.DataHashorderBillType, billType);
                dataHash.Add(ErrorCode.DataHashCustomerName, vipCustomerName);
                dataHash.Add(ErrorCode.DataHashFleetName, fleetName);
                dataHash.Add(ErrorCode.DataHashCarDriverman, driverMan);
                dataHash.Add(ErrorCode.DataHashCheckFillPortion, proportionalConnotation);
                dataHash.Add(ErrorCode.DataHashMouseId, mouseId);
                dataHash.Add(ErrorCode.DataHashOrderBillList, CutTheDataTable(GetDateTimeCommand(), dtResult));

                return GetNoticeModel(
                    GetErrorCodeModel(), ErrorCode.StrReturnSuccess, "", "", dataHash);
            }
            catch
            {
                // Only a failure while building the hash or shaping the table reaches here; it is
                // reported as IntSysErrCode with IntConnectionFailed.
                return GetNoticeModel(
                    GetErrorCodeModel(), ErrorCode.StrReturnFailed, ErrorCode.IntSysErrCode, ErrorCode.IntConnectionFailed, "");
            }
        }



        /// <summary>
        /// 按产品统计
        /// </summary>
        /// <param name="back">Json实体类</param>
        /// <returns>HashObject公共类</returns>
        public HashObject GetOrderReportOfPType(GetOrderReportOfPTypeObject back)
        {

            // Same flow as GetOrderReportOfBType, calling GetOrderReportOfPType on the data layer;
            // the data call is again outside the try.
            BasePhoneInterface basePhone = GetPhoneInterfaceClass(back.Guid);

            int pageSize = NewPageSize;
            int startIndex = (Convert.ToInt32(back.IntPageIndex) - ErrorCode.NumOne) * pageSize;


            String billType = "";//单据种类
            String vipCustomerName = "";//客户名
            String fleetName = "";//车队名
            String driverMan = "";//司机姓名
            String proportionalConnotation = "";//比例content
            String mouseId = "";

            DataTable dtResult = business.GetOrderReportOfPType(
                basePhone, back, ref pageSize, ref startIndex, ref billType, ref vipCustomerName,
                ref fleetName, ref driverMan, ref proportionalConnotation, ref mouseId);

            try
            {
                HashObject dataHash = GetNewHashObject();
                dataHash.Add(ErrorCode.DataHashorderBillType, billType);
                dataHash.Add(ErrorCode.DataHashCustomerName, vipCustomerName);
                dataHash.Add(ErrorCode.DataHashFleetName, fleetName);
                dataHash.Add(ErrorCode.DataHashCarDriverman, driverMan);
                dataHash.Add(ErrorCode.DataHashCheckFillPortion, proportionalConnotation);
                dataHash.Add(ErrorCode.DataHashMouseId, mouseId);
                dataHash.Add(ErrorCode.DataHashOrderBillList, CutTheDataTable(GetDateTimeCommand(), dtResult));
                return GetNoticeModel(
                    GetErrorCodeModel(), ErrorCode.StrReturnSuccess, "", "", dataHash);
            }
            catch
            {
                return GetNoticeModel(
                    GetErrorCodeModel(), ErrorCode.StrReturnFailed, ErrorCode.IntSysErrCode, ErrorCode.IntConnectionFailed, "");
            }
        }

        /// <summary>
        /// 按城市统计
        /// </summary>
        /// <param name="back">Json实体类</param>
        /// <returns>HashObject公共类</returns>
        public HashObject GetOrderReportOfEType(GetOrderReportOfETypeObject back)
        {

            // Same flow as GetOrderReportOfBType, calling GetOrderReportOfEType on the data layer;
            // the data call is again outside the try.
            BasePhoneInterface basePhone = GetPhoneInterfaceClass(back.Guid);

            int pageSize = NewPageSize;
            int startIndex = (Convert.ToInt32(back.IntPageIndex) - ErrorCode.NumOne) * pageSize;

            String billType = "";//单据种类
            String vipCustomerName = "";//客户名
            String fleetName = "";//车队名
            String driverMan = "";//司机姓名
            String proportionalConnotation = "";//比例content
            String mouseId = "";

            DataTable dtResult = business.GetOrderReportOfEType(
                basePhone, back, ref pageSize, ref startIndex, ref billType, ref vipCustomerName,
                ref fleetName, ref driverMan, ref proportionalConnotation, ref mouseId);

            try
            {
                HashObject dataHash = GetNewHashObject();
                dataHash.Add(ErrorCode.DataHashorderBillType, billType);
                dataHash.Add(ErrorCode.DataHashCustomerName, vipCustomerName);
                dataHash.Add(ErrorCode.DataHashFleetName, fleetName);
                dataHash.Add(ErrorCode.DataHashCarDriverman, driverMan);
                dataHash.Add(ErrorCode.DataHashCheckFillPortion, proportionalConnotation);
                dataHash.Add(ErrorCode.DataHashMouseId, mouseId);
                dataHash.Add(ErrorCode.DataHashOrderBillList, CutTheDataTable(GetDateTimeCommand(), dtResult));
                return GetNoticeModel(
                    GetErrorCodeModel(), ErrorCode.StrReturnSuccess, "", "", dataHash);
            }
            catch
            {
                return GetNoticeModel(
                    GetErrorCodeModel(), ErrorCode.StrReturnFailed, ErrorCode.IntSysErrCode, ErrorCode.IntConnectionFailed, "");
            }
        }

        /// <summary>
        /// 各班组周监管报表
        /// </summary>
        /// <param name="back">Json实体类</param>
        /// <returns>HashObject公共类</returns>
        public HashObject GetTaskScheduleYearList(GetTaskScheduleYearListObject back)
        {
            // The whole flow is inside the try, and the table is returned as the data layer
            // produced it, with no paging.
            try
            {
                BasePhoneInterface basePhone = GetPhoneInterfaceClass(back.Guid);
                DataTable dtResult = business.GetTaskScheduleYearList(basePhone, back);

                return GetNoticeModel(
                    GetErrorCodeModel(), ErrorCode.StrReturnSuccess, "", "", dtResult);
            }
            catch
            {
                return GetNoticeModel(
                    GetErrorCodeModel(), ErrorCode.StrReturnFailed, ErrorCode.IntSysErrCode, ErrorCode.IntConnectionFailed, "");
            }
        }

        /// <summary>
        /// 调度派工报表
        /// </summary>
        /// <param name="back">Json实体类</param>
        /// <returns>HashObject公共类</returns>
        public HashObject GetTaskScheduleReport(GetTaskScheduleReportObject back)
        {
            // A first query supplies the date bounds and range start; a second query fetches the
            // report rows for the computed range.
            BasePhoneInterface basePhone = GetPhoneInterfaceClass(back.Guid);

            string minDateTime = "";
            string maxDateTime = "";
            try
            {
                // Called while minDateTime is still empty; it receives values only after this
                // query returns rows.
                DataTable dtResult = business.GetTaskScheduleReport(basePhone, back.DispatchBillType, minDateTime, back.ValidatorID);

                // With no rows there are no dates to work from, so the method returns a
                // NoDataMessage failure without running the second query.
                if (dtResult.Rows.Count > ErrorCode.NumZero)
                {
                    // Only the first row is read: it supplies ReturnMessage, the min/max bounds
                    // echoed in the response, and the start and end times for the range.
                    back.ReturnMessage = Convert.ToString(dtResult.Rows[ErrorCode.NumZero][ErrorCode.DataHashValidatorID]);
                    minDateTime = Convert.ToString(dtResult.Rows[ErrorCode.NumZero][ErrorCode.apRetStartTimeObject]);
                    maxDateTime = Convert.ToString(dtResult.Rows[ErrorCode.NumZero][ErrorCode.apRetEndTimeObject]);
                    string startTime = Convert.ToString(dtResult.Rows[ErrorCode.NumZero][ErrorCode.DataHashStartTime]);
                    string endTime = Convert.ToString(dtResult.Rows[ErrorCode.NumZero][ErrorCode.DataHashEndTime]);
                    DateTime nowTime;
                    DateTime startDate;
                    //按月统计
                    if (back.CheckType == ErrorCode.DataHashMonth)
                    {
                        // When MonthNum equals StrReturnFailed, it is computed as year difference
                        // × NumTwelve + NumOne + month difference. With NumTwelve = 12 and NumOne
                        // = 1, a start in November and a current date in February of the next year
                        // give 12 + 1 − 9 = 4.
                        if (back.MonthNum == ErrorCode.StrReturnFailed)
                        {
                            nowTime = DateTime.Now;
                            // An unparseable start time makes Convert.ToDateTime throw, which the
                            // outer catch turns into a TaskScheduleReportFailed notice.
                            startDate = Convert.ToDateTime(startTime);
                            int monthNum = (nowTime.Year - startDate.Year) * ErrorCode.NumTwelve + ErrorCode.NumOne
                                + (nowTime.Month - startDate.Month);
                            back.MonthNum = monthNum.ToString();
                        }
                        // endTime is reused to carry the month count into GetDateRange, which
                        // writes the computed range back through the ref startTime and endTime.
                        endTime = back.MonthNum;
                        DateTimeClass.GetDateRange(startTime, DateTimeClass.GetDateEnum.Month, ref startTime, ref endTime);
                    }
                    //按周统计
                    if (back.CheckType == ErrorCode.DataHashWeek)
                    {
                        // For weekly checks, WeekNum goes into GetDateRange the same way, with no
                        // default computed when it is missing.
                        endTime = back.WeekNum;
                        DateTimeClass.GetDateRange(startTime, DateTimeClass.GetDateEnum.Week, ref startTime, ref endTime);
                    }
                    // If CheckType matches neither month nor week, the start and end times read
                    // from the first row are used unchanged.
                    string startTimeText = Convert.ToDateTime(startTime).ToString(ErrorCode.DateFormat);
                    dtResult = business.GetTaskScheduleReportList(basePhone, back, startTimeText, Convert.ToDateTime(endTime).ToString(ErrorCode.DateFormat));
                    // Paging is applied to a copy; dtResult itself stays complete for the totals
                    // computed below.
                    DataTable dtPage = CutTheDataTable(dtResult, Convert.ToInt32(back.IntPageIndex) - ErrorCode.NumOne);

                    HashObject hashObj = GetNewHashObject();
                    hashObj.Add(ErrorCode.DataHashCheckType, back.CheckType);
                    hashObj.Add(ErrorCode.DataHashValidatorID, back.ValidatorID);
                    hashObj.Add(ErrorCode.apRetStartTimeObject, minDateTime);
                    hashObj.Add(ErrorCode.apRetEndTimeObject, maxDateTime);
                    hashObj.Add(ErrorCode.DataHashMonth, back.MonthNum);
                    // Each total is computed over the full dtResult using the ErrorCode expression
                    // and filter, so it covers every row rather than only the returned page.
                    hashObj.Add(ErrorCode.DataHashPlanTotal, Convert.ToString(dtResult.Compute(ErrorCode.SumPlanExpression, ErrorCode.ComputeFilter)));
                    hashObj.Add(ErrorCode.DataHashFinishTotal, Convert.ToString(dtResult.Compute(ErrorCode.SumFinishExpression, ErrorCode.ComputeFilter)));
                    hashObj.Add(ErrorCode.DataHashRateTotal, Convert.ToString(dtResult.Compute(ErrorCode.SumRateExpression, ErrorCode.ComputeFilter)));
                    hashObj.Add(ErrorCode.DataHashOrderBillList, CutTheDataTable(GetDateTimeCommand(), dtPage));
                    return GetNoticeModel(
                        GetErrorCodeModel(), ErrorCode.StrReturnSuccess, "", "", hashObj);
                }
                return GetNoticeModel(
                    GetErrorCodeModel(), ErrorCode.StrReturnFailed, ErrorCode.NoDataMessage, ErrorCode.NoDataMessage, "");
            }
            catch (Exception ex)
            {
                // The notice carries the full exception text, stack trace included, from
                // Convert.ToString(ex).
                return GetNoticeModel(
                    GetErrorCodeModel(), ErrorCode.StrReturnFailed, Convert.ToString(ex), ErrorCode.TaskScheduleReportFailed, "");
            }
        }

        /// <summary>
        /// 获取一个车等待监管的列表（分页）
        /// </summary>
        /// <param name="model">Json实体类</param>
        /// <returns>HashObject公共类</returns>
        public HashObject GetDispatchCarLoadBillList(GetDispatchCarLoadBillListModel model)
        {
            // pageFlag is filled by the data layer through ref; when it comes back true, the table
            // is discarded and an IntParaNull failure is returned.
            BasePhoneInterface bp = GetPhoneInterfaceClass(model.Guid);
            Boolean pageFlag = false;
            DataTable dataTable = business.GetDispatchCarLoadBillList(bp, model, ref pageFlag);
            // Convert.ToString on a bool yields "True" or "False", so this test is equivalent to
            // checking pageFlag is true.
            if (Convert.ToString(pageFlag) == "True")
            {
                return GetNoticeModel(
                    GetErrorCodeModel(), ErrorCode.StrReturnFailed, ErrorCode.IntParaNull, ErrorCode.IntParaNull, "");

            }
            else
            {
                return GetNoticeModel(
                    GetErrorCodeModel(), ErrorCode.StrReturnSuccess, "", "", dataTable);
            }           
            
        }

        /// <summary>
        /// Rejects an empty id, builds the id list into DispatchBillIds while leaving
        /// DispatchBillId unchanged, and returns the status table; there is no try block.
        /// </summary>
        public HashObject GetDispatchBillStatusList(GetDispatchBillStatusListModel model)
        {
            BasePhoneInterface bp = GetPhoneInterfaceClass(model.Guid);
            if (string.IsNullOrEmpty(model.DispatchBillId))
            {
                return GetNoticeModel(
                        GetErrorCodeModel(), ErrorCode.StrReturnFailed, ErrorCode.IntParaNull, ErrorCode.IntParaNull, "");
            }
            // ErrorCode.strOne is handled as a special value, as in DistributionUpData, and maps
            // to EmptyBillIdList.
            if (string.Equals(model.DispatchBillId, ErrorCode.strOne))
            {
                model.DispatchBillIds = ErrorCode.EmptyBillIdList;
            }
            else
            {
                model.DispatchBillIds = ErrorCode.ApRetBillIdList + model.DispatchBillId.Replace("'", "''").Replace(ErrorCode.Comma, ErrorCode.QuoteComma) + ErrorCode.DApRetSql2;
            }
            return GetNoticeModel(
                    GetErrorCodeModel(), ErrorCode.StrReturnSuccess, "", "", business.GetDispatchBillStatusList(bp, model));
        }
        /// <summary>
        /// 获得配载单的运输路径
        /// </summary>
        public HashObject GetDispatchBillCourse(GetDispatchBillCourse Model)
        {
            // Uses businessStatisticsRoad, not business, and reports success with ApRetSuccess,
            // passing the same empty string in both message slots.
            try
            {
                string strSuccess = ErrorCode.ApRetSuccess;//成功
                string strReturnMessage = string.Empty;
                BasePhoneInterface bp = GetPhoneInterfaceClass(Model.Guid);
                DataTable dt = businessStatisticsRoad.GetDispatchBillCourse(bp, Model);
                return GetNoticeModel(GetErrorCodeModel(), strSuccess, strReturnMessage, strReturnMessage, dt);
            }
            catch (Exception)
            {
                return GetNoticeModel(
                    GetErrorCodeModel(), ErrorCode.IntErrorCode, ErrorCode.GetDispatchBillCourseFailed, ErrorCode.IntConnectionFailed, "");
            }
        }
        //作废配载单
        public HashObject DispatchBillCancel(GetBillListByQCodeModel model)
        {
            // The status starts as failed, and count starts at NumOne before the data layer
            // updates it through ref.
            string strSuccess = ErrorCode.StrReturnFailed;
            string strReturnMessage = string.Empty;

            bool flag = false;
            int count = ErrorCode.NumOne;
            BasePhoneInterface bp = GetPhoneInterfaceClass(model.Guid);

            flag = business.CancelDispatchBill(bp, model, ref count);
            if (flag)
            {
                strSuccess = ErrorCode.StrReturnSuccess;
            }
            else
            {
                // A failed cancel gets the DapRetAppendData message only when count is not
                // NumZero; if count comes back zero, the failure carries an empty message.
                if (count != ErrorCode.NumZero)
                {
                    strSuccess = ErrorCode.StrReturnFailed;
                    strReturnMessage = ErrorCode.DapRetAppendData;
                }
            }

            // The payload is AjaxPublicCommandJson rather than a table, and the same message text
            // fills both message arguments.
            return GetNoticeModel(GetErrorCodeModel(), strSuccess, strReturnMessage, strReturnMessage, AjaxPublicCommandJson);
        }
    }
}
