/*
 * Runs the catering stored procedure EplCANYINPROCEDURE for clear operations against a named
 * database, and looks up VIP card members for the phone interface. Both procedure wrappers build
 * the same fixed parameter dictionary, so the procedure is steered only by the mode, operator and
 * key value the caller supplies. The member lookup picks one WHERE fragment by condition type,
 * formats it into a fixed SELECT, and passes the search text as a SQL parameter. The VIP
 * consumption and recharge queries are not supported by this interface.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;

namespace DBUtility.PhoneInterface
{
    public partial class DraleRa0:BasePhoneInterface
    {
        /// <summary>
        /// 工作清理流程
        /// </summary>
        public DataTable ExecQPProcedure(string DbName, string StypeId, string Cmode, string Operatorid, string StrWhere)
        {
            DataTable Dt = new DataTable();
            Dictionary<string, object> param = new Dictionary<string, object>();
            // Cmode is passed through unchanged as @StyType and also decides @FoodType further
            // down.
            param.Add("@StyType", Cmode);
            param.Add("@HandlingMode", 'N');
          
            
            // Both dates are sent as the same "yyyy-MM-dd HH:mm:ss" string taken from the current
            // local time.
            param.Add("@AddDate", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            param.Add("@UpdateDate", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
           
            // Only the exact, case-sensitive value "Clear" selects ClearAll; any other mode,
            // including null, sends ClearFoodType.
            if (Cmode == "Clear")
            {
                param.Add("@FoodType", "ClearAll");
            }
            else
                param.Add("@FoodType", "ClearFoodType");

            param.Add("@PriKeyValue", "");
            param.Add("@IsBuyCard", "");
            param.Add("@Critical", "");
            param.Add("@txtSno", "");
            // The enum members are cast to int so the procedure receives their numeric values, not
            // their names.
            param.Add("@ProposeWhere", (int)HandlingModeType.HandlingModeN);
            param.Add("@ProposeResultWhere", (int)ProposeResultType.Cashier);

            param.Add("@Operatorid", Operatorid);
            param.Add("@StrWhere", "");
            param.Add("@GradeType", "");
            param.Add("@FoodStyleId", "");
            param.Add("@CardNo", "");
            param.Add("@TableNo", "");
            param.Add("@Remark", "");
            param.Add("@tablename", "salesinfotop");
            param.Add("@fldOrder", "");
            param.Add("@fldWhere", "");
            // The row to act on in salesinfotop is identified by matching the Sid column against
            // @FldValue, which carries StypeId.
            param.Add("@fldName", "Sid");
            param.Add("@FldValue", StypeId);
            param.Add("@FoodStyleIdList", "");
            param.Add("@TableToNoGrade", "");

            // The procedure's result is converted to a DataTable, which replaces the empty table
            // created above.
            Dt = DBFactory.CreateOperationDB().GetDataBase(DbName).ExecuteProcedure("EplCANYINPROCEDURE", Dt, param).ToDataTable();
           
           
            return Dt;
        }

        /// <summary>
        /// 点餐退菜列修改版本
        /// </summary>
        public DataTable ExecQPProcedureM(string DbName, string StypeId, string Cmode, string Operatorid, string StrWhere)
        {
            DataTable Dt = new DataTable();
            Dictionary<string, object> param = new Dictionary<string, object>();

            // Builds a date range that covers the whole current month. For example, on 15 March
            // firstDay is 1 March, and lastDay is 1 April minus one day, which is 31 March.
            int year = DateTime.Now.Year;
            DateTime firstDay = new DateTime(year, DateTime.Now.Month, 1);
            DateTime lastDay = firstDay.AddMonths(1).AddDays(-1);


            param.Add("@StyType", Cmode);
            param.Add("@HandlingMode", 'N');
            // Unlike ExecQPProcedure, these are DateTime values at midnight, not formatted
            // strings, so the range bounds are whole days.
            param.Add("@AddDate", firstDay);
            param.Add("@UpdateDate", lastDay);

            if (Cmode == "Clear")
            {
                param.Add("@FoodType", "ClearAll");
            }
            else
                param.Add("@FoodType", "ClearFoodType");

            param.Add("@PriKeyValue", "");
            param.Add("@IsBuyCard", "");
            param.Add("@Critical", "");
            param.Add("@txtSno", "");
            param.Add("@ProposeWhere", (int)HandlingModeType.HandlingModeN);
            param.Add("@ProposeResultWhere", (int)ProposeResultType.Cashier);
            param.Add("@Operatorid", Operatorid);
            param.Add("@StrWhere", "");
            param.Add("@GradeType", "");
            param.Add("@FoodStyleId", "");
            param.Add("@CardNo", "");
            param.Add("@TableNo", "");
            param.Add("@Remark", "");
            param.Add("@tablename", "salesinfotop");
            param.Add("@fldOrder", "");
            param.Add("@fldWhere", "");
            param.Add("@fldName", "Sid");
            param.Add("@FldValue", StypeId);
            param.Add("@FoodStyleIdList", "");
            param.Add("@TableToNoGrade", "");

            Dt = DBFactory.CreateOperationDB().GetDataBase(DbName).ExecuteProcedure("EplCANYINPROCEDURE", Dt, param).ToDataTable();


            return Dt;
        }


        public override DataTable GetVipCardConsumption(string DbName, string VipCardID, string LoginId, string BeginDate, string EndDate, ref int count, int pageSize, int pageIndex)
        {
            // Callers must not rely on this interface for VIP consumption history, because it
            // always throws.
            throw new NotSupportedException();
        }

        public override DataTable GetVipCardRecharge(string DbName, string VipCardCode, string LoginId, string StratDate, string EndDate, ref int count, int pageSize, int pageIndex)
        {
            throw new NotSupportedException();
        }

        public override DataTable GetWeiBTypeVisitList(string DbName, string LoginID, string ConditionType, string Condition, int CountNub, int PageSize)
        {
            string whereSql = "";
            StringBuilder sb = new StringBuilder();
            var Dt = new DataTable();
            string safeLoginID = (LoginID ?? "").Replace("'", "''");
            // ConditionType is matched case-sensitively. An unrecognised type leaves whereSql
            // empty, so the query returns every member.
            if (ConditionType == "Like")
            {
                // Matches members whose linked OpenId value or phone contains the search text.
                // UNION ALL may yield the same Id twice, which IN ignores.
                var arry = new string[5];
                arry[0] = "WHERE  Vip.Id IN (";
                arry[1] = "\n\tSELECT Vip.Id FROM  VipCardInfo Vip JOIN VipwxRelation Vtwr ON Vip.Id = Vtwr.VipId WHERE Vtwr.ID = 'OpenId' AND Vtwr.Extend2 LIKE '%' + @Condition + '%'";
                arry[2] = "\n\tUNION ALL";
                arry[3] = "\n\tSELECT Id FROM  VipCardInfo WHERE Phone LIKE '%' + @Condition + '%'";
                arry[4] = ")";
                whereSql = String.Concat(arry);
            }
            else if (ConditionType == "ID")
            {
                whereSql= "\n\tWHERE Vip.Id = @Condition";
            }
            else if (ConditionType == "OpenId")
            {
                whereSql= " \n\twhere Vtwr.Extend2 = @Condition";
            }
            else if (ConditionType == "VipCardCode")
            {
                whereSql= "\n\tWHERE Vip.VipCode = @Condition";
            }
            else if (ConditionType == "Phone")
            {
            
                whereSql= "\n\tWHERE Phone = @Condition";
            }
            // The relation is joined with the ID = 'OpenId' test inside ON, so members without a
            // WeChat link still appear, with OpenId set to '' through ISNULL. Any literal braces
            // added to this template must be doubled, because string.Format processes it.
            string sql = @"
                SELECT  Id = Vip.Id, Cname = Vip.Cname, VipCode = Vip.VipCode, Moneycount = Vip.Moneycount, TotalCredit = Vip.TotalCredit , TotalConsumption = Vip.TotalConsumption, Phone = Vip.Phone,  GradeId = Vip.GradeId, Sex = Vip.Sex, Birthday = ISNULL(Vip.Solarbirth,Birthday)
                   ,GradeName = Vig.GradeName, Discount = Vig.Discount, OpenId =  ISNULL(Vtwr.Extend2,'')
                FROM  VipCardInfo Vip
                LEFT JOIN VipGrade Vig ON Vip.GradeId = Vig.ID
                LEFT JOIN  VipwxRelation Vtwr ON Vip.Id = Vtwr.VipId AND Vtwr.ID = 'OpenId'
                {0}
                   
                OPTION (HASH GROUP, FAST 10);
            ";
            DateTime now = DateTime.Now;
            // Only the {0} placeholder appears in the template, so only whereSql is inserted into
            // the SQL text.
            string sqlText = string.Format(sql, whereSql, now.ToString("yyyy-MM-dd HH:mm:ss"), safeLoginID);
            Dictionary<string, object> Sqlparam = new Dictionary<string, object>();
            // The paging values are passed only as parameters in the dictionary, with the start
            // offset taken directly from CountNub.
            Sqlparam.Add("@IsPage", true);
            Sqlparam.Add("@Start", CountNub * 1);
            Sqlparam.Add("@PageSize", PageSize);
            // The search text is always bound as @Condition and never concatenated into the SQL. A
            // null value becomes an empty string, which in the Like branch matches every row.
            Sqlparam.Add("@Condition", Condition ?? "");
            sb.Append(sqlText);
            return DBFactory.CreateOperationDB().GetDataBase(DbName).ExecuteQuery(sb.ToString(), Dt, Sqlparam);
        }
    }
}
