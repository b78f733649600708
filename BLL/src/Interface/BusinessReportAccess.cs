/*
 * Forwards each business-report and dispatch request to the BasePhoneInterface instance the caller
 * passes in, and returns its table, flag or string unchanged. The class holds no state, so one
 * instance serves whatever data class the caller picks. Arguments passed by ref go straight
 * through, so any value bp writes into them reaches the original caller.
 */
using System.Collections.Generic;
using System.Data;
using DBUtility.PhoneInterface;
using Model.JsonClass;

namespace BLL.Interface
{
    /// <summary>
    /// The data calls of GetBusinessInReport (its field business): each hands the request on to
    /// the member of the same name of the edition class picked for it.
    /// </summary>
    public class BusinessReportAccess
    {
        /// <summary>
        /// bp's table is returned as it is: this layer adds no paging, filtering or check, so the
        /// result and any exception are bp's own.
        /// </summary>
        public DataTable GetBillListByQCode(BasePhoneInterface bp, GetBillListByQCodeModel model)
        {
            return bp.GetBillListByQCode(model);
        }

        public DataTable GetBillReportOfBillList(BasePhoneInterface bp, GetBillReportOfBillListObject model)
        {
            return bp.GetBillReportOfBillList(model);
        }

        public DataTable GetBillReportOfBillBody(BasePhoneInterface bp, GetBillReportOfBillBodyObject model)
        {
            return bp.GetBillReportOfBillBody(model);
        }

        /// <summary>
        /// dic goes to bp together with the model, and this layer neither reads nor fills it.
        /// </summary>
        public DataTable GetDispatchBillList(BasePhoneInterface bp, GetDispatchBillListModel model, Dictionary<string, object> dic)
        {
            return bp.GetDispatchBillList(model, dic);
        }

        public bool isSameBatchBillIds(BasePhoneInterface bp, GetDispatchBillListModel model)
        {
            return bp.isSameBatchBillIds(model);
        }

        /// <summary>
        /// deleteBillId is passed by ref, so the id bp writes back is what the caller sees after
        /// the call; the returned string is bp's own result.
        /// </summary>
        public string DeleteDispatchBillDetail(BasePhoneInterface bp, string dispatchBillType, string guid, string billIds, string state, string splitChar, ref string deleteBillId)
        {
            return bp.DeleteDispatchBillDetail(dispatchBillType, guid, billIds, state, splitChar, ref deleteBillId);
        }

        /// <summary>
        /// Nothing is returned, so the caller learns of a failure only through an exception raised
        /// by bp.
        /// </summary>
        public void DeleteAllBillPackage(BasePhoneInterface bp, GetDispatchBillListModel model)
        {
            bp.DeleteAllBillPackage(model);
        }

        public DataTable GetDispatchCarInfo(BasePhoneInterface bp, GetDispatchCarInfoModel model)
        {
            return bp.GetDispatchCarInfo(model);
        }

        /// <summary>
        /// pageSize and pageIndex go to bp by value; how they select rows is left to bp.
        /// </summary>
        public DataTable GetOrderCallListData(BasePhoneInterface bp, OrderCallList model, int pageSize, int pageIndex)
        {
            return bp.GetOrderCallListData(model, pageSize, pageIndex);
        }

        public DataTable GetCheckFillBillList(BasePhoneInterface bp, GetCheckFillBillListObject model, int pageSize, int pageIndex)
        {
            return bp.GetCheckFillBillList(model, pageSize, pageIndex);
        }

        public bool GetCheckDownLoadState(BasePhoneInterface bp, GetCheckDownLoadStateObject model)
        {
            return bp.GetCheckDownLoadState(model);
        }

        /// <summary>
        /// pageSize, pageIndex and s1 to s6 are all by ref, so any value bp sets in them is visible
        /// to the caller after the call; the two methods that follow pass the same set in the same
        /// order.
        /// </summary>
        public DataTable GetOrderReportOfBType(BasePhoneInterface bp, GetOrderReportOfBTypeObject model, ref int pageSize, ref int pageIndex, ref string s1, ref string s2, ref string s3, ref string s4, ref string s5, ref string s6)
        {
            return bp.GetOrderReportOfBType(model, ref pageSize, ref pageIndex, ref s1, ref s2, ref s3, ref s4, ref s5, ref s6);
        }

        public DataTable GetOrderReportOfPType(BasePhoneInterface bp, GetOrderReportOfPTypeObject model, ref int pageSize, ref int pageIndex, ref string s1, ref string s2, ref string s3, ref string s4, ref string s5, ref string s6)
        {
            return bp.GetOrderReportOfPType(model, ref pageSize, ref pageIndex, ref s1, ref s2, ref s3, ref s4, ref s5, ref s6);
        }

        public DataTable GetOrderReportOfEType(BasePhoneInterface bp, GetOrderReportOfETypeObject model, ref int pageSize, ref int pageIndex, ref string s1, ref string s2, ref string s3, ref string s4, ref string s5, ref string s6)
        {
            return bp.GetOrderReportOfEType(model, ref pageSize, ref pageIndex, ref s1, ref s2, ref s3, ref s4, ref s5, ref s6);
        }

        public DataTable GetTaskScheduleYearList(BasePhoneInterface bp, GetTaskScheduleYearListObject model)
        {
            return bp.GetTaskScheduleYearList(model);
        }

        /// <summary>The dispatch type's task range (first row: validator, start and end time).</summary>
        public DataTable GetTaskScheduleReport(BasePhoneInterface bp, string dispatchBillType, string beginDate, string validatorId)
        {
            // The three strings reach bp unparsed, so the date format and the meaning of an empty
            // validatorId are left to bp.
            return bp.GetTaskScheduleReport(dispatchBillType, beginDate, validatorId);
        }

        public DataTable GetTaskScheduleReportList(BasePhoneInterface bp, GetTaskScheduleReportObject model, string beginDate, string endDate)
        {
            return bp.GetTaskScheduleReportList(model, beginDate, endDate);
        }

        /// <summary>
        /// pageFlag is by ref, so bp's setting of it comes back to the caller together with the
        /// table.
        /// </summary>
        public DataTable GetDispatchCarLoadBillList(BasePhoneInterface bp, GetDispatchCarLoadBillListModel model, ref bool pageFlag)
        {
            return bp.GetDispatchCarLoadBillList(model, ref pageFlag);
        }

        public DataTable GetDispatchBillStatusList(BasePhoneInterface bp, GetDispatchBillStatusListModel model)
        {
            return bp.GetDispatchBillStatusList(model);
        }

        /// <summary>
        /// The public name differs from the data call: this forwards to DispatchBillCancel, and
        /// count is by ref, so bp's value is returned through it.
        /// </summary>
        public bool CancelDispatchBill(BasePhoneInterface bp, GetBillListByQCodeModel model, ref int count)
        {
            return bp.DispatchBillCancel(model, ref count);
        }

        public DataTable GetDispatchBillCourse(BasePhoneInterface bp, GetDispatchBillCourse model)
        {
            return bp.GetDispatchBillCourse(model);
        }

        public DataTable GetGraspHHMonthPeriod(BasePhoneInterface bp, GetGraspHHMonthPeriod model)
        {
            return bp.GetGraspHHMonthPeriod(model);
        }
    }
}
