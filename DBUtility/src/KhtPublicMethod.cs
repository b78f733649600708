/*
 * Writes and reads customer-card (客户通) account records through DbContext, and logs failures with
 * LogHelper. AddKHTUser inserts or updates an account, then feeds a one-row table to
 * AddUserDefaultAddress and, when OpenLimit is 1, calls AddKhtUserLimit. Each public method
 * catches its own exceptions, logs them and returns a default value instead of throwing.
 * GetBindKHTUserStatus reads a login's state, and the last four methods always throw.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using Model;
using BasePressType;

namespace DBUtility
{
    /// <summary>
    /// 客户通用类
    /// </summary>
    public class KhtPublicMethod
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public KhtPublicMethod()
        {
        }
        #region 加入用户默认链接的客户
        /// <summary>
        /// 加入用户默认链接的客户
        /// </summary>
        /// <param name="DBName">数据库名称</param>
        /// <param name="EditionName">版本名称</param>
        /// <param name="dt">数据表数据</param>
        /// <returns>TRUE/FALSE</returns>
        public bool AddUserDefaultAddress(string DBName, string EditionName, DataTable dt)
        {
            // Stays false when the table is empty, when no row is affected, or when any step
            // throws, because the outer catch logs and swallows the exception.
            bool bl = false;
            try
            {
                System.Text.StringBuilder deleteSql = new StringBuilder();

                string AutoSourceValue = string.Empty;
                // With no rows, no SQL is built or run and the method returns false.
                if (dt.Rows.Count > 0)
                {
                    #region 如果版本为餐饮
                    // EditionName is compared with the description text of the SoftWareVersion
                    // value, not with the enum itself. A null EditionName throws here, and the
                    // outer catch turns that into a logged false.
                    if (EditionName.Equals(EnumAttribute.GetDesc(typeof(SoftWareVersion), SoftWareVersion.Food_Service)))
                    {
                        AutoSourceValue = SC.s_Administ;
                    }
                    else if (EditionName.Equals(EnumAttribute.GetDesc(typeof(SoftWareVersion), SoftWareVersion.Tobacco)))
                    {
                        AutoSourceValue = SC.s_Provide;
                    }
                    else
                    {
                        AutoSourceValue = SC.s_Store;
                    }
                    #endregion
                    // The text from SC.U_T_PMU_UserDefaultAddressManage goes first, then one
                    // formatted fragment per row, all sent as one batch.
                    deleteSql.Append(SC.U_T_PMU_UserDefaultAddressManage);
                    for (int i = 0; i < dt.Rows.Count; i = i + 1)
                    {
                        // Single quotes are doubled so that values keep their meaning inside
                        // quoted SQL literals; for example, a name of O'Brien is written as
                        // O''Brien.
                        deleteSql.AppendFormat(AutoSourceValue,
                            dt.Rows[i][SC.B_ServiceProviderCode].ToString().Replace("'", "''"),
                            dt.Rows[i][SC.B_ServiceProviderName].ToString().Replace("'", "''"));

                        // The end flag and separator are added once, after the last row's
                        // fragment.
                        if (i == dt.Rows.Count - 1)
                        {
                            deleteSql.Append(SC.SqlEndFlag).Append(SC.dataSplit);
                        }
                    }
                    using (DbContext db1 = DbContext.GetDBInstance(DBName))
                    {
                        try
                        {
                            db1.BeginTransaction();
                            // The whole batch runs in a single transaction, so rows are written
                            // together or not at all.
                            if (db1.ExecuteBySql(deleteSql.ToString(), null, db1.Transaction) > 0)
                            {
                                bl = true;
                            }
                            db1.Commit();
                        }
                        catch (Exception)
                        {
                            // Rollback only happens when a transaction is still open. Rethrowing
                            // lets the outer catch log the error and return false.
                            if (db1.IsTransaction)
                            {
                                db1.Rollback();
                            }
                            throw;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLogMsg(SC.UserDefaultAddressAddError, ex.ToString());  //写入异常日志
            }
            return bl;
        }
        #endregion
        #region 判断客户通是登录方式
        /// <summary>
        /// 判断客户通是登录方式
        /// </summary>
        /// <param name="Model">客户通实体</param>
        /// <returns></returns>
        public string GetBindKHTUserStatus(Model.UserMgtClassModel.KHTLoginGetInfoReqData Model)
        {
            // Keeps SC.Empty when the lookup throws, so callers can't tell a failure apart from an
            // empty status.
            string bl = SC.Empty;
            try
            {
                string deleteSql = string.Format(SC.S_KHT_User_Select);

                using (DbContext db1 = DbContext.GetDBInstance(Model.DBName))
                {
                    // LoginName is passed as a query parameter rather than joined into the SQL
                    // text.
                    DataTable dt = db1.GetDataTableBySql(deleteSql, new SqlParameterList<string>(Model.LoginName), null, (int?)null, CommandType.Text);
                    if (dt.Rows.Count > 0)
                    {
                        // Only the first matching row is read. Its IsUsed value is returned unless
                        // IsBindNumber equals SC.One, which overrides it with SC.c.
                        bl = dt.Rows[0][SC.IsUsed].ToString();
                        if (dt.Rows[0][SC.IsBindNumber].ToString() == SC.One)
                            bl = SC.c;
                    }
                    else
                    {
                        // With no matching login, SC.b is returned.
                        bl = SC.b;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLogMsg(SC.GetBindKHTUserStatus, ex.ToString());  //写入异常日志
            }
            return bl;
        }
        #endregion
        #region 通过客户通注册账户信息
        /// <summary>
        /// 通过客户通注册账户信息
        /// </summary>
        /// <param name="Model">客户通注册账户实体</param>
        /// <returns></returns>
        public bool AddKHTUser(Belrator_KHT_User Model)
        {
            bool bl = false;
            try
            {
                // Defaults to insert, and switches to update only when the AccountCode lookup
                // finds a row.
                string operation = SC.Insert;
                string deleteSql = string.Format(SC.Select);

                using (DbContext db1 = DbContext.GetDBInstance(Model.DBName))
                {
                    DataTable dt = db1.GetDataTableBySql(deleteSql, new SqlParameterList<string>(Model.AccountCode), null, (int?)null, CommandType.Text);
                    if (dt.Rows.Count > 0)
                    {
                        // For an existing account, the stored VersionType replaces the incoming
                        // value before the update runs.
                        Model.VersionType = Convert.ToInt32(dt.Rows[0][SC.VersionType]);
                        operation = SC.Update;
                    }
                    string tempName = string.Empty, tempActualName = string.Empty, tempBusinessName = string.Empty;
                    // When Clouds is non-empty, the extra fragments SC.o, SC.p and SC.q go between
                    // each head and tail. Otherwise empty strings go there, so the statements are
                    // built without them.
                    if (!string.IsNullOrEmpty(Model.Clouds))
                    {
                        tempName = SC.o;
                        tempActualName = SC.p;
                        tempBusinessName = SC.q;
                    }
                    StringBuilder insertSql = new StringBuilder();
                    // An insert writes two statements, user and clouds, in one batch; an update
                    // writes only the user statement.
                    if (Equals(operation, SC.Insert))
                    {
                        insertSql.AppendLine(string.Format(SC.I_KHT_User_Head, tempName, SC.I_KHT_User_Tail));
                        insertSql.AppendLine(string.Format(SC.I_KHT_Clouds_Head, tempActualName, SC.I_KHT_Clouds_Tail));
                    }
                    else
                    {
                        insertSql.AppendLine(string.Format(SC.U_KHT_User_Head, tempBusinessName, SC.U_KHT_User_Tail));
                    }

                    // The model itself supplies the parameter values for the statement.
                    if (db1.ExecuteBySql(insertSql.ToString(), Model) > 0)
                    {
                        // The return value reflects only this insert or update. The follow-up
                        // calls below report their results but are not checked, and they log their
                        // own failures.
                        bl = true;
                        // Builds a one-row table in the shape AddUserDefaultAddress reads, with
                        // KHTUserID as the provider code and UserName as the provider name.
                        DataTable tableExist = new DataTable();
                        tableExist.Columns.Add(SC.B_ServiceProviderCode);
                        tableExist.Columns.Add(SC.B_ServiceProviderName);
                        DataRow newRoweExist;

                        newRoweExist = tableExist.NewRow();
                        newRoweExist[SC.B_ServiceProviderCode] = Model.KHTUserID;
                        newRoweExist[SC.B_ServiceProviderName] = Model.UserName;
                        tableExist.Rows.Add(newRoweExist);
                        KhtPublicMethod khtPublic = new KhtPublicMethod();
                        // This call opens its own connection while db1 is still open, so its
                        // writes are not part of db1's work.
                        bool editionAdd = khtPublic.AddUserDefaultAddress(Model.DBName, Model.EditionName,
                            tableExist);
                        if (Model.OpenLimit == 1)
                        {
                            bool limitAdd = khtPublic.AddKhtUserLimit(Model.KHTUserID, Model.DBName);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLogMsg(SC.KHTUserAddError, ex.ToString());  //写入异常日志
            }
            return bl;
        }
        #endregion

        #region 添加开通客户通成员
        /// <summary>
        /// 添加开通客户通成员
        /// </summary>
        /// <param name="KHTUserID">客户通用户</param>
        /// <param name="DBName">数据库名称</param>
        /// <returns></returns>
        public bool AddKhtUserLimit(string KHTUserID, string DBName)
        {
            bool blReturn = false;
            try
            {
                // A null or empty user id skips the database and returns false.
                if (!string.IsNullOrEmpty(KHTUserID))
                {
                    using (DbContext db = DbContext.GetDBInstance(DBName))
                    {
                        DateTime dtoday = DateTime.Today;
                        // CreateDate is today's date with no time of day, formatted by
                        // SC.S_DateTime, and goes with KHTUserID as the statement's parameter
                        // object.
                        Object UserIDOld = new { KHTUserID = KHTUserID, CreateDate = dtoday.ToString(SC.S_DateTime) };

                        string sql = string.Format(SC.UserLimitHead);

                        // Returns true only when at least one row is affected.
                        if (db.ExecuteBySql(sql, UserIDOld) > 0)
                        {
                            blReturn = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLogMsg(SC.AddKhtUserLimitError, ex.ToString());  //写入异常日志
            }

            return blReturn;
        }
        #endregion

        #region 客户通登录 (the calls KhtUserMgtClass makes)

        /// <summary>
        /// Reads the card holder's data from the customer-card (客户通) service into the model;
        /// gives the service's result code (token expired, card user unknown, or success). The
        /// service and its address are not in this repository.
        /// </summary>
        public string KHTGetUserCardInfo(Model.UserMgtClassModel.KHTLoginGetInfoReqData Model)
        {
            // Always throws the exception built by NotInRepository.Rule, so callers never get a
            // result code.
            throw DBUtility.NotInRepository.Rule("KhtPublicMethod.KHTGetUserCardInfo");
        }

        /// <summary>Whether no customer-card user has the card yet (first login); the user table's query is not in this repository.</summary>
        public bool IsFristKhtLogin(string cardNo)
        {
            // Always throws, so it never gives a true or false answer.
            throw DBUtility.NotInRepository.Rule("KhtPublicMethod.IsFristKhtLogin");
        }

        /// <summary>The customer-card user id of the card; the user table's query is not in this repository.</summary>
        public string GetKhtUserIDByCardNo(string cardNo)
        {
            // Always throws, so it returns no user id.
            throw DBUtility.NotInRepository.Rule("KhtPublicMethod.GetKhtUserIDByCardNo");
        }

        /// <summary>The merchant (BType) codes bound to the base user of the given user type; the query is not in this repository.</summary>
        public string GetBTypeSysWithBaseUserIDType(string baseUserID, string userType)
        {
            // Always throws, so it returns no merchant codes.
            throw DBUtility.NotInRepository.Rule("KhtPublicMethod.GetBTypeSysWithBaseUserIDType");
        }

        #endregion
    }
}
