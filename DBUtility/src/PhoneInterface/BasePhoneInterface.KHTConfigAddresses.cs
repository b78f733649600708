/*
 * Reads system configuration and a user's delivery addresses, and deletes, adds or modifies those
 * addresses, each against a database named by the request model or a parameter. SQL text comes
 * from DbHelperSQL.GetSQLString by numeric key or from resource strings, and values are passed as
 * named parameters, except in GetKHTStypeID, which splices an escaped user ID into the text. The
 * write methods report their outcome through the ref ResCode and ResMessage pair and wrap the
 * write in a transaction that is rolled back and rethrown on error. The lookup helpers at the end
 * catch errors, log them and return a default value instead of throwing.
 */
using System;
using System.Linq;

/****
 *移动终端接口
 ***/
using System.Data.SqlClient;
using System.Data;
using Model;
using Model.UserMgtClassModel;
using Newtonsoft.Json;
using System.Web;
using ICSharpCode.SharpZipLib.Zip;
using static Model.GetUserAddressModel;
using DBUtility;
using System.Web.Hosting;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 移动终端接口
    /// </summary>
    public abstract partial class BasePhoneInterface
    {
        /// <summary>
        /// 系统参数获取
        /// </summary>
        /// <param name="ResCode"></param>
        /// <param name="ResMessage"></param>
        /// <returns></returns>
        #region 系统参数获取
        public DataTable KHTGetSysConfig(KHTGetSysConfigModel Model, ref string ResCode, ref string ResMessage)
        {
            // The stored query takes no parameters, and ResCode and ResMessage are left untouched.
            DataTable t = new DataTable();
            String cmdStr = DbHelperSQL.GetSQLString(972657);
            // The using block disposes the context once the table is filled, so only the returned
            // DataTable outlives the call.
            using (DbContext db = DapperExtensions.GetDbContext(new ConnectionEntity(), Model.DbServerName))
            {
                t = DbHelperSQL.ExecuteDataTable(db, cmdStr);
            }
            return t;
        }
        #endregion

        /// <summary>
        /// Same shape as KHTGetSysConfig but reads a different stored query; the ref pair is
        /// likewise never set.
        /// </summary>
        public DataTable BelratorConfig(KHTGetSysConfigModel Model, ref string ResCode, ref string ResMessage)
        {
            DataTable t = new DataTable();
            String cmdStr = string.Format(DbHelperSQL.GetSQLString(972661));
            using (DbContext db = DapperExtensions.GetDbContext(new ConnectionEntity(), Model.DbServerName))
            {
                t = DbHelperSQL.ExecuteDataTable(db, Tools.StringPlus.ObjectToStr(cmdStr));
            }
            return t;
        }

        /// <summary>
        /// 获取地址列表
        /// </summary>
        /// <param name="Model"></param>
        /// <param name="ResCode"></param>
        /// <param name="ResMessage"></param>
        /// <returns></returns>
        public DataTable KHTGetUserAddressAddressList(KHTGetUserAddressAddressList Model, ref string ResCode, ref string ResMessage)
        {
            DataTable t = new DataTable();
            String cmdStr = string.Format(DbHelperSQL.GetSQLString(972669));
            using (DbContext db = DapperExtensions.GetDbContext(new ConnectionEntity(), Model.DbServerName))
            {
                // The stored SQL must refer to a parameter named KHTUserId, since that is the only
                // value bound.
                t = DbHelperSQL.ExecuteDataTable(db, cmdStr, new { KHTUserId = Model.KHTUserId });
            }
            return t;
        }

        /// <summary>
        /// 删除地址
        /// </summary>
        /// <param name="Model"></param>
        /// <param name="ResCode"></param>
        /// <param name="ResMessage"></param>
        /// <returns></returns>
        public bool KHTDeleteUserAddressAddress(KHTDeleteUserAddressAddress Model, ref string ResCode, ref string ResMessage)
        {
            String cmdStr = string.Format(DbHelperSQL.GetSQLString(972677));
            using (DbContext db = DapperExtensions.GetDbContext(new ConnectionEntity(), Model.DbServerName))
            {
                try
                {
                 
                    // Execute joins this transaction through db.DbTransaction, so the delete only
                    // becomes final at Commit.
                    IDbTransaction tran = db.BeginTransaction();
                    int status = DapperExtensions.Execute(db, cmdStr, new { AddressID = Model.AddressID, KHTUserId = Model.KHTUserId }, db.DbTransaction);
                    // status is the affected row count, so zero matched rows is reported as a
                    // failed delete rather than an exception.
                    if (status > 0)
                    {
                        ResCode = Resources.StringLangSaas.ResCode_SuccessCode;
                        ResMessage = Resources.StringLangSaas.JuHe_AddressDeleteSucc;
                    }
                    else
                    {
                        ResCode = Resources.StringLangSaas.ResCode_ErrorCode;
                        ResMessage = Resources.StringLangSaas.JuHe_AddressDeleteFail;
                    }
                    // Commit runs on both branches, since a zero-row delete has nothing to undo.
                    db.Commit();
                }
                catch (Exception)
                {
                    // The HasTransaction guard skips Rollback if the failure came before the
                    // transaction began; the rethrow leaves ResCode and ResMessage as they were on
                    // entry.
                    if (db.HasTransaction) { db.Rollback(); }
                    throw;
                }
              
             
            }
            // True is returned whether or not a row was deleted, so callers must read ResCode for
            // the outcome.
            return true;
        }

        /// <summary>
        /// 新增/修改 地址
        /// </summary>
        /// <param name="Model"></param>
        /// <param name="ResCode"></param>
        /// <param name="ResMessage"></param>
        /// <returns></returns>
        public bool KHTMaintainUserAddressAddress(KHTMaintainUserAddressAddress Model, ref string ResCode, ref string ResMessage)
        {
            // The base SQL is read first and the text for the chosen operation is appended to it
            // below.
            String cmdStr = string.Format(DbHelperSQL.GetSQLString(972681));
            // IsExsistCmd is a message prefix, not SQL: Add keeps the default-address text and
            // Modify swaps in the existing-address text, and later messages are that prefix plus a
            // succeed, fail or not-exist suffix.
            String IsExsistCmd = Resources.StringLangSaas.JuHe_DefaultAddressModify;


            // string.Equals here is ordinal and case-sensitive, so "add" or "ADD" falls through to
            // the error branch.
            if (string.Equals(Model.Operator, "Add"))
            {
                cmdStr += string.Format(DbHelperSQL.GetSQLString(972685));




            }
            else if (string.Equals(Model.Operator, "Modify"))
            {
                IsExsistCmd = Resources.StringLangSaas.JuHe_ExitsAddressModify;
                cmdStr += string.Format(DbHelperSQL.GetSQLString(972689));




            }
            else
            {
                // An unrecognised operator returns true with the error code and message, without
                // opening a database context.
                ResCode = Resources.StringLangSaas.ResCode_ErrorCode;
                ResMessage = Resources.StringLangSaas.JuHe_AddressChanlErr;
                return true;
            }
            using (DbContext db = DapperExtensions.GetDbContext(new ConnectionEntity(), Model.DbServerName))
            {

                try
                {
                    if (string.Equals(Model.Operator, "Add"))
                    {
                        // For Add only, a count tied to the AddressID is read before writing; a
                        // result of zero or less returns false with the not-exist message.
                        int IsExsist = DapperExtensions.ExecuteSingle<int>(db, 4679, DbHelperSQL.GetSQLString(972693), new { AddressID = Model.AddressID }, evaluator: null, operTimeOut: null, commandType: CommandType.Text);
                        if (IsExsist <= 0)
                        {
                            ResCode = Resources.StringLangSaas.ResCode_ErrorCode;
                            ResMessage = string.Concat(IsExsistCmd, Resources.StringLangSaas.General_NotExist);

                            return false;
                        }
                    }
                    // The transaction starts after the check, so the early return above leaves
                    // nothing to roll back.
                    IDbTransaction tran = db.BeginTransaction();

                    // One parameter object serves both Add and Modify; the appended SQL picks the
                    // names it needs.
                    int status = DapperExtensions.Execute(db, cmdStr, new
                    {
                        AddressID = Model.AddressID,
                        KHTUserId = Model.KHTUserId,
                        KHTUserName = Model.KHTUserName,
                        CompanyCode = Model.CompanyCode,
                        Link = Model.Link,
                        Mobile = Model.Mobile,
                        Phone = Model.Phone,
                        Email = Model.Email,
                        ReceiveCounty = Model.ReceiveCounty,
                        ReceiveProvince = Model.ReceiveProvince,
                        ReceiveCity = Model.ReceiveCity,
                        ReceiveAddress = Model.ReceiveAddress,
                        IsDefault = Model.IsDefault,
                        MapRx = Model.MapRx,
                        MapRy = Model.MapRy,
                        MapType = Model.MapType,
                        IsActive = Model.IsActive,
                        LastOperator = Model.LastOperator
                    }, db.DbTransaction);
                    // As in the delete, a zero affected row count sets the error code but still
                    // commits and returns true.
                    if (status > 0)
                    {
                        ResCode = Resources.StringLangSaas.ResCode_SuccessCode;
                        ResMessage = string.Concat(IsExsistCmd, Resources.StringLangSaas.General_Succeed);
                    }
                    else
                    {
                        ResCode = Resources.StringLangSaas.ResCode_ErrorCode;
                        ResMessage = string.Concat(IsExsistCmd, Resources.StringLangSaas.General_Fail);
                    }
                    db.Commit();
                }
                catch (Exception)
                {
                    if (db.HasTransaction) { db.Rollback(); }
                    throw;
                }
            }
            return true;
        }

        /// <summary>
        /// 用户所属业务员(通过KHTUserId 作为参数)
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="KHTUserID"></param>
        /// <returns></returns>
        public string GetKHTStypeID(string DbName, string KHTUserID)
        {
            // Single quotes in the user ID are doubled before it is spliced into the SQL text; a
            // null ID is passed on as null.
            String cmdStr = Tools.StringPlus.ObjSplicing(DbHelperSQL.GetSQLString(972693), KHTUserID == null ? null : KHTUserID.Replace("'", "''"));
            DataTable dtStypeID = DbHelperSQL.ExecuteSql(new DbHelperSQL().StrCon(DbName), cmdStr);

            // Only the first row is read, returning its SalerId; an empty result returns the
            // General_Null resource string.
            if (dtStypeID.Rows.Count > 0)
                return Tools.StringPlus.ObjectToStr(dtStypeID.Rows[0]["SalerId"]);
            else
                return Resources.StringLangSaas.General_Null;
        }

        /// <summary>
        /// 是否存在 该系统参数设置(调用客户台接口)
        /// </summary>
        /// <param name="DbName">数据库名称</param>
        /// <param name="TypeName"></param>
        /// <returns></returns>
        public string IsGetKHTSysDataValues(string DbName, string TypeName)
        {
            // Passing an empty TypeValues means the TypeValue condition is left out of the query.
            return IsGetKHTSysDataValues(DbName, TypeName, "");
        }

        /// <summary>
        /// 是否存在 该系统参数设置(调用客户台接口)
        /// </summary>
        /// <param name="DbName">数据库名称</param>
        /// <param name="TypeName"></param>
        public string IsGetKHTSysDataValues(string DbName, string TypeName, string TypeValues)
        {
            string rValues = string.Empty;
            string strWhere = string.Empty;
            try
            {
                strWhere = string.Empty;

                // The TypeValue condition is added only for a non-empty TypeValues, then joined
                // after the TypeName condition, so the query filters on name alone or on name and
                // value.
                if (!string.IsNullOrEmpty(TypeValues))
                {
                    strWhere = Resources.StringLangSaas.Common_AndTypeValue;
                }
                strWhere = Tools.StringPlus.ObjSplicing(Resources.StringLangSaas.Common_WhereTypeName, strWhere);
                using (DbContext db = DapperExtensions.GetDbContext(new ConnectionEntity(), DbName))
                {
                    // Both parameters are always bound, even when the clause does not use
                    // TypeValue; the single string read becomes the return value.
                    rValues = DapperExtensions.ExecuteSingle<string>(db, string.Empty, strWhere, new { TypeName = TypeName, TypeValue = TypeValues }, null, null, CommandType.Text);
                }
            }
            catch (Exception Ex)
            {

                // Any failure is logged and the method returns the empty string it started with,
                // so callers cannot tell an error from a missing setting.
                Tools.LogHelper.createTxt(string.Concat(Resources.StringLangSaas.Common_ValueError, Ex == null ? Resources.StringLangSaas.Common_NullException : Tools.StringPlus.ObjectToStr(Ex)));
              
            }

            return rValues;
        }

        /// <summary>
        /// 改单判断单号是否为提交状态
        /// </summary>
        /// <param name="BillID"></param>
        /// <returns></returns>
        public string IsExistsBillID(string DbName, string BillID)
        {
            string RetValue = string.Empty;
            // Result starts as the success code, so a query that returns no row reports success.
            string Result = Resources.StringLangSaas.ResCode_SuccessCode;
            DataTable dtres = new DataTable();
            try
            {


                // The BillID goes in as a SqlParameter named by a resource string, which must
                // match the parameter in the resource query text.
                SqlParameter _billID = new SqlParameter(Resources.StringLangSaas.Common_BillIDParam, BillID);
                RetValue = string.Format(Resources.StringLangSaas.Common_AndSaleOut);
                DbHelperSQL dbhelp = new DbHelperSQL().StrCon(DbName);
                string cmdStr = RetValue;
                SqlParameter[] param = new SqlParameter[1];
                param[0] = _billID;
                dtres = DbHelperSQL.SeekCtrl(dbhelp, cmdStr, param).Tables[0];
                if (dtres.Rows.Count > 0)
                {
                    // When a row comes back, its first column replaces the success code, so
                    // callers receive whatever that column holds.
                    Result = Tools.StringPlus.ObjectToStr(dtres.Rows[0][0]);
                }
            }
            catch (Exception ex)
            {
                // The "#666#" prefix tags this log entry, and the error code is returned in place
                // of any value read.
                Tools.LogHelper.createTxt(string.Concat("#666#" + Resources.StringLangSaas.Common_ValueError, ex.Message));
                Result = Resources.StringLangSaas.ResCode_ErrorCode;
               
            }
            return Result;
        }

     
    }
}
