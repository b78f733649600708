/*
 * Wraps one data-access object and exposes its calls in three styles. Record queries and
 * submissions return the dal's DataTable or ReturnList as they are. Audit-bill calls wrap the dal
 * result in a HashObject: a bool or a "True" string picks the success or fail JSON, and paging
 * offsets are computed here from NewPageSize. Workflow list queries run CheckMethodResultStatus
 * with an AuditTypeEnum, then let the dal fill result code, reason and message through ref
 * parameters before building the reply. None of the methods depend on call order; they share only
 * the dal field.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using DBUtility;
using DBUtility.PhoneInterface;
using RALMEVEL.HashObject;
using Model.JsonClass;

namespace BLL.Interface
{
    /// <summary>
    /// 员工考勤
    /// </summary>
    public partial class Belrator_UserKaoQin : BaseInterfaceBLL
    {
        /// <summary>
        /// Readonly and created with the object, so every method here goes through this same
        /// data-access instance.
        /// </summary>
        private readonly DBUtility.PhoneInterface.Belrator_UserKaoQin dal = new DBUtility.PhoneInterface.Belrator_UserKaoQin();
        public Belrator_UserKaoQin()
        { }

        /// <summary>
        /// 获取员工考勤流水
        /// </summary>
        /// <param name="DbName">所有参数都是必传参数</param>
        /// <param name="LoginID"></param>
        /// <param name="BeginDate"></param>
        /// <param name="EndDate"></param>
        /// <param name="OneSelf"></param>
        /// <param name="UseID"></param>
        /// <param name="State"></param>
        /// <param name="TeamID">所有员工传空串，如果是考勤组考勤的，就传对应考勤组的编码。</param>
        /// <param name="CountNub"></param>
        /// <returns></returns>
        public DataTable GetUserKaoQinList(string DbName, string LoginID, string BeginDate, string EndDate, string OneSelf, string UseID, string State, string TeamID, string CountNub)
        {
            // CountNub is the only parameter converted here. int.Parse throws on null, non-numeric
            // or out-of-range text before the dal is called, and the exception reaches the caller
            // because nothing here catches it.
            return dal.GetUserKaoQinList(DbName, LoginID, BeginDate, EndDate, OneSelf, UseID, State, TeamID, int.Parse(CountNub));
        }

        /// <summary>
        /// 提交员工考勤
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="EditionName"></param>
        /// <param name="LoginID"></param>
        /// <param name="SignType"></param>
        /// <param name="Longitude"></param>
        /// <param name="Latitude"></param>
        /// <param name="Address"></param>
        /// <param name="Distance"></param>
        /// <param name="imglist"></param>
        /// <param name="SAY"></param>
        /// <param name="TeamID"></param>
        /// <param name="TimeID"></param>
        /// <returns></returns>
        public List<Model.JsonClass.ReturnList> SubmitUserKaoQin(string DbName, string EditionName, string LoginID, string SignType, string Longitude, string Latitude, string Address, string Distance, List<string> imglist, string SAY, string PhoneNum, string TeamID, string TimeID)
        {
            // The empty list is replaced on the next line, so the caller receives exactly the list
            // the dal returns.
            List<Model.JsonClass.ReturnList> jsonlist = new List<Model.JsonClass.ReturnList>();
            jsonlist = dal.SubmitUserKaoQin(DbName, EditionName, LoginID, SignType, Longitude, Latitude, Address, Distance, imglist, SAY, PhoneNum, TeamID, TimeID);

            return jsonlist;
        }

        /// <summary>
        ///  提交考勤备注
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="LoginID"></param>
        /// <param name="SignType"></param>
        /// <param name="SignID">考勤id是0就是发起日期，是1或者2就是考勤开始结束时间</param>
        /// <param name="Say">备注</param>
        /// <param name="Date">要备注的日期</param>
        /// <param name="TimeID"></param>
        /// <param name="TeamID"></param>
        /// <returns></returns>
        public List<Model.JsonClass.ReturnList> SubmitKaoQinSay(string DbName, string LoginID, string SignType, string SignID, string Say, string Date, string TimeID, string TeamID)
        {
            // As in SubmitUserKaoQin, this placeholder list is overwritten by the dal's result.
            List<Model.JsonClass.ReturnList> jsonlist = new List<Model.JsonClass.ReturnList>();
            jsonlist = dal.SubmitKaoQinSay(DbName, LoginID, SignType, SignID, Say, Date, TimeID, TeamID);

            return jsonlist;
        }

        /// <summary>
        /// Returns the dal's DataTable as is, with no HashObject wrapping, unlike the audit-bill
        /// methods below.
        /// </summary>
        public DataTable GetUserKaoQinState(string DbName, string LoginID, string TeamID)
        {
            return dal.GetUserKaoQinState(DbName, LoginID, TeamID);
        }

        /// <summary>
        /// 提交审核审批单
        /// </summary>
        /// <param name="back"></param>
        /// <returns></returns>
        public HashObject SubmitUserKaoQinAuditBill(SubmitUserKaoQinAuditBillObject back)
        {
            // The dal call sits outside the try, so an exception thrown while submitting
            // propagates to the caller instead of turning into the fail JSON; the try guards only
            // the building of the result.
            bool IsSuccess = dal.SubmitUserKaoQinAuditBill(back);
            try
            {

                if (IsSuccess)
                {
                    return HashObject.BuildSucessJson("");
                }
                else
                {
                    // A false result maps to the 数据源错误 / 审核失败 pair with an empty message.
                    return HashObject.BuildFailJson((int)Language.返回状态码.数据源错误, (int)Language.返回状态码.审核失败, "");
                }
            }
            catch
            {
                // This catch gives the same fail result as a false flag, so a caller cannot tell
                // the two apart.
                return HashObject.BuildFailJson((int)Language.返回状态码.数据源错误, (int)Language.返回状态码.审核失败, "");
            }
        }

        /// <summary>
        /// 查询我发起的，和查询我的审核审批单的接口
        /// </summary>
        /// <param name="back"></param>
        /// <returns></returns>
        public HashObject GetUserKaoQinAuditBillList(GetUserKaoQinAuditBillListObject back)
        {
            // MinRow is the number of rows to skip. For example, a PageIndex of 3 with a page size
            // of 20 gives (3 - 1) * 20 = 40, and page 1 gives 0. A PageIndex of 0 gives a negative
            // offset of minus one page, and text that is not a number makes Convert.ToInt32 throw
            // before the try.
            int PageSize = BaseInterfaceBLL.NewPageSize;
            int MinRow = (Convert.ToInt32(back.PageIndex) - 1) * PageSize;
            System.Data.DataTable dtshopInfo = dal.GetUserKaoQinAuditBillList(back, PageSize,MinRow);
            try
            {
                // This three-argument overload carries the table as its third argument; a failure
                // while building it is reported with 其他错误 rather than 审核失败.
                return HashObject.BuildSucessJson("","", dtshopInfo);
            }
            catch
            {
                return HashObject.BuildFailJson((int)Language.返回状态码.数据源错误, (int)Language.返回状态码.其他错误, "");
            }
        }

        /// <summary>
        /// 提交审核审批单的审核
        /// </summary>
        /// <param name="back"></param>
        /// <returns></returns>
        public HashObject SubmitAuditUserKaoQinAuditBill(SubmitAuditUserKaoQinAuditBillObject back)
        {
            // The returned flag decides between the success and fail results.
            bool IsSuccess = dal.SubmitAuditUserKaoQinAuditBill(back);
            // As in SubmitUserKaoQinAuditBill, only the result building is inside the try; an
            // error from the dal reaches the caller.
            try
            {
                if (IsSuccess)
                {
                    return HashObject.BuildSucessJson("");
                }
                // No else is needed because the success branch has already returned.
                return HashObject.BuildFailJson((int)Language.返回状态码.数据源错误, (int)Language.返回状态码.审核失败, "");
            }
            catch
            {
                return HashObject.BuildFailJson((int)Language.返回状态码.数据源错误, (int)Language.返回状态码.审核失败, "");
            }
        }



        /// <summary>
        /// 获取单据详情，图片数据
        /// </summary>
        /// <param name="back"></param>
        /// <returns></returns>
        public HashObject GetUserKaoQinAuditBillImage(GetUserKaoQinAuditBillImageObject back)
        {
            // The query runs outside the try, so only the wrapping of the table into the
            // two-argument success result is guarded.
            DataTable dt = dal.GetUserKaoQinAuditBillImage(back);
            try
            {

                return HashObject.BuildSucessJson("", dt);
            }
            catch
            {
                return HashObject.BuildFailJson((int)Language.返回状态码.数据源错误, (int)Language.返回状态码.其他错误, "");
            }
        }


        /// <summary>
        /// 获取单据详情，审核详情数据
        /// </summary>
        /// <param name="back"></param>
        /// <returns></returns>
        public HashObject GetUserKaoQinAuditBillAuditDetail(GetUserKaoQinAuditBillImageObject back)
        {
            // Uses the same request type as GetUserKaoQinAuditBillImage; only the dal query
            // differs.
            DataTable dt = dal.GetUserKaoQinAuditBillAuditDetail(back);
            try
            {

                return HashObject.BuildSucessJson("", dt);
            }
            catch
            {
                return HashObject.BuildFailJson((int)Language.返回状态码.数据源错误, (int)Language.返回状态码.其他错误, "");
            }
        }

        /// <summary>
        /// 撤销和保存接口
        /// </summary>
        /// <param name="back"></param>
        /// <returns></returns>
        public HashObject SubmitRepealUserKaoQinAuditBill(GetUserKaoQinAuditBillImageObject back)
        {
            // Here the dal reports its outcome as a string rather than a bool.
            string IsSuccess = dal.SubmitRepealUserKaoQinAuditBill(back);
            try
            {
                // true.ToString() is "True" with a capital T, and == compares case-sensitively, so
                // "true" or any other text takes the fail branch.
                if (IsSuccess == true.ToString())
                {
                    return HashObject.BuildSucessJson("");
                }
                else
                {
                    // This fail overload takes four codes: 数据源错误, 提交失败 twice, then 内部错误.
                    return HashObject.BuildFailJson((int)Language.返回状态码.数据源错误, (int)Language.返回状态码.提交失败, (int)Language.返回状态码.提交失败, (int)Language.返回状态码.内部错误, "");
                }
            }
            catch
            {
                return HashObject.BuildFailJson((int)Language.返回状态码.数据源错误, (int)Language.返回状态码.提交失败, (int)Language.返回状态码.提交失败, (int)Language.返回状态码.内部错误, "");
            }
        }

        /// <summary>
        /// 获取我可选择考勤组列表
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public HashObject GetAttendanceTeamList(Model.JsonClass.GetAttendanceTeamListModel model)
        {
            // This lookup and the ones below have no try/catch and no fail path: they always build
            // a success result with the dal's data as the third argument, and any exception from
            // the dal propagates.
            return HashObject.BuildSucessJson("", "", dal.GetAttendanceTeamList(model));
        }

        /// <summary>
        /// 获取我可选择考勤组(规则)和班次列表
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public HashObject GetAttendanceTeamSetAndTimeList(GetAttendanceTeamSetAndTimeListModel model)
        {
            return HashObject.BuildSucessJson("", "", dal.GetAttendanceTeamSetAndTimeList(model));
        }

        /// <summary>
        /// 获取外勤记录中的可选择的考勤组列表
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public HashObject GetAttendanceAuditVehicleList(GetAttendanceAuditVehicleListModel model)
        {
            return HashObject.BuildSucessJson("", "", dal.GetAttendanceAuditVehicleList(model));
        }

        /// <summary>
        /// 获取可用补签还是加班时间类型列表
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public HashObject GetMoneyTypeList(GetMoneyTypeListModel model)
        {
            return HashObject.BuildSucessJson("", "", dal.GetMoneyTypeList(model));
        }

        /// <summary>
        /// 根据金额类型获取审批人列表
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public HashObject GetMoneyTypeAuditUserList(GetMoneyTypeAuditUserListModel model)
        {
            return HashObject.BuildSucessJson("", "", dal.GetMoneyTypeAuditUserList(model));
        }

        /// <summary>
        /// 获取可用审批人类型列表
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public HashObject GetAttendanceAuditTypeList(GetAttendanceAuditTypeListModel model)
        {
            return HashObject.BuildSucessJson("", "", dal.GetAttendanceAuditTypeList(model));
        }

        /// <summary>
        /// 获取指定类型关联审批人列表
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public HashObject GetAttendanceAuditTypeSet(GetAttendanceAuditTypeSetModel model)
        {
            return HashObject.BuildSucessJson("", "", dal.GetAttendanceAuditTypeSet(model));
        }

        /// <summary>
        /// 查询我发起的审批单的接口
        /// </summary>
        /// <param name="Model"></param>
        /// <returns></returns>
        public HashObject GetMySubmitWorkflowBillList(WorkflowRequestModel Model)
        {
            // resultCode starts at 成功. The dal may overwrite it, together with the failure reason
            // and message, through the ref parameters.
            string resultCode = HashObject.成功;
            string localFailReason = string.Empty;
            string fMessage = string.Empty;
            // Runs before the query with 审批发起; only this type argument differs from
            // GetMyApprovalWorkflowBillList. Any value it returns is not used here.
            CheckMethodResultStatus(Model, AuditTypeEnum.审批发起);
            System.Data.DataTable dtWorkflowBillInfo = dal.GetWorkflowApprovalList(Model, ref resultCode, ref localFailReason, ref fMessage);
            // The first argument is always 成功. Whatever outcome the dal reports travels in
            // resultCode, localFailReason and fMessage.
            return HashObject.BuildResult(HashObject.成功, resultCode, localFailReason, fMessage, dtWorkflowBillInfo);
        }

        /// <summary>
        /// 查询我审批(待处理，已处理，已批业务单据）的接口
        /// </summary>
        /// <param name="Model"></param>
        /// <returns></returns>
        public HashObject GetMyApprovalWorkflowBillList(WorkflowRequestModel Model)
        {
            string resultCode = HashObject.成功;
            string localFailReason = string.Empty;
            string fMessage = string.Empty;
            // It is the same dal query as GetMySubmitWorkflowBillList, with 审批单据 passed to
            // CheckMethodResultStatus instead.
            CheckMethodResultStatus(Model, AuditTypeEnum.审批单据);
            System.Data.DataTable dtWorkflowBillInfo = dal.GetWorkflowApprovalList(Model, ref resultCode, ref localFailReason, ref fMessage);
            return HashObject.BuildResult(HashObject.成功, resultCode, localFailReason, fMessage, dtWorkflowBillInfo);
        }
        /// <summary>
        /// 返回单据的状态
        /// </summary>
        /// <param name="Model"></param>
        /// <returns></returns>
        public HashObject GetWorkflowBillStatus(BillStatusRequestModel Model)
        {
            // Unlike the two list queries, no CheckMethodResultStatus call is made here; the
            // request goes straight to the dal.
            string resultCode = HashObject.成功;
            string localFailReason = string.Empty;
            string fMessage = string.Empty;

            System.Data.DataTable dtWorkflowBillInfo = dal.GetWorkflowBillStatus(Model, ref resultCode, ref localFailReason, ref fMessage);
            // As with the list queries, the first argument stays 成功 and the dal's result code is
            // passed on separately.
            return HashObject.BuildResult(HashObject.成功, resultCode, localFailReason, fMessage, dtWorkflowBillInfo);
        }



    }
}
