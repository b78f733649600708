using System;
using System.Data;
using System.Linq;

namespace DBUtility.WEBEditionName
{
    ///<summary>
    ///指定客户版本  继承自BaseWEBEditionName
    ///</summary>
    internal partial class WebEditionQueryProvider : BaseWEBEditionName
    {
        public override DataTable GetTaskScheduleEmployeeTarget(string DBName, int page, int pageSize, ref int count, Model.Web_Query.Query_TaskSchedule qt)
        {
            string where_start = "";
            if (!string.IsNullOrEmpty(qt.OperatorID))
            {
                where_start += " and OtherTable.OperatorID='" + EscapeSqlValue(qt.OperatorID) + "'";
            }
            if (!string.IsNullOrEmpty(qt.WriterID))
            {
                where_start += " and OtherTable.WriterID='" + EscapeSqlValue(qt.WriterID) + "'";
            }
            count = DbHelperFactory.Instance.GetDbHelper(DBName).Query(@" SELECT KC_PlanEmployee.ID FROM KC_PlanEmployee 
                            INNER JOIN KC_PlanTable ON KC_PlanEmployee.PlanID=KC_PlanTable.ID
                            WHERE PlanKind='指定客户类型'").Tables[0].Rows.Count;
            DbHelperSQL sqlHelper = DbHelperFactory.Instance.GetDbHelper(DBName);
            string[] keys = new string[9];
            keys[0] = "151751";
            keys[1] = pageSize.ToString();
            keys[2] = "1621240";
            keys[3] = page.ToString();
            keys[4] = "1621786";
            keys[5] = where_start;
            keys[6] = "279808";
            keys[7] = where_start;
            keys[8] = "279851";
            return sqlHelper.Query(string.Concat(keys)).Tables[0];
        }
        public override DataTable GetEmployeeCheckBoxGroup(string DBName, string STypeID)
        {
            return DbHelperFactory.Instance.GetDbHelper(DBName).Query(@"SELECT ID,SNAME FROM STYPE WHERE (CASE WHEN SEMPLOYEEGROUP LIKE '%//_指定客户ID%' ESCAPE '/' THEN 1 ELSE 0 END)=1 AND STYPECLASS='业务员组'").Tables[0];
        }
        public override DataTable GetBtypeByCodeOrName(string name_code, string DBName)
        {
            DbHelperSQL sqlHelper = DbHelperFactory.Instance.GetDbHelper(DBName);
            string[] keys = new string[5];
            keys[0] = "SELECT * FROM BType WHERE (BType.id = '";
            keys[1] = EscapeSqlValue(name_code);
            keys[2] = "' OR BType.name LIKE '%";
            keys[3] = EscapeSqlValue(name_code);
            keys[4] = "%')";
            return sqlHelper.Query(string.Concat(keys)).Tables[0];
        }
        public override DataTable GetBossOneTable(string beginDate, string endDate, string STypeID, string OperatorID, string DBName)
        {
            DbHelperSQL sqlConnection = DbHelperFactory.Instance.GetDbHelper(DBName);
            string where_str = @"SELECT TOP 10 * FROM COrder WHERE 1=1 AND (COrder.BTypeID IN (SELECT * FROM GetSubBtype('{2}'))
							AND (COrder.ModifyDate BETWEEN '{0}' and '{1}') and COrder.OperatorID='{3}')";
            object[] objects = new object[4];
            objects[0] = EscapeSqlValue(beginDate);
            objects[1] = EscapeSqlValue(endDate);
            objects[2] = EscapeSqlValue(STypeID);
            objects[3] = EscapeSqlValue(OperatorID);
            return sqlConnection.Query(string.Format(where_str, objects)).Tables[0];
        }
        public override int GetNewCustomerCount(string date, string DBName)
        {
            DbHelperSQL sqlHelper = DbHelperFactory.Instance.GetDbHelper(DBName);
            string[] keys = new string[5];
            keys[0] = "SELECT BType.ID FROM BType WHERE BType.SendDate >='";
            keys[1] = Convert.ToDateTime(date).ToString("yyyy-MM-01");
            keys[2] = "' AND BType.SendDate <'";
            keys[3] = Convert.ToDateTime(date).AddMonths(1).ToString("yyyy-MM-01");
            keys[4] = "'";
            return sqlHelper.Query(string.Concat(keys)).Tables[0].Rows.Count;
        }
        public override DataTable GetDispatchRate(int start, int length, ref int count, Model.Web_Query.Query_DispathBillSet db, string DBName)
        {
            string hashKey = "";
            string sqlStr = "";
            string lansheetJoinStr = "";
            if (!string.IsNullOrEmpty(db.BegDate) && !string.IsNullOrEmpty(db.EndDate))
            {
                hashKey = hashKey + " and (ModifyDate between '" + EscapeSqlValue(db.BegDate) + "' and '" + EscapeSqlValue(db.EndDate) + "')";
                sqlStr = sqlStr + " and ((CustomOrder.ModifyDate between '" + EscapeSqlValue(db.BegDate) + "' and '" + EscapeSqlValue(db.EndDate)
                    + "') or (COrder.ModifyDate between '" + EscapeSqlValue(db.BegDate) + "' and '" + EscapeSqlValue(db.EndDate) + "'))";
                lansheetJoinStr = lansheetJoinStr + " and (Lan.ModifyDate between '" + EscapeSqlValue(db.BegDate) + "' and '" + EscapeSqlValue(db.EndDate) + "')";
            }
            if (!string.IsNullOrEmpty(db.STypeID))
            {
                hashKey = hashKey + " and STypeID='" + EscapeSqlValue(db.STypeID) + "'";
                sqlStr = sqlStr + " and STypeID='" + EscapeSqlValue(db.STypeID) + "'";
            }
            string lansheetStr = "";
            lansheetStr = @" left join (select ID,OperatorID,ModifyDate from CustomOrder
										union all select ID,OperatorID,ModifyDate from COrder
										union all select ID,OperatorID,ModifyDate from StoreHouse) Lan
										on (Lan.ID = bbb.DirID)" + lansheetJoinStr;
            count = DbHelperFactory.Instance.GetDbHelper(DBName).Query(SellRecord.DispatchRateOfReturn__BillSetListHashQuery + hashKey).Tables[0].Rows.Count;
            string sqlWhere = string.Format(SellRecord.DispatchRateOfReturn__str, length, hashKey, (start - 1) * length, lansheetStr, sqlStr, lansheetJoinStr);
            return DbHelperFactory.Instance.GetDbHelper(DBName).Query(sqlWhere).Tables[0];
        }
#if false // repeat of WebEditionQueryProvider.VisitDataAndCarLoad.cs (EscapeSqlValue): the copy there is built
        private static string EscapeSqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
#endif
    }
}
