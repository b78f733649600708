/*
 * Reads bill details and push-message recipients, and sends dispatch messages for one bill type.
 * GetBillInfo chooses between two SQL texts by bill type. The two GetSendMessage methods pick a
 * report view name from the release mode, fill placeholders with RepString, and run the SQL
 * through a DbContext with gDNumber and ModelForRelease bound as parameters.
 * SendMessageWltOpenBillAssign acts only when the settings query returns rows. It then loads an
 * employee recipient table and a dispatch recipient table and sends each through one
 * SendMessageXG.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using Model;
using DBUtility;
using Model.JsonClass;
using System.Data.Common;

namespace DBUtility.PhoneInterface
{
    partial class ERPA8Top_98_3 : BasePhoneInterface
    {
        /// <summary>
        /// Accepts every request; mode is not examined.
        /// </summary>
        public override bool IsLoginUser(RootObject mode)
        {
            return true;
        }

        /// <summary>
        /// 获取单据详情
        /// </summary>
        /// <param name="BillTypeID">单据类型ID</param>
        /// <param name="BillID">单据ID</param>
        /// <param name="DBName">库名</param>
        public override DataTable GetBillInfo(string BillTypeID, string BillID, string DBName)
        {
            DataTable dt = new DataTable();
            string proc = "";
            // With the literal on the left, a null BillTypeID compares false and takes the default
            // SQL.
            if ("SaleOfftake".Equals(BillTypeID))
            {
                // string.Format is called with no arguments, so these SQL texts must contain no
                // {n} items. Doubled braces collapse to single ones.
                proc = string.Format(ConstValue.ERPA8Top_2_3_17_SqlField_SaleOfftake);
            }
            else { proc = string.Format(ConstValue.ERPA8Top_2_3_17_SqlField); }

            // The context is disposed when the block ends, after the table has been read.
            using (DbContext context = DalSingle.GetDbContextByDbName(ConstValue.ConfigDBType, DBName))
            {
                dt = context.GetDataTable(proc, QP(BillID, BillTypeID), null, null);
            }

            return dt;
        }

        /// <summary>
        /// 获取推送消息 员工表信息
        /// </summary>
        public override DataTable GetSendMessageEtypeInfo(DispatchUserGetBillObject model)
        {
            string viewCustomerOrigin = "customreportview";
            // For an int-based enum, GetHashCode returns the underlying value, so this compares
            // ModelForRelease with that number written as text.
            if (Enum01.渐进日定制模式.GetHashCode().ToString().Equals(model.ModelForRelease))
            {
                viewCustomerOrigin = "customreportviewgj";
            }
            DataTable dt = new DataTable();
            // A null or empty gDNumber skips the query and returns an empty table with no columns.
            if (!string.IsNullOrEmpty(model.gDNumber))
            {
                // The RepString arguments follow placeholder order: {0} is the text @gDNumber, {1}
                // is BillID and {4} is the view name. {2} and {3} do not appear in this SQL. The
                // employee must be neither banned nor deleted.
                string sql = @"select EmpID as FSupplierID,EmpName as FName,Sem.FMobilePhone,{0} as CustomType,
    (select top 1 {4}.Fname from {4} where {4}.FNumber = {0} and {4}.FIsDelete = 0) as CustomName
    from t_Emp Sem where   Sem.EmpID = {1}  and Sem.FIsBan = 0 and Sem.FIsDelete<>1 
";
                sql = sql.RepString("@gDNumber", "@ModelForRelease", model.FormID, model.BillID, viewCustomerOrigin);
                using (DbContext context = DalSingle.GetDbContextByDbName(ConstValue.ConfigDBType, model.DBName))
                {
                    // The anonymous object supplies values for @gDNumber and @ModelForRelease.
                    // BillID is not a parameter; it is written into the text.
                    dt = context.GetDataTable(sql, new { model.gDNumber, model.ModelForRelease }, null, null);
                }
            }
            return dt;
        }

        /// <summary>
        /// 获取推送消息 派工单责任人信息
        /// </summary>
        public override DataTable GetSendMessageDispatchInfo(DispatchUserGetBillObject model)
        {
            string viewCustomerOrigin = "customreportview";
            if (Enum01.渐进日定制模式.GetHashCode().ToString().Equals(model.ModelForRelease))
            {
                viewCustomerOrigin = "customreportviewgj";
            }
            DataTable dt = new DataTable();
            if (!string.IsNullOrEmpty(model.gDNumber))
            {
                // Recipients are dispatch-list persons whose parent is the bill ({1}, which must
                // be non-zero). Each person's FEid must be set and non-zero and must link to an
                // employee who is neither banned nor deleted.
                string sql = @"select T_Cus_IxmeRoDispatch_PersonList.FEid as FSupplierID,CUES.FName as FName,CUES.FMobilePhone,{0} as CustomType,
    (select top 1 {4}.Fname from {4} where {4}.FNumber = {0} and {4}.FIsDelete = 0) as CustomName
    from T_Cus_IxmeRoDispatch_PersonList 
    LEFT JOIN T_PM_ProjectManagementPhase ON T_Cus_IxmeRoDispatch_PersonList.FClassID = T_PM_ProjectManagementPhase.FitemID
    LEFT JOIN CusRPT_IxmeRoDispatch_Phone3 ON CusRPT_IxmeRoDispatch_Phone3.FPhaseID = T_PM_ProjectManagementPhase.Fitemid AND 
    (CusRPT_IxmeRoDispatch_Phone3.FGCCGDate_End > CusRPT_IxmeRoDispatch_Phone3.FPGDate or CusRPT_IxmeRoDispatch_Phone3.FPGDate is null)--对应FPhaseID只有一行
    left join t_Emp CUES on T_Cus_IxmeRoDispatch_PersonList.FEid = CUES.EmpID
    where 1=1
    and T_Cus_IxmeRoDispatch_PersonList.FEid is not null and T_Cus_IxmeRoDispatch_PersonList.FEid<>0
    and T_Cus_IxmeRoDispatch_PersonList.FParentID = {1}  and {1} <> 0 and {1} is not null and CUES.FIsBan = 0 and CUES.FIsDelete<>1 
";
                sql = sql.RepString("@gDNumber", "@ModelForRelease", model.FormID, model.BillID, viewCustomerOrigin);
                using (DbContext context = DalSingle.GetDbContextByDbName(ConstValue.ConfigDBType, model.DBName))
                {
                    dt = context.GetDataTable(sql, new { model.gDNumber, model.ModelForRelease }, null, null);
                }
            }
            return dt;
        }

        /// <summary>
        /// 厅线-125-开工派工单推送
        /// </summary>
        public override void SendMessageWltOpenBillAssign(SendMessageOpenBill model)
        {
            // If the settings query returns no rows, nothing is sent.
            if (DAL.DAL1.GetDbHelper(model.DBName).Query(ConstValue.ERPA8Top_98_3_SqlField_SendMessageSetting).Tables[0].Rows.Count > 0)
            {
                string viewCustomerOrigin = "";
                if (Enum01.渐进日定制模式.GetHashCode().ToString().Equals(model.ModelForRelease))
                {
                    viewCustomerOrigin = "customreportviewgj";
                }
                else
                {
                    viewCustomerOrigin = "customreportview";
                }
                if (!string.IsNullOrEmpty(viewCustomerOrigin))
                {
                    // Both recipient queries are formatted with the bill type, release mode and
                    // view name, in that order.
                    string sqlCm = string.Format(ConstValue.ERPA8Top_98_3_SqlField_SendMessageEType, model.BillTypeID, model.ModelForRelease, viewCustomerOrigin);
                    DataTable dtCm = GetDataTableByDbName(sqlCm, model.DBName);
                    string sqlXn = string.Format(ConstValue.ERPA8Top_98_3_SqlField_SendMessageDispatch, model.BillTypeID, model.ModelForRelease, viewCustomerOrigin);
                    DataTable dtXn = GetDataTableByDbName(sqlXn, model.DBName);
                    //传递对象封装
                    SendMessageXG sendMessageXG = new SendMessageXG();
                    SendMessageXG.SendMessageDispatchModel sendMessageXGModel = new SendMessageXG.SendMessageDispatchModel();
                    sendMessageXGModel.UserDatabase = 0;
                    sendMessageXGModel.KeyIDFromFormID = 98;
                    sendMessageXGModel.KeyIDFromBillID = 98;
                    sendMessageXGModel.KeyIDFromBillTypeID = 125;
                    sendMessageXGModel.MsgDetailFromBillID = model.FID;
                    // GetCustomName runs once for each model, both times with the same FID and
                    // database.
                    sendMessageXGModel.CustomName = GetCustomName(model.FID, model.DBName);
                    sendMessageXGModel.DBName = model.DBName;
                    sendMessageXGModel.CustomType = model.CustomType;
                    sendMessageXGModel.MsgDetailFromPhase = "";

                    sendMessageXG.SendMessageDispatch(dtCm, sendMessageXGModel);

                    // The second send gets a newly built model holding the same values, so nothing
                    // that the first SendMessageDispatch call changes on its model carries into
                    // it.
                    sendMessageXGModel = new SendMessageXG.SendMessageDispatchModel();
                    sendMessageXGModel.UserDatabase = 0;
                    sendMessageXGModel.KeyIDFromFormID = 98;
                    sendMessageXGModel.KeyIDFromBillID = 98;
                    sendMessageXGModel.KeyIDFromBillTypeID = 125;
                    sendMessageXGModel.MsgDetailFromBillID = model.FID;
                    sendMessageXGModel.CustomName = GetCustomName(model.FID, model.DBName);
                    sendMessageXGModel.DBName = model.DBName;
                    sendMessageXGModel.CustomType = model.CustomType;
                    sendMessageXGModel.MsgDetailFromPhase = "";

                    sendMessageXG.SendMessageDispatch(dtXn, sendMessageXGModel);
                }
            }
        }
    }
}
