/*
 * Fills a SQLite database with basic-information tables, and the bill type ID decides what is
 * written. ElvaRex_3 overrides one BasePhoneInterface method. For type "906" it creates the
 * PriceTypeHURItem table. For type "0036" it loads users and employees, then a fixed list of
 * further tables. Each table comes from a Get... method that returns a DataTable, and
 * FilltableUser writes it into the SQLite table of the same name through the connection string.
 * The TN list limits which optional tables are written, and the first failing step ends the method
 * with false.
 */
using DBUtility;
using Model;
using System.Management;
using System.Web;
using System;
using System.Collections;
using System.Data;
using Ionic.Zip;
using System.Linq;

namespace DBUtility.PhoneInterface
{
    public partial class ElvaRex_3 : BasePhoneInterface
    {
        /// <summary>
        /// The constructor is empty and the class keeps no state of its own here, so all input
        /// arrives through the method parameters.
        /// </summary>
        public ElvaRex_3()
        {
        }

        /// <summary>
        /// 执行创建sqilte库中的基础信息表，并填充数据
        /// </summary>
        /// <param name="DbName">sqlite库名</param>
        /// <param name="connectstr">sqlite连接字符串</param>
        /// <param name="typeid">单据类型ID</param>
        /// <param name="EditionName">版本名称</param>
        /// <param name="xiwamaxnumber">隐私保护模式，最大数量</param>
        /// <param name="TN">指定要填充数据的表(数组)，为空时或没传时，表示填充全部</param>
        public override bool Belrator_PriceType_BasicInfoData_FillSqlite(string DbName, string connectstr, string typeid, string EditionName, string xiwamaxnumber, ArrayList TN)
        {
            // A null TN is replaced by an empty list so the later Count and Contains checks do not
            // throw, and an empty list means every table is filled.
            if (TN == null) TN = new ArrayList();

            // Result stays false when typeid matches neither branch, or when type "906" is given
            // but TN names other tables. In those cases the caller gets false and nothing is
            // written.
            bool result = false;

            #region
            // The table filter is checked before the type, so a TN that omits PriceTypeHURItem
            // skips the creation even for type "906".
            if (TN.Count == 0 || TN.Contains("PriceTypeHURItem"))//标准类型的增量输出扣率
            {
                // CompareTo returning 0 serves as the equality test, and a null typeid throws here
                // instead of yielding false.
                if (typeid.CompareTo("906") == 0)
                {
                    // For "906" this creation is the only work done, because the "0036" block
                    // cannot also run, so this result is what the method returns.
                    result = this.Create_表PriceTypeHURItem(DbName);
                    if (result == false)
                        return false;
                }
            }
            #endregion
            #region sys_user
            // In this block sys_user and sys_employee are written whenever the type is "0036",
            // whatever TN holds; only the tables after them follow the filter.
            if (typeid.CompareTo("0036") == 0)
            {
                DataTable dtable;
                bool is_addrelationship = false;
                // This is the start of the user ID range later handed to GetCustomerRelationShip,
                // and it is moved past the count added in the step below.
                int useridbegin = 20;

                #region 增量输出客户关系
                // A non-numeric xiwamaxnumber makes Convert.ToInt32 throw. Null, empty, zero or a
                // negative value skips this step, and then no relationship rows are added later.
                if (!string.IsNullOrEmpty(xiwamaxnumber) && Convert.ToInt32(xiwamaxnumber) > 0)
                {
                    is_addrelationship = true;

                    // This pass fetches users with a null second argument and the parsed count.
                    // Its rows go into sys_user before the full user set written below.
                    dtable = GetDataUser(DbName, null, Convert.ToInt32(xiwamaxnumber));

                    result = FilltableUser(dtable, "sys_user", connectstr);
                    if (result == false)
                        return false;

                    dtable = Getsys_employee(DbName, null, Convert.ToInt32(xiwamaxnumber));
                    result = FilltableUser(dtable, "sys_employee", connectstr);
                    if (result == false)
                        return false;

                    // Example: with xiwamaxnumber "5", useridbegin goes from 20 to 25, and
                    // GetCustomerRelationShip later receives 25 and 5.
                    useridbegin += Convert.ToInt32(xiwamaxnumber);
                }
                #endregion

                // The full user set is written after the counted pass, so sys_user receives both
                // sets when that pass ran.
                dtable = GetDataUser(DbName);

                result = FilltableUser(dtable, "sys_user", connectstr);
                if (result == false)
                    return false;

                // Employees follow the same order as users: the optional counted pass first, then
                // the full set from Getsys_employee.
                dtable = Getsys_employee(DbName);
                result = FilltableUser(dtable, "sys_employee", connectstr);
                if (result == false)
                    return false;

                #region 填充客户数据表
                // This block and every later one share one pattern. Each runs when TN is empty or
                // names the table, fetches with DbName and EditionName, writes with FilltableUser,
                // and returns false at once if the write fails.
                if (TN.Count == 0 || TN.Contains("basic_customer"))
                {
                    dtable = Getbasic_customer(DbName, EditionName);
                    result = FilltableUser(dtable, "basic_customer", connectstr);
                    if (result == false)
                        return false;
                }
                #endregion

                #region 填充客户关系数据表
                if (TN.Count == 0 || TN.Contains("basic_rptParam"))
                {
                    dtable = Getbasic_rptParam(DbName, EditionName);
                    result = FilltableUser(dtable, "basic_rptParam", connectstr);
                    if (result == false)
                        return false;

                    // Relationship rows are appended to basic_rptParam only when the counted pass
                    // ran, and only if basic_rptParam itself was selected by TN.
                    if (is_addrelationship)
                    {
                        // This call uses the shifted useridbegin and parses xiwamaxnumber again,
                        // which yields the same count as the first parse.
                        dtable = GetCustomerRelationShip(DbName, useridbegin, Convert.ToInt32(xiwamaxnumber));
                        result = FilltableUser(dtable, "basic_rptParam", connectstr);
                        if (result == false)
                            return false;
                    }
                }
                #endregion
                #region
                // Tables are written in this fixed order with one FilltableUser call each. A name
                // in TN that matches none of these table names is ignored.
                if (TN.Count == 0 || TN.Contains("basic_customer_supplier"))
                {
                    dtable = Getbasic_customer_supplier(DbName, EditionName);
                    result = FilltableUser(dtable, "basic_customer_supplier", connectstr);
                    if (result == false)
                        return false;
                }
                #endregion
                #region
                if (TN.Count == 0 || TN.Contains("basic_customerEx"))
                {
                    dtable = Getbasic_customerEx(DbName, EditionName);
                    result = FilltableUser(dtable, "basic_customerEx", connectstr);
                    if (result == false)
                        return false;
                }
                #endregion
                #region
                if (TN.Count == 0 || TN.Contains("basic_customer_address"))
                {
                    dtable = Getbasic_customer_address(DbName, EditionName);
                    result = FilltableUser(dtable, "basic_customer_address", connectstr);
                    if (result == false)
                        return false;
                }
                #endregion
                #region
                // Like every optional table, basic_customerStatus is skipped silently when TN is
                // non-empty and does not name it; a skip leaves result unchanged.
                if (TN.Count == 0 || TN.Contains("basic_customerStatus"))
                {
                    dtable = Getbasic_customerStatus(DbName, EditionName);
                    result = FilltableUser(dtable, "basic_customerStatus", connectstr);
                    if (result == false)
                        return false;
                }
                #endregion
                #region
                if (TN.Count == 0 || TN.Contains("importexportlog"))
                {
                    dtable = Getimportexportlog(DbName, EditionName);
                    result = FilltableUser(dtable, "importexportlog", connectstr);
                    if (result == false)
                        return false;
                }
                #endregion
                #region
                if (TN.Count == 0 || TN.Contains("log_1200"))
                {
                    dtable = Getlog_1200(DbName, EditionName);
                    result = FilltableUser(dtable, "log_1200", connectstr);
                    if (result == false)
                        return false;
                }
                #endregion
                #region
                if (TN.Count == 0 || TN.Contains("moduleUsed"))
                {
                    dtable = GetmoduleUsed(DbName, EditionName);
                    result = FilltableUser(dtable, "moduleUsed", connectstr);
                    if (result == false)
                        return false;
                }
                #endregion
                #region
                if (TN.Count == 0 || TN.Contains("oa_expense_DishReimburse"))
                {
                    dtable = Getoa_expense_DishReimburse(DbName, EditionName);
                    result = FilltableUser(dtable, "oa_expense_DishReimburse", connectstr);
                    if (result == false)
                        return false;
                }
                #endregion
                #region
                // The sys_ tables from here on are written one after another, so a failure partway
                // leaves the earlier tables already filled in the SQLite database.
                if (TN.Count == 0 || TN.Contains("sys_app"))
                {
                    dtable = Getsys_app(DbName, EditionName);
                    result = FilltableUser(dtable, "sys_app", connectstr);
                    if (result == false)
                        return false;
                }
                #endregion
                #region
                if (TN.Count == 0 || TN.Contains("sys_module"))
                {
                    dtable = Getsys_module(DbName, EditionName);
                    result = FilltableUser(dtable, "sys_module", connectstr);
                    if (result == false)
                        return false;
                }
                #endregion
                #region
                if (TN.Count == 0 || TN.Contains("sys_permission"))
                {
                    dtable = Getsys_permission(DbName, EditionName);
                    result = FilltableUser(dtable, "sys_permission", connectstr);
                    if (result == false)
                        return false;
                }
                #endregion
                #region
                if (TN.Count == 0 || TN.Contains("sys_role"))
                {
                    dtable = Getsys_role(DbName, EditionName);
                    result = FilltableUser(dtable, "sys_role", connectstr);
                    if (result == false)
                        return false;
                }
                #endregion
                #region
                if (TN.Count == 0 || TN.Contains("sys_role_module"))
                {
                    dtable = Getsys_role_module(DbName, EditionName);
                    result = FilltableUser(dtable, "sys_role_module", connectstr);
                    if (result == false)
                        return false;
                }
                #endregion
                #region
                if (TN.Count == 0 || TN.Contains("sys_role_permission"))
                {
                    dtable = Getsys_role_permission(DbName, EditionName);
                    result = FilltableUser(dtable, "sys_role_permission", connectstr);
                    if (result == false)
                        return false;
                }
                #endregion
                #region
                if (TN.Count == 0 || TN.Contains("sys_share_department_rule"))
                {
                    dtable = Getsys_share_department_rule(DbName, EditionName);
                    result = FilltableUser(dtable, "sys_share_department_rule", connectstr);
                    if (result == false)
                        return false;
                }
                #endregion
                #region
                if (TN.Count == 0 || TN.Contains("sys_share_user_rule"))
                {
                    dtable = Getsys_share_user_rule(DbName, EditionName);
                    result = FilltableUser(dtable, "sys_share_user_rule", connectstr);
                    if (result == false)
                        return false;
                }
                #endregion
                #region
                if (TN.Count == 0 || TN.Contains("sys_user_module"))
                {
                    dtable = Getsys_user_module(DbName, EditionName);
                    result = FilltableUser(dtable, "sys_user_module", connectstr);
                    if (result == false)
                        return false;
                }
                #endregion
                #region
                // This is the last table in the list. When its write succeeds, result is true and
                // flows to the return below.
                if (TN.Count == 0 || TN.Contains("sys_user_permission"))
                {
                    dtable = Getsys_user_permission(DbName, EditionName);
                    result = FilltableUser(dtable, "sys_user_permission", connectstr);
                    if (result == false)
                        return false;
                }
                #endregion


            }
            #endregion
            // For type "0036" reaching this line means every write performed succeeded, because
            // each failure returned earlier, so the value here is true. For other types it is the
            // value set above.
            return result;
        }
    }
}
