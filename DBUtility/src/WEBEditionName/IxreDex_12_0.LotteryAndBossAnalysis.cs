/*
 * Runs lookup and report queries for lottery ticket types, accounts, stock bills, customer types,
 * task schedules, sales trends and new customers. Each method opens a DbHelperSQL on the
 * connection string for DBName and returns the first result table or a row count. SQL is built by
 * concatenation, and string inputs have single quotes doubled before they are inserted. The two
 * paged queries use a TOP n … NOT IN (SELECT TOP m …) pattern ordered by an ID column.
 */
using System;
using System.Data;
using System.Linq;
using static Model.Web_Query;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// 彩票管理系统PLUS
    /// </summary>
    public partial class IxreDex_12_0 : BaseWEBEditionName
    {
        /// <summary>
        /// Takes pageSize rows after skipping the first page rows in TypeID order, so the skip
        /// count is page itself. With pageSize 10 and page 20, rows 21 to 30 come back. A
        /// ticketType of "6" selects ParentID 24, and any other value selects 23.
        /// </summary>
        public override DataTable GetBelrator_LotteryTicketType(int pageSize, int page, string ticketType, string DBName)
        {
            string[] strList = { "SELECT TOP "
                             , pageSize.ToString()
                             , " TypeID,TypeName FROM HH_LotteryTicketType WHERE TypeName <> '' AND ParentID = "
                             , (ticketType == "6" ? 24 : 23).ToString()//足 : 篮
                             , " AND TypeID NOT IN (SELECT TOP "
                             , page.ToString()
                             , " TypeID FROM HH_LotteryTicketType WHERE TypeName <> '' AND ParentID = "
                             , (ticketType == "6" ? 24 : 23).ToString()
                             , " ORDER BY TypeID) ORDER BY TypeID" };
            // The text has no braces, so string.Format with no arguments returns it unchanged.
            string sql = string.Format(string.Concat(strList));

            DbHelperSQL _dbHelperSQL = new DbHelperSQL(ConnectionStringFactory.GetConnectionString(DBName));
            DataTable dt = _dbHelperSQL.Query(sql).Tables[0];
            foreach (DataRow dr in dt.Rows)
            {
                // Half-width spaces are trimmed before full-width ones. A name that begins with a
                // full-width space followed by a half-width space keeps that half-width space.
                dr["TypeName"] = dr["TypeName"].ToString().Trim(new char[] { ' ' }).Trim(new char[] { '　' });
            }
            return dt;
        }

        public override DataTable GetCollectionAccount(string TypeID, string DBName)
        {
            string strWhere = "";
            // A null or empty TypeID adds no MainClass filter, so every account with index_number
            // 21 is returned.
            if (!string.IsNullOrEmpty(TypeID))
            {
                strWhere = strWhere + " and MainClass = '" + TypeID.Replace("'", "''") + "' ";
            }
            DbHelperSQL _dbHelperSQL = new DbHelperSQL(ConnectionStringFactory.GetConnectionString(DBName));
            return _dbHelperSQL.Query("select AccountCode,AccountName from T_Account where index_number = 21" + strWhere).Tables[0];
        }

        public override DataTable GetExpenseSubject(string TypeID, string DBName)
        {
            string strWhere = "";
            if (!string.IsNullOrEmpty(TypeID))
            {
                // Same MainClass filter as in GetCollectionAccount, but the accounts are those
                // with index_number 18.
                strWhere = strWhere + " and MainClass = '" + TypeID.Replace("'", "''") + "' ";
            }
            DbHelperSQL _dbHelperSQL = new DbHelperSQL(ConnectionStringFactory.GetConnectionString(DBName));
            return _dbHelperSQL.Query("select AccountCode,AccountName from T_Account where index_number = 18" + strWhere).Tables[0];
        }

        /// <summary>
        /// 根据单据ID取出单据表体
        /// </summary>
        /// <param name="DBName"></param>
        /// <param name="BillId"></param>
        /// <returns></returns>
        public override DataTable GetBillBodyByBillId(string DBName, string BillId)
        {
            DbHelperSQL _dbHelperSQL = new DbHelperSQL(ConnectionStringFactory.GetConnectionString(DBName));
            // A null BillId is concatenated as an empty string, so the query then matches BillID =
            // ''.
            return _dbHelperSQL.Query("select * from HH_StockList where BillID='" + (BillId == null ? null : BillId.Replace("'", "''")) + "'").Tables[0];
        }

        /// <summary>
        /// 获取来往单位客户类型
        /// </summary>
        /// <returns></returns>
        public override DataTable GetStypeSelect(string DBName)
        {
            DbHelperSQL _dbHelperSQL = new DbHelperSQL(ConnectionStringFactory.GetConnectionString(DBName));
            return _dbHelperSQL.Query("select STypeID,STypeName from HH_StypeSelect").Tables[0];
        }
        /// <summary>
        /// 根据员工任务名称查询负责的项目目标感觉员工姓名
        /// </summary>
        /// <param name="DBName"></param>
        /// <param name="page"></param>
        /// <param name="pageSize"></param>
        /// <param name="count"></param>
        /// <param name="qt"></param>
        /// <returns></returns>
        public override DataTable GetTaskScheduleEmployeeTarget(string DBName, int page, int pageSize, ref int count, Query_TaskSchedule qt)
        {
            string strWhere = string.Empty;
            // TypeName is matched as a substring, while EmployeeName must match exactly.
            if (!string.IsNullOrEmpty(qt.TypeName))
            {
                strWhere = strWhere + " and v.TypeName LIKE '%" + qt.TypeName.Replace("'", "''") + "%'";
            }
            if (!string.IsNullOrEmpty(qt.EmployeeName))
            {
                strWhere = strWhere + " and v.EmployeeName = '" + qt.EmployeeName.Replace("'", "''") + "'";
            }
            // Total count uses the same join and filter as the page query. It is taken from
            // Rows.Count, so every matching TBMID is fetched to count it.
            count = new DbHelperSQL(ConnectionStringFactory.GetConnectionString(DBName)).Query("SELECT v.TBMID FROM v_TaskSchedule v INNER JOIN HH_TaskScheduleEmployeeTarget ht ON ht.EmployeeTargetID = v.TPTID WHERE v.isStop = 0" + strWhere).Tables[0].Rows.Count;
            DbHelperSQL _dbHelperSQL = new DbHelperSQL(ConnectionStringFactory.GetConnectionString(DBName));
            // strWhere is inserted twice, once in the skip subquery and once in the outer query,
            // so both see the same rows. The skip is page rows by descending TBMID, for example
            // page 30 with pageSize 15 returns rows 31 to 45.
            string[] strList = { "SELECT TOP "
                             , pageSize.ToString()
                             , " v.*,ht.SubjectName FROM v_TaskSchedule v INNER JOIN HH_TaskScheduleEmployeeTarget ht ON ht.EmployeeTargetID = v.TPTID WHERE v.isStop = 0 AND v.TBMID NOT IN (SELECT TOP "
                             , page.ToString()
                             , " v.TBMID FROM v_TaskSchedule v INNER JOIN HH_TaskScheduleEmployeeTarget ht ON ht.EmployeeTargetID = v.TPTID WHERE v.isStop = 0"
                             , strWhere
                             , " ORDER BY v.TBMID DESC)"
                             , strWhere
                             , " ORDER BY v.TBMID DESC" };
            return _dbHelperSQL.Query(string.Concat(strList)).Tables[0];
        }

        /// <summary>
        /// 通过复选框查询往来单位名称和编号
        /// </summary>
        /// <param name="DBName"></param>
        /// <param name="STypeID"></param>
        /// <returns></returns>
        public override DataTable GetEmployeeCheckBoxGroup(string DBName, string STypeID)
        {
            DbHelperSQL _dbHelperSQL = new DbHelperSQL(ConnectionStringFactory.GetConnectionString(DBName));
            // Each TypeName comes from a kk row with lb 401 whose name_code equals the TypeID, and
            // is null when no such row exists.
            return _dbHelperSQL.Query(@"select TypeID, (select top 1 name_cn from kk where HH_LotteryTicketType.TypeID=kk.name_code and kk.lb=401) as TypeName from HH_LotteryTicketType").Tables[0];
        }

        /// <summary>
        /// 通过名称或编号查询往来单位
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetBtypeByCodeOrName(string name_code, string DBName)
        {
            DbHelperSQL _dbHelperSQL = new DbHelperSQL(ConnectionStringFactory.GetConnectionString(DBName));
            // The escaped text is used in both LIKE patterns, so a row matches when either its
            // name or its ID contains it. A null name_code concatenates as empty and gives '%%',
            // which matches every non-null value.
            string safeName = name_code == null ? null : name_code.Replace("'", "''");
            string[] strList = { "select TypeID,TypeName from HH_LotteryTicketType  where TypeName like '%"
                             , safeName
                             , "%' or TypeID like '%"
                             , safeName
                             , "%'" };
            string sql = string.Concat(strList);
            return _dbHelperSQL.Query(sql).Tables[0];
        }

        /// <summary>
        /// 获取彩票销售走势
        /// </summary>
        /// <param name="beginDate"></param>
        /// <param name="endDate"></param>
        /// <param name="STypeID"></param>
        /// <param name="OperatorID"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetBossOneTable(string beginDate, string endDate, string STypeID, string OperatorID, string DBName)
        {
            DbHelperSQL _dbHelperSQL = new DbHelperSQL(ConnectionStringFactory.GetConnectionString(DBName));
            // BillTime is converted to yyyy-mm-dd text (style 23) and compared as strings, so both
            // bounds are inclusive whole days only when beginDate and endDate use that same
            // format. An OperatorID of "-1" makes the first OR branch true and drops the operator
            // filter.
            return _dbHelperSQL.Query(string.Format(@"SELECT s.BillID,OrganName,d.TypeName as StypeName,(SELECT top 1 name_cn FROM kk WHERE kk.lb=144 and kk.code=s.OrganCode) SellEStatus,tb.TypeName,s.BillTime,s.QihaoNum,
                            BillCode,GetDate, TotalQty,TotalAmount,TotalCost,TotalProfit,s.Remark,o.OperatorName,put.OperatorName as puot  
                            FROM v_StockChk_HH s INNER JOIN HH_LotteryTicketType tb on tb.TypeID=s.StypeID  
                            left join HH_StypeSelect d on s.TypeName=d.STypeID
                            left join 
                            (select kk.code,name_cn from kk where kk.lb=663) o 
                            on s.OperatorID=o.code
                            left join 
                            (select kk.code,name_cn from kk where kk.lb=663) put 
                            on s.puterOperatorID=put.code WHERE s.is_delete = 0 AND s.CodeID in (1802) 
                            AND convert(varchar(100),BillTime,23) >= '{0}' 
                            AND convert(varchar(100),BillTime,23) <= '{1}' 
                            AND ('{2}' = '-1' or s.OperatorID = '{2}')",
                             beginDate == null ? null : beginDate.Replace("'", "''"),
                             endDate == null ? null : endDate.Replace("'", "''"),
                             OperatorID == null ? null : OperatorID.Replace("'", "''"))).Tables[0];
        }

        /// <summary>
        /// 查询新客数量
        /// </summary>
        /// <param name="date"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int GetNewCustomerCount(string date, string DBName)
        {
            DbHelperSQL _dbHelperSQL = new DbHelperSQL(ConnectionStringFactory.GetConnectionString(DBName));
            // Convert.ToDateTime throws FormatException on unparsable text before any query runs.
            // The window covers the given day from 00:00:00 to 23:59:59.
            string[] strList = { "SELECT TypeID FROM HH_Btype WHERE CreateDate >= '"
                             , Convert.ToDateTime(date).ToString("yyyy-MM-dd")
                             , " 00:00:00' AND CreateDate <= '"
                             , Convert.ToDateTime(date).ToString("yyyy-MM-dd")
                             , " 23:59:59'" };
            // The result is the number of fetched TypeID rows, so all matching rows are read to
            // count them.
            return _dbHelperSQL.Query(string.Concat(strList)).Tables[0].Rows.Count;
        }
    }
}
