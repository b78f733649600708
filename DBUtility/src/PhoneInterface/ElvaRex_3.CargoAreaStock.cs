/*
 * Reads warehouse stock figures with raw SQL through SqlHelper and the page helper.
 * GetPTypeStockQty checks the request, builds a product-number condition, accumulates a
 * multi-statement batch in a StrSqlsGen with += and executes it in one call. The two report
 * methods run identical steps. WType and ShowType choose an extra WType clause, and a sum query
 * over the cleared clause fills the ref totals. GetPageSurface then returns the page, with @Zero,
 * @pageCount and @pageSize bound from a dictionary.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using Model;
using Maticsoft.DBUtility;
using Model.JsonClass;
using System.Text.RegularExpressions;

namespace DBUtility.PhoneInterface
{
    public partial class ElvaRex_3 : BasePhoneInterface
    {
        /// <summary>
        /// 获取物料库存明细
        /// </summary>
        public override DataTable GetPTypeStockQty(GetPTypeStockQtyObject back)
        {
            //1单据检查

            this.CheckPType(back, DateTime.Now.BaseToShort());

            // A null PTypeNo becomes empty and single quotes are doubled, because the value is
            // placed inside quoted SQL literals below.
            string pTypeNo = (back.PTypeNo ?? "").Replace("'", "''");

            string strPType = " ";
            //判断是否模糊查询
            if (back.FuzzyQuery == true)
            {
                // Fuzzy mode matches the number anywhere: PTypeNo AB gives like '%AB%'.
                strPType = string.Format("like '%{0}%'", pTypeNo);
            }
            else
            {
                //根据商品分类

                string[] tempSplits = EasyMain.GetTempArray(""
                                     , "and (A.PTypeNo "
                                     , pTypeNo
                                     , " or (A.PTypeNo = B.PTypeNo  and B.PTypeNo "  
                                     , pTypeNo
                                     , " and B.lvl like '%"
                                     , pTypeNo
                                     , "%')))");

                // Otherwise the condition comes from the joined pieces, with the number in three
                // places, the last inside a like on B.lvl.
                strPType = EasyMain.Join(tempSplits);
            }

            //获取指定商品库位库存
            StrSqlsGen strSqlsPType = new StrSqlsGen();
            strSqlsPType += @"Select SUBSTRING('ABCDEFGHIJKLMNOPORSTUVWXYZ', (ROW_NUMBER() OVER(ORDER BY ClassLID))+11, 1) AS OrderIndex 
                           from PType where ClassType='ABC' and Deleted='0' ";
            // When an outbound DeliveryWarehouse row has a non-zero PF, each Qty is divided by the
            // first such PF before summing. The numeric(22,9) casts keep fractions: Qty 120 and PF
            // 12 give 10. Without such a row, Qty is summed as is. WType 0 is labelled outbound
            // and any other value inbound.
            strSqlsPType += @"select A.PTypeNo,B.Subject as PTypeName, Sum(case when (Select Top 1 PF from DeliveryWarehouse where WType=0 and PF<>0) IS NOT NULL 
                           then cast((cast(A.Qty as numeric(22,9)) / cast((Select Top 1 PF from DeliveryWarehouse where WType=0 and PF<>0) as numeric(22,9))) as numeric(22,9)) else Qty end) as Qty,
                           Case When WType = 0 Then N'出库' Else N'入库' End As WTypeName ";
            // Stock rows count only when quantity is non-zero and the row is not deleted. In
            // addition, either AreaNo must be a used, non-deleted WhArea, or BatchCode must be one
            // while AreaNo is also a used area.
            strSqlsPType += @"   from Stock A
                           Left Join PType B On B.PTypeNo = A.PTypeNo And B.Deleted='0'
                           Where A.PTypeNo " + strPType + @" and Qty<>0 and A.Deleted = 0 And (Exists( Select * From WhArea Where Deleted = 0 and Used = '1' and AreaNo = A.AreaNo)
                           Or Exists( Select * From WhArea Where Deleted = 0 and Used = '1' And AreaNo = A.BatchCode And A.AreaNo = Any(Select AreaNo From WhArea Where Deleted = 0 And Used = '1') ) ) ";

            strSqlsPType += @"  Group By A.PTypeNo , B.Subject ,WType";

            // The identity column fixes row order after sorting by WTypeName descending. union all
            // then appends one row whose Qty is the sum of every listed row, labelled as the
            // existing quantity.
            strSqlsPType += @"declare @TableTemp table(ID int IDENTITY(1,1) NOT NULL,PTypeNo nvarchar(1000),PTypeName nvarchar(1000)
                            ,Qty nvarchar(1000),WTypeName nvarchar(1000))
                            insert into @TableTemp(PTypeNo,PTypeName,Qty,WTypeName) select PTypeNo,PTypeName,Qty,WTypeName from @Table0 order by WTypeName desc
                            select * from @TableTemp
                            union all
                            select '','現存量',SUM(Qty),'' from @TableTemp";
            DataTable dtStockType = SqlHelper.ExecuteDataTable(CommandType.Text, strSqlsPType.ToString());

            return dtStockType;
        }

        /// <summary>
        /// 获取货区统计表
        /// </summary>
        public override DataTable GetStockCargoAreaReport(GetStockCargoAreaReportObject back, int pageSize, int pageIndex, ref string SumQty, ref string SumTotal)
        {
            string strWType = "";
            // Only a back.WType equal to the numeric text of WType.Out or WType.In, with ShowType
            // 2 or 3, adds a clause. ShowType 2 keeps WType 0, with In also requiring PF not 0;
            // ShowType 3 keeps WType 1. Any other combination leaves strWType empty and the query
            // unfiltered by WType.
            if (back.WType == ((int)WType.Out).ToString())
            {
                if (back.ShowType == "2")
                {
                    strWType = "And WType = '0' ";
                }

                if (back.ShowType == "3")
                {
                    strWType = "And WType = '1' ";
                }
            }

            if (back.WType == ((int)WType.In).ToString())
            {
                if (back.ShowType == "2")
                {
                    strWType = @"And WType = '0' And PF <> '0' ";
                }

                if (back.ShowType == "3")
                {
                    strWType = @"And WType = '1' ";
                }
            }

            string strSqls = string.Format(@"And Coalesce(Qty,0) <> @Zero {0} {1}", strWType, "");
            string strFilter = EasyMain.Join(StrSqlsGen.DoRedress(back.Filter));
            // The filter handed to GetPageSurface always starts with @A=1, followed by the joined
            // clauses from back.Filter.
            strFilter = " @A=1 " + strFilter;
            //合计
            string countSql = string.Format(@"Select Sum(X.Qty) As Qty
               From ({0}) As X", Clear(strSqls));
            System.Data.DataTable dtRE = SqlHelper.ExecuteDataTable(CommandType.Text, countSql);
            // Both totals start as the string form of WMS.NM.Math.Zero, so a result with no rows
            // returns those values.
            SumQty = ((int)WMS.NM.Math.Zero).ToString();
            SumTotal = ((int)WMS.NM.Math.Zero).ToString();
            if (dtRE.Rows.Count > 0)
            {
                SumQty = Math.SetDecimalNo((WMS.NM.Math.Conv(dtRE.Rows[0]["Qty"])), DecimalPlace.ThreeAreaQty).ToString();
            }

            if (dtRE.Rows.Count > 0)
            {
                // SumTotal is rounded from the same Qty column as SumQty, differing only in the
                // DecimalPlace setting.
                SumTotal = Math.SetDecimalNo((WMS.NM.Math.Conv(dtRE.Rows[0]["Qty"])), DecimalPlace.ThreeAreaQtyToMoney).ToString();
            }

            // @pageCount carries pageIndex, not a page count.
            System.Collections.Generic.Dictionary<string, object> paramDic = new System.Collections.Generic.Dictionary<string, object>
            {
                { "@Zero", (int)WMS.NM.Math.Zero},
                { "@pageCount", pageIndex },
                { "@pageSize", pageSize },
            };

            return GetPageSurface(Clear(strSqls), strFilter, null , paramDic);
        }

        /// <summary>
        /// 获取货区物料统计表
        /// </summary>
        public override DataTable GetCargoPTypeReport(GetCargoPTypeReportObject back, int pageSize, int pageIndex, ref string SumQty, ref string SumTotal)
        {
            // Mirrors GetStockCargoAreaReport step for step. A change to the WType and ShowType
            // rules or to the totals must be made in both methods to keep the two reports
            // consistent.
            string strWType = "";
            if (back.WType == ((int)WType.Out).ToString())
            {
                if (back.ShowType == "2")
                {
                    strWType = "And WType = '0' ";
                }

                if (back.ShowType == "3")
                {
                    strWType = "And WType = '1' ";
                }
            }

            if (back.WType == ((int)WType.In).ToString())
            {
                if (back.ShowType == "2")
                {
                    strWType = @"And WType = '0' And PF <> '0' ";
                }

                if (back.ShowType == "3")
                {
                    strWType = @"And WType = '1' ";
                }
            }

            string strSqls = string.Format(@"And Coalesce(Qty,0) <> @Zero {0} {1}", strWType, "");
            string strFilter = EasyMain.Join(StrSqlsGen.DoRedress(back.Filter));
            strFilter = " @A=1 " + strFilter;

            //合计
            string countSql = string.Format(@"Select Sum(X.Qty) As Qty
               From ({0}) As X", Clear(strSqls));
            System.Data.DataTable dtRE = SqlHelper.ExecuteDataTable(CommandType.Text, countSql);
            SumQty = ((int)WMS.NM.Math.Zero).ToString();
            SumTotal = ((int)WMS.NM.Math.Zero).ToString();
            if (dtRE.Rows.Count > 0)
            {
                SumQty = Math.SetDecimalNo((WMS.NM.Math.Conv(dtRE.Rows[0]["Qty"])), DecimalPlace.ThreeAreaQty).ToString();

            }

            if (dtRE.Rows.Count > 0)
            {
                // As above, SumTotal and SumQty both come from the Qty sum, rounded with different
                // DecimalPlace settings.
                SumTotal = Math.SetDecimalNo((WMS.NM.Math.Conv(dtRE.Rows[0]["Qty"])), DecimalPlace.ThreeAreaQtyToMoney).ToString();
            }

            System.Collections.Generic.Dictionary<string, object> paramDic = new System.Collections.Generic.Dictionary<string, object>
            {
                { "@Zero", (int)WMS.NM.Math.Zero},
                { "@pageCount", pageIndex },
                { "@pageSize", pageSize },
            };

            // Returns the page from GetPageSurface with the same arguments as the area report: the
            // cleared clause, the @A=1 filter, null and the parameter dictionary.
            return GetPageSurface(Clear(strSqls), strFilter, null , paramDic);
        }
    }
}
