using Model;
using static Model.Web_Query;
using System;
using System.Data;
using System.Linq;

namespace DBUtility.WEBEditionName
{
    public partial class PunchListQuery : BaseWEBEditionName
    {

        /// <summary>
        /// 获取单据来源
        /// </summary>
        /// <returns></returns>
        public override DataTable GetStypeSelect(string DBName)
        {
            return new DbHelperSQL("", DBName).Query(" Stype_Select ").Tables[0];
        }
        /// <summary>
        /// 业绩统计比例换算_T01 > G_QY_员工目标比例换算表_（直接绑定）
        /// </summary>
        /// <returns></returns>
        public override DataTable GetTaskScheduleEmployeeTarget(string DBName, int page, int pageSize, ref int count, Query_TaskSchedule qt)
        {
            string whereSql = "";
            // Every fragment starts with " and ", so the filters can be appended in any order
            // after a fixed condition.
            if (!string.IsNullOrEmpty(qt.种类1))
            {
                whereSql = string.Format("{0} and 种类1 = '{1}' ",whereSql, EscapeSqlLiteral(qt.种类1));
            }
            if (!string.IsNullOrEmpty(qt.种类))
            {
                whereSql = string.Format("{0} and 种类 = '{1}' ", whereSql, EscapeSqlLiteral(qt.种类));
            }
            // The total is the number of distinct 员工 groups matching the filters, found by
            // loading those rows and counting them.
            count = new DbHelperSQL("", DBName).Query(string.Concat(@"  SELECT 员工  FROM G_QY_员工目标比例换算表_ WHERE 1=1 ", whereSql, " GROUP BY 员工 ")).Tables[0].Rows.Count;
            DbHelperSQL dh = new DbHelperSQL("", DBName);
            string[] parm = new string[9];
            parm[0] = "@top";
            parm[1] = pageSize.ToString();
            parm[2] = "@cnn02";
            parm[3] = page.ToString();
            parm[4] = "@whereSql";
            parm[5] = whereSql;
            parm[6] = "@orderSql";
            parm[7] = whereSql;
            parm[8] = " GetTaskScheduleEmployeeTarget ";

            // The names, values and command are joined into a single command string, so each value
            // must already be escaped.
            return dh.Query(string.Concat(parm)).Tables[0];
        }

        /// <summary>
        /// 获取员工下拉框_T01 > 统计_多选1(员工_2020年BOSS分析表)
        /// </summary>
        /// <returns></returns>
        public override DataTable GetEmployeeCheckBoxGroup(string DBName, string STypeID)
        {
            return new DbHelperSQL("", DBName).Query(" GetEmployeeCheckBoxGroup ").Tables[0];
        }

        /// <summary>
        ///  根据客户编码和 客户名组织 获取辖区
        /// </summary>
        /// <returns></returns>
        public override DataTable GetBtypeByCodeOrName(string name_code, string DBName)
        {
            DbHelperSQL dh = new DbHelperSQL("", DBName);
            string[] parm = new string[5];
            parm[0] = "@whereSql";
            parm[1] = EscapeSqlLiteral(name_code);
            parm[2] = "@whereSql2";
            parm[3] = EscapeSqlLiteral(name_code);
            parm[4] = "@whereSql3";
          return  dh.Query(string.Concat(parm)).Tables[0];
        }



        /// <summary>
        /// Boss1_每日销售业绩_来源10053 (T01 > 销售统计(反射调试1_直接绑定)
        /// </summary>
        /// <returns></returns>
        public override DataTable GetBossOneTable(string beginDate, string endDate, string STypeID, string OperatorID,string DBName)
        {
            DbHelperSQL dh = new DbHelperSQL("", DBName);
            return dh.Query(string.Format(" GetBossOne_ ", EscapeSqlLiteral(beginDate), EscapeSqlLiteral(endDate), EscapeSqlLiteral(STypeID), EscapeSqlLiteral(OperatorID))).Tables[0];
        }



        /// <summary>
        /// 统计新客户（按片区统计）调试2
        /// </summary>
        /// <returns></returns>
        public override int GetNewCustomerCount(string date, string DBName)
        {
            DbHelperSQL dh = new DbHelperSQL("", DBName);
            string[] param = new string[5];
            param[0] = "@CodeRang02";
            // DateTime.Parse throws a FormatException on text it cannot read. A readable date is
            // normalised, so "2021/3/5" becomes "2021-03-05".
            param[1] = DateTime.Parse(date).ToString("yyyy-MM-dd");
            param[2] = "@whereSql";
            param[3] = DateTime.Parse(date).ToString("yyyy-MM-dd");
            param[4] = " GetNewCustomerCount ";

            // The result is the number of rows returned, not a value read from them.
            return dh.Query(string.Concat(param)).Tables[0].Rows.Count;

        }

        /// <summary>
        /// BOSS2_派送单服务统计 < 1003 查询 >
        /// </summary>
        /// <returns></returns>
        public override DataTable GetDispatchRate(int start, int length,ref int count, Query_DispathBillSet db, string DBName)
        {
            string whereSql = "";
            // The date range is applied only when both ends are given. One end alone adds no date
            // filter.
            if (!string.IsNullOrEmpty(db.开始日期) && !string.IsNullOrEmpty(db.结束日期))
            {
                whereSql = string.Concat(whereSql, " and 日期 >= '", EscapeSqlLiteral(db.开始日期), "' and 日期 <= '", EscapeSqlLiteral(db.结束日期), "' ");
            }
            if (!string.IsNullOrEmpty(db.员工))
            {
                whereSql = String.Format(@" {0} and 员工 = '{1}' ", whereSql, EscapeSqlLiteral(db.员工));
            }

            string filterSql = "";
            // This starts with "where" so the " and " fragments in whereSql can follow it
            // directly.
            filterSql = string.Concat(" where 操作类型=1 and 操作流 ->'$.时长（分）'>=30 ", whereSql);
            // The total comes from loading every matching row and counting them, under the same
            // duration condition and filters as filterSql.
            count = new DbHelperSQL("", DBName).Query(string.Concat("select * from 表_操作明细表_效率统计_派送列表 where 操作类型=1 and 操作流 ->'$.时长（分）'>=30", whereSql)).Tables[0].Rows.Count;

            DbHelperSQL dh = new DbHelperSQL("", DBName);

            return dh.Query(string.Format(" GetDispatchRate_ ", length, whereSql, start, filterSql)).Tables[0];

        }

#if false // repeat of PunchListQuery.UnfinishedAndCarLoadBills.cs (EscapeSqlLiteral): the copy there is built
        private static string EscapeSqlLiteral(string value)
        {
            // Doubles each single quote so the value can sit inside a quoted SQL literal, for
            // example O'Neil becomes O''Neil. A null value passes through as null.
            return value == null ? null : value.Replace("'", "''");
        }
#endif
    }
}
