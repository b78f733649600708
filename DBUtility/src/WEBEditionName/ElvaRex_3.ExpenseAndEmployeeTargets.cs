/*
 * Runs lookup and report queries against the database that DbHelperSQL.GetCon_sa opens with the
 * connection string ConnectionStringLocalTransaction builds from DBName, returning the first
 * result table or a row count. Most methods are a single statement built by string formatting.
 * GetTaskScheduleEmployeeTarget is the heavy path: it runs one chain of common table expressions
 * twice with the same three filters, first to set count from the number of rows, then through
 * SelectPageData to fetch a page with FSaleBill, ItemContract and Projects sums joined on.
 * GetBossOneTable calls a stored procedure, and GetNewCustomerCount counts distinct customers
 * reached from one day of Stock rows.
 */
using System;
using System.Data;
using DBUtility;
using Model;
namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// 数据访问类
    /// </summary>
    internal partial class ElvaRex_3 : BaseWEBEditionName //继承公用类
    {
        #region 费用科目
        /// <summary>
        /// 查询费用科目
        /// </summary>
        public override DataTable GetExpenseSubject(string TypeID, string DBName)
        {
            // The query keeps one level-2 row per Code+Name text, the one with the highest ID, and
            // adds a constant '合计' ExistingAmounts and a zero BeginAmount. Because the key is a
            // plain concatenation, Code 'A1' with Name 'B' and Code 'A' with Name '1B' form one
            // group, and only the higher ID survives.
            string strWhere = "";

            // A TypeID that trims to -9999 adds no exclusion, so all grouped level-2 subjects come
            // back. Any other value, even an empty one, adds the exclusion below. A null TypeID
            // throws at Trim before any query runs.
            if (TypeID.Trim() != "-9999")
            {
                // This drops any subject whose Name is already used by a row of that TypeID. Only
                // names that are not '---', not empty and at most six characters long count, so
                // longer names of that type stay in the result. Quotes in TypeID are doubled so it
                // remains one SQL literal.
                strWhere += " and Name not IN(SELECT Name FROM expensesubject WHERE TypeID='" + TypeID.Replace("'", "''") + "' and name<>'---' and name<>'' and len(name)<=6 GROUP BY Name)";
            }
            //不读一级科目
            return DbHelperSQL.GetCon_sa(ConnectionStringLocalTransaction(DBName)).Query(string.Format(@"
                  SELECT
	[ID] ,
	[Code] ,
	[TypeID] ,
	[ParentID] ,
	[Name],
	'合计' AS ExistingAmounts,
	 0 AS BeginAmount 
FROM    [ExpenseSubject]
WHERE   ID IN (SELECT   MAX(id)
               FROM     ExpenseSubject
               WHERE    Level = '2'
               GROUP BY Code + Name)  and level=2 {0} ", strWhere)).Tables[0];
        }
        #endregion
        #region 查询费用开支单明细
        /// <summary>
        /// 查询费用开支单明细
        /// </summary>
        public override DataTable GetBillBodyByBillId(string DBName, string BillId)
        {
            // Returns one line per ReimbursementBill row whose ID matches. The subject name comes
            // through a left join, so a missing ExpenseSubject gives a null SubjectName instead of
            // dropping the row. The whole BillId, commas included, is wrapped in a single quoted
            // literal with its quotes doubled, so the IN list holds exactly one value. Null is
            // treated as an empty string.
            return DbHelperSQL.GetCon_sa(ConnectionStringLocalTransaction(DBName)).Query(string.Format(@" SELECT ReimbursementBill.ID,ReimbursementBill.SettlementDate,ExpenseSubject.Name as SubjectName,
                PayMoney,OperatID,CodingDate,Remark,EmployeeID,StockID,GoodsID,Discount,DepartmentID,StaffID 
                ,OrderID,Contract,projectid FROM ReimbursementBill left join ExpenseSubject on ReimbursementBill.SubjectID=ExpenseSubject.ID
                 WHERE   ReimbursementBill.ID  IN ( '{0}' )", (BillId ?? "").Replace("'", "''"))).Tables[0];
        }
        #endregion
        #region 查询类型
        /// <summary>
        /// 查询类型
        /// </summary>
        public override DataTable GetStypeSelect(string DBName)
        {
            // Takes no caller input: it returns every column of the sType rows whose STypeID is
            // the fixed value 2049.
            return DbHelperSQL.GetCon_sa(ConnectionStringLocalTransaction(DBName)).Query(string.Format(@"select * from sType where STypeID='2049' ")).Tables[0];
        }
        #endregion
        #region 员工目标完成情况
        /// <summary>
        /// 员工目标完成情况
        /// </summary>
        public override DataTable GetTaskScheduleEmployeeTarget(string DBName, int page, int pageSize, ref int count, Model.Web_Query.Query_TaskSchedule qt)
        {
            // These are three WHERE fragments shared by the count query and the page query. Each
            // stays empty unless its field has text. They are spliced in the same order after
            // 'WHERE ID IS NOT NULL' in both statements, so count and the returned page are
            // filtered the same way.
            string filter_Enterprise = "",
                filter_BeginYear = "",
                filter_EmployeeID = "";
            // Blank or whitespace-only fields add no condition. Trim is called on each field
            // without a null check, so a null QueryEnterprise, QueryBeginYear or QueryEmployeeID
            // throws before any SQL is built.
            if (qt.QueryEnterprise.Trim() != "")
            {
                // The enterprise and employee filters take a list. SetFilter gets the TB column
                // prefix ending in 'in', the raw text and a ',' separator argument, which matches
                // the comma-separated form the STypeID parameter of GetEmployeeCheckBoxGroup
                // documents.
                filter_Enterprise = SetFilter(filter_Enterprise, " TB.ESTypeID in ", qt.QueryEnterprise, ",");
            }
            // The year filter compares TB.Year for equality and, unlike the other two filters,
            // passes no separator argument to SetFilter.
            if (qt.QueryBeginYear.Trim() != "")
            {
                // Only the emptiness test trims: SetFilter receives each field as given,
                // surrounding spaces included.
                filter_BeginYear = SetFilter(filter_BeginYear, " TB.Year = ", qt.QueryBeginYear);
            }
            // The same rule as the enterprise filter applies here, on TB.EmployeeID. In
            // Query_TaskSchedule that column is Employee.ID, not TaskAllotResult.ComeFromID.
            if (qt.QueryEmployeeID.Trim() != "")
            {
                filter_EmployeeID = SetFilter(filter_EmployeeID, " TB.EmployeeID in ", qt.QueryEmployeeID, ",");
            }

            // strSql1 is appended last in the WHERE clause of both statements, so any condition
            // put into it must be valid against TB in both the count and the page query.
            string strSql1 = ""; //拼接的查询条件字符串
            // The count runs the whole unpaged statement and uses Rows.Count, so every matching
            // row is fetched just to be counted. TaskAllotResult builds keys by joining parts with
            // '_': ComeFrom 'Employee', TaskSource 'A', SubType 'B', ComeFromID 7 and SourceID 3
            // give Matches 'Employee_<Year>_A_B_7', and CID is Matches plus '_3'. A NULL part
            // makes the key NULL. CROSS APPLY yields one row per row dbo.SplitStr2 returns for
            // Matches and drops tasks for which it returns none. 'ID IS NOT NULL' tests
            // Customer.ID, so tasks whose ComeFromID has no Customer drop out.
            count = Convert.ToInt32(DbHelperSQL.GetCon_sa(ConnectionStringLocalTransaction(DBName)).Query(string.Format(
                    @"
WITH    TaskAllotResult AS ( SELECT   ComeFrom + '_' + CAST(TaskAllotResult.Year AS VARCHAR(10)) + '_' + TaskSource + '_'  + SubType + '_' + CAST(ComeFromID AS VARCHAR(10)) AS Matches ,
                                        ComeFrom + '_' + CAST(TaskAllotResult.Year AS VARCHAR(10)) + '_' + TaskSource + '_'  + SubType + '_' + CAST(ComeFromID AS VARCHAR(10)) + '_'  + CAST(SourceID AS VARCHAR(10)) AS CID ,
                                        ComeFrom + '_' + CAST(TaskAllotResult.Year AS VARCHAR(10)) + '_' + TaskSource + '_'  + SubType + '_' + CAST(ComeFromID AS VARCHAR(10)) + '_'  + CAST(PDCode AS VARCHAR(10)) + '_' + PDName + '_' +CAST(PDModleID AS VARCHAR(10)) AS PID ,
                                        *
                               FROM     TaskAllotResult
                             ),
               Query_TaskSchedule AS ( SELECT   T.ItemName ,
                                                TaskAllotResult.TaskSource ,
                                                TaskAllotResult.CID ,
                                                Employee.ID AS EmployeeID ,
                                                Employee.Number ,
                                                Employee.Name ,
                                                '' AS TaskDate ,
                                                TaskAllotResult.Year ,
                                                t.ItemValue AS TaskValue ,
                                                TaskAllotResult.SubType ,
                                                SType.Name AS STypeName ,
                                                Employee.BirthDate ,
                                                Employee.IdentityID ,
                                                Employee.Sex ,
                                                Employee.Nation ,
                                                Employee.Country ,
                                                Employee.Native ,
                                                Employee.Culture ,
                                                Employee.Political ,
                                                '' AS Marry ,
                                                Employee.Telphone1 ,
                                                Employee.Telphone2 ,
                                                Employee.OfficePhone ,
                                                Employee.Email ,
                                                Employee.MSN ,
                                                Employee.QQ ,
                                                Department.FullName AS Dept ,
                                                '' AS DutyID ,
                                                '' AS DutyName ,
                                                Employee.WorkDate ,
                                                '' AS IsDimission ,
                                                '' AS ComboID ,
                                                '' AS ComboName ,
                                                '' AS DepDate ,
                                                Employee.Address ,
                                                Employee.PhotoPath ,
                                                '' AS Status ,
                                                '' AS ManagerDepartment ,
                                                '' AS ManagerArea ,
                                                '' AS Remark ,
                                                Employee.UserName ,
                                                PassWord AS Password ,
                                                '' AS DealP ,
                                                '' AS BalanceType ,
                                                Employee.ESTypeID ,
                                                '' AS ManageType ,
                                                NULL AS PBegineDate ,
                                                Employee.PTypeID ,
                                                Employee.PDutyID ,
                                                '' AS BeforeJob ,
                                                '' AS FoundationDate ,
                                                '' AS BlackList ,
                                                '' AS Bank ,
                                                '' AS BankAccount ,
                                                Employee.AddDate ,
                                                Employee.AddID ,
                                                Employee.StaffID ,
                                                Employee.OperatID AS EOperatID ,
                                                '' AS ChosenCategory ,
                                                '' AS PeculiarProject ,
                                                '' AS BusinessAreas ,
                                                Customer.ID ,
                                                Customer.Code ,
                                                Customer.Name AS CName ,
                                                Customer.Native AS CNative ,
                                                Customer.AreaID ,
                                                Customer.GradeID ,
                                                Customer.ParentID ,
                                                Customer.BType ,
                                                Customer.PTypeID AS CPTypeID ,
                                                Customer.PDutyID AS CPDutyID ,
                                                Customer.SystemID ,
                                                Customer.Nature ,
                                                Customer.TaxCode ,
                                                Customer.LegalMan ,
                                                Customer.LegalPhone ,
                                                Customer.LegalPosition ,
                                                Customer.Legalemail ,
                                                Customer.LinkMan ,
                                                Customer.Duty ,
                                                Customer.Phone ,
                                                Customer.HandTel ,
                                                Customer.Email AS CEmail ,
                                                Customer.QQ AS CQQ ,
                                                Customer.MSN AS CMSN ,
                                                Customer.Address AS CAddress ,
                                                Customer.Postalcode ,
                                                Customer.HomePage ,
                                                Customer.CusLev ,
                                                Customer.AddDate AS CAddDate ,
                                                Customer.PaymentClause ,
                                                Customer.BankName ,
                                                Customer.BankNo ,
                                                Customer.ADDID AS CADDID ,
                                                Customer.OperatID AS COperatID ,
                                                Customer.STypeID ,
                                                Customer.DepartmentID ,
                                                Customer.StaffID AS CStaffID ,
                                                Customer.BillPrefix ,
                                                Customer.CreditLines ,
                                                Customer.CreditDate ,
                                                Customer.PassDate ,
                                                Customer. Status AS CStatus ,
                                                Customer.TotalIntegral ,
                                                Customer.IntegralSurPlus ,
                                                Customer.IntegralUtilization ,
                                                Customer.Sex AS CSex
                                     FROM       TaskAllotResult
                                                LEFT JOIN Employee ON Employee.CustID = TaskAllotResult.ComeFromID
                                                LEFT JOIN SType ON SType.STypeID = Employee.ESTypeID
                                                LEFT JOIN Department ON Department.ID = Employee.DepartmentID
                                                LEFT JOIN Customer ON Customer.ID = TaskAllotResult.ComeFromID
                                                CROSS APPLY ( SELECT   *
                                                              FROM     dbo.SplitStr2(matches)
                                                            ) AS T
                                     WHERE      taskallotresult.ComeFrom = 'Employee'),
               Query_FSaleBill AS ( SELECT  SUM(FSaleBill.Amount) AS Amount ,
                                            MAX(BusFlow.PreVoucherID) AS PreVoucherID ,
                                            FSaleBill.EmployeeID ,
                                            FSaleBill.ProjectID ,
                                            FSaleBill.CustID
                                    FROM    FSaleBill
                                            LEFT JOIN BusFlow ON BusFlow.VoucherID = FSaleBill.ID
                                    WHERE   FSaleBill.ProjectID > 0
                                            AND FSaleBill.CustID > 0
                                            AND FSaleBill.EmployeeID > 0
                                    GROUP BY FSaleBill.EmployeeID,
                                            FSaleBill.ProjectID ,
                                            FSaleBill.CustID
                                  ),
               Query_ItemContract AS ( SELECT   SUM(ItemContract.Quantity) AS Quantity ,
                                                MAX(BusFlow.PreVoucherID) AS PreVoucherID ,
                                                ItemContract.EmployeeID ,
                                                ItemContract.ProjectID ,
                                                ItemContract.CustID
                                       FROM     ItemContract
                                                LEFT JOIN BusFlow ON BusFlow.VoucherID = ItemContract.ID
                                       WHERE    ItemContract.ProjectID > 0
                                                AND ItemContract.CustID > 0
                                                AND ItemContract.EmployeeID > 0
                                       GROUP BY ItemContract.EmployeeID ,
                                                ItemContract.ProjectID ,
                                                ItemContract.CustID
                                     ),
               Query_Projects AS ( SELECT   SUM(Projects.ContractQuantity) AS ContractQuantity ,
                                            SUM(Projects.Quantity) AS Quantity ,
                                            SUM(Projects.CollectionMoney) AS CollectionMoney ,
                                            CustID ,
                                            EmployeeID
                                   FROM     Projects
                                   GROUP BY Projects.EmployeeID ,
                                            Projects.CustID
                                 )
     SELECT *
     FROM   ( SELECT  ROW_NUMBER() OVER ( ORDER BY Query_TaskSchedule.Name ) AS nid ,
                      *
              FROM    Query_TaskSchedule
            ) TB
 WHERE ID IS NOT NULL   {0}{1}{2}  {3} 
           ", filter_Enterprise, filter_BeginYear, filter_EmployeeID, strSql1)
                ).Tables[0].Rows.Count);

            // Reuses the same CTEs and joins per-row sums on TB.employeeid and TB.id. FSaleBill
            // and ItemContract also split PreVoucherID at its first '_', so 'A_' plus a CID
            // matches the row with TaskSource 'A' and that CID. Missing sums become 0, and project
            // values are rounded to two places and then multiplied by 10000: ContractQuantity
            // 1.234 and Quantity 0.5 give CPQuantity 0.73 × 10000 = 7300. nid ranks five Dept
            // prefixes as 0 to 4 and all others as NULL, which SQL Server sorts first, then orders
            // by Dept and Name. Page 2 with pageSize 10 keeps nid from 21 up.
            return DbHelperSQL.GetCon_sa(ConnectionStringLocalTransaction(DBName)).Query(SelectPageData(page, pageSize, 
                string.Format(
                    @"
WITH    TaskAllotResult AS ( SELECT   ComeFrom + '_' + CAST(TaskAllotResult.Year AS VARCHAR(10)) + '_' + TaskSource + '_'  + SubType + '_' + CAST(ComeFromID AS VARCHAR(10)) AS Matches ,
                                        ComeFrom + '_' + CAST(TaskAllotResult.Year AS VARCHAR(10)) + '_' + TaskSource + '_'  + SubType + '_' + CAST(ComeFromID AS VARCHAR(10)) + '_'  + CAST(SourceID AS VARCHAR(10)) AS CID ,
                                        ComeFrom + '_' + CAST(TaskAllotResult.Year AS VARCHAR(10)) + '_' + TaskSource + '_'  + SubType + '_' + CAST(ComeFromID AS VARCHAR(10)) + '_'  + CAST(PDCode AS VARCHAR(10)) + '_' + PDName + '_' +CAST(PDModleID AS VARCHAR(10)) AS PID ,
                                        *
                               FROM     TaskAllotResult
                             ),
               Query_TaskSchedule AS ( SELECT   T.ItemName ,
                                                TaskAllotResult.TaskSource ,
                                                TaskAllotResult.CID ,
                                                Employee.ID AS EmployeeID ,
                                                Employee.Number ,
                                                Employee.Name ,
                                                TaskAllotResult.Year ,
                                                t.ItemValue AS TaskValue ,
                                                TaskAllotResult.SubType ,
                                                SType.Name AS STypeName ,
                                                Employee.BirthDate ,
                                                Employee.IdentityID ,
                                                Employee.Sex ,
                                                Employee.Nation ,
                                                Employee.Country ,
                                                Employee.Native ,
                                                Employee.Culture ,
                                                Employee.Political ,
                                                '' AS Marry ,
                                                Employee.Telphone1 ,
                                                Employee.Telphone2 ,
                                                Employee.OfficePhone ,
                                                Employee.Email ,
                                                Employee.MSN ,
                                                Employee.QQ ,
                                                Department.FullName AS Dept ,
                                                '' AS DutyID ,
                                                '' AS DutyName ,
                                                Employee.WorkDate ,
                                                '' AS IsDimission ,
                                                '' AS ComboID ,
                                                '' AS ComboName ,
                                                '' AS DepDate ,
                                                Employee.Address ,
                                                Employee.PhotoPath ,
                                                '' AS Status ,
                                                '' AS ManagerDepartment ,
                                                '' AS ManagerArea ,
                                                '' AS Remark ,
                                                Employee.UserName ,
                                                PassWord AS Password ,
                                                '' AS DealP ,
                                                '' AS BalanceType ,
                                                Employee.ESTypeID ,
                                                '' AS ManageType ,
                                                NULL AS PBegineDate ,
                                                Employee.PTypeID ,
                                                Employee.PDutyID ,
                                                '' AS BeforeJob ,
                                                '' AS FoundationDate ,
                                                '' AS BlackList ,
                                                '' AS Bank ,
                                                '' AS BankAccount ,
                                                Employee.AddDate ,
                                                Employee.AddID ,
                                                Employee.StaffID ,
                                                Employee.OperatID AS EOperatID ,
                                                '' AS ChosenCategory ,
                                                '' AS PeculiarProject ,
                                                '' AS BusinessAreas ,
                                                Customer.ID ,
                                                Customer.Code ,
                                                Customer.Name AS CName ,
                                                Customer.Native AS CNative ,
                                                Customer.AreaID ,
                                                Customer.GradeID ,
                                                Customer.ParentID ,
                                                Customer.BType ,
                                                Customer.PTypeID AS CPTypeID ,
                                                Customer.PDutyID AS CPDutyID ,
                                                Customer.SystemID ,
                                                Customer.Nature ,
                                                Customer.TaxCode ,
                                                Customer.LegalMan ,
                                                Customer.LegalPhone ,
                                                Customer.LegalPosition ,
                                                Customer.Legalemail ,
                                                Customer.LinkMan ,
                                                Customer.Duty ,
                                                Customer.Phone ,
                                                Customer.HandTel ,
                                                Customer.Email AS CEmail ,
                                                Customer.QQ AS CQQ ,
                                                Customer.MSN AS CMSN ,
                                                Customer.Address AS CAddress ,
                                                Customer.Postalcode ,
                                                Customer.HomePage ,
                                                Customer.CusLev ,
                                                Customer.AddDate AS CAddDate ,
                                                Customer.PaymentClause ,
                                                Customer.BankName ,
                                                Customer.BankNo ,
                                                Customer.ADDID AS CADDID ,
                                                Customer.OperatID AS COperatID ,
                                                Customer.STypeID ,
                                                Customer.DepartmentID ,
                                                Customer.StaffID AS CStaffID ,
                                                Customer.BillPrefix ,
                                                Customer.CreditLines ,
                                                Customer.CreditDate ,
                                                Customer.PassDate ,
                                                Customer. Status AS CStatus ,
                                                Customer.TotalIntegral ,
                                                Customer.IntegralSurPlus ,
                                                Customer.IntegralUtilization ,
                                                Customer.Sex AS CSex
                                     FROM       TaskAllotResult
                                                LEFT JOIN Employee ON Employee.CustID = TaskAllotResult.ComeFromID
                                                LEFT JOIN SType ON SType.STypeID = Employee.ESTypeID
                                                LEFT JOIN Department ON Department.ID = Employee.DepartmentID
                                                LEFT JOIN Customer ON Customer.ID = TaskAllotResult.ComeFromID
                                                CROSS APPLY ( SELECT   *
                                                              FROM     dbo.SplitStr2(matches)
                                                            ) AS T
                                     WHERE      taskallotresult.ComeFrom = 'Employee'),
               Query_FSaleBill AS ( SELECT  SUM(FSaleBill.Amount) AS Amount ,
                                            MAX(BusFlow.PreVoucherID) AS PreVoucherID ,
                                            FSaleBill.EmployeeID ,
                                            FSaleBill.ProjectID ,
                                            FSaleBill.CustID
                                    FROM    FSaleBill
                                            LEFT JOIN BusFlow ON BusFlow.VoucherID = FSaleBill.ID
                                    WHERE   FSaleBill.ProjectID > 0
                                            AND FSaleBill.CustID > 0
                                            AND FSaleBill.EmployeeID > 0
                                    GROUP BY  FSaleBill.EmployeeID,
                                            FSaleBill.ProjectID ,
                                            FSaleBill.CustID
                                  ),
               Query_ItemContract AS ( SELECT   SUM(ItemContract.Quantity) AS Quantity ,
                                                MAX(BusFlow.PreVoucherID) AS PreVoucherID ,
                                                ItemContract.EmployeeID ,
                                                ItemContract.ProjectID ,
                                                ItemContract.CustID
                                       FROM     ItemContract
                                                LEFT JOIN BusFlow ON BusFlow.VoucherID = ItemContract.ID
                                       WHERE    ItemContract.ProjectID > 0
                                                AND ItemContract.CustID > 0
                                                AND ItemContract.EmployeeID > 0
                                       GROUP BY  ItemContract.EmployeeID ,
                                                ItemContract.ProjectID ,
                                                ItemContract.CustID
                                     ),
               Query_Projects AS ( SELECT   SUM(Projects.ContractQuantity) AS ContractQuantity ,
                                            SUM(Projects.Quantity) AS Quantity ,
                                            SUM(Projects.CollectionMoney) AS CollectionMoney ,
                                            CustID ,
                                            EmployeeID
                                   FROM     Projects
                                   GROUP BY Projects.EmployeeID,
                                            Projects.CustID
                                 )
    SELECT * ,
--            Query_TaskSchedule.CID ,
--            Query_TaskSchedule.EmployeeID ,
--            Query_TaskSchedule.EmployeeNumber ,
--            Query_TaskSchedule.EmployeeName ,
--            Query_TaskSchedule.TaskValue ,
--            Query_TaskSchedule.STypeName ,
--            Query_TaskSchedule.BirthDate ,
--            Query_TaskSchedule.IdentityID ,
--            Query_TaskSchedule.Sex ,
--            Query_TaskSchedule.Nation ,
--            Query_TaskSchedule.Country ,
--            Query_TaskSchedule.Native ,
--            Query_TaskSchedule.Culture ,
--            Query_TaskSchedule.Political ,
--            Query_TaskSchedule.Telphone1 ,
--            Query_TaskSchedule.Telphone2 ,
--            Query_TaskSchedule.OfficePhone ,
--            Query_TaskSchedule.Email ,
--            Query_TaskSchedule.MSN ,
--            Query_TaskSchedule.QQ ,
--            Query_TaskSchedule.Department ,
--            Query_TaskSchedule.WorkDate ,
--            Query_TaskSchedule.Address ,
--            Query_TaskSchedule.PhotoPath ,
--            Query_TaskSchedule.UserName ,
--            Query_TaskSchedule.Password ,
--            Query_TaskSchedule.ESTypeID ,
--            Query_TaskSchedule.PTypeID ,
--            Query_TaskSchedule.PDutyID ,
--            Query_TaskSchedule.AddDate ,
--            Query_TaskSchedule.AddID ,
--            Query_TaskSchedule.StaffID ,
--            Query_TaskSchedule.EOperatID ,
--            Query_TaskSchedule.ID ,
--            Query_TaskSchedule.CustomerNumber ,
--            Query_TaskSchedule.CustomerName ,
--            Query_TaskSchedule.AreaID ,
--            Query_TaskSchedule.GradeID ,
--            Query_TaskSchedule.ParentID ,
--            Query_TaskSchedule.BType ,
--            Query_TaskSchedule.PTypeID ,
--            Query_TaskSchedule.PDutyID ,
--            Query_TaskSchedule.SystemID ,
--            Query_TaskSchedule.Nature ,
--            Query_TaskSchedule.TaxCode ,
--            Query_TaskSchedule.LegalMan ,
--            Query_TaskSchedule.LegalPhone ,
--            Query_TaskSchedule.LegalPosition ,
--            Query_TaskSchedule.Legalemail ,
--            Query_TaskSchedule.LinkMan ,
--            Query_TaskSchedule.Duty ,
--            Query_TaskSchedule.Phone ,
--            Query_TaskSchedule.HandTel ,
--            Query_TaskSchedule.Email ,
--            Query_TaskSchedule.QQ ,
--            Query_TaskSchedule.MSN ,
--            Query_TaskSchedule.Address ,
--            Query_TaskSchedule.Postalcode ,
--            Query_TaskSchedule.HomePage ,
--            Query_TaskSchedule.CusLev ,
--            Query_TaskSchedule.AddDate ,
--            Query_TaskSchedule.PaymentClause ,
--            Query_TaskSchedule.BankName ,
--            Query_TaskSchedule.BankNo ,
--            Query_TaskSchedule.ADDID ,
--            Query_TaskSchedule.OperatID ,
--            Query_TaskSchedule.STypeID ,
--            Query_TaskSchedule.DepartmentID ,
--            Query_TaskSchedule.StaffID ,
--            Query_TaskSchedule.BillPrefix ,
--            Query_TaskSchedule.CreditLines ,
--            Query_TaskSchedule.CreditDate ,
--            Query_TaskSchedule.Status ,
--            Query_TaskSchedule.TotalIntegral ,
--            Query_TaskSchedule.IntegralSurPlus ,
--            Query_TaskSchedule.IntegralUtilization ,
--            Query_TaskSchedule.Sex ,
            ROUND(ISNULL(Query_FSaleBill.Amount, 0.00),2) AS FSSum ,--发货单默认值
            ROUND(ISNULL(Query_ItemContract.Quantity, 0.00),2) AS ICSum ,--销售合同默认值
            ROUND(ISNULL(Query_Projects.ContractQuantity,0.00),2) * 10000 AS CPContractQuantity ,--项目预算
            ROUND(ISNULL(Query_Projects.ContractQuantity,0.00) - ISNULL(Query_Projects.Quantity, 0.00), 2) * 10000 AS CPQuantity ,--项目预算-报价
            ROUND(ISNULL(Query_Projects.CollectionMoney ,0.00),2) * 10000 AS CPCollectionMoney --项目预算-报价-已签约
    FROM    ( SELECT    ROW_NUMBER() OVER ( ORDER BY CASE WHEN Query_TaskSchedule.Dept like '越南总经理%' THEN 0 WHEN Query_TaskSchedule.Dept like '泰国总经理%' THEN 1 WHEN Query_TaskSchedule.Dept like '印尼总经理%' THEN 2 WHEN Query_TaskSchedule.Dept like '美国总经理%' THEN 3 WHEN Query_TaskSchedule.Dept like '秘鲁总经理%' THEN 4 END,Query_TaskSchedule.Dept,Query_TaskSchedule.Name ) AS nid ,Query_TaskSchedule.*
              FROM      Query_TaskSchedule) TB
			LEFT JOIN Query_FSaleBill ON Query_FSaleBill.EmployeeID = TB.employeeid
                AND Query_FSaleBill.CustID = TB.id AND SUBSTRING(Query_FSaleBill.PreVoucherID,
                                                              1,
                                                              CHARINDEX('_',
                                                              Query_FSaleBill.PreVoucherID,
                                                              0) - 1) = TB.TaskSource
                AND SUBSTRING(Query_FSaleBill.PreVoucherID,
                              CHARINDEX('_', Query_FSaleBill.PreVoucherID,
                                        0) + 1,
                              LEN(Query_FSaleBill.PreVoucherID)) = TB.CID 
		    LEFT JOIN Query_ItemContract ON Query_ItemContract.EmployeeID = TB.employeeid
                AND Query_ItemContract.CustID = TB.id AND SUBSTRING(Query_ItemContract.PreVoucherID,
                                                              1,
                                                              CHARINDEX('_',
                                                              Query_ItemContract.PreVoucherID,
                                                              0) - 1) = TB.TaskSource
                AND SUBSTRING(Query_ItemContract.PreVoucherID,
                              CHARINDEX('_',
                                        Query_ItemContract.PreVoucherID, 0) + 1,
                              LEN(Query_ItemContract.PreVoucherID)) = TB.CID
			LEFT JOIN Query_Projects ON Query_Projects.EmployeeID = TB.employeeid
                AND Query_Projects.CustID = TB.id
 WHERE ID IS NOT NULL  
           {0}{1}{2} AND TB.nid>={3} {4}",
                    filter_Enterprise, filter_BeginYear, filter_EmployeeID, page * pageSize + 1, strSql1), "nid", ""
                )).Tables[0];
        }
        #endregion
        #region 根据是否选择的下拉框来筛选员工
        /// <summary>
        /// 获取选中的下拉框获取员工
        /// </summary>
        /// <param name="STypeID">所属企业ID,多个字符需要以逗号（','）间隔</param>
        public override DataTable GetEmployeeCheckBoxGroup(string DBName, string STypeID)
        {
            // Returns employees with Status 0 and ComeFrom 0, along with the name of their SType.
            // A null or blank STypeID adds no filter, so all such employees come back. Otherwise
            // SetFilter builds an ESTypeID list condition from the comma-separated text.
            return DbHelperSQL.GetCon_sa(ConnectionStringLocalTransaction(DBName)).Query(string.Format(@"
select employee.Name,Employee.ID,Employee.code,Employee.ESTypeID,stype.name as sname from employee
left join stype on stype.stypeid=employee.ESTypeID
left join department  on department.id=employee.DepartmentID where   Status=0 and ComeFrom=0 {0}
", (STypeID ?? "").Trim() != "" ? SetFilter("", " employee.ESTypeID in ", STypeID, ",") : "")).Tables[0];
        }
        #endregion
        #region 搜索往来单位
        /// <summary>
        /// 搜索往来单位
        /// </summary>
        public override DataTable GetBtypeByCodeOrName(string name_code, string DBName)
        {
            // Returns at most ten BType rows of TTypeID 10 to 16 whose code or name contains
            // name_code. Quotes are doubled, and null or empty text gives '%%', which matches any
            // non-null value; a % or _ typed by the caller acts as a LIKE wildcard. The STypeID
            // test wraps Parentidlist in commas so that only a whole list element equal to -35
            // excludes a row: ',1,-35,4,' contains ',-35,' and is dropped, while ',1,-350,' is
            // kept. A null Parentidlist becomes '' and is kept.
            return DbHelperSQL.GetCon_sa(ConnectionStringLocalTransaction(DBName)).Query(string.Format(@"SELECT top 10.* FROM  BType WHERE ( ( TTypeID in('10','11','12','13','14','15','16'))  )   and (code like '%{0}%' or name like '%{0}%') and STypeID in( select ID from SType where Instr(','+isnull(Parentidlist,'')+',',',-35,')=0)", (name_code ?? "").Replace("'", "''"))).Tables[0];
        }
        #endregion
        #region 获取统计报表
        /// <summary>
        /// 获取统计报表
        /// </summary>
        public override DataTable GetBossOneTable(string beginDate, string endDate, string STypeID, string OperatorID, string DBName)
        {
            // The report is computed by the stored procedure User_Mobile_BossStatisticalReport, so
            // its logic is not in this method.
            string Sql = @"User_Mobile_BossStatisticalReport";
            // The four values are passed as named parameters exactly as given, with no trimming or
            // date parsing here, so their formats must match what the procedure expects.
            SqlParam[] param = new SqlParam[] {  
                  new SqlParam("@BeginDate",beginDate),
                  new SqlParam("@EndDate",endDate),
                  new SqlParam("@STypeStr",STypeID),
                   new SqlParam("@OperatorID",OperatorID)
                  };
            // RunProcedure loads the result under the table name t1, and only the first result
            // table is returned; any further result sets from the procedure are not passed back.
            return DbHelperSQL.GetCon_sa(ConnectionStringLocalTransaction(DBName)).RunProcedure(Sql, param, "t1").Tables[0];
        }
        #endregion

        #region 新增领用单的客户数量
        /// <summary>
        /// Returns how many distinct Customer rows are reached from Stock rows whose Status is
        /// below 3 and whose Date falls on the given day, or 0 when there are none.
        /// </summary>
        public override int GetNewCustomerCount(string date, string DBName)
        {
            // CustID > 0 keeps only stock rows that name a customer. The left join still yields an
            // all-NULL Customer row when that ID has no Customer record, and DISTINCT folds all
            // such rows into one, which then counts as one customer.
            string Sql = @" Select distinct  Customer.* from Stock
                            left join Customer on Customer.ID=Stock.CustID 
                            where Stock.Status<3 and  Stock.Date>='{0}' and Stock.Date<='{1}' and Stock.CustID >0";
            // The day bounds come from parsing date with Convert.ToDateTime under the current
            // culture, then formatting the start as 00:00:00 and the end as 23:59:59; both bounds
            // are inclusive. An input of that day at 15:30 still covers the whole day. A null date
            // parses as DateTime.MinValue, and unparseable text throws FormatException.
            Sql = string.Format(Sql, Convert.ToDateTime(date).ToString("yyyy-MM-dd 00:00:00"), Convert.ToDateTime(date).ToString("yyyy-MM-dd 23:59:59"));
            // The result is the number of rows the distinct query returns, so every distinct
            // customer row is loaded in order to be counted.
            return Convert.ToInt32(DbHelperSQL.GetCon_sa(ConnectionStringLocalTransaction(DBName)).Query(Sql).Tables[0].Rows.Count);
        }
        #endregion
    }
}
