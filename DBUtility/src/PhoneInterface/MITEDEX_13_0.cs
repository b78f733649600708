/*
 * Fills local SQLite price-type tables and reads group-sale product lists for one database, on top
 * of the MITEDEX_12_8 behaviour. The fill override checks which version items TN lists. When the
 * user mark allows it, it writes the PriceType and PriceType9 tables for the listed items, then
 * hands off to the base fill. The two list methods take their SQL text from oAKUserInfo, pass it
 * with DbName through oDBSql.DAL_Function, and return the reader result as a table. InsertPtype
 * widens the shared insertPtype schema before delegating to the base insert.
 */
using System.Collections;
using System.Collections.Generic;
using System.Data;
using DBUtility;
using Model;
using Model.JsonClass;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 返回至当前版本数据
    /// </summary>
    partial class MITEDEX_13_0 : MITEDEX_12_8
    {
        #region 公用类方法
        /// <summary>
        /// 创建数据表
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="connectstr">数据库连接字符</param>
        /// <param name="typeid"></param>
        /// <param name="EditionName">版本名称</param>
        /// <param name="xiwamaxnumber"></param>
        /// <returns></returns>
        public override bool Belrator_PriceType_BasicInfoData_FillSqlite(string DbName, string connectstr, string typeid, string EditionName, string xiwamaxnumber,ArrayList TN)
        {
            // A null TN falls back to the list from InterfaceSpecification, so every later item
            // check has a list to search.
            if (TN == null) TN = InterfaceSpecification();
            bool bol = true;
            if (Is_Version_Item(TN, "14.11"))
            {
                int tin = No_Version_Item(TN, "14.11");
                // When "14.11" is listed and QueryItem reports true, the method returns true at
                // once, skipping the mark check, both table writes and the base fill.
                if ((QueryItem(DbName, typeid, xiwamaxnumber) == true))
                {
                    return bol = true;
                }
            }
            // Without this mark both price-type tables are skipped, but the base fill below still
            // runs.
            if (oAKUserInfo.GetMark(typeid, "11198"))
            {
                //价格类型基础数据表（返回是否成功，创建的数据表）
                DataTable PriceType_dt = DataTableDataColumns();
                if (Is_Version_Item(TN, "PriceType"))
                {
                    int tin146 = No_Version_Item(TN, "PriceType");
                    PriceType_dt = PriceTypeData(DbName, null, EditionName);
                    bol = createDataTable.CreateDataSetToSqliteTableName(PriceType_dt, "PriceType", connectstr);
                    // If writing the PriceType table fails, the method returns here.
                    // PriceType9 and the base fill are then skipped.
                    if (bol == false)
                    {
                        return bol = false;
                    }
                }
                // This is reached when PriceType is not listed or its table was written.
                if (Is_Version_Item(TN, "PriceType9") == true)
                {
                    int tin148 = No_Version_Item(TN, "PriceType9");
                    PriceType_dt = PriceType9PtypeData(DbName, null, EditionName);
                    bol = createDataTable.CreateDataSetToSqliteTableName(PriceType_dt, "PriceType9", connectstr);
                }
            }
            // The value returned is the base fill's result, so the outcome of the PriceType9 write
            // does not decide it.
            return bol = base.Belrator_PriceType_BasicInfoData_FillSqlite(DbName, connectstr, typeid, EditionName, xiwamaxnumber, TN);
        }
        #endregion

        #region CY用方法
        public DataTable GetGroupSalePTypeCYList(string DbName, string strWhere, string EditionName)
        {
            string strSql = string.Empty;
            strSql = oAKUserInfo.GetGroupSalePTypeCYList();
            return createSQLconnection.ExecuteReader(oDBSql.DAL_Function(DbName, strSql));
        }
        #endregion
        #region CX11用方法
        /// <summary>
        /// 获取促销组货详情
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="strWhere"></param>
        /// <param name="EditionName"></param>
        /// <returns></returns>
        public DataTable GetGroupSalePTypeDetailCYList(string DbName, string strWhere, string EditionName)
        {
            // Follows the same path as GetGroupSalePTypeCYList but uses the detail query text from
            // oAKUserInfo.
            string strSql = oAKUserInfo.GetGroupSalePTypeDetailCYList();
            return createSQLconnection.ExecuteReader(oDBSql.DAL_Function(DbName, strSql));
        }
        #endregion
        #region 15.0方法
        public override List<object> InsertPtype(PTypeRootObject UPback)
        {
            // insertPtype is reassigned from IssueVouchers on each call. It then gets
            // SalePTypeGroup as an int column and SalePTypeGroupID as a string column, all before
            // the base insert runs.
            insertPtype = oTableStructure.IssueVouchers();
            insertPtype.Columns.Add("SalePTypeGroup", typeof(int));
            insertPtype.Columns.Add("SalePTypeGroupID");
            return base.InsertPtype(UPback);
        }
        #endregion
    }
}
