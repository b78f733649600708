/*
 * Reads sale-related reports and runs template imports against the database named by DBName,
 * opening each connection through ConnectionFactory.ConnectionIntWrite. GetPtypeSaleData turns the
 * request's option codes into three column-list fragments and hands them to SQLDate. SQLDate
 * returns command text that runs as a stored procedure, and its three result sets become a total,
 * a summary table and the page rows. GetLineBtypeData and LodeTemplateImportExcel assemble SQL
 * text and run it directly, and GetBtypeID_CodeAndName calls a stored procedure with permission
 * parameters. GetRightInfoSelectList routes a detail-report request to one of six helpers by
 * operation code.
 */
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using DBUtility.WEBEditionName;
using static Model.Web_Query;
using Dapper;

namespace DBUtility.WEBEditionName
{
    partial class ElvaRex_3 : BaseWEBEditionName
    {

        /// <summary>
        /// 取出销售数据
        /// </summary>
        public override DataTable GetPtypeSaleData(GetPtypeSaleDataModel data, ref int Total, ref DataTable dtSum, string DBName)
        {
            // SumSelect and SumSQLCaseWehin get matching fragments from GetTszt and GetTuizt with
            // the same argument, so the two lists grow in step, while SumCaseWehin only ever gets
            // one GetTszt fragment. Every fragment starts with a comma, so an empty string means
            // no extra columns.
            string SumSQLCaseWehin = "";
            string SumSelect = "";
            string SumCaseWehin = "";

            // Either of two Dateengage codes adds a gross-profit expression, built by
            // CalculationTax from the GetTszt(2)/GetTuizt(2) fragment and a FCostPrice sum whose
            // second argument differs between the two lists.
            if (data.Dateengage == 180772 || data.Dateengage == 180768)
            {
                SumSelect = SumSelect +
                    "," +
                    CalculationTax.GetGrossProfit(new SQLDate().GetTszt(2), new SQLDate().MigrationSum("FCostPrice", 180776));

                SumSQLCaseWehin = SumSQLCaseWehin +
                    "," +
                    CalculationTax.GetGrossProfit(new SQLDate().GetTuizt(2), new SQLDate().MigrationSum("FCostPrice", 180780));
            }

            if (data.isUnitCost == 180784)
            {
                SumSelect = SumSelect + "," + new SQLDate().GetTszt(1);
                SumSQLCaseWehin = SumSQLCaseWehin + "," + new SQLDate().GetTuizt(1);
            }

            if (data.isScores == 180788)
            {
                SumSelect = SumSelect + "," + new SQLDate().GetTszt(2);
                SumSQLCaseWehin = SumSQLCaseWehin + "," + new SQLDate().GetTuizt(2);
            }

            // The retailer-tax fragment is added only when IsRetailerContainTax matches its code;
            // IsRetailerTaxIncluded then picks fragment 8 or fragment 9, never both.
            if (data.IsRetailerContainTax == 180792)
            {
                if (data.IsRetailerTaxIncluded == 180796)
                {
                    SumSelect = SumSelect + "," + new SQLDate().GetTszt(8);
                    SumSQLCaseWehin = SumSQLCaseWehin + "," + new SQLDate().GetTuizt(8);
                }
                else
                {
                    SumSelect = SumSelect + "," + new SQLDate().GetTszt(9);
                    SumSQLCaseWehin = SumSQLCaseWehin + "," + new SQLDate().GetTuizt(9);
                }
            }

            if (data.IsPurchaseContainTax == 180800)
            {
                SumSelect = SumSelect + "," + new SQLDate().GetTszt(10);
                SumSQLCaseWehin = SumSQLCaseWehin + "," + new SQLDate().GetTuizt(10);
            }

            //增加商品库存字段
            if (Utils.ObjectToInt(data.Stock) == 367197)
            {
                // Exactly one stock fragment is always added to SumCaseWehin: 11 when Stock
                // converts to the matching code, 12 for any other value.
                SumCaseWehin = SumCaseWehin + "," + new SQLDate().GetTszt(11);
            }
            else
            {
                SumCaseWehin = SumCaseWehin + "," + new SQLDate().GetTszt(12);
            }
            // The paging bounds are 1-based and inclusive, e.g. CurrentPage 3 with PageSize 20
            // sends CurrentPage=41 and EndPage=60. An IsSalesReturnContainTax that converts to 0
            // is replaced by a fixed code before it is sent.
            object para = new
            {
                isUnitCost = data.isUnitCost,
                isScores = data.isScores,
                IsRetailerContainTax = data.IsRetailerContainTax,
                IsRetailerTaxIncluded = data.IsRetailerTaxIncluded,
                IsPurchaseContainTax = data.IsPurchaseContainTax,
                IsSalesReturnContainTax = Utils.ObjectToInt(data.IsSalesReturnContainTax) == 0 ? 151408 : data.IsSalesReturnContainTax,
                CurrentPage = (data.CurrentPage - 1) * data.PageSize + 1,
                EndPage = (data.CurrentPage) * data.PageSize
            };
            using (var _readConnection = ConnectionFactory.ConnectionIntWrite(DBName))
            {
                // The fragments must be complete before this call, because SQLDate folds them into
                // the command text that is then run as a stored procedure with para as its
                // parameters.
                string sqlDl = new SQLDate().GetPtypeSaleData(SQLdate.DJLB.当期销售流水帐, SumSelect, SumSQLCaseWehin, SumCaseWehin);
                var imReader = _readConnection.QueryMultiple(sqlDl, para, null, null, commandType: CommandType.StoredProcedure);
                // Result sets are read by position: the first must have at least one row, whose
                // AllIn and AllOut are added to give Total; the second becomes dtSum and the third
                // is the returned page.
                Total = Utils.ObjToInt(imReader[0].Rows[0]["AllIn"]) + Utils.ObjToInt(imReader[0].Rows[0]["AllOut"]);
                dtSum = imReader[1];
                return imReader[2];
            }
        }

        /// <summary>
        /// 取出往来业务明细
        /// </summary>
        /// <returns></returns>
        public override DataTable GetLineBtypeData(GetLineBtypeDataModel data, string DBName)
        {
            // @dwlb is normally Btype as an integer, but when Btype and IsRetailerContainTax both
            // match their specific codes it is swapped for a different code.
            var _parameters = new SqlParameter[] {
                new SqlParameter("@IsRetailerContainTax",data.IsRetailerContainTax),
                 new SqlParameter("@dwlb",(Utils.ObjectToInt(data.Btype) == 139251 && Utils.ObjectToInt(data.IsRetailerContainTax) == 180848)?139252:Utils.ObjectToInt(data.Btype))
            };
            string strRate = "";
            // The same IsRetailerContainTax code that changes @dwlb also adds FRate, which lands
            // after the GROUP BY list through placeholder {1}.
            if (Utils.ObjectToInt(data.IsRetailerContainTax) == 180848)
            {
                strRate = strRate + ",FRate";
            }

            // The select list comes from SQLPublicUtils as placeholder {0}; with the WHERE 1=2
            // filter the inner query yields no rows, so the result carries only the column layout
            // plus a Row number ordered by FCreateTime.
            string sql = string.Format(@"select row_number() OVER ( ORDER BY [FCreateTime]) AS Row,* from (select {0} ,0 as FmoneyBZsj, convert(varchar(100),0) bzID,0 as Fqmynye  from erpiisale.dbo.Function_GetPtypeSaleToalRetailerData(@IsRetailerContainTax,@dwlb)
                        where 1=2 group by FIDRetailer,FCompany,FFullName,FMemo,FRate,FLinkMan,FPhone,FMobile,FAddress,FBzName,FMAXFCreateTime,FContractNumber,FLowPrice,FHighPrice,FMaturityperiod
                        {1}) A", SQLPublicUtils.SelectFunction_GetPtypeSaleToalRetailerData(), strRate);

            // A new BaseSQLHelper is created per call and given a fresh connection for DBName.
            return new DBUtility.BaseSQLHelper("WEBEditionName").Query(DBUtility.ConnectionFactory.ConnectionIntWrite(DBName), sql, _parameters);
        }


        /// <summary>
        /// 2021/09/28 各客户表引入时请随Excel格式
        /// </summary>
        /// <param name="data"></param>
        /// <returns>引入结果</returns>
        public override string LodeTemplateImportExcel(LodeTemplateImportExcelModel data, string DBName)
        {
            using (var dbcon = ConnectionFactory.ConnectionIntWrite(DBName))
            {
                // Each ResultList item adds one line made by joining its five fields with no
                // separator. Apart from the closing TRUNCATE, this text is the whole batch, so it
                // alone must produce the two result sets read below.
                string SqlScript = "";
                /*获取模板导入字段*/
                foreach (var item in data.ResultList)
                {
                    SqlScript = SqlScript + string.Format("{0}{1}{2}{3}{4} \n",
                        item.FName,
                        item.FAccountNumber,
                        item.FState,
                        item.FBankName,
                        item.FInvoicingBase);
                }
                /*移除导入结果*/
                SqlScript = SqlScript + @" 
                           TRUNCATE TABLE #ResultMessage";

                var imReader = dbcon.QueryMultiple(SqlScript, null, null, null, commandType: CommandType.Text);
                // The first cell of the first result set is cast straight to int, so it must be a
                // non-null integer. A positive value returns a failure JSON with code 98, whose
                // message joins the second set's FResult values with commas, e.g. "a,b"; zero or
                // less returns the default JSON.
                var ResultInt = (int)imReader[0].Rows[0][0];
                if (ResultInt > 0)
                {
                    return JSongHelper.ReturnJson(false, "EXVITSV98Msg0", string.Join(",", imReader[1].AsEnumerable().Select(T => T["FResult"]).ToList()), 98, 0);
                }
                return JSongHelper.ReturnJson();
            }
        }



        public override string GetBtypeID_CodeAndName(string UserCode, string FullName, string DBName)
        {
            using (var dbcon = ConnectionFactory.ConnectionIntWrite(DBName))
            {
                // CompetenceInquire turns the user code and name into the parameter object for the
                // stored procedure named by SQLDate, and the single string that procedure returns
                // is passed back as-is.
                var ids = FuUtils.CompetenceInquire(UserCode, FullName);
                return dbcon.ExecuteSingle<string>("", new SQLDate().GetBtypeID_CodeAndName(), ids, commandType: CommandType.StoredProcedure);
            }
        }

        /// <summary>
        /// 采购/销售/委托综合明细表
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override DataTable GetRightInfoSelectList(GetRightInfoSelectListModel data, ref int Total, string DBName)
        {
            // Each supported OperationType code maps to one helper that also fills Total; the
            // conversion with Utils.ObjectToInt is repeated for every comparison.
            if (Utils.ObjectToInt(data.OperationType) == 139517)
            {
                /*采购单综合明细表*/
                return GetSupplyRightInfoSelectList(data, ref Total, DBName);
            }
            else if (Utils.ObjectToInt(data.OperationType) == 139482)
            {
                /*采购订单综合明细表*/
                return GetSupplyOrderRightInfoSelectList(data, ref Total, DBName);
            }
            else if (Utils.ObjectToInt(data.OperationType) == 216)
            {
                /*销售订单综合明细表*/
                return GetPOrderRightInfoSelectList(data, ref Total, DBName);
            }
            else if (Utils.ObjectToInt(data.OperationType) == 220)
            {
                /*销售单综合明细表*/   
                return GetPOutSheetRightInfoSelectList(data, ref Total, DBName);
            }
            else if (Utils.ObjectToInt(data.OperationType) == 139528)
            {
                /*委托订单综合明细表*/
                return GetOrderRightInfoSelectList(data, ref Total, DBName);
            }
            else if (Utils.ObjectToInt(data.OperationType) == 223)
            {
                /*委托出库单综合明细表*/
                return GetCommissionRightInfoSelectList(data, ref Total, DBName);
            }
            else
            {
                // Unrecognised codes get an empty table with no columns and leave Total unchanged.
                return new DataTable();
            }
        }

    }
}
