using System.Data;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// The reads behind Belrator_PriceType_BasicInfoData_FillSqlite (ElvaRex_3.cs): each copies
    /// one table of the account set into the phone's SQLite file under the same name.
    /// </summary>
    public partial class ElvaRex_3
    {
        /// <summary>Writes the rows into the SQLite table <paramref name="tableName"/>.</summary>
        private bool FilltableUser(DataTable table, string tableName, string connectstr)
        {
            return SQLiteFill.SQLiteDataFill(table, tableName, connectstr);
        }

        /// <summary>All rows of one table of the account set <paramref name="dbName"/>.</summary>
        private static DataTable ReadAccountSetTable(string dbName, string tableName)
        {
            return SqlHelper.ExecuteDataTable(PubConstant.GetConnectionString(dbName), "select * from [" + tableName.Replace("]", "]]") + "]");
        }

        private DataTable GetDataUser(string dbName)
        {
            return ReadAccountSetTable(dbName, "sys_user");
        }

        /// <summary>The privacy-mode stand-in users (how they are made up is not in this repository).</summary>
        private DataTable GetDataUser(string dbName, string where, int count)
        {
            throw NotInRepository.Rule("ElvaRex_3.GetDataUser (privacy-mode users)");
        }

        private DataTable Getsys_employee(string dbName)
        {
            return ReadAccountSetTable(dbName, "sys_employee");
        }

        /// <summary>The privacy-mode stand-in employees (how they are made up is not in this repository).</summary>
        private DataTable Getsys_employee(string dbName, string where, int count)
        {
            throw NotInRepository.Rule("ElvaRex_3.Getsys_employee (privacy-mode employees)");
        }

        /// <summary>The privacy-mode customer relations (how they are made up is not in this repository).</summary>
        private DataTable GetCustomerRelationShip(string dbName, int userIdBegin, int count)
        {
            throw NotInRepository.Rule("ElvaRex_3.GetCustomerRelationShip (privacy-mode relations)");
        }

        /// <summary>The increment discount table of the standard price types (its layout is not in this repository).</summary>
        private bool Create_表PriceTypeHURItem(string dbName)
        {
            throw NotInRepository.Rule("ElvaRex_3.Create_表PriceTypeHURItem");
        }

        private DataTable Getbasic_customer(string dbName, string editionName) { return ReadAccountSetTable(dbName, "basic_customer"); }
        private DataTable Getbasic_rptParam(string dbName, string editionName) { return ReadAccountSetTable(dbName, "basic_rptParam"); }
        private DataTable Getbasic_customer_supplier(string dbName, string editionName) { return ReadAccountSetTable(dbName, "basic_customer_supplier"); }
        private DataTable Getbasic_customerEx(string dbName, string editionName) { return ReadAccountSetTable(dbName, "basic_customerEx"); }
        private DataTable Getbasic_customer_address(string dbName, string editionName) { return ReadAccountSetTable(dbName, "basic_customer_address"); }
        private DataTable Getbasic_customerStatus(string dbName, string editionName) { return ReadAccountSetTable(dbName, "basic_customerStatus"); }
        private DataTable Getimportexportlog(string dbName, string editionName) { return ReadAccountSetTable(dbName, "importexportlog"); }
        private DataTable Getlog_1200(string dbName, string editionName) { return ReadAccountSetTable(dbName, "log_1200"); }
        private DataTable GetmoduleUsed(string dbName, string editionName) { return ReadAccountSetTable(dbName, "moduleUsed"); }
        private DataTable Getoa_expense_DishReimburse(string dbName, string editionName) { return ReadAccountSetTable(dbName, "oa_expense_DishReimburse"); }
        private DataTable Getsys_app(string dbName, string editionName) { return ReadAccountSetTable(dbName, "sys_app"); }
        private DataTable Getsys_module(string dbName, string editionName) { return ReadAccountSetTable(dbName, "sys_module"); }
        private DataTable Getsys_permission(string dbName, string editionName) { return ReadAccountSetTable(dbName, "sys_permission"); }
        private DataTable Getsys_role(string dbName, string editionName) { return ReadAccountSetTable(dbName, "sys_role"); }
        private DataTable Getsys_role_module(string dbName, string editionName) { return ReadAccountSetTable(dbName, "sys_role_module"); }
        private DataTable Getsys_role_permission(string dbName, string editionName) { return ReadAccountSetTable(dbName, "sys_role_permission"); }
        private DataTable Getsys_share_department_rule(string dbName, string editionName) { return ReadAccountSetTable(dbName, "sys_share_department_rule"); }
        private DataTable Getsys_share_user_rule(string dbName, string editionName) { return ReadAccountSetTable(dbName, "sys_share_user_rule"); }
        private DataTable Getsys_user_module(string dbName, string editionName) { return ReadAccountSetTable(dbName, "sys_user_module"); }
        private DataTable Getsys_user_permission(string dbName, string editionName) { return ReadAccountSetTable(dbName, "sys_user_permission"); }
    }
}
