using System;
using System.Data;
using System.Linq;
using static Model.Web_Query;

namespace DBUtility.WEBEditionName
{
    internal partial class ERPA8Top_98_3 : BaseWEBEditionName
    {
        /// <summary>
        /// 查询费用科目
        /// </summary>
        /// <param name="TypeID"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetExpenseSubject(string TypeID, string DBName)
        {
            string where = "";
            if (!String.IsNullOrEmpty(TypeID))
            {
                where += string.Format(" and C.STypeID= '{0}'", EscapeSqlLiteral(TypeID));
            }
            string sql = string.Format(@"SELECT C.ID,C.Code AS '编码',C.Name AS '名称',C.Grade AS '科目级别',
                        AS '余额方向',(CASE C.IsEnd WHEN 0 THEN 'F' ELSE 'T' END) AS '是否明细科目',B.Name 
                        AS '客户档案',F.Name AS '部门档案',C.STypeId,S.Name AS STypeName 
                        FROM T_ExpenseSubject C
                        LEFT JOIN T_BaseData B ON  C.CustomerSpec=B.ID
                        LEFT JOIN T_BaseData F ON  C.DepartmentSpec=F.ID
                        LEFT JOIN T_SType S ON C.STypeId = S.ID
                        WHERE 1=1  {0} Order By Code Asc",where);
            DataTable Table = new DbHelperSQL(DBName).Query(sql).Tables[0];
            return Table;
        }
        /// <summary>
        /// 根据单据ID查询单据明细
        /// </summary>
        /// <param name="DBName"></param>
        /// <param name="BillId"></param>
        /// <returns></returns>
        public override DataTable GetBillBodyByBillId(string DBName, string BillId)
        {
            string sql = string.Format(@" SELECT * FROM T_BillEntry Where BillId = '{0}' order by Entry ASC ", EscapeSqlLiteral(BillId));
            DataTable table1 = new DbHelperSQL(DBName).Query(sql).Tables[0];
            return table1;
        }
        /// <summary>
        /// 单据类型
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetStypeSelect(string DBName)
        {
            string sql = string.Format("SELECT id,Name FROM T_SType WHERE ParentLevel='销售报价单' or ParentLevel='销售订单'or ParentLevel = '购销合同'");
            DataTable table = new DbHelperSQL(DBName).Query(sql).Tables[0];
            return table;
        }
        /// <summary>
        /// 任务设置-员工目标
        /// </summary>
        /// <returns></returns>
        public override DataTable GetTaskScheduleEmployeeTarget(string DBName, int page, int pageSize, ref int count, Query_TaskSchedule qt)
        {
            string where = "";
            if (!String.IsNullOrEmpty(qt.detailID))
            {
                where += string.Format(" and EmT.Statement= '{0}'", EscapeSqlLiteral(qt.detailID));
            }
            if (!String.IsNullOrEmpty(qt.employeeName))
            {
                where += string.Format(" and EM.Name= '{0}'", EscapeSqlLiteral(qt.employeeName));
            }
            if (!String.IsNullOrEmpty(qt.departmentName))
            {
                where += string.Format(" and D.Name= '{0}'", EscapeSqlLiteral(qt.departmentName));
            }
            count = Convert.ToInt32(new DbHelperSQL(DBName).Query(string.Format(@" SELECT  Count(EmT.ID)  FROM q_EmployeeTarget EmT
                        LEFT JOIN t_Employee EM ON EmT.EmployeeId=EM.id
                        LEFT JOIN T_Department D ON D.ID  =EM.DepartmentID
                        Where 1=1 {0} ", where)).Tables[0].Rows[0][0]);

            DbHelperSQL dh = new DbHelperSQL(DBName);
            string[] param = new string[9];
            param[0] = "Web_EmployeeTargetList" + "@pageSize" + "§";
            param[1] = pageSize.ToString();
            param[2] = "@OrderField" + "§" + " EmT.CompleteDate " + "@page" + "§";
            param[3] = page.ToString();
            param[4] = "@where" + "§";
            param[5] = where;
            param[6] = "";
            param[7] = where;
            param[8] = "@Order" + "§" + " Desc ";
            return dh.Query(string.Concat(param)).Tables[0];
        }

        /// <summary>
        /// 员工分组复选框
        /// </summary>
        /// <param name="DBName"></param>
        /// <param name="STypeID"></param>
        /// <returns></returns>
        public override DataTable GetEmployeeCheckBoxGroup(string DBName, string STypeID)
        {
            string where = "";
            if (!String.IsNullOrEmpty(STypeID))
            {
                where += string.Format(" and STypeID= '{0}' ", EscapeSqlLiteral(STypeID));
            }
            string sql = string.Format(@"
                                   SELECT DISTINCT(EmployeeName) AS EmployeeName,EmployeeID
                                   FROM  Web_EmployeeTarget 
                                   Where 1=1 {0} 
                                   GROUP BY EmployeeName,EmployeeID
                                  ",where);
            DataTable Table = new DbHelperSQL(DBName).Query(sql).Tables[0];
            return Table;
        }

        /// <summary>
        /// 根据供应商代码或供应商客户档案名称查询供应商
        /// </summary>
        /// <param name="name_code"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetBtypeByCodeOrName(string name_code, string DBName)
        {
            DbHelperSQL dh = new DbHelperSQL(DBName);
            string[] param = new string[5];
            param[0] = "Web_GetBtypeByCodeOrName" + "@BaseID";
            param[1] = EscapeSqlLiteral(name_code);
            param[2] = "";
            param[3] = EscapeSqlLiteral(name_code);
            param[4] = "";
            return dh.Query(string.Concat(param)).Tables[0];

        }

        /// <summary>
        /// 财务分析-老板驾驶舱
        /// </summary>
        /// <param name="beginDate"></param>
        /// <param name="endDate"></param>
        /// <param name="STypeID"></param>
        /// <param name="OperatorID"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetBossOneTable(string beginDate, string endDate, string STypeID, string OperatorID, string DBName)
        {
            DbHelperSQL dh = new DbHelperSQL(DBName);
            string procName = "Web_GetBossOne";
            object[] parameterArray = new object[9];
            parameterArray[0] = EscapeSqlLiteral(beginDate);
            parameterArray[1] = EscapeSqlLiteral(endDate);
            parameterArray[2] = EscapeSqlLiteral(STypeID);
            parameterArray[3] = EscapeSqlLiteral(OperatorID);
            return dh.Query(string.Format(procName, parameterArray)).Tables[0];
        }

        /// <summary>
        /// 销售分析-客户分析-新客户 查询出对应的新客户数量
        /// </summary>
        /// <param name="date"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int GetNewCustomerCount(string date, string DBName)
        {
            DbHelperSQL dh = new DbHelperSQL(DBName);
            string[] param = new string[10];
            param[0] = "Web_GetNewCustomer" + "@差值";
            param[1] = Convert.ToDateTime(date).ToString("yyyy-MM-dd");
            param[2] = "@beginDate";
            param[3] = Convert.ToDateTime(date).ToString("yyyy-MM-dd");
            param[4] = "";
            return Convert.ToInt32(dh.Query(string.Concat(param)).Tables[0].Rows[0][0]);
        }

#if false // repeat of ERPA8Top_98_3.RightsAndLimitGroups.cs (EscapeSqlLiteral): the copy there is built
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
#endif
    }
}
