using Model.JsonClass;
using System;
using System.Data;
using System.Linq;
using System.Text;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 手持端接口基类
    /// </summary>
    public abstract partial class BasePhoneInterface
    {
        /// <summary>
        /// 手持端提交发货单提前取消
        /// </summary>
        public bool SubmitSaleBillDispatchCancel(SubmitSaleBillDispatchCancel model, ref string Detail)
        {
            StringBuilder SQLText = new StringBuilder();
            DataTable Result = new DataTable();
            StringBuilder appendSQL = SQLText.Append(string.Format(@"select InfoAdr from Bill_Base where BillNo='{0}' AND BillType='{1}'", EscapeSqlLiteral(model.BillNo), (int)Model.BillType.FHD));
            using (DbContext context = new DbContext(DbContext.CONN_STR, model.DBName))
            {
                Result = context.ExecuteDataTable(SQLText.ToString(), new BillKeyPair<string, string>(model.ModifyUserNo, model.BillNo), null, null, CommandType.Text);
            }
            int Remote = (int)Model.CoreEnum.ClassifyPackageState.Remote;
            if (Result.Rows.Count > 0)
            {
                SQLText = SQLText.Clear();
                if (Convert.ToInt32(DataConvert.ToDecimal(Convert.ToString(Result.Rows[0]["InfoAdr"]))) == Remote)
                {
                    SQLText = SQLText.Append(@"select BaseOne from Sys_BillNoSet where BillType = 7");
                    using (DbContext context = new DbContext(DbContext.CONN_STR, model.DBName))
                    {
                        Result = context.ExecuteDataTable(SQLText.ToString(), null, null, null, CommandType.Text);
                    }
                    Detail = "非手动保存货单无法提前取消!";
                    return false;
                }
                SQLText = SQLText.Clear();
                appendSQL = SQLText.Append(string.Format(@"SELECT GraspState 
                                                                            FROM 
                                                                            (
	                                                                            SELECT GD.GraspState FROM Bill_GraspDispatchDetail GD WHERE GD.BillNo='{0}' GROUP BY GD.GraspState ) TEMP", EscapeSqlLiteral(model.BillNo)));
                using (DbContext context = new DbContext(DbContext.CONN_STR, model.DBName))
                {
                    Result = context.ExecuteDataTable(SQLText.ToString(), null, null, 30, CommandType.Text);
                }
                if (Convert.ToDecimal(Result.Rows.Count) > 1)
                {
                    SQLText = SQLText.Clear();
                    appendSQL = SQLText.Append(@"select BaseOne from Sys_BillNoSet where BillType = 7");
                    using (DbContext context = new DbContext(DbContext.CONN_STR, model.DBName))
                    {
                        Result = context.ExecuteDataTable(SQLText.ToString(), null, null, 30, CommandType.Text);
                    }
                    Detail = "请查看捡货状态必须统一!";
                    return false;
                }
                SQLText = SQLText.Clear();
                appendSQL = SQLText.Append(string.Format(@"delete from Bill_Base where BillNo='{0}' AND BillType='{1}'", EscapeSqlLiteral(model.BillNo), (int)Model.BillType.FHD));
                int affectedRows;
                using (DbContext context = new DbContext(DbContext.CONN_STR, model.DBName))
                {
                    affectedRows = context.ExecuteNonQuery(SQLText.ToString(), new BillKeyPair<string, string>(model.ModifyUserNo, model.BillNo), null, null, null);
                }
                if (affectedRows > 0)
                {
                    Detail = "提前取消发货单成功!";
                    DispatchBillPubClass dispatchBillPubClass = new DispatchBillPubClass();
                    DispatchBillPubClass.Belrator_DispatchBillCourse model2 = new DispatchBillPubClass.Belrator_DispatchBillCourse();
                    model2.DBName = model.DBName;
                    model2.BillNo = model.BillNo;
                    model2.ModifyUserNo = model.ModifyUserNo;
                    model2.Remarks = "";
                    model2.steps = DispatchBillPubClass.Steps.deletebill;
                    model2.SubBusinessName = "删除面单";
                    model2.ModifyUserName = model.ModifyUserName;
                    model2.DataSource = "";
                    model2.LogInfo = "";
                    var res = dispatchBillPubClass.DeleteFHDTemporyWayBill(model2);
                    DispatchBillPubClass dispatchBillPubClass2 = new DispatchBillPubClass();
                    DispatchBillPubClass.UpdateBelratorKHTBillIndexModel model3 = new DispatchBillPubClass.UpdateBelratorKHTBillIndexModel();
                    model3.DBName = model.DBName;
                    model3.BillNo = model.BillNo;
                    model3.ModifyUserNo = model.ModifyUserNo;
                    model3.SubBusinessName = "星河更新可分发货单";
                    var res1 = dispatchBillPubClass2.UpdateBelratorKHTBillIndex(model3);
                    DispatchBillPubClass dispatchBillPubClass3 = new DispatchBillPubClass();
                    DispatchWriteGraspBillModel model4 = new DispatchWriteGraspBillModel();
                    model4.EditionName = this.EditionName;
                    model4.DBName = model.DBName;
                    model4.ModifyUserNo = model.ModifyUserNo;
                    model4.ModifyUserName = model.ModifyUserName;
                    model4.BillNo = model.BillNo;
                    model4.ErrorInfo = "";
                    var res2 = dispatchBillPubClass3.ManualClearFHT(model4);
                    return true;
                }
                Detail = "提前取消发货单失败!";
                return false;
            }
            else
            {
                SQLText = SQLText.Clear();
                appendSQL = SQLText.Append(string.Format(@"SELECT 1 FROM Bill_DispatchDetail BD LEFT JOIN Bill_Base BB ON BD.BillNO=BB.BillNO WHERE BD.BillNO='{0}' AND BD.BillType=4 AND BB.BillSubKind=2", EscapeSqlLiteral(model.BillNo)));
                using (DbContext context = new DbContext(DbContext.CONN_STR, model.DBName))
                {
                    Result = context.ExecuteDataTable(SQLText.ToString(), null, null, 30, CommandType.Text);
                }
                if (Result.Rows.Count > 0)
                {
                    Detail = "该发货单为特价单,请撤消!";
                    return true;
                }
                else
                {
                    SQLText = SQLText.Clear();
                    appendSQL = SQLText.Append(string.Format(@"SELECT 1 FROM Bill_DispatchDetail BD LEFT JOIN Bill_Base BB ON BD.BillNO=BB.BillNO WHERE BD.BillNO='{0}' AND BD.BillType=4 AND BB.BillSubKind=5", EscapeSqlLiteral(model.BillNo)));
                    using (DbContext context = new DbContext(DbContext.CONN_STR, model.DBName))
                    {
                        Result = context.ExecuteDataTable(SQLText.ToString(), null, null, 30, CommandType.Text);
                    }
                    if (Result.Rows.Count > 0)
                    {
                        Detail = "该发货单为赠品单,请撤消!";
                        return true;
                    }
                    else
                    {
                        SQLText = SQLText.Clear();
                        appendSQL = SQLText.Append(string.Format(@"SELECT 1 FROM Bill_DispatchDetail BD LEFT JOIN Bill_Base BB ON BD.BillNO=BB.BillNO WHERE BD.BillNO='{0}' AND BD.BillType=4 AND BB.BillSubKind=6", EscapeSqlLiteral(model.BillNo)));
                        using (DbContext context = new DbContext(DbContext.CONN_STR, model.DBName))
                        {
                            Result = context.ExecuteDataTable(SQLText.ToString(), null, null, 30, CommandType.Text);
                        }
                        if (Result.Rows.Count > 0)
                        {
                            Detail = "该发货单为补货单,请撤消!";
                            return true;
                        }
                        else
                        {
                            SQLText = SQLText.Clear();
                            appendSQL = SQLText.Append(string.Format(@"SELECT 1 FROM Bill_DispatchDetail BD LEFT JOIN Bill_Base BB ON BD.BillNO=BB.BillNO WHERE BD.BillNO='{0}' AND BD.BillType=4 AND BB.BillSubKind=7", EscapeSqlLiteral(model.BillNo)));
                            using (DbContext context = new DbContext(DbContext.CONN_STR, model.DBName))
                            {
                                Result = context.ExecuteDataTable(SQLText.ToString(), null, null, 30, CommandType.Text);
                            }
                            if (Result.Rows.Count > 0)
                            {
                                Detail = "该发货单为周转品单,请撤消!";
                                return true;
                            }
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// 获取平台样式字段信息
        /// </summary>
        /// <param name="FieldID">样式ID</param>
        /// <param name="DBName">服务器数据库名</param>
        public DataTable GetUserPlatformStyleFieldModel(string FieldID, string DBName)
        {
            DataTable result = new DataTable();
            DbContext context = new DbContext(DbContext.CONN_STR, DBName);
            string appendSQL = "";
            try
            {
                appendSQL = appendSQL + string.Format(@"select *, '' AS Format from Base_UserPlatformStyleField where FieldID='{0}' ", EscapeSqlLiteral(FieldID));
                result = context.ExecuteDataTable(appendSQL, null, null, null, CommandType.Text);
            }
            finally
            {
                if (context != null)
                {
                    context.Dispose();
                }
            }
            return result;
        }

        /// <summary>
        ///  获取存在手持端分拣单的月期间
        /// </summary>
        public DataTable GetGraspHHMonthPeriod(GetGraspHHMonthPeriod Model)
        {
            DataTable Result = new DataTable();
            StringBuilder SQLText = new StringBuilder();
            StringBuilder appensql = SQLText.Append(@"
DECLARE 
	@MonthPARTITION VARCHAR(100),
	@YearPARTITION VARCHAR(100),
    @YEARAndMonth VARCHAR(6),
	@SQLText VARCHAR(MAX),
	@ParmDefinition VARCHAR(MAX)
 CREATE Table #tempTable 
 ( 
		  YAM VARCHAR(6) 
 ) 
    DECLARE PartitionTable CURSOR local fast_forward READ_ONLY FOR
    SELECT s.name AS schema_name,
		       t.name AS table_name
    FROM  sys.tables t
    LEFT  JOIN sys.schemas s ON t.schema_id = s.schema_id
        WHERE t.name ='Bill_GraspRecord';
        OPEN PartitionTable;
        DECLARE @schema_name NVARCHAR (50), @tab_name NVARCHAR (150),@ErrorMessage NVARCHAR(MAX) = '';
        FETCH NEXT FROM PartitionTable INTO @schema_name, @tab_name;
            WHILE (@@fetch_status = 0)
            BEGIN
   DECLARE MonthPartition CURSOR LOCAL FORWARD_ONLY READ_ONLY FOR
   SELECT CAST(r.Name AS VARCHAR(8)) 
   FROM sys.partition_range_values r
   WHERE r.function_id = (
                        SELECT pf.function_id 
                        FROM sys.partition_functions pf 
                        WHERE pf.name = 'YMByMonthPF')
   OPEN MonthPartition;
   FETCH NEXT FROM MonthPartition INTO @MonthPARTITION;
   WHILE (@@FETCH_STATUS = 0)
     BEGIN
     BEGIN TRY
SET @SQLText=N'select top 1 @YEARAndMonthOUTPUT=CONVERT(varchar(6),BillTime,112) from Bill_GraspRecord'
+ ' (partition(['+@MonthPARTITION+'])) where BillTime is not null '
SET @ParmDefinition=' @YEARAndMonthOUTPUT VARCHAR(6) OUTPUT '
     EXEC Sp_executesql @SQLText, @ParmDefinition, 
                        @YEARAndMonthOUTPUT=@YEARAndMonth OUTPUT
       INSERT INTO #tempTable SELECT @YEARAndMonth
     END TRY
     BEGIN CATCH
         Print 'error: '+Error_Message();
     END CATCH;
     FETCH NEXT FROM MonthPartition INTO @MonthPARTITION;
     END;
   CLOSE MonthPartition;
   DEALLOCATE MonthPartition;
   FETCH NEXT FROM PartitionTable INTO @schema_name, @tab_name;
    END;
   CLOSE PartitionTable;
   DEALLOCATE PartitionTable;
select DISTINCT YAM from #tempTable ORDER BY YAM desc
drop table #tempTable
 ");
            try
            {
                Result = new GraspRecordDatabase().Connect(Model.DBName).ExecuteDataTable(SQLText.ToString());
            }
            catch (Exception e)
            {
                var tempError = e.Message;
                Result = new DataTable();
            }
            return Result;
        }

#if false // repeat of EscapeSqlLiteral in BasePhoneInterface.SignInDistance.cs
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
#endif
    }
}
