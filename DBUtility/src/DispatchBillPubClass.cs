using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using Dapper;
using Model.JsonClass;
using Model;
using static Model.Web_Query;
using DBUtility.PhoneInterface;
using Holders;

namespace DBUtility
{
    /// <summary>
    /// 订单派车公共用类
    /// </summary>
    public partial class DispatchBillPubClass
    {
        #region 派车步骤枚举
        /// <summary>
        /// 派车步骤枚举
        /// </summary>
        public enum Steps
        {
            /// <summary>
            /// 派车(指派)
            /// </summary>
            DispatchByAssign = 0
                /// <summary>
            /// 派车(指派取消)
            /// </summary>
            , DispatchCancel = 1
                /// <summary>
            /// 派车(终止)
            /// </summary>
            ,DispatchByStop = 2
                /// <summary>
            /// 派车(恢复)
            /// </summary>
            ,DispatchByRecover = 3
                /// <summary>
            /// 派车(完成)
            /// </summary>
            ,DispatchByComplete = 4
                /// <summary>
            /// 派车(不派车)
            /// </summary>
            ,DispatchByNotRequired = 5
                /// <summary>
            /// 派车(车辆加入)
            /// </summary>
            , CarLoadByJoin = 6
                /// <summary>
            /// 派车(车辆剔除)
            /// </summary>
            ,CarLoadByRemove = 7
                /// <summary>
            /// 派车(车辆删除)
            /// </summary>
            ,CarLoadByDeleted = 8
                /// <summary>
            /// 派车(库存配送)
            /// </summary>
            , StockDelivery = 9
                /// <summary>
            /// 派车(库存配送取消)
            /// </summary>
            ,StockDeliveryByCancel = 10
                /// <summary>
            /// 派车(按车派车)
            /// </summary>
            , DispatchByCarLoad = 11
                /// <summary>
            /// 派车(按车派车票取消)
            /// </summary>
            ,DispatchByCarUnLoad = 12
                /// <summary>
            /// 派车(BS提货单手动按单派车)
            /// </summary>
            ,BsBillBack=13
                /// <summary>
            /// 派车(App提货单手动按单派车)
            /// </summary>
            ,AppBillBack=14
                /// <summary>
            /// 派车(App提货派车退票)
            /// </summary>
            ,AppBillGathering=15
                /// <summary>
            /// 派车(BS提货单派车退票)
            /// </summary>
            , BsGathering = 16
            // The members below are the steps the web editions name; the product's numbers are not in
            // this repository: they continue the numbering.
            , OtherBills = 17
            , under_wait = 18
            , BillBackEntry = 19
            // The steps the phone classes (PhoneInterface) name; their numbers are not in this
            // repository either: they continue the numbering.
            , WeChatApplet = 20
            , deletebill = 21
            , 采购确认出站自动开单 = 22
            // The steps of the delivery workflow (DeliveryBLL): T_B_Action rows are matched by
            // these names; their numbers are not in this repository either.
            , Save = 23
            , Submit = 24
            , Audit = 25
            , Gathering = 26
            , BSBillBack = 27
            // The steps the web app's dispatch controllers name; their numbers are not in this
            // repository either: they continue the numbering.
            , Apply = 28
            , CancelDispatch = 29
            , Dispatch = 30
            , Grasp = 31
            , Plan = 32
            , 始发地 = 33
            , 审批流程 = 34
            , 重新获取物流数据 = 35
        }
        #endregion

        /// <summary>
        /// 公共订单派车--记录派车步骤
        /// </summary>
        /// <param name="Model">Model</param>
        public bool SaveDispatchBillCourse(Belrator_DispatchBillCourse Model)
        {
            // Only a non-empty Content is rewritten; a null or empty Content is bound unchanged.
            // Every occurrence of resource 18497 is replaced by resource 18312 before the insert,
            // so the replacement applies to all callers, including the car text
            // SubmitAppBillGathering passes.
            if (string.IsNullOrEmpty(Model.Content) == false)
            {
                Model.Content = Model.Content.Replace(StringResources.GetString(18497), StringResources.GetString(18312));
            }
            StringBuilder strSql = new StringBuilder();
            // num stays 0 unless Execute returns. An exception is rethrown below, so a false
            // result means only that the insert reported no affected rows.
            int num = 0;

            // The course insert text is resource 35633, and every value reaches it through the
            // named parameters below. AppendFormat is called with no arguments, which still reads
            // any brace in that text as a format item.
            StringBuilder ds = strSql.AppendFormat(StringResources.GetString(35633));
            // The connection string is looked up by Model.DbName, so the course row lands in the
            // same account set as the bill it describes. The finally block disposes db on every
            // path, including a rethrow.
            DbContext db = DbFactory.Create(DbSetting.GetConnectionString(Model.DbName));
            try
            {
                //修改为多情况事务提交
                var tran = db.BeginTransaction();
                //变量声明
                DbContext context = db;
                // StepEnum is bound as the member's name through Enum.GetName. For example,
                // Steps.StockDelivery is stored as "StockDelivery" rather than 9, so renaming a
                // member changes what new rows contain, while renumbering does not. A numeric
                // value that has no member binds as null.
                string sqlCommand = strSql.ToString();
                // 参数列表
                var parameters = new
                {
                    BillType = Model.BillType
                    ,
                    BillID = Model.BillID
                    ,
                    BillCode = Model.BillCode
                    ,
                    StepEnum = Enum.GetName(typeof(Steps), Model.StepEnum)
                    ,
                    UserRole = Model.UserRole
                    ,
                    UserID = Model.UserID
                    ,
                    Content = Model.Content
                    ,
                    Comment = Model.Comment
                };
                System.Data.IDbTransaction tranA = tran;
                int? commandTimeout = null;
                System.Data.CommandType? commandType = null;

                // Execute runs inside the transaction begun above. Complete is reached only when
                // Execute returns, so a thrown error skips it and goes straight to the catch.
                num = context.Execute(sqlCommand, parameters, tranA, commandTimeout, commandType);
                db.Complete();
            }
            catch (Exception)
            {
                // Rollback runs only while a transaction is open. The exception is then rethrown
                // unchanged, so callers see database errors as exceptions, never as a false
                // result.
                if (db.HasTransaction)
                {
                    db.Rollback();
                }
                throw;
            }
            finally
            {
                if (db != null)
                {
                    db.Dispose();
                }
            }

            // True means the insert wrote at least one row. Zero affected rows gives false without
            // any exception.
            if (num > Number.Number0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 提货派车数据提交
        /// </summary>
        /// <param name="Model"></param>
        /// <returns></returns>
        public bool SubmitBillDispatchData(SubmitBillDispatchDataModel Model)
        {
            // Factory.GetIPhone picks the edition's phone interface by EditionName. That interface
            // supplies the dispatch status used to rewrite BillType below.
            BasePhoneInterface iphoneinterface = Factory.GetIPhone(Model.EditionName);

            // BillType is normalised before the status lookup. A value equal to resource 24413
            // becomes resource 64549. Any other type is wrapped as resource 64586 + the type (with
            // resource 18350 replaced by resource 64599) + resource 64606. A null BillType in that
            // second branch throws on Replace.
            if (Model.BillType == StringResources.GetString(24413))
                Model.BillType = StringResources.GetString(64549);
            else
                Model.BillType = string.Concat(StringResources.GetString(64586), Model.BillType.Replace(StringResources.GetString(18350), StringResources.GetString(64599)), StringResources.GetString(64606));

            string Result = string.Empty;

            // DispatchStatus receives the normalised type, and its return replaces Model.BillType
            // again. The SQL text and the BillType parameter below therefore both carry the value
            // the edition returned. Result is passed by reference for the interface to fill.
            Model.BillType = iphoneinterface.DispatchStatus(Model.DbName, Model.EditionName, Model.BillType, StringResources.GetString(22588), StringResources.GetString(64613), ref Result);

            string DispatchOperStepSql = iphoneinterface.ExecDispatchOperStepSql(Model.DbName, StringResources.GetString(64624));

            // The BillCode parameter carries the bill id, not a separate bill code; callers never
            // supply a code to this method.
            string BillCode = Model.BillID;

            // A null or empty DispatchTime falls back to the current local time, formatted with
            // resource 64649. The SQL therefore always receives a time string, in the caller's
            // text form or in that format.
            string DispatchTime = !string.IsNullOrEmpty(Model.DispatchTime) ? Model.DispatchTime : DateTime.Now.ToString(StringResources.GetString(64649));

            StringBuilder strSql1 = new StringBuilder();
            bool IsSucceed = false;

            // Model.BillType is spliced into the SQL text itself rather than bound as a value.
            // AppendFormat runs without arguments, which still treats any brace in the combined
            // text as a format item, and an unmatched brace throws FormatException.
            strSql1.AppendFormat(string.Concat(StringResources.GetString(64688), Model.BillType, StringResources.GetString(64805)));
            strSql1.AppendFormat(StringResources.GetString(64844));

            // Three edition names are compared exactly and case-sensitively. A match appends that
            // edition's block and then a tail chosen by bill type; any other EditionName executes
            // only the two leading statements.
            if (string.Equals(StringResources.GetString(24335), Model.EditionName))
            {
                strSql1.AppendFormat(StringResources.GetString(66480));

                // This comparison sees BillType as DispatchStatus returned it, not as the caller
                // sent it. The first tail is taken only when that returned value equals resource
                // 24413.
                if (Model.BillType == StringResources.GetString(24413))
                {
                    strSql1.AppendFormat(StringResources.GetString(71476));
                }
                else
                {
                    strSql1.AppendFormat(StringResources.GetString(72834));
                }
            }
            else if (string.Equals(StringResources.GetString(25029), Model.EditionName))
            {
                strSql1.AppendFormat(StringResources.GetString(75260));

                if (Model.BillType == StringResources.GetString(24413))
                {
                    strSql1.AppendFormat(StringResources.GetString(80254));
                }
                else
                {
                    strSql1.AppendFormat(StringResources.GetString(81872));
                }
            }
            else if (string.Equals(StringResources.GetString(25260), Model.EditionName))
            {
                strSql1.AppendFormat(StringResources.GetString(85258));

                if (Model.BillType == StringResources.GetString(24413))
                {
                    strSql1.AppendFormat(StringResources.GetString(90282));
                }
                else
                {
                    strSql1.AppendFormat(StringResources.GetString(91684));
                }
            }

            // Same transaction pattern as SaveDispatchBillCourse: one Execute, then Complete on
            // success, or a rollback and rethrow on error, with dispose in finally.
            DbContext db = DbFactory.Create(DbSetting.GetConnectionString(Model.DbName));
            try
            {
                //修改为多情况事务提交
                var tran = db.BeginTransaction();
                //变量声明
                DbContext context = db;
                string sqlCommand = strSql1.ToString();
                // 参数列表
                var parameters = new
                {
                  BillType = Model.BillType
        ,                BillStatus = Model.BillStatus        ,                BillID = Model.BillID        ,                LoginName = Model.LoginID
        ,                BillCode = BillCode  ,                DispatchTime = DispatchTime
                };
                System.Data.IDbTransaction tranA = tran;
                int? commandTimeout = null;
                System.Data.CommandType? commandType = null;

                // Success means the whole batch reported more than zero affected rows. The count
                // is the one the combined statements report, so any statement touching a row makes
                // it true.
                IsSucceed = context.Execute(sqlCommand, parameters, tranA, commandTimeout, commandType) > 0;
                db.Complete();
            }
            catch (Exception)
            {
                if (db.HasTransaction)
                {
                    db.Rollback();
                }
                throw;
            }
            finally
            {
                if (db != null)
                {
                    db.Dispose();
                }
            }


            return IsSucceed;
        }

        public partial class SubmitBillDispatchDataModel
        {
            /// <summary>
            /// 当前账套(库连接)
            /// </summary>
            public string DbName { get; set; }

            /// <summary>
            /// 编辑版本名(分支)
            /// </summary>
            public string EditionName { get; set; }

            /// <summary>
            /// 单据类型
            /// </summary>
            public string BillType { get; set; }

            /// <summary>
            /// 订单编号
            /// </summary>
            public string BillID { get; set; }

            /// <summary>
            /// 登陆ID
            /// </summary>
            public string LoginID { get; set; }

            /// <summary>
            /// 派车时间
            /// </summary>
            public string DispatchTime { get; set; }

            /// <summary>
            /// 单据状态
            /// </summary>
            public string BillStatus { get; set; }
        }

        /// <summary>
        /// 保存派车单体
        /// </summary>
        /// <param name="ListModel"></param>
        /// <returns></returns>
        public bool SubmitDispatchBillBodyDetail(Belrator_DispatchBillBodyDetail ListModel)
        {
            // Only EditionName and BillID are bound to the SQL of resource 94218; the BillType on
            // the model is not passed.
            StringBuilder strSql = new StringBuilder();
            strSql.AppendFormat(StringResources.GetString(94218));
            int num = 0;

            // Runs without an explicit transaction. The using block disposes the context even when
            // Execute throws, and the exception propagates to the caller.
            using (DbContext db = DbFactory.Create(DbSetting.GetConnectionString(ListModel.DbName)))
            {
                num = db.Execute(strSql.ToString(), new { EditionName = ListModel.EditionName, BillID = ListModel.BillID });
            }

            // True when at least one row was affected; zero rows gives false.
            return num > Number.Number0 ? true : false;
        }

        public partial class Belrator_DispatchBillBodyDetail
        {
            /// <summary>
            /// 当前账套(库连接)
            /// </summary>
            public string DbName { get; set; }

            /// <summary>
            /// 编辑版本名(分支)
            /// </summary>
            public string EditionName { get; set; }

            /// <summary>
            /// 单据类型
            /// </summary>
            public string BillType { get; set; }

            /// <summary>
            /// 订单编号
            /// </summary>
            public string BillID { get; set; }
        }

        public partial class Belrator_DispatchBillCourse
        {
            /// <summary>
            /// 当前账套(库连接)
            /// </summary>
            public string DbName { get; set; }

            /// <summary>
            /// 单据类型
            /// </summary>
            public string BillType { get; set; }

            /// <summary>
            /// 订单编号
            /// </summary>
            public string BillID { get; set; }

            /// <summary>
            /// 单据号
            /// </summary>
            public string BillCode { get; set; }

            /// <summary>
            /// 派车步骤
            /// </summary>
            public Steps StepEnum { get; set; }

            /// <summary>
            /// 用户角色
            /// </summary>
            public string UserRole { get; set; }

            /// <summary>
            /// 用户ID
            /// </summary>
            public string UserID { get; set; }

            /// <summary>
            /// 内容
            /// </summary>
            public string Content { get; set; }

            /// <summary>
            /// 备注
            /// </summary>
            public string Comment { get; set; }

            // Fields the web editions fill for a bill's course record (their bill-back and
            // write-back jobs).
            public string ConfigSettings { get; set; }
            /// <summary>
            /// SaveDispatchBillCourse binds none of the properties from here down, so filling them
            /// does not change the course row it writes.
            /// </summary>
            public string BillNOData { get; set; }
            public string FEntrySelfB0153 { get; set; }
            public string FEntrySelfB0153Name { get; set; }
            public string FEntrySelfB0154 { get; set; }
            public Steps DispatchBillMESType { get; set; }
            public object PGID { get; set; }
            public string OnlyTag { get; set; }
            public string p_company { get; set; }
            public string p_Source { get; set; }
            public string p_SendUsercode { get; set; }
            public string p_OperationType { get; set; }
            public string p_Memo { get; set; }
            public string p_Forwarder { get; set; }
            public string p_DocuNo { get; set; }
            public string p_BillNO { get; set; }
            public string initiatedOrgCode { get; set; }
            public Steps dicDispatchStep { get; set; }
            public string ReceivingMemberCode { get; set; }
            public string LeaseeCode { get; set; }
            public string DispatchiBllSource { get; set; }
            public Steps DispatchStep { get; set; }
            public string DeliverydocumentsRefLink { get; set; }
            public string ClientOrgName { get; set; }
            public string ClientOrgCode { get; set; }
            public string BillOrDispatchBill { get; set; }
        }

        /// <summary>The course record of a bill step (the name the web editions call SaveDispatchBillCourse by).</summary>
        public bool DispatchBillCourse(Belrator_DispatchBillCourse Model)
        {
            // Delegates unchanged, so both the result and any rethrown database error are those of
            // SaveDispatchBillCourse.
            return SaveDispatchBillCourse(Model);
        }

        /// <summary>
        /// Alias with the same behaviour as DispatchBillCourse.
        /// </summary>
        public bool AddDispatchBillCourse(Belrator_DispatchBillCourse Model)
        {
            return SaveDispatchBillCourse(Model);
        }

        /// <summary>
        /// Third alias; all three reach the same insert with the same Content rewriting.
        /// </summary>
        public bool InsertOperate_DispatchBillCourse(Belrator_DispatchBillCourse Model)
        {
            return SaveDispatchBillCourse(Model);
        }

        /// <summary>The write-back into the order check table (the names the web editions call DispatchWriteGraspBill by).</summary>
        public bool WriteGraspBill(DispatchWriteGraspBillModel Model)
        {
            // Delegates unchanged. Errors are logged inside DispatchWriteGraspBill and come back
            // as false, never as an exception.
            return DispatchWriteGraspBill(Model);
        }

        /// <summary>
        /// Same delegation under the service name.
        /// </summary>
        public bool Service_DispatchWriteGraspBill(DispatchWriteGraspBillModel Model)
        {
            return DispatchWriteGraspBill(Model);
        }

        /// <summary>Logs an error of a dispatch job.</summary>
        private static void ExceptionToLog(string EditionName, string title, string content)
        {
            // Passes the edition as the first argument to LogHelper.Error, followed by the title
            // and the full exception text.
            LogHelper.Error(EditionName, title, content);
        }

        /// <summary>
        /// The login name of a login id in the account set. The phone classes look it up per edition
        /// (BasePhoneInterface.GetLoginName) and no edition is named here, so it fails naming itself.
        /// </summary>
        private static string GetLoginNameByessID(string loginID, string DBName)
        {
            throw new NotSupportedException("DispatchBillPubClass.GetLoginNameByessID: the lookup belongs to an edition and none is named.");
        }

        /// <summary>
        /// 派车填入订单检查表
        /// </summary>
        /// <param name="Model"></param>
        /// <returns></returns>
        public bool DispatchWriteGraspBill(DispatchWriteGraspBillModel Model)
        {
            // False serves as the result for both the early skip and the error path.
            bool blIsSucceed = false;

            try
            {
                // An IsCheck equal to the text of Number.Number1 returns false at once, without
                // opening a connection. Every dispatch job in this class passes an empty or null
                // IsCheck, so those calls always reach the procedure.
                if (Model.IsCheck == Number.Number1.ToString())
                {
                    return blIsSucceed;
                }

                // Five named values are gathered under the parameter names in resources 112178 to
                // 112276. BillCode stays null when the caller leaves it unset, as most jobs here
                // do.
                SqlDbParameters database = new SqlDbParameters();
                database.AppendQuery(StringResources.GetString(112178), Model.EditionName);
                database.AppendQuery(StringResources.GetString(112203), Model.BillID);
                database.AppendQuery(StringResources.GetString(112228), Model.IsCheck);
                database.AppendQuery(StringResources.GetString(112247), Model.BillType);
                database.AppendQuery(StringResources.GetString(112276), Model.BillCode);

    
                Nullable<int> commandTimeout = null;
                using(DbContext db = DbFactory.Create(DbSetting.GetConnectionString(Model.DbName)))
                {
    
                    // Only a result exactly equal to Number.Number1 counts as success, so zero or
                    // a count above one leaves the result false.
                    if (db.Execute("UP_Belrator_DispatchWriteGraspBill", database, null, commandTimeout) == Number.Number1)
                        blIsSucceed = true;
                }

            }
            catch (Exception ex)
            {
                // Any error in the try, including a failed connection, is logged under the edition
                // with title resource 112362 and turned into false. Callers do not see it thrown.
                ExceptionToLog(Model.EditionName, StringResources.GetString(112362), ex.ToString());
                blIsSucceed = false;
            }
            return blIsSucceed;
        }

        /// <summary>
        /// 写入分配表
        /// </summary>
        /// <param name="Model"></param>
        /// <returns></returns>
        public bool SaveBelrator_DispatchAssignment(SaveBelrator_DispatchAssignmentModel Model)
        {
            bool IsSucceed = false;
            // GetLoginNameByessID runs before the connection is opened. Whatever it throws leaves
            // this method with nothing written and propagates to the caller.
            string LoginName = GetLoginNameByessID(Model.LoginID, Model.DbName);

            StringBuilder strSql = new StringBuilder();

            // Insert text from resource 112407. AddManIndex is bound to the bill id, the same
            // value as BillID, and AddMan to the looked-up login name.
            StringBuilder sd = strSql.AppendFormat(StringResources.GetString(112407));


            DbContext db = DbFactory.Create(DbSetting.GetConnectionString(Model.DbName));
            try
            {
                //修改为多情况事务提交
                var tran = db.BeginTransaction();
                //变量声明
                DbContext context = db;
                string sqlCommand = strSql.ToString();
                // 参数列表
                var parameters = new
                {
                    AddManIndex = Model.BillID
          ,     EditionName = Model.EditionName
          ,     BillType = Model.BillType
          ,     BillID = Model.BillID
          ,     AddMan = LoginName
                };
                IDbTransaction tranA = tran;
                int? commandTimeout = null;
                CommandType? commandType = null;
                // The count of affected rows decides the result, as in the other writers. Complete
                // runs once Execute has returned, whether the count was zero or not.
                int IntResult = context.Execute(sqlCommand, parameters, transaction: tranA, commandTimeout: commandTimeout, commandType: commandType);

                if (IntResult > Number.Number0)
                {
                    IsSucceed = true;
                }
                else
                {
                    IsSucceed = false;
                }
                db.Complete();
            }
            catch (Exception)
            {
                if (db.HasTransaction)
                {
                    db.Rollback();
                }
                throw;
            }
            finally
            {
                if (db != null)
                {
                    db.Dispose();
                }
            }

            return IsSucceed;
        }

        /// <summary>
        /// Inputs for SaveBelrator_DispatchAssignment. LoginID is not bound directly; that method
        /// turns it into the AddMan name first.
        /// </summary>
        public class SaveBelrator_DispatchAssignmentModel
        {
            /// <summary>
            ///
            /// </summary>
            public string DbName { get; set; }

            /// <summary>
            /// 编辑版本名(分支)
            /// </summary>
            public string EditionName { get; set; }

            /// <summary>
            /// 单据类型
            /// </summary>
            public string BillType { get; set; }

            /// <summary>
            /// 订单编号
            /// </summary>
            public string BillID { get; set; }

            /// <summary>
            /// 登陆ID
            /// </summary>
            public string LoginID { get; set; }
        }

        /// <summary>
        /// 修改mobs_app_appinfo销售订单索引
        /// </summary>
        /// <param name="Model"></param>
        /// <returns></returns>
        public bool UpdateBelratorKHTBillIndex(UpdateBelratorKHTBillIndexModel Model)
        {
            bool IsSucceed = false;

            string SQL = string.Empty;

            // DispatchType chooses one of four SQL texts by exact match with resources 113165,
            // 113476 and 113929. Any other value, null included, takes the last text.
            // SubmitDispatchByCarLoad passes resource 113476, so it always uses the second text.
            if (Model.DispatchType == StringResources.GetString(113165))
            {
                SQL = string.Format(StringResources.GetString(113182));
            }
            else if (Model.DispatchType == StringResources.GetString(113476))
            {
                SQL = string.Format(StringResources.GetString(113493));
            }
            else if (Model.DispatchType == StringResources.GetString(113929))
            {
                SQL = string.Format(StringResources.GetString(113948));
            }
            else
            {
                SQL = string.Format(StringResources.GetString(114142));
            }

            DbContext db = DbFactory.Create(DbSetting.GetConnectionString(Model.DbName));
            try
            {
                //修改为多情况事务提交
                var tran = db.BeginTransaction();
                //变量声明
                DbContext context = db;
                // The parameters bind DispatchUserID as DispatchMan. CarID is null when the caller
                // leaves it unset, as SubmitDispatchByCarLoad does.
                string sqlCommand = SQL;
                // 参数列表
                var parameters = new
                {
                    DispatchMan = Model.DispatchUserID
        ,    DispatchDate = Model.DispatchDate
        ,    BillType = Model.BillType
        ,    BillID = Model.BillID
        ,    CarID = Model.CarID
                };
                IDbTransaction tranA = tran;
                int? commandTimeout = null;
                CommandType? commandType = null;
                // More than Number.Number0 affected rows sets success. An error rolls back when a
                // transaction is open and is rethrown to the caller.
                int IntResult = context.Execute(sqlCommand, parameters, tranA, commandTimeout, commandType);

                if (IntResult > Number.Number0)
                {
                    IsSucceed = true;
                }
                else
                {
                    IsSucceed = false;
                }
                db.Complete();
            }
            catch (Exception)
            {
                if (db.HasTransaction)
                {
                    db.Rollback();
                }
                throw;
            }
            finally
            {
                if (db != null) { //using 包含 try finally
                    db.Dispose();
                }
            }

            return IsSucceed;
        }


        public partial class UpdateBelratorKHTBillIndexModel
        {
            /// <summary>
            ///
            /// </summary>
            public string CarID { get; set; }

            /// <summary>
            /// 表字段类型
            /// </summary>
            public string DispatchType { get; set; }

            /// <summary>
            ///
            /// </summary>
            public string DispatchUserID { get; set; }

            /// <summary>
            /// 添加时间
            /// </summary>
            public string DispatchDate { get; set; }

            /// <summary>
            ///
            /// </summary>
            public string BillType { get; set; }

            /// <summary>
            ///
            /// </summary>
            public string BillID { get; set; }

            /// <summary>
            ///
            /// </summary>
            public string DbName { get; set; }
        }

        /// <summary>
        /// 派车(BS提货单)
        /// </summary>
        public List<ReturnResData> SubmitStockDelivery(SubmitSaleBillDispatchData model)
        {
            List<ReturnResData> res = new List<ReturnResData>();

            DataTable dt = new DataTable();

            StringBuilder strSql = new StringBuilder();

            ReturnResData model_r = null;

            // Each bill in DispatchData adds one ReturnResData, in the same order, on both the
            // reject and the dispatch branch. A null DispatchData throws at Count.
            for (int ik = 0; ik < model.DispatchData.Count; ik++)
            {
                model_r = new ReturnResData();

                strSql = new StringBuilder();

                // Resource 114490 is a pre-check on the bill. Any row it returns rejects the bill,
                // and the first row's message is reported in place of a dispatch.
                StringBuilder ds = strSql.AppendFormat(StringResources.GetString(114490));

                // Each query and each helper below opens its own connection, so none of a bill's
                // steps are rolled back together.
                using (DbContext db = DbFactory.Create(DbSetting.GetConnectionString(model.DbName)))
                {
                    System.String commandText = strSql.ToString();
                    var parameters = new { BillID = model.DispatchData[ik].BillID, BillType = model.DispatchData[ik].BillType };
                    Nullable<int> commandTimeout = null;

                    dt = db.ExecuteDataTable(commandText, parameters, null, commandTimeout, CommandType.Text);
                }

                if (dt.Rows.Count > Number.Number0)
                {
                    model_r.BillCode = model.DispatchData[ik].ReturnBillcode;
                    model_r.BillID = model.DispatchData[ik].BillID;
                    model_r.code = StringResources.GetString(22585);
                    // The message is the column named by resource 114676 in the first row,
                    // rewritten by six chained replacements applied left to right. A later Replace
                    // also sees text produced by an earlier one, and a DBNull cell gives an empty
                    // message.
                    model_r.msg = dt.Rows[0][StringResources.GetString(114676)].ToString()
                        .Replace(StringResources.GetString(22588), StringResources.GetString(114697))
                        .Replace(StringResources.GetString(114708), StringResources.GetString(114711))
                        .Replace(StringResources.GetString(114722), StringResources.GetString(114725))
                        .Replace(StringResources.GetString(24680), StringResources.GetString(114736))
                        .Replace(StringResources.GetString(114747), StringResources.GetString(114750))
                        .Replace(StringResources.GetString(24444), StringResources.GetString(114761));
                    res.Add(model_r);
                }
                else
                {
                    // The pre-check returned no row, so the dispatch is written through
                    // SubmitBillDispatchData. It uses the bill's own type and id plus the
                    // request's shared LoginID and DispatchTime.
                    SubmitBillDispatchDataModel modelDispatch = new SubmitBillDispatchDataModel();

                    modelDispatch.DbName = model.DbName;
                    modelDispatch.EditionName = model.EditionName;
                    modelDispatch.BillType = model.DispatchData[ik].BillType;
                    modelDispatch.BillID = model.DispatchData[ik].BillID;
                    modelDispatch.LoginID = model.LoginID;
                    modelDispatch.DispatchTime = model.DispatchTime;

                    // SubmitBillDispatchData rethrows database errors, which leave this loop and
                    // lose the results gathered so far. A false return only marks this one bill as
                    // failed.
                    bool IsSucceed = SubmitBillDispatchData(modelDispatch);

                    if (IsSucceed)
                    {
                        // After a successful dispatch, three follow-ups run in order: the
                        // StockDelivery course row, the body detail and the order-check
                        // write-back. Their results are kept in locals but do not change the code
                        // reported for the bill.
                        DispatchBillPubClass.Belrator_DispatchBillCourse modelcourse = new DispatchBillPubClass.Belrator_DispatchBillCourse();

                        modelcourse.DbName = model.DbName;
                        modelcourse.BillType = model.DispatchData[ik].BillType;
                        modelcourse.BillID = model.DispatchData[ik].BillID;
                        modelcourse.BillCode = model.DispatchData[ik].ReturnBillcode;
                        modelcourse.StepEnum = DispatchBillPubClass.Steps.StockDelivery;
                        // The course row records the role from resource 114772 and the request's
                        // LoginID as the user.
                        modelcourse.UserRole = StringResources.GetString(114772);
                        modelcourse.UserID = model.LoginID;
                        modelcourse.Content = "";
                        modelcourse.Comment = "";
                        bool blDispatchBillCourse = SaveDispatchBillCourse(modelcourse);

                        DispatchBillPubClass.Belrator_DispatchBillBodyDetail modelDetail = new DispatchBillPubClass.Belrator_DispatchBillBodyDetail();

                        modelDetail.DbName = model.DbName;
                        modelDetail.EditionName = model.EditionName;
                        modelDetail.BillType = model.DispatchData[ik].BillType;
                        modelDetail.BillID = model.DispatchData[ik].BillID;

                        bool blDispatchBillBodyDetail = SubmitDispatchBillBodyDetail(modelDetail);

                        DispatchWriteGraspBillModel modelDelivery = new DispatchWriteGraspBillModel();
                        modelDelivery.EditionName = model.EditionName;
                        modelDelivery.DbName = model.DbName;
                        modelDelivery.BillID = model.DispatchData[ik].BillID;
                        modelDelivery.BillType = model.DispatchData[ik].BillType;
                        // An empty IsCheck lets DispatchWriteGraspBill run its procedure instead
                        // of returning early.
                        modelDelivery.IsCheck = "";
                        bool blDispatchWriteGraspBill = DispatchWriteGraspBill(modelDelivery);


                        model_r.BillCode = model.DispatchData[ik].ReturnBillcode;
                        model_r.BillID = model.DispatchData[ik].BillID;
                        // Resource 22588 is the success code. The other branch reports failure
                        // code 22585 with message resource 114779.
                        model_r.code = StringResources.GetString(22588);
                        model_r.msg = "";
                        res.Add(model_r);
                    }
                    else
                    {
                        model_r.BillCode = model.DispatchData[ik].ReturnBillcode;
                        model_r.BillID = model.DispatchData[ik].BillID;
                        model_r.code = StringResources.GetString(22585);
                        model_r.msg = StringResources.GetString(114779);
                        res.Add(model_r);
                    }
                }
            }

            return res;
        }

        /// <summary>
        /// 按车派车
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public List<ReturnResData> SubmitDispatchByCarLoad(SubmitSaleBillDispatchData model)
        {
            List<ReturnResData> res = new List<ReturnResData>();

            DataTable dt = new DataTable();

            StringBuilder strSql = new StringBuilder();

            ReturnResData model_r = null;
            // Same per-bill pattern as SubmitStockDelivery, but with pre-check SQL 114792 and its
            // own dispatch update in place of SubmitBillDispatchData.
            for (int ik = 0; ik < model.DispatchData.Count; ik++)
            {
                model_r = new ReturnResData();

                strSql = new StringBuilder();

                StringBuilder ds = strSql.AppendFormat(StringResources.GetString(114792));
                using (DbContext db = DbFactory.Create(DbSetting.GetConnectionString(model.DbName)))
                {
                    System.String commandText = strSql.ToString();
                    var parameters = new { BillID = model.DispatchData[ik].BillID, BillType = model.DispatchData[ik].BillType };
                    Nullable<int> commandTimeout = null;

                    dt = db.ExecuteDataTable(commandText, parameters, null, commandTimeout, CommandType.Text);
                }

                if (dt.Rows.Count > Number.Number0)
                {
                    model_r.BillCode = model.DispatchData[ik].ReturnBillcode;
                    model_r.BillID = model.DispatchData[ik].BillID;
                    model_r.code = StringResources.GetString(22585);
                    // Same message rewriting as in SubmitStockDelivery without its first
                    // replacement, so the five replacements here start with resource 114708.
                    model_r.msg = dt.Rows[0][StringResources.GetString(114676)].ToString()
                        .Replace(StringResources.GetString(114708), StringResources.GetString(114711))
                        .Replace(StringResources.GetString(114722), StringResources.GetString(114725))
                        .Replace(StringResources.GetString(24680), StringResources.GetString(114736))
                        .Replace(StringResources.GetString(114747), StringResources.GetString(114750))
                        .Replace(StringResources.GetString(24444), StringResources.GetString(114761));
                    res.Add(model_r);
                }
                else
                {
                    // The dispatch update of resource 115020 runs directly with BillID, BillType
                    // and LoginID bound, outside any transaction.
                    strSql = new StringBuilder();
                    StringBuilder sd = strSql.AppendFormat(StringResources.GetString(115020));

                    int IntResult = 0;
                    using (DbContext db = DbFactory.Create(DbSetting.GetConnectionString(model.DbName)))
                    {
                        System.String commandText = strSql.ToString();
                        var parameters = new
                        {
                            BillID = model.DispatchData[ik].BillID,
                            BillType = model.DispatchData[ik].BillType,
                            LoginID = model.LoginID
                        };
                        Nullable<int> commandTimeout = null;
                        Nullable<CommandType> commandType = null;

                        IntResult = db.Execute(commandText, parameters, null, commandTimeout, commandType);
                    }

                    // More than Number.Number0 affected rows counts as dispatched and triggers the
                    // follow-ups. Zero rows reports failure code 22585 with resource 114779.
                    if (IntResult > Number.Number0)
                    {
                        // The follow-ups run in order: DispatchByCarLoad course row, assignment
                        // row, body detail, index update, then order-check write-back. None of
                        // their results changes the reported code, but an exception from any of
                        // the first four leaves the loop.
                        DispatchBillPubClass.Belrator_DispatchBillCourse modelcourse = new DispatchBillPubClass.Belrator_DispatchBillCourse();

                        modelcourse.DbName = model.DbName;
                        modelcourse.BillType = model.DispatchData[ik].BillType;
                        modelcourse.BillID = model.DispatchData[ik].BillID;
                        modelcourse.BillCode = model.DispatchData[ik].ReturnBillcode;
                        modelcourse.StepEnum = DispatchBillPubClass.Steps.DispatchByCarLoad;
                        modelcourse.UserRole = StringResources.GetString(115442);
                        modelcourse.UserID = model.LoginID;
                        modelcourse.Content = "";
                        modelcourse.Comment = "";
                        bool blDispatchBillCourse = SaveDispatchBillCourse(modelcourse);

                        DispatchBillPubClass.SaveBelrator_DispatchAssignmentModel modelAssignment = new DispatchBillPubClass.SaveBelrator_DispatchAssignmentModel();

                        modelAssignment.DbName = model.DbName;
                        modelAssignment.EditionName = model.EditionName;
                        modelAssignment.BillType = model.DispatchData[ik].BillType;
                        modelAssignment.BillID = model.DispatchData[ik].BillID;
                        modelAssignment.LoginID = model.LoginID;

                        bool blDispatchAssignment = SaveBelrator_DispatchAssignment(modelAssignment);

                        DispatchBillPubClass.Belrator_DispatchBillBodyDetail modelDetail2 = new DispatchBillPubClass.Belrator_DispatchBillBodyDetail();
                        modelDetail2.DbName = model.DbName;
                        modelDetail2.EditionName = model.EditionName;
                        modelDetail2.BillType = model.DispatchData[ik].BillType;
                        modelDetail2.BillID = model.DispatchData[ik].BillID;
                        bool blDispatchBillBodyDetail = SubmitDispatchBillBodyDetail(modelDetail2);

                        DispatchBillPubClass.UpdateBelratorKHTBillIndexModel modelMA = new DispatchBillPubClass.UpdateBelratorKHTBillIndexModel();
                        modelMA.DbName = model.DbName;
                        modelMA.BillType = model.DispatchData[ik].BillType;
                        modelMA.BillID = model.DispatchData[ik].BillID;
                        // Resource 113476 selects the second SQL text in
                        // UpdateBelratorKHTBillIndex. The dispatch date is the current time in
                        // format resource 115449, not the request's DispatchTime.
                        modelMA.DispatchType = StringResources.GetString(113476);
                        modelMA.DispatchDate = DateTime.Now.ToString(StringResources.GetString(115449));
                        modelMA.DispatchUserID = model.LoginID;

                        bool blUpdateBelratorKHTBillIndex = UpdateBelratorKHTBillIndex(modelMA);

                        DispatchWriteGraspBillModel modelDelivery = new DispatchWriteGraspBillModel();
                        modelDelivery.EditionName = model.EditionName;
                        modelDelivery.DbName = model.DbName;
                        modelDelivery.BillID = model.DispatchData[ik].BillID;
                        modelDelivery.BillType = model.DispatchData[ik].BillType;
                        modelDelivery.IsCheck = "";
                        bool blDispatchWriteGraspBill = DispatchWriteGraspBill(modelDelivery);

                        model_r.BillCode = model.DispatchData[ik].ReturnBillcode;
                        model_r.BillID = model.DispatchData[ik].BillID;
                        model_r.code = StringResources.GetString(22588);
                        model_r.msg = "";
                        res.Add(model_r);
                    }
                    else
                    {
                        model_r.BillCode = model.DispatchData[ik].ReturnBillcode;
                        model_r.BillID = model.DispatchData[ik].BillID;
                        model_r.code = StringResources.GetString(22585);
                        model_r.msg = StringResources.GetString(114779);
                        res.Add(model_r);

                    }
                }
            }

            return res;
        }

        /// <summary>
        /// 订单派车(按车派车票取消)
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public List<ReturnResData> SubmitAppBillBack(SubmitSaleBillDispatchData model)
        {
            List<ReturnResData> res = new List<ReturnResData>();

            DataTable dt = new DataTable();

            StringBuilder strSql = new StringBuilder();
            ReturnResData model_r = null;

            for (int ik = 0; ik < model.DispatchData.Count; ik++)
            {
                // Only bills whose BillType is exactly "XS" or "TL" are processed. Any other bill
                // adds no entry to the result list, so res can be shorter than DispatchData.
                var arrayVar = new string[] { "XS", "TL" };

                if (arrayVar.Contains(model.DispatchData[ik].BillType) == true)
                {
                    model_r = new ReturnResData();

                    using (DbContext db = DbFactory.Create(DbSetting.GetConnectionString(model.DbName)))
                    {
                        var parameters = new
                        {
                            BillID = model.DispatchData[ik].BillID,
                            BillType = model.DispatchData[ik].BillType
                        };
                        int? commandTimeout = null;
                        // The car id read with resource 115470 is written into the caller's
                        // DispatchData item as ReturnCarid. The request object is therefore
                        // changed even when the bill is rejected below.
                        model.DispatchData[ik].ReturnCarid = DapperExtensions.ExecuteSingle<string>(db, model.DispatchData[ik].BillID, StringResources.GetString(115470), parameters, null, commandTimeout, CommandType.Text);
                    }

                    strSql = new StringBuilder();
                    // Resource 115696 is this job's pre-check; any returned row rejects the bill
                    // with the rewritten message.
                    StringBuilder ds = strSql.AppendFormat(StringResources.GetString(115696));

                    using (DbContext db = DbFactory.Create(DbSetting.GetConnectionString(model.DbName)))
                    {
                        var commandText = strSql.ToString();
                        var parameters = new
                        {
                            BillID = model.DispatchData[ik].BillID,
                            BillType = model.DispatchData[ik].BillType
                        };
                        Nullable<int> commandTimeout = null;

                        dt = db.ExecuteDataTable(commandText, parameters, null, commandTimeout, CommandType.Text);
                    }

                    if (dt.Rows.Count > Number.Number0)
                    {
                        model_r.BillCode = model.DispatchData[ik].ReturnBillcode;
                        model_r.BillID = model.DispatchData[ik].BillID;
                        model_r.code = StringResources.GetString(22585);
                        // Four replacements here, starting at resource 114722, applied left to
                        // right as in the other jobs.
                        model_r.msg = dt.Rows[0][StringResources.GetString(114676)].ToString()
                            .Replace(StringResources.GetString(114722), StringResources.GetString(114725))
                            .Replace(StringResources.GetString(24680), StringResources.GetString(114736))
                            .Replace(StringResources.GetString(114747), StringResources.GetString(114750))
                            .Replace(StringResources.GetString(24444), StringResources.GetString(114761));
                        res.Add(model_r);
                    }
                    else
                    {
                        strSql = new StringBuilder();
                        // Resource 115928 writes the bill-back with LoginID bound as the operator;
                        // its affected-row count decides the outcome.
                        StringBuilder sd = strSql.AppendFormat(StringResources.GetString(115928));

                        int IntResult = 0;

                        using (DbContext db = DbFactory.Create(DbSetting.GetConnectionString(model.DbName)))
                        {
                            var commandText = strSql.ToString();
                            var parameters = new
                            {
                                BillID = model.DispatchData[ik].BillID,
                                BillType = model.DispatchData[ik].BillType,
                                LoginID = model.LoginID
                            };
                            Nullable<int> commandTimeout = null;
                            Nullable<CommandType> commandType = null;

                            IntResult = db.Execute(commandText, parameters, null, commandTimeout, commandType);
                        }

                        if (IntResult > Number.Number0)
                        {
                            // On success, the AppBillBack course row and the order-check
                            // write-back follow. Unlike car-load dispatch, no assignment, body
                            // detail or index row is written.
                            DispatchBillPubClass.Belrator_DispatchBillCourse modelcourse = new DispatchBillPubClass.Belrator_DispatchBillCourse();

                            modelcourse.DbName = model.DbName;
                            modelcourse.BillType = model.DispatchData[ik].BillType;
                            modelcourse.BillID = model.DispatchData[ik].BillID;
                            modelcourse.BillCode = model.DispatchData[ik].ReturnBillcode;
                            modelcourse.StepEnum = DispatchBillPubClass.Steps.AppBillBack;
                            modelcourse.UserRole = StringResources.GetString(116368);
                            modelcourse.UserID = model.LoginID;
                            modelcourse.Content = "";
                            modelcourse.Comment = "";
                            bool blDispatchBillCourse = SaveDispatchBillCourse(modelcourse);

                            DispatchWriteGraspBillModel modelDelivery = new DispatchWriteGraspBillModel();
                            modelDelivery.EditionName = model.EditionName;
                            modelDelivery.DbName = model.DbName;
                            modelDelivery.BillID = model.DispatchData[ik].BillID;
                            modelDelivery.BillType = model.DispatchData[ik].BillType;
                            modelDelivery.IsCheck = "";
                            bool blDispatchWriteGraspBill = DispatchWriteGraspBill(modelDelivery);


                            model_r.BillCode = model.DispatchData[ik].ReturnBillcode;
                            model_r.BillID = model.DispatchData[ik].BillID;
                            model_r.code = StringResources.GetString(22588);
                            model_r.msg = "";
                            res.Add(model_r);
                        }
                        else
                        {
                            model_r.BillCode = model.DispatchData[ik].ReturnBillcode;
                            model_r.BillID = model.DispatchData[ik].BillID;
                            model_r.code = StringResources.GetString(22585);
                            model_r.msg = StringResources.GetString(114779);
                            res.Add(model_r);

                        }
                    }

                }

            }

            return res;
        }

        /// <summary>
        /// 订单派车(App提货派车汇总)
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public string SubmitAppBillGathering(SubmitSaleBillDispatchGatheringData model)
        {
            // BillTypes other than "XS" and "TL" return the success code 22588 without touching
            // the database.
            var arrayVar = new string[] { "XS", "TL" };
            if (arrayVar.Contains(model.BillType) == true)
            {
                StringBuilder strSql = new StringBuilder();
                DataTable dt = new DataTable();
                using (DbContext db = DbFactory.Create(DbSetting.GetConnectionString(model.DbName)))
                {
                    var parameters = new { BillID = model.BillID, BillType = model.BillType };
                    Nullable<int> commandTimeout = null;

                    // model.CarID receives the car id read with resource 115470, changing the
                    // request object in place.
                    model.CarID = DapperExtensions.ExecuteSingle<string>(db, model.BillID, StringResources.GetString(115470), parameters, null, commandTimeout, CommandType.Text);
                }

                StringBuilder ds = strSql.AppendFormat(StringResources.GetString(116375));
                using (DbContext db = DbFactory.Create(DbSetting.GetConnectionString(model.DbName)))
                {
                    System.String commandText = strSql.ToString();
                    var parameters = new { BillID = model.BillID, BillType = model.BillType };
                    Nullable<int> commandTimeout = null;

                    dt = db.ExecuteDataTable(commandText, parameters, null, commandTimeout, CommandType.Text);
                }

                // Any row from pre-check 116375 returns resource 114708 rather than failure code
                // 22585. Callers can thus tell a rejected bill from a failed write.
                if (dt.Rows.Count > Number.Number0)
                {
                    return StringResources.GetString(114708);
                }
                else
                {
                    int IntResult = 0;
                    strSql = new StringBuilder();
                    // Resource 116609 records the gathering with the four Against values and
                    // LoginID. Its affected-row count is held in IntResult.
                    StringBuilder sd = strSql.AppendFormat(StringResources.GetString(116609));
                    using (DbContext db = DbFactory.Create(DbSetting.GetConnectionString(model.DbName)))
                    {
                        System.String commandText = strSql.ToString();
                        var parameters = new
                        {
                            BillID = model.BillID,
                            BillType = model.BillType,
                            AgainstMan = model.AgainstMan,
                            AgainstLa = model.AgainstLa,
                            AgainstLog = model.AgainstLog,
                            AgainstRemark = model.AgainstRemark,
                            LoginID = model.LoginID
                        };
                        Nullable<int> commandTimeout = null;
                        Nullable<CommandType> commandType = null;

                        IntResult = db.Execute(commandText, parameters, null, commandTimeout, commandType);
                    }

                    // carsinfo collects a text listing all cars; it becomes the course row's
                    // Content.
                    string carsinfo = "";

                    // Carinfo must not be null. An empty list skips the car rows and keeps
                    // IntResult from the gathering statement.
                    if (model.Carinfo.Count > Number.Number0)
                    {
                        for (int iky = 0; iky < model.Carinfo.Count; iky++)
                        {
                            // Each car appends its id after four replacements, then resource
                            // 27119, its Qty and resource 32609. Two cars give id1, 27119, qty1,
                            // 32609, id2, 27119, qty2, 32609, concatenated after whatever carsinfo
                            // held.
                            string[] DestData =
                            {
                                carsinfo,
                                model.Carinfo[iky].Carid
                                    .Replace(StringResources.GetString(117461), StringResources.GetString(117470))
                                    .Replace(StringResources.GetString(117475), StringResources.GetString(117484))
                                    .Replace(StringResources.GetString(117489), StringResources.GetString(117502))
                                    .Replace(StringResources.GetString(117509), StringResources.GetString(117522)),
                                StringResources.GetString(27119),
                                model.Carinfo[iky].Qty,
                                StringResources.GetString(32609)
                            };
                            carsinfo = string.Concat(DestData);

                            strSql = new StringBuilder();
                            // Each car gets its own row from resource 117527 with AgainstMan,
                            // Carid, Qty and Bltime. The raw Carid is bound, not the rewritten one
                            // used in carsinfo.
                            StringBuilder sdCar = strSql.AppendFormat(StringResources.GetString(117527));
                            using (DbContext db = DbFactory.Create(DbSetting.GetConnectionString(model.DbName)))
                            {
                                System.String commandText = strSql.ToString();
                                var parameters = new
                                {
                                    AgainstMan = model.AgainstMan,
                                    Carid = model.Carinfo[iky].Carid,
                                    Qty = model.Carinfo[iky].Qty,
                                    Bltime = model.Carinfo[iky].Bltime
                                };
                                Nullable<int> commandTimeout = null;
                                Nullable<CommandType> commandType = null;

                                // IntResult is overwritten for each car. With cars present, the
                                // test below reads the last car's insert count rather than the
                                // gathering statement's.
                                IntResult = db.Execute(commandText, parameters, null, commandTimeout, commandType);
                            }
                        }
                    }

                    if (IntResult > Number.Number0)
                    {
                        DispatchBillPubClass.Belrator_DispatchBillCourse modelcourse = new DispatchBillPubClass.Belrator_DispatchBillCourse();

                        modelcourse.DbName = model.DbName;
                        modelcourse.BillType = model.BillType;
                        modelcourse.BillID = model.BillID;
                        // BillCode is empty because this request carries none. The car text goes
                        // into Content, where SaveDispatchBillCourse applies its replacement.
                        modelcourse.BillCode = "";
                        modelcourse.StepEnum = DispatchBillPubClass.Steps.AppBillGathering;
                        modelcourse.UserRole = StringResources.GetString(118061);
                        modelcourse.UserID = model.LoginID;
                        modelcourse.Content = carsinfo;
                        modelcourse.Comment = "";
                        bool blDispatchBillCourse = SaveDispatchBillCourse(modelcourse);

                        DispatchWriteGraspBillModel modelDelivery = new DispatchWriteGraspBillModel();
                        modelDelivery.EditionName = model.EditionName;
                        modelDelivery.DbName = model.DbName;
                        modelDelivery.BillID = model.BillID;
                        modelDelivery.BillType = model.BillType;
                        modelDelivery.IsCheck = "";
                        bool blDispatchWriteGraspBill = DispatchWriteGraspBill(modelDelivery);

                        // Success code 22588; the course and write-back results do not affect it.
                        return StringResources.GetString(22588);
                    }
                    else
                    {
                        // Zero affected rows reports the failure code 22585, with no course row
                        // written.
                        return StringResources.GetString(22585);
                    }
                }

            }
            else
            {
                return StringResources.GetString(22588);
            }
        }

        /// <summary>
        /// 订单派车(BS提货单按单派车退票)
        /// </summary>
        /// <param name="model"></param>
        /// <param name="BillData"></param>
        /// <returns></returns>
        public string SubmitBSBillBack(SubmitBSBillBackModel model, ref List<DispatchData> BillData)
        {
            try
            {
                // The edition's phone interface performs the bill-back itself and may change
                // BillData through the reference.
                string code = Factory.GetIPhone(model.EditionName).SubmitBSBillBack(model, ref BillData);

                if (string.IsNullOrEmpty(code) == false)
                {
                    // The edition's code is mapped to this method's replies. Resource 22588 gives
                    // 118068, resource 114708 gives 118079, any other non-empty code gives 118090,
                    // and null or empty gives 118107.
                    if (code == StringResources.GetString(22588))
                    {
                        return StringResources.GetString(118068);
                    }
                    if (code == StringResources.GetString(114708))
                    {
                        return StringResources.GetString(118079);
                    }
                    return StringResources.GetString(118090);
                }

                return StringResources.GetString(118107);
            }
            catch (Exception)
            {
                // Any exception, from the factory or from the edition, is turned into resource
                // 118118 instead of being thrown.
                return StringResources.GetString(118118);
            }
        }

        /// <summary>
        /// BS提货单(派车汇总)
        /// </summary>
        /// <param name="model"></param>
        public void SubmitBsGathering(SubmitBsGatheringModel model)
        {
            // Only "XS" and "TL" bills are handled; others return without any database call.
            if (new string[] { "XS", "TL" }.Contains(model.BillType) == true)
            {
                using (DbContext db = DbFactory.Create(DbSetting.GetConnectionString(model.DbName)))
                {
                    var parameters = new
                    {
                        BillID = model.BillID,
                        BillType = model.BillType
                    };
                    Nullable<int> commandTimeout = null;

                    // CarID is filled in place on the model, but none of the statements below bind
                    // it.
                    model.CarID = DapperExtensions.ExecuteSingle<string>(db, model.BillID, StringResources.GetString(115470), parameters, null, commandTimeout, CommandType.Text);
                }
                using (DbContext dbad = DbFactory.Create(DbSetting.GetConnectionString(model.DbName)))
                {
                    Nullable<int> commandTimeout = null;
                    Nullable<CommandType> commandType = null;

                    // A caller-supplied IsCheck is used as is. Otherwise it is looked up with
                    // resource 118129, and a null or empty result ends the method with nothing
                    // written.
                    if (string.IsNullOrEmpty(model.IsCheck))
                    {
                        string commandText = string.Format(StringResources.GetString(118129));
                        var parameters = new
                        {
                            BillID = model.BillID,
                            BillType = model.BillType
                        };

                        model.IsCheck = DapperExtensions.ExecuteSingle<string>(dbad, "", commandText, parameters, null, commandTimeout, CommandType.Text);
                    }

                    if (string.IsNullOrEmpty(model.IsCheck) == false)
                    {
                        // IsCheck is parsed as an invariant integer and printed back, so only an
                        // optional minus sign and digits reach the SQL text; " 0042 " becomes
                        // "42". Any other text throws FormatException, or OverflowException beyond
                        // long's range, and leaves the method.
                        string checkId = long.Parse(model.IsCheck.Trim(), System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture).ToString(System.Globalization.CultureInfo.InvariantCulture);

                        // These values are formatted into the SQL text instead of bound, so single
                        // quotes in LoginID and BillCode are doubled and null becomes empty text.
                        // The time uses format resource 64649.
                        string ssql = string.Format(StringResources.GetString(118359), new object[]
                        {
                            checkId,
                            (model.LoginID ?? "").Replace("'", "''"),
                            DateTime.Now.ToString(StringResources.GetString(64649)),
                            (model.BillCode ?? "").Replace("'", "''")
                        });

                        // The select text is resource 118975 followed directly by the normalised
                        // id; checkId 42 appends "42".
                        string sqlSelect = string.Concat(StringResources.GetString(118975), checkId);

                        DataTable dt = dbad.ExecuteDataTable(sqlSelect, null, null, commandTimeout, CommandType.Text);

                        DispatchBillPubClass pubClass = new DispatchBillPubClass();

                        // The log statement of resource 119145 runs only when the select found a
                        // row. It runs before ssql and takes its type and id columns from that
                        // row.
                        if (dt.Rows.Count > Number.Number0)
                        {
                            string sqlLog = string.Format(StringResources.GetString(119145), new object[]
                            {
                                (model.BillCode ?? "").Replace("'", "''"),
                                (model.LoginID ?? "").Replace("'", "''"),
                                DateTime.Now.ToString(StringResources.GetString(64649)),
                                dt.Rows[0][StringResources.GetString(119713)].ToString().Replace("'", "''"),
                                dt.Rows[0][StringResources.GetString(119730)].ToString().Replace("'", "''")
                            });

                            dbad.Execute(sqlLog, null, null, commandTimeout, commandType);
                        }

                        // ssql runs whether or not the select found a row. Neither Execute result
                        // is checked, and their errors leave the method.
                        dbad.Execute(ssql, null, null, commandTimeout, commandType);

                        // The course row and write-back use the row read before ssql ran. With no
                        // row, Rows[0] throws and the empty catch skips both, just as it swallows
                        // any error they raise.
                        try
                        {
                            DispatchBillPubClass.Belrator_DispatchBillCourse modelcourse = new DispatchBillPubClass.Belrator_DispatchBillCourse();

                            modelcourse.DbName = model.DbName;
                            modelcourse.BillType = dt.Rows[0][StringResources.GetString(119713)].ToString();
                            modelcourse.BillID = dt.Rows[0][StringResources.GetString(119730)].ToString();
                            modelcourse.BillCode = dt.Rows[0][StringResources.GetString(119743)].ToString();
                            modelcourse.StepEnum = DispatchBillPubClass.Steps.BsGathering;
                            modelcourse.UserRole = StringResources.GetString(119760);
                            modelcourse.UserID = model.LoginID;
                            modelcourse.Content = "";
                            modelcourse.Comment = StringResources.GetString(119767);
                            bool blDispatchBillCourse = pubClass.SaveDispatchBillCourse(modelcourse);

                            DispatchWriteGraspBillModel modelDelivery = new DispatchWriteGraspBillModel();
                            modelDelivery.EditionName = model.EditionName;
                            modelDelivery.DbName = model.DbName;
                            modelDelivery.BillID = dt.Rows[0][StringResources.GetString(119730)].ToString();
                            modelDelivery.BillType = dt.Rows[0][StringResources.GetString(119713)].ToString();
                            // IsCheck is left null here, which differs from the text of
                            // Number.Number1, so the write-back reaches its procedure.
                            modelDelivery.BillCode = "";
                            bool blDispatchWriteGraspBill = pubClass.DispatchWriteGraspBill(modelDelivery);
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }
        }

        #region 送货派车流程 (DeliveryBLL's steps)

        /// <summary>订单派车(保存): each bill's dispatch record and its Save course step.</summary>
        public List<ReturnResData> SaveSaleBillDispatch(SubmitSaleBillDispatchData model)
        {
            // Save records the dispatch and its course row only; no detail or write-back.
            return DispatchSaleBills(model, Steps.Save, false);
        }

        /// <summary>订单派车(提交): as saving, then the body detail and the write-back into the order check table.</summary>
        public List<ReturnResData> SubmitSaleBillDispatch(SubmitSaleBillDispatchData model)
        {
            // Submit adds the body detail and the order-check write-back after the course row.
            return DispatchSaleBills(model, Steps.Submit, true);
        }

        /// <summary>订单派车(转单提交): the whole model submitted at once (recorded as a Submit step).</summary>
        public List<ReturnResData> SubmitSaleBillTransferDispatch(SubmitSaleBillDispatchData model)
        {
            // Same call as SubmitSaleBillDispatch, so transfer bills are recorded under
            // Steps.Submit.
            return DispatchSaleBills(model, Steps.Submit, true);
        }

        /// <summary>BS提货单退票: the return bill of the sale bills (as SubmitBSBillBack).</summary>
        public string SubmitBSBillBackData(SubmitBSBillBackModel model, ref List<DispatchData> BillData)
        {
            return SubmitBSBillBack(model, ref BillData);
        }

        /// <summary>收款(普通): the payment of a dispatch (as SubmitAppBillGathering).</summary>
        public string SaveNormalGathering(SubmitSaleBillDispatchGatheringData model)
        {
            // Returns the codes of SubmitAppBillGathering unchanged, including success for types
            // other than "XS" and "TL".
            return SubmitAppBillGathering(model);
        }

        /// <summary>BS提货单收款: the return payment of a dispatch (as SubmitBsGathering).</summary>
        public void SaveBsGatheringBillDispatch(SubmitBsGatheringModel model)
        {
            SubmitBsGathering(model);
        }

        /// <summary>
        /// Records each bill of the request as dispatched (SubmitBillDispatchData) with the step's
        /// course record; on submit also its body detail and the order-check write-back. One result
        /// per bill, with the codes the other dispatch jobs of this class give.
        /// </summary>
        private List<ReturnResData> DispatchSaleBills(SubmitSaleBillDispatchData model, Steps step, bool submit)
        {
            List<ReturnResData> res = new List<ReturnResData>();
            // A null DispatchData returns an empty list instead of throwing, unlike the loops of
            // the other dispatch jobs.
            if (model.DispatchData == null) return res;
            foreach (DispatchData item in model.DispatchData)
            {
                // BillCode and BillID are set before the write so that both outcomes report them.
                ReturnResData model_r = new ReturnResData();
                model_r.BillCode = item.ReturnBillcode;
                model_r.BillID = item.BillID;

                SubmitBillDispatchDataModel modelDispatch = new SubmitBillDispatchDataModel();
                modelDispatch.DbName = model.DbName;
                modelDispatch.EditionName = model.EditionName;
                modelDispatch.BillType = item.BillType;
                modelDispatch.BillID = item.BillID;
                modelDispatch.LoginID = model.LoginID;
                modelDispatch.DispatchTime = model.DispatchTime;

                // SubmitBillDispatchData rethrows database errors, which leave the loop and drop
                // the results gathered so far. A false return only marks this bill failed, and the
                // loop goes on.
                if (SubmitBillDispatchData(modelDispatch))
                {
                    Belrator_DispatchBillCourse modelcourse = new Belrator_DispatchBillCourse();
                    modelcourse.DbName = model.DbName;
                    modelcourse.BillType = item.BillType;
                    modelcourse.BillID = item.BillID;
                    modelcourse.BillCode = item.ReturnBillcode;
                    modelcourse.StepEnum = step;
                    // UserRole is left empty here, where the other jobs pass a role resource.
                    modelcourse.UserRole = "";
                    modelcourse.UserID = model.LoginID;
                    modelcourse.Content = "";
                    modelcourse.Comment = "";
                    // The course result is ignored, but its exceptions still leave the loop.
                    SaveDispatchBillCourse(modelcourse);

                    if (submit)
                    {
                        Belrator_DispatchBillBodyDetail modelDetail = new Belrator_DispatchBillBodyDetail();
                        modelDetail.DbName = model.DbName;
                        modelDetail.EditionName = model.EditionName;
                        modelDetail.BillType = item.BillType;
                        modelDetail.BillID = item.BillID;
                        SubmitDispatchBillBodyDetail(modelDetail);

                        DispatchWriteGraspBillModel modelDelivery = new DispatchWriteGraspBillModel();
                        modelDelivery.EditionName = model.EditionName;
                        modelDelivery.DbName = model.DbName;
                        modelDelivery.BillID = item.BillID;
                        modelDelivery.BillType = item.BillType;
                        modelDelivery.IsCheck = "";
                        // Errors of the write-back are logged inside it and do not stop the loop.
                        DispatchWriteGraspBill(modelDelivery);
                    }

                    // Success code 22588 with an empty message; the else branch gives 22585 with
                    // resource 114779, as the other jobs do.
                    model_r.code = StringResources.GetString(22588);
                    model_r.msg = "";
                }
                else
                {
                    model_r.code = StringResources.GetString(22585);
                    model_r.msg = StringResources.GetString(114779);
                }
                res.Add(model_r);
            }
            return res;
        }

        #endregion
    }
}
