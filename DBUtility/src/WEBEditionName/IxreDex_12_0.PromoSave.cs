/*
 * Sets up and fills the promotion tables for one database. Connection strings come from formatting
 * DBdatasources with DBName, and each statement here is a DRABEVOSelect or S_ExportCommand
 * template filled by string.Format. GetPromoEtype makes sure the export table exists and may call
 * DeleteRecordBtype before running a count query and a paged query. InsertIntoPromo first calls
 * five table-creation methods, ignoring their results, and then sends the bill-type inserts as one
 * batch. The Save methods each run one template with the bill number, a timestamp, the bill type
 * and the user id.
 */
using System;
using System.Data;
using System.Text;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// 合和商业互信金税税控系列收银系统专业旗舰版
    /// </summary>
    public partial class IxreDex_12_0 : BaseWEBEditionName
    {
        /// <summary>
        /// 创建促销临时表
        /// </summary>
        /// <returns></returns>
        public bool CreatePromoEtype(string DBName)
        {
            #region  判断 是否存在 促销临时表
            string S_IsExists;//查询表是否存在
            // The scalar is turned into text and compared with select_table_Exists. A match
            // returns true without building any DDL.
            S_IsExists = DbHelperSQL.GetSingle(string.Format(DBdatasources, DBName), DRABEVOSelect.select_table_TOP).ToString();

            if (S_IsExists == DRABEVOSelect.select_table_Exists)
            {
                return true;
            }
            #endregion

            #region 促销临时表
            StringBuilder sb_CreateTables = new StringBuilder();
            sb_CreateTables.Append(S_ExportCommand.CreateTables);
            sb_CreateTables.Append(S_ExportCommand.CreateTable);
            sb_CreateTables.Append(S_ExportCommand.Column);
            sb_CreateTables.Append(S_ExportCommand.ColumnNot);
            sb_CreateTables.Append(S_ExportCommand.NewNot);
            sb_CreateTables.Append(S_ExportCommand.NewPK_);
            sb_CreateTables.Append(S_ExportCommand.CON);
            sb_CreateTables.Append(S_ExportCommand.ON);
            sb_CreateTables.Append(S_ExportCommand.PRIMARY);
            sb_CreateTables.Append(S_ExportCommand.CreateTablesEnd);
            string Sql = sb_CreateTables.ToString();
            #endregion
            // The affected-row count is not read, so true is returned both when the table already
            // existed and after it is created.
            int Ex = DbHelperSQL.ExecuteSql(string.Format(DBdatasources, DBName), Sql);
            return true;
        }
        /// <summary>
        /// 导出促销单
        /// </summary>
        /// <param name="page">页索引</param>
        /// <param name="pagesize">每页显示的数量</param>
        public override DataTable GetPromoEtype(string btypeid, string billNid, int pagesize, int page, ref int count, string DBName

            , string BillType, string TypeUseruuID)
        {


            bool CreatePromo = CreatePromoEtype(DBName);
            // The test is 1 for a null or empty btypeid and 0 otherwise. DeleteRecordBtype runs
            // only when that value equals INTCOM.InitializeDataCho, and its result is not used.
            if ((String.IsNullOrEmpty(btypeid) ? 1 : 0) == INTCOM.InitializeDataCho)
            {
                bool Btype = DeleteRecordBtype(btypeid, billNid, DBName, BillType, TypeUseruuID); //先删除后添加
            }

            // ExportPromoEtype receives page size, page, bill number, bill type and user id in
            // that order. The count template gets only the last three, so the page arguments
            // cannot change the total.
            string sql = string.Format(DRABEVOSelect.ExportPromoEtype, pagesize, page, billNid, BillType, TypeUseruuID);

            string sql1 = string.Format(DRABEVOSelect.ExportPromoEtypeCount, billNid, BillType, TypeUseruuID);
            // A direct cast unboxes the scalar, so the count query must return a boxed int or an
            // InvalidCastException is thrown.
            count = (int)DbHelperSQL.GetSingle(string.Format(DBdatasources, DBName), sql1);

            return DbHelperSQL.GetDataTable(string.Format(DBdatasources, DBName), sql).Tables[0];
        }

        /// <summary>
        /// 数据插入Promo
        /// </summary>
        /// <param name="billNumberID"></param>
        /// <returns></returns>
        public override bool InsertIntoPromo(string billNumberID, string DBName, string billType, string TypeUseruuID)
        {
            bool Promo = CreatePromoPtype(DBName);
            bool Stock = CreatePromoStock(DBName);
            bool Btype = CreatePromoBtype(DBName);
            bool Employee = CreatePromoEtype(DBName);
            bool Rule = CreatePromoRule_list(DBName);

            // The four templates share the same four arguments and are joined into one batch. Each
            // one reads DateTime.Now separately.
            string sql = string.Format(DRABEVOSelect.InsertIntoBillType, billNumberID, TypeUseruuID, DateTime.Now.ToString(GetDateString.SqlDateStringFormatOne), billType);
            sql = sql + string.Format(DRABEVOSelect.InsertIntoBilltypeends, billNumberID, TypeUseruuID, DateTime.Now.ToString(GetDateString.SqlDateStringFormatOne), billType);
            sql = sql + string.Format(DRABEVOSelect.InsertIntoBilltyp, billNumberID, TypeUseruuID, DateTime.Now.ToString(GetDateString.SqlDateStringFormatOne), billType);
            sql = sql + string.Format(DRABEVOSelect.InsertRpt_billtype, billNumberID, TypeUseruuID, DateTime.Now.ToString(GetDateString.SqlDateStringFormatOne), billType);

            // Only bill type "99" adds the PromoFinanceToExpence statement to the batch.
            if (billType == "99")
            {
                sql = sql + string.Format(DRABEVOSelect.PromoFinanceToExpence, billNumberID, TypeUseruuID, DateTime.Now.ToString(GetDateString.SqlDateStringFormatOne), billType);
            }
            // The whole batch runs in one call. The result is true only when the affected-row
            // count exceeds INTCOM.InitializeDataCho.
            return (DbHelperSQL.ExecuteSql(string.Format(DBdatasources, DBName), sql) > INTCOM.InitializeDataCho);
        }
        /// <summary>
        ///  判断Ptype单是否存在
        /// </summary>
        /// <param name="billNumberId"></param>
        /// <returns></returns>
        public override bool BoolPtomoPtype(string billNumberId, string DBName, string billType, string TypeUseruuID)
        {
            
            string StrIsExists = string.Format(DRABEVOSelect.selectPromoPtyptDate, billNumberId, billType, TypeUseruuID);
            return (Convert.ToInt32(DbHelperSQL.GetSingle(string.Format(DBdatasources, DBName), StrIsExists)) > INTCOM.InitializeDataCho);
        }

        /// <summary>
        /// Unlike the bool Save methods, this returns the raw affected-row count.
        /// </summary>
        public int SavePromoPtype(string billNumberId, string DBName, string billType, string TypeUseruuID)
        {
            string sql_ptoptypep = string.Format(DRABEVOSelect.GetPromoPtyptDate, billNumberId, DateTime.Now.ToString(GetDateString.SqlDateStringFormatTwo), billType, TypeUseruuID);
            return DbHelperSQL.ExecuteSql(string.Format(DBdatasources, DBName), sql_ptoptypep);
        }

        public bool SavePromoStock(string billNumberId, string DBName, string billType, string TypeUseruuID)
        {
            string sql_ptoptypep = string.Format(DRABEVOSelect.GetPromoStockDate, billNumberId, DateTime.Now.ToString(GetDateString.SqlDateStringFormatTwo), billType, TypeUseruuID);
            // Returns true for any affected-row count other than INTCOM.InitializeDataCho.
            // SavePromoBtype and SavePromoEmploee use the same test.
            return  DbHelperSQL.ExecuteSql(string.Format(DBdatasources, DBName), sql_ptoptypep)!= INTCOM.InitializeDataCho;
        }
        public bool SavePromoBtype(string billNumberID, string DBName, string billType, string TypeUseruuID)
        {
            string sql_ptoptypep = string.Format(DRABEVOSelect.GetPromoBtypeDate, billNumberID, DateTime.Now.ToString(GetDateString.SqlDateStringFormatTwo), billType, TypeUseruuID);
            return DbHelperSQL.ExecuteSql(string.Format(DBdatasources, DBName), sql_ptoptypep) != INTCOM.InitializeDataCho;
        }

        public bool SavePromoEmploee(string billNumberID, string DBName, string billType, string TypeUseruuID)
        {
            string sql_ptoptypep = string.Format(DRABEVOSelect.GetPromoBemployeeDate, billNumberID, DateTime.Now.ToString(GetDateString.SqlDateStringFormatTwo), billType, TypeUseruuID);
            return DbHelperSQL.ExecuteSql(string.Format(DBdatasources, DBName), sql_ptoptypep) != INTCOM.InitializeDataCho;
        }
        /// <summary>
        /// 保存促销表规则
        /// </summary>
        /// <param name="billNumberID"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public bool SavePromoRule_list(string billNumberID, string DBName, string billType, string TypeUseruuID)
        {
            // Here the timestamp is argument {0} and the bill number is {1}, the reverse of the
            // other Save templates.
            string sql_ptoptypep = string.Format(DRABEVOSelect.GetPromoBackDate, DateTime.Now.ToString(GetDateString.SqlDateStringFormatTwo), billNumberID, billType, TypeUseruuID);
            // The inner test gives 1 when the affected-row count exceeds INTCOM.InitializeDataCho
            // and 0 otherwise. The follow-up update from selectBillNumberIDBackUpdate runs only
            // when that 1 or 0 equals the same constant.
            if ((DbHelperSQL.ExecuteSql(string.Format(DBdatasources, DBName), sql_ptoptypep) > INTCOM.InitializeDataCho ? 1 : 0) == INTCOM.InitializeDataCho)
            {
                string sql_update = string.Format(DRABEVOSelect.selectBillNumberIDBackUpdate, billNumberID, DateTime.Now.ToString(GetDateString.SqlDateStringFormatTwo));
                int Ex = DbHelperSQL.ExecuteSql(string.Format(DBdatasources, DBName), sql_update);
            }
            // True is returned whether or not either statement changed any rows.
            return true;
        }
    }
}
