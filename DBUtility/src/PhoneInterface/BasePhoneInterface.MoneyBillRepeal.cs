/*
 * Handles money-bill work for the phone client: revoking a submitted bill, finding staff tied to a
 * user or bill, logging audit submissions and paging cost or visit approval bills. Most SQL text
 * comes from StringResources by numeric id joined with request values, run through
 * DbHelperFlow().GetContext or DbContextFactory().CreateContext. Outcomes reach callers through
 * the ref parameters Success, MsgType and Detail, set only on the paths shown, so callers should
 * preset them. Exceptions inside try blocks become these fields rather than propagating.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using Model;
using System.Data.SqlClient;
using DBUtility;
using Model.JsonClass;
using Holders;
using Newtonsoft.Json;

namespace DBUtility.PhoneInterface
{
    public abstract partial class BasePhoneInterface
    {
        public void SubmitRepealMoneyBill(GetMbImage_GetMbAuditDetail_SubmitRepealMb srMb,ref string Success,ref string MsgType,ref string Detail)
        {
            // When the existence check over BillId finds a row, the bill's state is treated as
            // changed and nothing runs; this check sits outside the try block, so its exceptions
            // reach the caller.
            if (new DbHelperFlow().GetContext(srMb.DbName).Exists(StringResources.GetString(5655366) + srMb.BillId + StringResources.GetString(5655483)))
            {
                Success = StringResources.GetString(22585);
                MsgType = "异常反馈";
                Detail = "当前单据状态已改变，刷新之后重试!";
                return;
            }

            try
            {
                // The three statements are concatenated and sent in one ExecuteSql call, running
                // as a single batch in this order.
                string firstSql = StringResources.GetString(5655595) + srMb.BillId + StringResources.GetString(28787);
                string secondSql = StringResources.GetString(5655714) + srMb.BillId + StringResources.GetString(28787);
                string thirdSql = StringResources.GetString(5655841) + srMb.BillId + StringResources.GetString(18361);

                new DbHelperFlow().GetContext(srMb.DbName).ExecuteSql(firstSql + secondSql + thirdSql);

                string operatorSql = StringResources.GetString(5655973) + srMb.BillId + StringResources.GetString(5618644);

                System.Data.DataTable dt = new DbHelperFlow().GetContext(srMb.DbName).Query(operatorSql).Tables[0];


                string str = "";

                // The loop leaves str with the value from the last row, or empty when no row
                // returns.
                foreach (DataRow dr in dt.Rows)
                {
                    str = dr[StringResources.GetString(119743)].ToString();
                }

                // The notice is sent only after the batch ran; if sending throws, the catch
                // reports failure even though the batch already executed.
                SendMessageXG sm = new SendMessageXG();
                sm.SendMsg(srMb.BillId, "",
                    "", srMb.BillCode, StringResources.GetString(24680), StringResources.GetString(22585), srMb.DbName, srMb.UserId, "");

                Success = StringResources.GetString(22588);
                MsgType = "";
            }
            catch (Exception ex)
            {
                Success = StringResources.GetString(22585);
                MsgType = "后台错误";
                Detail = ex.Message;
            }
        }

        /// <summary>
        /// WantName picks one Staff Id/Name lookup: 1 via UserStaff.Id for UserId, 2 approvers of
        /// the bill's detail rows via [User], 3 approvers via UserStaff with a resource tail, 4
        /// operators of those rows, 5 via UserStaff.UserID, 6 holders of the rows' posts.
        /// </summary>
        public System.Data.DataTable getStrAboutMoneyBill(string dbName, string UserId, string BillId, int WantName)
        {
            string sql = "";
            switch (WantName)
            {
                case 1:
                    sql = "select Id,Name from dbo.Staff where Id in (select Id from dbo.UserStaff where UserId=@UserId)";
                    break;
                case 2:
                    sql = "select Id,Name from dbo.Staff where Id in (select Id from dbo.[User] where Id in (select ApproverID from dbo.MoneyBillDetail where BillID=@BillId))";
                    break;
                case 3:
                    sql = "select Id,Name from dbo.Staff where id in (select UserId from dbo.UserStaff where UserID in (select ApproverID from dbo.MoneyBillDetail where BillID=@BillId+'" + StringResources.GetString(5657634);
                    break;
                case 4:
                    sql = "select Id,Name from dbo.Staff where Id in (select Id from dbo.[User] where id in (select Operator from dbo.MoneyBillDetail where BillID=@BillId))";
                    break;
                case 5:
                    sql = "select Id,Name from dbo.Staff where id in (select UserId from dbo.UserStaff where UserID =@UserId)";
                    break;
                case 6:
                    sql = "select Id,Name from dbo.Staff where Id in (select StaffId from dbo.StaffPost where PostId in (select PostID from dbo.MoneyBillDetail where BillID=@BillId))";
                    break;
            }
            System.Data.DataTable dt = new System.Data.DataTable();
            using (DbContext db = new DbContextFactory().CreateContext(dbName))
            {
                // UserId and BillId are both passed by name whatever query was chosen; the context
                // is disposed when the using block ends.
                dt = db.ExecuteDataTable(sql, new
                {
                    UserId,
                    BillId
                }, null, null, CommandType.Text);
            }
            return dt;
        }

        /// <summary>
        /// 圈存审核用的 记录日志
        /// </summary>
        public bool MoneyBillDlyAccount(SubmitAuditMoneyBillModel m)
        {
            // The whole request model is serialized with Json.NET and stored with the server time,
            // keeping every field as submitted.
            SqlParameter[] a = new SqlParameter[]{
          new SqlParameter("@insertvalue",JsonConvert.SerializeObject(m))
        };
            if (new DbHelperFlow().GetContext(m.DbName).ExecuteSql("Insert Into MoneyBillDespositLog(insertsql,actiontime) values (@insertvalue,GETDATE())", a) == true)
                return true;
            return false;
        }

        /// <summary>
        /// 获取费用审批单或者拜访审批单.
        /// </summary>
        public System.Data.DataTable GetCostApprovalList(CostApprovalRequestModel Model, ref string Success, ref string MsgType, ref string Detail)
        {

            // Starts empty and is returned unchanged when anything below throws, so callers get
            // zero rows plus the failure fields.
            System.Data.DataTable dt = new System.Data.DataTable();
            try
            {
                string fromTable = StringResources.GetString(5658322);
                string statusFilter = string.Empty;
                string filter = string.Empty;
                string joinTable = string.Empty;
                string sortField = StringResources.GetString(5658472);
                string sortOrder = StringResources.GetString(5658517);


                // statusFilter is added only when IsApprovalStatus equals the resource string with
                // id 22585, the same one Success uses for failure.
                if (Model.IsApprovalStatus == StringResources.GetString(22585))
                {
                    statusFilter = StringResources.GetString(5658562);
                }
                // Each optional filter is appended only when its request field is non-empty, so an
                // empty request keeps just the fixed conditions.
                if (string.IsNullOrEmpty(Model.CostCode) == false)
                {
                    filter += StringResources.GetString(5658611);

                }
                if (string.IsNullOrEmpty(Model.ApplyStaff) == false)
                {
                    filter += StringResources.GetString(5658674);
                }
                if (string.IsNullOrEmpty(Model.ApplyPost) == false)
                {
                    filter += StringResources.GetString(5658727);
                }

                if (string.IsNullOrEmpty(Model.StartTimeApply) == false)
                {
                    filter += StringResources.GetString(5658780);
                }
                if (string.IsNullOrEmpty(Model.EndTimeApply) == false)
                {
                    filter += StringResources.GetString(5658835);
                }
                // Visit approvals switch the source table, add a join and allow a customer-name
                // filter; cost approvals allow a cost-type filter instead, so each ignores the
                // other's field.
                if (Model.ApprovalType == CostApprovalType.Visit)
                {
                    if (string.IsNullOrEmpty(Model.CustomerName) == false)
                    {
                        filter += StringResources.GetString(5658890);
                    }
                    fromTable = StringResources.GetString(5658943);
                    joinTable = StringResources.GetString(5659145);
                }
                else
                {
                    if (string.IsNullOrEmpty(Model.CostType) == false)
                    {
                        filter += StringResources.GetString(5659407);
                    }
                }

                StringBuilder sql = new StringBuilder();
                sql.Append(StringResources.GetString(230797));
                sql.Append(StringResources.GetString(5659462));
                sql.Append(StringResources.GetString(5659583));
                // CompanyCode picks one of three select fragments; any code matching neither
                // resource string gets the last.
                if (Model.CompanyCode == StringResources.GetString(24335))
                {
                    sql.Append(StringResources.GetString(5659821));
                }
                else if (Model.CompanyCode == StringResources.GetString(25260))
                {
                    sql.Append(StringResources.GetString(5660035));
                }
                else
                {
                    sql.Append(StringResources.GetString(5660257));
                }
                sql.Append(string.Format(StringResources.GetString(5660467), fromTable));
                sql.Append(StringResources.GetString(5660554));
                sql.Append(joinTable);
                sql.Append(StringResources.GetString(5660629));
                sql.Append(string.Format(StringResources.GetString(5660831), sortField));
                sql.Append(string.Format(StringResources.GetString(5660930), sortOrder));
                sql.Append(string.Format(StringResources.GetString(5661035), filter));
                sql.Append(StringResources.GetString(5661333));
                sql.Append(string.Format(StringResources.GetString(5661344), statusFilter));

                using (DbContext db = new DbContextFactory().CreateContext(Model.DbName))
                {
                    // Every value is bound even when its filter was left out. Paging is 1-based
                    // and inclusive: PageIndex 3, PageSize 20 give StartIndex 41 and EndIndex 60.
                    dt = db.ExecuteDataTable(sql.ToString(), new
                    {
                        Model.CostCode,
                        Model.ApplyStaff,
                        Model.CustomerName,
                        Model.CostType,
                        Model.ApplyPost,
                        Model.StartTimeApply,
                        Model.EndTimeApply,
                        Model.UserId,
                        Model.PostId,
                        Model.StaffId,
                        Model.CompanyId,
                        Model.IsApprovalStatus,
                        StartIndex = (Model.PageIndex - 1) * Model.PageSize + 1,
                        EndIndex = Model.PageIndex * Model.PageSize
                    }, null, null, CommandType.Text);
                }
            }
            catch (Exception e)
            {
                // The caller gets a generic resource message while the full exception text is
                // logged under CompanyCode.
                Success = StringResources.GetString(22585);
                MsgType = "异常反馈";
                Detail = StringResources.GetString(4438722);
                LogHelper.WriteLog(Model.CompanyCode, StringResources.GetString(5661519) + e.ToString());
            }
            return dt;
        }



    }

}
