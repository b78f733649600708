using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using Model;

namespace DBUtility.WEBEditionName
{
    partial class ElvaRex_3 : BaseWEBEditionName
    {
        /// <summary>
        /// 更新单位扩展信息中的经纬度信息
        /// </summary>
        /// <param name="btypeid"></param>
        /// <param name="Longitude"></param>
        /// <param name="Latitude"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int UpdateResolutionAddress(string btypeid,string Longitude,string Latitude, string DBName)
        {
            StringBuilder strSql = new StringBuilder();

            strSql.Append("Update A_BusinessDefineExtend Set ");
            strSql.Append("F_VeryWay=@F_VeryWay,");
            strSql.Append("F_Latitude=@F_Latitude,");
            strSql.Append("F_VerPrice=@F_VerPrice,");
            strSql.Append("F_VerDate=@F_VerDate,");
            strSql.Append("F_Longitude=@F_Longitude,");
            strSql.Append("F_VerPerson=@F_VerPerson ");
            // Only the row marked as the default address is changed, so this returns 0 when the
            // customer has no such row.
            strSql.Append("Where F_BEID=@F_BEID and isnull(F_DefaultAddress,0) = 1 ");

            SqlParameter[] parameters = {
                                            new SqlParameter("@F_VeryWay","百度地图API"),
                                            new SqlParameter("@F_Latitude",Latitude ?? ""),
                                            new SqlParameter("@F_VerPrice","1"),
                                            new SqlParameter("@F_VerDate",DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss:ms")),
                                            new SqlParameter("@F_Longitude",Longitude ?? ""),
                                            new SqlParameter("@F_VerPerson","API"),
                                            new SqlParameter("@F_BEID",btypeid ?? "")
                                         };


            return SqlHelper.ExecuteSql(ClassLib1.cls_Conn(DBName), strSql.ToString(), parameters);
        }
        public override int isResolutionAddress(string btypeid, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" select F_DefaultAddress from A_BusinessDefineExtend where F_BEID='" + SqlText(btypeid) + "'");
            DataTable ds = DapperSQLHelper.ExecuteDataTable(ClassLib1.cls_Conn(DBName), CommandType.Text, strSql.ToString());
            // This counts every extension row for the customer, whatever its F_DefaultAddress is,
            // so the result can be above 1.
            return Convert.ToInt32(ds.Rows.Count);
        }
        public override DataTable GetAllLinesForSelect(string DBName)
        {
            // Each distinct F_Address is returned as one line name.
            StringBuilder strSql = new StringBuilder("select distinct F_Address as LineName From A_BusinessDefineExtend    ");

            return DapperSQLHelper.ExecuteDataTable(ClassLib1.cls_Conn(DBName), CommandType.Text, strSql.ToString());
        }
        /// <summary>
        /// 判断A_BusinessDefineExtend表里是否存在记录
        /// </summary>
        /// <param name="btypeid"></param>
        /// <returns></returns>
        public override int ExistBtypeExtendInfo(string btypeid, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select 1 from A_BusinessDefineExtend where F_BEID='" + SqlText(btypeid) + "'");
            // The result is a row count, not a flag, and it can be above 1 when the customer has
            // extra records.
            return Convert.ToInt32(DapperSQLHelper.ExecuteDataTable(ClassLib1.cls_Conn(DBName), CommandType.Text, strSql.ToString()).Rows.Count);
        }

        public override int SetCustomerEmployee(string employeeid, string customerids, string DBName)
        {
            // Empty entries are dropped, and each ID is trimmed of spaces and single quotes. For
            // example "'a', 'b'" gives @F_B_ID0 = a and @F_B_ID1 = b.
            string[] customerArray = (customerids ?? "").Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            List<SqlParameter> parameters = new List<SqlParameter>();
            parameters.Add(new SqlParameter("@F_Employee", employeeid ?? ""));
            string[] customerNames = new string[customerArray.Length];
            for (int i = 0; i < customerArray.Length; i++)
            {
                customerNames[i] = "@F_B_ID" + i;
                parameters.Add(new SqlParameter(customerNames[i], customerArray[i].Trim().Trim('\'')));
            }
            string[] strSqlArray =
                                {

                                    "update Unit_Lines_Cust  set F_Employee=@F_Employee where F_B_ID in (",
                                    customerNames.Length > 0 ? string.Join(",", customerNames) : "''",
                                    ")"
                                  };
            StringBuilder strSql = new StringBuilder(string.Concat(strSqlArray));
            return SqlHelper.ExecuteSql(ClassLib1.cls_Conn(DBName), strSql.ToString(), parameters.ToArray());
        }
        public override DataTable GetOverdueVisitList(int page, int pagesize, ref int count, string DBName)
        {

            // The total comes from its own procedure call. The @count output of the list call
            // below is declared but never read.
            count = (int)DapperSQLHelper.ExecuteScalar(ClassLib1.cls_Conn(DBName), CommandType.Text, "exec proc_GetOverdueVisitCount");
            // The procedure takes pagesize before page.
            return DapperSQLHelper.ExecuteDataTable(ClassLib1.cls_Conn(DBName), CommandType.Text, string.Format("declare @count int exec proc_GetOverdueVisitList {0},{1},@count output", pagesize, page));
        }
        public override DataTable GetPlanOrNote(string type, string btypeid, string DBName)
        {
            // The match is exact and case-sensitive. Any other value, including null, runs the _1
            // report.
            if (type == "V3")
            {
                return DapperSQLHelper.ExecuteDataTable(ClassLib1.cls_Conn(DBName), CommandType.Text, "exec dbo.GetReportPlanOrNote_2 '" + SqlText(btypeid) + "'");
            }
            else
            {
                return DapperSQLHelper.ExecuteDataTable(ClassLib1.cls_Conn(DBName), CommandType.Text, "exec dbo.GetReportPlanOrNote_1 '" + SqlText(btypeid) + "'");
            }
        }
        /// <summary>
        /// 保存库存上下限
        /// </summary>
        /// <param name="value1"></param>
        /// <param name="value2"></param>
        /// <param name="typeid"></param>
        /// <returns></returns>
        public override int SaveStockStandard(string value1, string value2, string typeid, string DBName)
        {
            string strSql = "update Unit set F_Reserve = @F_Reserve  where F_IRID= @F_IRID ";
            string[] strSqlArray =
                                {
                                    strSql,
                                    "update Unit set F_FirstReserve = @F_FirstReserve  where F_IRID= @F_IRID"
                                  };
            // Both updates run as one batch and share @F_IRID. The trailing space in the first
            // statement keeps the two from running together.
            strSql = string.Concat(strSqlArray);
            // value1 goes to F_Reserve and value2 goes to F_FirstReserve.
            SqlParameter[] parameters = {
                                            new SqlParameter("@F_IRID", typeid ?? ""),
                                            new SqlParameter("@F_Reserve", value1 ?? ""),
                                            new SqlParameter("@F_FirstReserve", value2 ?? "")
                                         };
            return SqlHelper.ExecuteSql(ClassLib1.cls_Conn(DBName), strSql, parameters);

        }
        public override DataTable GetCommoditiesInfo(int page, int pagesize, ref int count, string parid, string typeid, string contion, string fullname, string code, string tag, string hasimg, string DBName)
        {
            string wh = "";
            // A filter is added only when StringEx.IsDBNull returns 1 for its input.
            if (StringEx.IsDBNull(fullname) == 1)//联想查询
            {
                wh = string.Concat(wh, " and  FullName like '%", SqlText(fullname), "%'");
            }
            if (StringEx.IsDBNull(code) == 1)//联想查询
            {
                wh = string.Concat(wh, " and  Code like '%", SqlText(code), "%'");
            }
            if (StringEx.IsDBNull(tag) == 1)
            {
                string[] whArray =
                                            {
                                                wh,
                                                " and ( Keyword like '%",
                                                SqlText(tag),
                                                "%' or Keyword in (select Value from VW_Define (nolock) where TableName = 'Unit' and EnumName = 'Keyword' and Value like '%",
                                                SqlText(tag),
                                                "%')) "
                                            };
                wh = string.Concat(whArray);
            }
            if (StringEx.IsDBNull(hasimg) == 1)
            {
                // A value of "0" keeps items with BitObject but no ImgFile. Any other value keeps
                // items with neither.
                if (StringEx.ToStr(hasimg) == "0")
                {
                    wh = string.Concat(wh, " and  (isnull(BitObject,'') <> '' and isnull(ImgFile,'') = '') ");
                }
                else
                {
                    wh = string.Concat(wh, " and  (isnull(BitObject,'') = '' and isnull(ImgFile,'') = '') ");
                }

            }
            // Both branches keep the ParId condition, so it applies whether or not a type is
            // chosen.
            if (StringEx.IsDBNull(typeid) == 1)//分页点击分类
            {
                wh = string.Concat(wh, " and TypeID = '", SqlText(typeid), "' And Unit.ParId <> '00000000-0000-0000-0000-000000000000'");
            }
            else
            {
                wh = string.Concat(wh, " And Unit.ParId <> '00000000-0000-0000-0000-000000000000'");
            }
            // The 1=1 lets every filter above begin with " and".
            string strSql = "select Unit.IRID from Unit where 1=1 " + wh;
            // The total comes from running the same filter without paging and counting the rows
            // returned.
            count = DapperSQLHelper.ExecuteDataTable(ClassLib1.cls_Conn(DBName), CommandType.Text, strSql).Rows.Count;
            StringBuilder strSql2 = new StringBuilder();
            // Rows are numbered by point, then netprice descending, and the page starts after
            // (page - 1) * pagesize rows. For example page 3 with pagesize 20 keeps RowNumber 41
            // to 60. Page 1 or lower starts from the first row.
            strSql2.Append(string.Format("select top {0} * from (select ROW_NUMBER() Over(ORDER BY point,netprice desc) AS RowNumber,FullName,IsLocation,WebSite,Code,Name,Specification,IRID,IsNull(PriceEx,0) As Price,Unit.TypeID,RIDCode,point,netprice,isnull(BitObject,'') As BitObject,isnull(ImgFile,'') as ImgFile,(select max(sysdate) from StockIn where StockIn.F_IrID = Unit.IRID) As Addtime from Unit where 1=1 {1}) Tab Where RowNumber>({2}-1)*{0}", pagesize, wh, page));
            return DapperSQLHelper.ExecuteDataTable(ClassLib1.cls_Conn(DBName), CommandType.Text, strSql2.ToString());

        }
        /// <summary>
        /// 该方法是自定义树型结构，因为从商品中取出最多需要4层
        /// </summary>
        /// <param name="DBName"></param>
        /// <param name="TypeID"></param>
        /// <returns></returns>
        public override DataTable GetWLTCommoditiesTreeList(string DBName, string TypeID)
        {

            StringBuilder strSql = new StringBuilder();
            if (StringEx.IsDBNull(TypeID)== 1) {

                // With a TypeID, this returns the types whose SortOfID3 matches the SortOfID of
                // the unit with that IRID.
                strSql.Append(" Select distinct TypeID,FullName,SortOfID3 from Unit Where  SortOfID3 in (select SortOfID body from Unit Where IRID = '" + SqlText(TypeID) + "')" );
            }
            else { 
                // Without a TypeID, every type is listed except those with "day" in the name and
                // the fixed list of full names.
                strSql.Append("select distinct TypeID,FullName from Unit where name not like '%day%' and  Fullname not  in ('其他','折扣支出','服务支出','店堂用品','餐厅用品')");
            }
                DataTable dt = DapperSQLHelper.ExecuteDataTable(ClassLib1.cls_Conn(DBName), CommandType.Text, strSql.ToString());
                return dt;
        }

#if false // repeat of ElvaRex_3.PunchListByUser.cs (SqlText): the copy there is built
        private static string SqlText(string value)
        {
            // Doubles each single quote so the value stays one literal inside the quoted SQL below
            // it. A null input comes back as null, which string concatenation then inserts as
            // nothing.
            return value == null ? null : value.Replace("'", "''");
        }
#endif
    }
}
