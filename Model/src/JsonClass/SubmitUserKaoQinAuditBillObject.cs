/*
 * Carries an audit bill submission as plain string fields, so dates such as EventDate and
 * AskForLeaveDate arrive as text that the receiving code has to parse itself.
 */
namespace Model.JsonClass
{
    /// <summary>
    /// Request of the phone web method SubmitUserKaoQinAuditBill (提交考勤审批单接口).
    /// </summary>
    public class SubmitUserKaoQinAuditBillObject
    {
        public string LoginID { get; set; }
        public string DocNo { get; set; }
        public string TeamID { get; set; }
        public string Reason { get; set; }
        public string StateType { get; set; }
        public string LinkManName { get; set; }
        public string LinkManTel { get; set; }
        public string Flag_Image { get; set; }
        public string SstateS { get; set; }
        public string VacationAndAbsenceModel { get; set; }
        public string OperateModel { get; set; }
        public string EventDate { get; set; }
        public string AskForLeaveDate { get; set; }
        /// <summary>
        /// Both arrays stay null, not empty, when the request leaves them out, so readers must
        /// check for null before iterating.
        /// </summary>
        public string[] autoNoImg { get; set; }
        public string[] photoName { get; set; }
    }
}
