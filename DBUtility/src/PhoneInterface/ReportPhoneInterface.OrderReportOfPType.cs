/*
 * Builds and runs the product delivery report for one customer database. A filter text is
 * assembled from the user, worker and role, an optional date range, the ListID matches and a
 * role-dependent fragment. The unit column text comes from four GetLimitTable calls. One wrapped
 * copy of the resulting command feeds the sum query that fills the six ref totals, and another,
 * with the ordering text, feeds the paged query whose table is returned. All statement fragments
 * and column names come from string resources, and all array slots and row indexes come from
 * integer constants.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using Model.JsonClass;
using System.Data.Common;
using System.Data.OleDb;
namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 订货明细Dal方法
    /// </summary>
    partial class ReportPhoneInterface:PhoneInterface.BasePhoneInterface
    {
        #region 客户订单发货情况(新)
        /// <summary>
        /// 客户订单发货情况(新)
        /// </summary>
        public override DataTable GetOrderReportOfPType(Model.JsonClass.GetOrderReportOfPTypeObject back, ref int pageSize, ref int pageIndex, ref string SumOrderQty, ref string SumReachQty, ref string SumUnQty, ref string SumOrderTotal, ref string SumReachTotal, ref string SumUnTotal)
        {
            string _cmd = string.Empty;
            string sumCmd = string.Empty;
            string query = string.Empty;

            // Resource fragments are interleaved with back.UserID, back.WorkerID and
            // back.StatisticsRole in the slots the constants select, and Concat joins them in
            // index order.
            string[] InStockSqlWhereForODStrs = new string[Holders.IntConstants.Get(287736)];
            InStockSqlWhereForODStrs[Holders.IntConstants.Get(287740)] = Holders.StringResources.GetString(6243817);
            InStockSqlWhereForODStrs[Holders.IntConstants.Get(287744)] = back.UserID;
            InStockSqlWhereForODStrs[Holders.IntConstants.Get(287748)] = Holders.StringResources.GetString(6241039);
            InStockSqlWhereForODStrs[Holders.IntConstants.Get(287752)] = back.WorkerID;
            InStockSqlWhereForODStrs[Holders.IntConstants.Get(287756)] = Holders.StringResources.GetString(6241092);
            InStockSqlWhereForODStrs[Holders.IntConstants.Get(287760)] = back.StatisticsRole;
            InStockSqlWhereForODStrs[Holders.IntConstants.Get(287764)] = Holders.StringResources.GetString(6241147);
            string resultSql = string.Concat(InStockSqlWhereForODStrs);

            // clientState is 0 when both dates are set, 1 when only EndDate is empty, and a
            // constant value when BeginDate is empty. The date range is appended only when
            // clientState equals the constant checked next.
            int clientState = string.IsNullOrEmpty(back.BeginDate) ? Holders.IntConstants.Get(287772) : (string.IsNullOrEmpty(back.EndDate) ? 1 : 0);
            if (clientState == Holders.IntConstants.Get(287768))
            {
                // The filter is rebuilt as the current text followed by fragments around BeginDate
                // and EndDate, both inserted as passed.
                string[] cmd = new string[Holders.IntConstants.Get(287776)];
                cmd[Holders.IntConstants.Get(287780)] = resultSql;
                cmd[Holders.IntConstants.Get(287784)] = Holders.StringResources.GetString(6241192);
                cmd[Holders.IntConstants.Get(287788)] = back.BeginDate;
                cmd[Holders.IntConstants.Get(287792)] = Holders.StringResources.GetString(160466);
                cmd[Holders.IntConstants.Get(287796)] = back.EndDate;
                cmd[Holders.IntConstants.Get(287800)] = Holders.StringResources.GetString(28787);
                resultSql = string.Concat(cmd);
            }

            // GetMoreLikes appends conditions built from back.ListID. A role equal to the compared
            // resource string adds one more fragment.
            resultSql = resultSql + this.GetMoreLikes(Holders.StringResources.GetString(6241243), back.ListID);
            if (back.StatisticsRole == Holders.StringResources.GetString(22585))
            {
                resultSql = resultSql + Holders.StringResources.GetString(6241270);
            }
            string unitCode = Holders.StringResources.GetString(35630);
            string SzUintCode = Holders.StringResources.GetString(35630);
            string SzUnitMegnifyForAcc = Holders.StringResources.GetString(35630);
            string UnitName = Holders.StringResources.GetString(35630);
            // The initial resource values are overwritten here. Each unit part comes from
            // GetLimitTable for back.DBName and back.PTypeID with its own pair of resource
            // arguments, and the four parts are joined in this order.
            unitCode = this.GetLimitTable(back.DBName, Holders.StringResources.GetString(4292325), Holders.StringResources.GetString(5002583), back.PTypeID); 
            SzUintCode  = this.GetLimitTable(back.DBName, Holders.StringResources.GetString(4292183), Holders.StringResources.GetString(4550172), back.PTypeID); 
	        SzUnitMegnifyForAcc = this.GetLimitTable(back.DBName, Holders.StringResources.GetString(4292149), Holders.StringResources.GetString(4292158), back.PTypeID); 	        
            UnitName = this.GetLimitTable(back.DBName, Holders.StringResources.GetString(4292255), Holders.StringResources.GetString(4292264), back.PTypeID);                           
            string SzUnitFiledStr = unitCode + SzUintCode + SzUnitMegnifyForAcc + UnitName;
            // The ordering text has a default and is replaced when back.Type equals either of two
            // resource strings. It gets an extra fragment when SortType matches the compared
            // resource string.
            string CompleteFiledStr = Holders.StringResources.GetString(6243918);
           if (back.Type == Holders.StringResources.GetString(31161))
           {
               CompleteFiledStr = Holders.StringResources.GetString(6243967);
           }
           if (back.Type == Holders.StringResources.GetString(4738987))
           {
               CompleteFiledStr = Holders.StringResources.GetString(6244014);
           }
            if (back.SortType == Holders.StringResources.GetString(22585))
           {
               CompleteFiledStr = CompleteFiledStr + Holders.StringResources.GetString(6241452);
           }
           
           // _cmd is formatted with the unit columns as argument 0 and the filter as argument 1.
           // The sum and page queries each wrap it differently.
           _cmd = string.Format(Holders.StringResources.GetString(6244057), SzUnitFiledStr, resultSql);
           sumCmd = Holders.StringResources.GetString(6247509) + _cmd + Holders.StringResources.GetString(6243793);

            // All six totals start from one resource string, so they are set even when the sum
            // query returns no rows.
            SumOrderQty = Holders.StringResources.GetString(22585); SumReachQty = Holders.StringResources.GetString(22585); SumUnQty = Holders.StringResources.GetString(22585); SumOrderTotal = Holders.StringResources.GetString(22585); SumReachTotal = Holders.StringResources.GetString(22585); SumUnTotal = Holders.StringResources.GetString(22585);
                DataTable sumDataTable = Holders.QueryTableFiller.Fill(Holders.DtHelper.GetWebSQLHelper(back.DBName), Holders.ObjectTextFormatter.Format(sumCmd), new DataTable());
                // Each total is read by column name from the row the constants select.
                // Convert.ToString turns a DBNull cell into an empty string.
                if (sumDataTable.Rows.Count > Holders.IntConstants.Get(287804))
                {
                    SumOrderQty = Convert.ToString(sumDataTable.Rows[Holders.IntConstants.Get(287808)][Holders.StringResources.GetString(4890157)]); 
                    SumReachQty = Convert.ToString(sumDataTable.Rows[Holders.IntConstants.Get(287812)][Holders.StringResources.GetString(4890180)]); SumUnQty = Convert.ToString(sumDataTable.Rows[Holders.IntConstants.Get(287816)][Holders.StringResources.GetString(4890203)]); 
                    SumOrderTotal = Convert.ToString(sumDataTable.Rows[Holders.IntConstants.Get(287820)][Holders.StringResources.GetString(4890220)]); 
                    SumReachTotal = Convert.ToString(sumDataTable.Rows[Holders.IntConstants.Get(287824)][Holders.StringResources.GetString(4890247)]);
                    SumUnTotal = Convert.ToString(sumDataTable.Rows[Holders.IntConstants.Get(287828)][Holders.StringResources.GetString(4890274)]); 
                }
            // The ordering text is appended last, after the fragment that closes the wrapped
            // command.
            query = Holders.StringResources.GetString(1572849) + _cmd + Holders.StringResources.GetString(6243804) + CompleteFiledStr; 
                // The paging dictionary holds, under resource keys, a flag from a constant
                // compared with zero, followed by pageIndex and pageSize.
                Dictionary<string, object> para = new Dictionary<string, object>(); para.Add(Holders.StringResources.GetString(28677), Holders.IntConstants.Get(287832) != 0); para.Add(Holders.StringResources.GetString(28702), pageIndex); para.Add(Holders.StringResources.GetString(28723), pageSize);

                return Holders.DtHelper.GetWebSQLHelper(back.DBName).ExecuteSqlForDataTable(Holders.ObjectTextFormatter.Format(query), new DataTable(), para);
        }
       
        #endregion
    }
}
