/*
 * Builds and runs read-only SQL Server queries by formatting escaped values into SQL text.
 * BillBodyPTypeCheckSerial sums quantities and counts detail rows whose serial numbers are in the
 * request. The Unitary flag picks the detail table, and table name plus optional flags add
 * filters. GetBossOneTable reads BossOne rows for one type and operator in a date range.
 * EscapeSqlText prepares every value for quoting.
 */
using System.Data;
using System.Linq;
using System.Text;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// ElvaRex_3定制.
    /// </summary>
    public partial class ElvaRex_3 : BasePhoneInterface
    {
        /// <summary>
        /// 判断单据此明细出库明细序列是否重复扣,如果重复扣返回1.
        /// </summary>
        /// <param name="back">参数.</param>
        /// <returns>返回成功或者出错信息.</returns>
        public override DataTable BillBodyPTypeCheckSerial(Model.JsonClass.BillBodyPTypeCheckSerialObject back)
        {
            string str = string.Empty;
            string strSeries = string.Empty;
            // Each serial is escaped and joined with commas: serials A1 and B2 give "A1,B2". Empty
            // Series gives an empty list, so no row can match.
            foreach (string item in back.Series)
            {
                strSeries = strSeries + EscapeSqlText(item) + ",";
            }

            // Only the trailing comma is removed; the list is used inside the CHARINDEX test
            // below.
            strSeries = strSeries.TrimEnd(',');
            string strByID = string.Empty;
            string strToPID = string.Empty;
            StringBuilder sb = new StringBuilder();
            // The extra Series filters are added only when ValidationColumn accepts this database;
            // otherwise all of them stay empty.
            if (ValidationColumn(back.DBName))
            {
                if (!string.IsNullOrEmpty(back.IsReByID))
                {
                    // These fragments hold {2} and {3} placeholders that are filled by the later
                    // string.Format with the escaped ToPID and ByID values.
                    strByID = @" and Series.ByID='{3}'";
                }

                if (!string.IsNullOrEmpty(back.IsReToPID))
                {
                    strToPID = @" and Series.ToPID='{2}'";
                }

                if (!string.IsNullOrEmpty(back.IsReBSPriceID))
                {
                    // These conditions need no value and land at placeholder {10} in the detailed
                    // query.
                    sb.Append(@" and isnull(Series.BSPriceID,'')<>''");
                }

                if (!string.IsNullOrEmpty(back.IsReCBrandID))
                {
                    sb.Append(@" and isnull(Series.CBrandID,'')<>''");
                }

                if (!string.IsNullOrEmpty(back.IsReEmsNameID))
                {
                    sb.Append(@" and isnull(Series.EmsNameID,'')<>''");
                }
            }

            // Unitary "0" sums the absolute SeriesDetail quantity and "1" sums absolute
            // OutQuantity minus TotalUnitaryDetail from SeriesDetailU. Any other value leaves str
            // empty.
            if (back.Unitary == "0")
            {
                string[] cmdUnitary0 = { "ERP_PTYPEDesc_1.2.1.b3", "ERP_TableName_Settle.2.2", "ERP_TableName_SaleAdv.2.2" };
                // Only these three table names get the full filter on price, type, color, brand
                // and ems name; other tables filter only by bill, line and serial list.
                if (cmdUnitary0.Contains(back.TableName))
                {
                    // CHARINDEX wraps both the serial and the list in commas, so ",A1," matches
                    // exactly inside ",A1,B2," and A1 does not match A10. A pattern such as
                    // ('{5}'='' or ...) turns that filter off when its value is empty.
                    string strSqlUnitary0 = string.Concat(
                        @"select isnull(sum(ABS(SeriesDetail.Qty)),0)as Quantity,COUNT(1)as Ssum From Series Left Join SeriesDetail On Series.SeriesId=SeriesDetail.SeriesId Left Join DepotData On SeriesDetail.DepData=DepotData.DepotDataID where SeriesDetail.TableNo='{0}' and SeriesDetail.Extent2='{1}'",
                        strToPID,
                        strByID,
                        @" and CHARINDEX(','+Series.SeriesNo+',', ',{4},')>0 and ('{5}'='' or Series.BSPriceID='{5}') and Series.TypeID='{6}' and Series.ColorID='{7}' and ('{8}'='' or Series.CBrandID='{8}') and ('{9}'='' or Series.EmsNameID='{9}'){10}");

                    object[] objParamsUnitary0 = { EscapeSqlText(back.SBillID), EscapeSqlText(back.SBillBodyID), EscapeSqlText(back.IsReToPID), EscapeSqlText(back.IsReByID), strSeries, EscapeSqlText(back.IsReBSPriceID), EscapeSqlText(back.PTypeID), EscapeSqlText(back.ColorID), EscapeSqlText(back.IsReCBrandID), EscapeSqlText(back.IsReEmsNameID), sb.ToString() };
                    str = string.Format(strSqlUnitary0, objParamsUnitary0);
                }
                else
                {
                    string strSqlUnitary0 = string.Concat(
                        @"select isnull(sum(ABS(SeriesDetail.Qty)),0)as Quantity,COUNT(1)as Ssum From Series Left Join SeriesDetail On Series.SeriesId=SeriesDetail.SeriesId where SeriesDetail.TableNo='{0}' and SeriesDetail.Extent2='{1}'",
                        strToPID,
                        strByID,
                        @" and CHARINDEX(','+Series.SeriesNo+',', ',{4},')>0");

                    // The short query uses placeholders {0} to {4} only, so five values are
                    // enough.
                    object[] objParamsUnitary0 = { EscapeSqlText(back.SBillID), EscapeSqlText(back.SBillBodyID), EscapeSqlText(back.IsReToPID), EscapeSqlText(back.IsReByID), strSeries };
                    str = string.Format(strSqlUnitary0, objParamsUnitary0);
                }
            }
            else if (back.Unitary == "1")
            {
                string strSqlUnitary1 = string.Concat(
                    @"select isnull(sum(ABS(SeriesDetailU.OutQuantity-SeriesDetailU.TotalUnitaryDetail)),0)as Quantity,COUNT(1)as Ssum From Series Left Join SeriesDetailU On Series.SeriesId=SeriesDetailU.SeriesId Left Join DepotData On SeriesDetailU.DepData=DepotData.DepotDataID where SeriesDetailU.TableNo='{0}' and SeriesDetailU.Extent2='{1}'",
                    strToPID,
                    strByID,
                    @" and CHARINDEX(','+Series.SeriesNo+',', ',{4},')>0 and ('{5}'='' or Series.BSPriceID='{5}') and Series.TypeID='{6}' and Series.ColorID='{7}' and ('{8}'='' or Series.CBrandID='{8}') and ('{9}'='' or Series.EmsNameID='{9}'){10}");

                object[] objParamsUnitary1 = { EscapeSqlText(back.SBillID), EscapeSqlText(back.SBillBodyID), EscapeSqlText(back.IsReToPID), EscapeSqlText(back.IsReByID), strSeries, EscapeSqlText(back.IsReBSPriceID), EscapeSqlText(back.PTypeID), EscapeSqlText(back.ColorID), EscapeSqlText(back.IsReCBrandID), EscapeSqlText(back.IsReEmsNameID), sb.ToString() };
                str = string.Format(strSqlUnitary1, objParamsUnitary1);
            }

            // Only the first table of the result is returned: one row holding Quantity and Ssum.
            return new DbHelperSQL(Model.ModBaseFun.DBString, back.DBName).Query(str).Tables[0];
        }

        /// <summary>
        /// 故障单模糊查询获取值.
        /// </summary>
        /// <param name="beginDate">开始.</param>
        /// <param name="endDate">结束.</param>
        /// <param name="STypeID">类型.</param>
        /// <param name="OperatorID">操作员.</param>
        /// <param name="DBName">数据.</param>
        /// <returns>结果.</returns>
        public override DataTable GetBossOneTable(string beginDate, string endDate, string STypeID, string OperatorID, string DBName)
        {
            DbHelperSQL dbHelper = new DbHelperSQL(Model.ModBaseFun.DBString, DBName);
            // Both date bounds are inclusive and compared as text supplied by the caller.
            string sqlWhere = @"select * from BossOne where BillDate>='{0}' and BillDate<='{1}' and STypeID='{2}' and OperatorID='{3}'";
            object[] objParams =
            {
                EscapeSqlText(beginDate), EscapeSqlText(endDate), EscapeSqlText(STypeID), EscapeSqlText(OperatorID)
            };

            return DbHelperSQL.Query(dbHelper, string.Format(sqlWhere, objParams), 600).Tables[0];
        }

        /// <summary>
        /// Like SqlText but takes any object: null becomes an empty string, otherwise ToString()
        /// with single quotes doubled.
        /// </summary>
        private static string EscapeSqlText(object value)
        {
            return value == null ? string.Empty : value.ToString().Replace("'", "''");
        }
    }
}
