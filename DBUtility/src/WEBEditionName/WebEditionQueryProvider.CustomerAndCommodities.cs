using DBUtility;
using Newtonsoft.Json;
using System;
using System.Data;
using System.Linq;
using System.Text;
using WEBEditionName = DBUtility.WEBEditionName;


namespace DBUtility.WEBEditionName
{
    internal partial class WebEditionQueryProvider : WEBEditionName.BaseWEBEditionName
    {
        public override int UpdateResolutionAddress(string btypeid, string Longitude, string Latitude,
                                                    string DBName)
        {
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            // Latitude goes to vischarge1 and Longitude to vischarge2, the reverse of the
            // parameter order. The time comes from the application's clock, not the database's.
            string[] Str =
                {
                    @"update systemtable SET vischarge1 = ", ToSqlLiteral(Latitude),
                    @",vischarge2 = ", ToSqlLiteral(Longitude),
                    @",datetime1 = ", ToSqlLiteral(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")),
                    @",linkid = ", ToSqlLiteral(btypeid),
                    @" Where tablename = 'bclientvisit'"
                };
            strSql.Append(string.Concat(Str));
            return OperDB.Update(OperDB.GetOperString(DBName), strSql.ToString());

        }

        public override int isResolutionAddress(string btypeid, string DBName)
        {
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            // Unlike UpdateResolutionAddress, this stamps the time with the database's now().
            strSql.Append("update systemtable SET datetime1 = now() Where tablename = 'bclientvisit' And linkid = " +
                          ToSqlLiteral(btypeid));

            return OperDB.Update(OperDB.GetOperString(DBName), strSql.ToString());
        }

        public override DataTable GetAllLinesForSelect(string DBName)
        {
            System.Text.StringBuilder strSql = new System.Text.StringBuilder("call wl_selectAllBLineForIdSelect()");
            return
                OperDB.ExecuteSql(OperDB.GetOperString(DBName), strSql.ToString()).Tables[0];
        }

        public override int ExistBtypeExtendInfo(string btypeid, string DBName)
        {
            System.Text.StringBuilder strSql = new System.Text.StringBuilder("call wl_selectBTypeExInfo(" + ToSqlLiteral(btypeid) + ", 1)");
            return
                OperDB.ExecuteSql(OperDB.GetOperString(DBName), strSql.ToString()).Tables[0].Rows.Count;
        }

        public override int SetCustomerEmployee(string employeeid, string customerids, string DBName)
        {
            string[] Str =
                {
                    @"update bcommbusiness set SignStaffID = ", ToSqlLiteral(employeeid), @" where id in (", ToSqlList(customerids), @")"
                };

            System.Text.StringBuilder strSql = new System.Text.StringBuilder(string.Concat(Str));

            return OperDB.Update(OperDB.GetOperString(DBName), strSql.ToString());
        }

        public override DataTable GetOverdueVisitList(int page, int pagesize, ref int count, string DBName)
        {
            count =
                (int)
                OperDB.ExecuteSqlResult(OperDB.GetOperString(DBName), "call wl_selectOverdueBTypeVisitRecord(@skip, @take)");

            return
                OperDB.ExecuteSql(OperDB.GetOperString(DBName),
                                  string.Format("call wl_selectOverdueBTypeVisitRecord(@skip, @take, {0})", pagesize, page)).Tables[0];
        }

        public override DataTable GetPlanOrNote(string type, string btypeid, string DBName)
        {
            // Only type "1" returns the latest note; any other value, null included, returns the
            // latest plan.
            if (string.Equals(type, "1"))
            {
                return
                    OperDB.ExecuteSql(OperDB.GetOperString(DBName),
                                      "call wl_selectlastestMyNoteByBtypeID(" + ToSqlLiteral(btypeid) + ")").Tables[0];
            }
            return
                OperDB.ExecuteSql(OperDB.GetOperString(DBName),
                                  "call wl_selectlastestMyPlanByBtypeID(" + ToSqlLiteral(btypeid) + ")").Tables[0];
        }

        public override int SaveStockStandard(string value1, string value2, string typeid, string DBName)
        {
            string Str = "call wl_insertCommodityStockWarnings(" + ToSqlLiteral(typeid) + ", 1";


            // typeid is passed twice, giving call wl_insertCommodityStockWarnings('t', 1, 't',
            // 'v1', 'v2', now()).
            string[] StrList = {
                                   Str, @", ", ToSqlLiteral(typeid), @", ", ToSqlLiteral(value1), @", ", ToSqlLiteral(value2), @", now())"
                               };

            Str = string.Concat(StrList);



            return OperDB.Update(OperDB.GetOperString(DBName), Str);
        }

        public override DataTable GetCommoditiesInfo(int page, int pagesize, ref int count, string parid, string typeid, string contion,
                                                      string fullname, string code, string tag, string hasimg, string DBName)
        {
            string strCondition = "";


            if (!string.IsNullOrEmpty(fullname))
            {
                // The server joins adjacent string literals, so fullname abc yields Like '%' 'abc'
                // '%', matching '%abc%'.
                strCondition = string.Concat(strCondition,
                    " And V_commoditycategory.fullname Like '%' ", ToSqlLiteral(fullname), " '%'");
            }

            if (!string.IsNullOrEmpty(code))
            {
                strCondition = string.Concat(strCondition, " And commodity.code Like '%' ", ToSqlLiteral(code), " '%'");
            }

            if (!string.IsNullOrEmpty(tag))
            {
                // Tag is spliced into the pattern's own literal, so it is only escaped, not
                // quoted; it matches either Tag or ERP_No.
                string[] Str = { strCondition, @" And (commodity.Tag Like '%", EscapeSqlText(tag), @"%' OR commodity.ERP_No Like '%", EscapeSqlText(tag), @"%')" };

                strCondition = string.Concat(Str);
            }


            if (!string.IsNullOrEmpty(hasimg))
            {
                // Only the exact text 有图片 keeps goods with a bound image (c2, TypeID 1); any other
                // non-empty value keeps goods without one.
                if (string.Equals(hasimg, "有图片"))
                {
                    strCondition = string.Concat(strCondition, " And IFNULL(c2.id, '') <> ''");
                }
                else
                {
                    strCondition = string.Concat(strCondition, " And IFNULL(c2.id, '') = ''");
                }
            }

            // The category filter is always added; without typeid the fixed id is used instead.
            if (!string.IsNullOrEmpty(typeid))
            {
                strCondition = string.Concat(strCondition,
                    " And FIND_IN_SET(commodity.ID, FInterID_1(", ToSqlLiteral(typeid), ", 'commodity', 'ID,ParentID', 1)) <> 0");
            }
            else
            {
                strCondition = string.Concat(strCondition,
                    " And FIND_IN_SET(commodity.ID, FInterID_1('159123757385218', 'commodity', 'ID,ParentID', 1)) <> 0");
            }

            // Where 1 = 1 lets every condition start with " And". The count and page queries must
            // keep the same joins so they filter alike.
            string selectCount = string.Format(@"select count(commodity.id) as totalSize from commodity left outer join V_commoditycategory on " +
                                               @"V_commoditycategory.ctgid = commodity.TypeID left outer join commimagebind c2 on " +
                                               @"c2.OrderID = commodity.id and c2.TypeID = 1 " +
                                               @"Where 1 = 1 {0}", strCondition);

            count = Convert.ToInt32(OperDB.ExecuteSql(OperDB.GetOperString(DBName), selectCount).Tables[0].Rows[0][0]);

            StringBuilder strResult = new StringBuilder();

            // Argument order is {0} pagesize, {1} conditions, {2} page, so the offset is page as
            // given.
            strResult.Append(string.Format(@"select commodity.id from commodity left outer join V_commoditycategory on " +
                             @"V_commoditycategory.ctgid = commodity.TypeID left outer join commimagebind c2 on c2.OrderID = commodity.id and c2.TypeID = 1 " +
                             @"Where 1 = 1{1} limit {0} offset {2}", pagesize, strCondition, page));

            return
                OperDB.ExecuteSql(OperDB.GetOperString(DBName), strResult.ToString()).Tables[0];
        }

        public override DataTable GetWLTCommoditiesTreeList(string DBName, string TypeID)
        {
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            // An empty or null TypeID calls the procedure with no arguments.
            if (!string.IsNullOrEmpty(TypeID))
            {
                strSql.Append("call wl_selectCommTreeNodes(" + ToSqlLiteral(TypeID) + ", 1)");
            }
            else
            {
                strSql.Append("call wl_selectCommTreeNodes()");
            }
            return OperDB.ExecuteSql(OperDB.GetOperString(DBName), strSql.ToString()).Tables[0];
        }

#if false // repeat of WebEditionQueryProvider.CustomerInfoLocation.cs (EscapeSqlText): the copy there is built
        /// <summary>
        /// Backslashes and single quotes are doubled so the value cannot end the surrounding quoted
        /// literal.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            if (value == null)
            {
                return "";
            }
            return value.Replace("\\", "\\\\").Replace("'", "''");
        }
#endif

        /// <summary>
        /// Null becomes a quoted empty literal, never SQL NULL.
        /// </summary>
        private static string ToSqlLiteral(string value)
        {
            return "'" + EscapeSqlText(value) + "'";
        }

        /// <summary>
        /// Each comma-separated item is trimmed and quoted, so "12, 34" becomes '12','34'; null or
        /// empty input gives an empty string.
        /// </summary>
        private static string ToSqlList(string values)
        {
            if (string.IsNullOrEmpty(values))
            {
                return "";
            }
            string[] items = values.Split(',');
            for (int i = 0; i < items.Length; i++)
            {
                items[i] = ToSqlLiteral(items[i].Trim());
            }
            return string.Join(",", items);
        }
    }
}
