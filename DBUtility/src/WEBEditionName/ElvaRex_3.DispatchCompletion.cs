using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Collections;
using Dapper;

namespace DBUtility.WEBEditionName
{
    partial class ElvaRex_3 : BaseWEBEditionName
    {
        /// <summary>
        /// 获取理帮快递单数据
        /// </summary>
        public override DataTable GetQuariMexBillByBillCode(string BillCode, ref int Total, int Page, int PageSize, string DBName)
        {
            object Parameters = new
            {
                billCode = BillCode,
                orderNO = BillCode
            };
            string where = "";
            if (!string.IsNullOrEmpty(BillCode))
            {
                where = where + " and omo.OrderNO=@orderNO ";
            }
            using (var connection = DbContext.GetOpenConnection(this.GetConnection(), DBName))
            {
                string Sql = string.Format(WEBSkinResource.LiBangBillSql, (Page - 1) * PageSize + 1, Page * PageSize, where);
                IEnumerable<DataTable> result = connection.Query(Sql, Parameters);
                if (result.Count() > 0)
                {
                    Total = Convert.ToInt32(result.FirstOrDefault().Rows[0][0]);
                    return result.LastOrDefault();
                }
                else
                {
                    return new DataTable();
                }
            }

        }

        /// <summary>
        /// 获取发货完成率统计
        /// </summary>
        public override DataTable GetDispatchPercentageList(string dispatchDate_Begin, string dispatchDate_End, string dispatchUserID, int page, int pageSize, string dBName, ref int total)
        {
            string where = string.Empty;
            string sql = string.Empty;
            DataTable dta = new DataTable();
            DataTable[] result = new DataTable[2];
            string workFlowTypeID = string.Empty;

            if (!string.IsNullOrWhiteSpace(dispatchUserID))
            {
                where += string.Format(WEBSkinResource.GetDispatchPercentageParTwo, EscapeSqlLiteral(dispatchUserID));
            }
            if (!string.IsNullOrWhiteSpace(dispatchDate_Begin) && !string.IsNullOrWhiteSpace(dispatchDate_End))
            {
                where += string.Format(WEBSkinResource.GetDispatchPercentageParThree, EscapeSqlLiteral(dispatchDate_Begin), EscapeSqlLiteral(dispatchDate_End));
            }
            using (var connection = DbContext.GetOpenConnection(this.GetConnection(), dBName))
            {
                sql = string.Format(WEBSkinResource.GetDispatchPercentageList, (page - 1) * pageSize + 1, page * pageSize, where, workFlowTypeID);
                result = connection.Query(sql, commandType: CommandType.Text);

                if (result.Count() > 0)
                {
                    total = Convert.ToInt32(result.FirstOrDefault().Rows[0][0]);
                    dta = result.LastOrDefault();
                }
            }
            return dta;
        }

        /// <summary>
        /// 判断是否存在未装车的发货单
        /// </summary>
        public override bool JudgeHaveUnComDispatchBill(string DispatchMode, string DBName)
        {
            int result;
            using (var connection = DbContext.GetOpenConnection(this.GetConnection(), DBName))
            {
                result = connection.ExecuteSingle<int>(string.Format(WEBSkinResource.HaveUnComDispatchBill, EscapeSqlLiteral(DispatchMode)));
                if (result.ToInt() > 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }

        public override bool JudgeHaveUnComDispatchBillForWorkflow(string WorkflowID, string DispatchMode, string DBName)
        {
            int result;
            using (var connection = DbContext.GetOpenConnection(this.GetConnection(), DBName))
            {
                string parOne = string.Empty;
                string parTwo = string.Empty;

                if (WorkflowID == "1")//EMS类型
                {
                    parOne += WEBSkinResource.JudgeEmsHaveUnCom;
                    parTwo += WEBSkinResource.JudgeEmsHaveUnComParTwo;
                }
                else if (WorkflowID == "2")//物流类型
                {
                    parOne += WEBSkinResource.JudgeOpHaveUnCom;
                    parTwo += WEBSkinResource.JudgeOpHaveUnComParTwo;
                }
                else if (WorkflowID == "3")//速递类型
                {
                    parOne += WEBSkinResource.JudgeExpHaveUnCom;
                    parTwo += WEBSkinResource.JudgeExpHaveUnComParTwo;
                }
                else if (WorkflowID == "4")//快递类型
                {
                    parOne += WEBSkinResource.JudgeKdHaveUnCom;
                    parTwo += WEBSkinResource.UnflushedTwo;
                }
                else if (WorkflowID == "5")//自提类型
                {
                    parOne += WEBSkinResource.JudgeZtHaveUnCom;
                    parTwo += WEBSkinResource.UnflushedTwo;
                }

                result = connection.ExecuteSingle<int>(string.Format(WEBSkinResource.HaveUnComDispatchBillForWorkflow, parOne, parTwo));
                if (result.ToInt() > 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }

#if false // repeat of ElvaRex_3.MapPointsAndCarLoadPrint.cs (EscapeSqlLiteral): the copy there is built
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
#endif

    }
}
