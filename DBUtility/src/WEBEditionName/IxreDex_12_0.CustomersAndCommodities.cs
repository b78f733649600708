using System;
using System.Data;
using System.Text;
namespace DBUtility.WEBEditionName
{
    public partial class IxreDex_12_0 : BaseWEBEditionName
    {
        /// <summary>
        /// Only a customer that already has a non-empty Longitude is updated. Any other id changes
        /// nothing.
        /// </summary>
        public override int UpdateResolutionAddress(string btypeid, string Longitude, string Latitude, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(string.Concat(new string[]
            {
                "update t_type set Latitude = '",
                EscapeSqlText(Latitude),
                "', Longitude = '",
                EscapeSqlText(Longitude),
                "', CstTime = '",
                DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                "' where id = '",
                EscapeSqlText(btypeid),
                "' and isnull(Longitude,'')<>''"
            }));
            return ExecuteSqlDML(DBName, strSql.ToString());
        }
        /// <summary>
        /// Returns 1 or more when a non-empty Longitude is stored, otherwise 0.
        /// </summary>
        public override int isResolutionAddress(string btypeid, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(string.Concat("select isnull(Longitude,'') from t_type where isnull(Longitude,'')<>'' and id = '", EscapeSqlText(btypeid), "'"));
            DataTable dt = ExecuteSql(DBName, strSql.ToString());
            return dt.Rows.Count;
        }
        public override DataTable GetAllLinesForSelect(string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(string.Format("select id,name from t_list  order by code asc"));
            return ExecuteSql(DBName, strSql.ToString());
        }
        public override int ExistBtypeExtendInfo(string btypeid, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(string.Concat("select BTypeID from t_Type_Ext where BTypeID = '", EscapeSqlText(btypeid), "'"));
            return ExecuteSql(DBName, strSql.ToString()).Rows.Count;
        }

        public override int SetCustomerEmployee(string employeeid, string customerids, string DBName)
        {
            string[] strSqlArr = new string[]
            {
                "exec p_vendorbindsales @operid='",
                EscapeSqlText(employeeid),
                "' , @clienids='",
                EscapeSqlText(customerids),
                "'"
            };
            StringBuilder strSql = new StringBuilder();
            strSql.Append(string.Concat(strSqlArr));
            return ExecuteSqlDML(DBName, strSql.ToString());
        }

        public override DataTable GetOverdueVisitList(int page, int pagesize, ref int count, string DBName)
        {
            count = (int)GetSingle(DBName, "p_countCustomerContact 0");

            // The procedure takes pagesize before page.
            return ExecuteSql(DBName, string.Format(@"p_CustomerContactManage {0} , {1} , 0", pagesize, page));
        }

        public override DataTable GetPlanOrNote(string type, string btypeid, string DBName)
        {
            // Only "1" reads work reports. Any other value, null included, reads plans with
            // PlanStatus = 1.
            if (type == "1")
            {
                return ExecuteSql(DBName, string.Format("select * from crm_WorkReport where ContactID = '{0}'", EscapeSqlText(btypeid)));
            }
            else
            {
                return ExecuteSql(DBName, string.Format("select * from crm_WorkPlan where PlanStatus = 1 and ContactID = '{0}'", EscapeSqlText(btypeid)));
            }
        }

        public override int SaveStockStandard(string value1, string value2, string typeid, string DBName)
        {
            // Delete and insert run as one batch, so a save replaces whatever rows the type had
            // with the single new one.
            string ToUpdateSQL = string.Concat("delete from t_Type_Ext where BTypeID = '", EscapeSqlText(typeid), "';");
            ToUpdateSQL = string.Concat(new string[]
            {
                ToUpdateSQL,
                "insert into t_Type_Ext(BTypeID, Value1, Value2) values('",
                EscapeSqlText(typeid),
                "','",
                EscapeSqlText(value1),
                "','",
                EscapeSqlText(value2),
                "')"
            });
            return ExecuteSqlDML(DBName, ToUpdateSQL);
        }

        public override DataTable GetCommoditiesInfo(int page, int pagesize, ref int count, string parid, string typeid, string contion,string fullname, string code,string tag,  string hasimg, string DBName)
        {
            string StrSQL = "";

            if (!string.IsNullOrEmpty(fullname))
            {
                StrSQL = string.Concat(StrSQL, " and Com.FullName like '%", EscapeSqlText(fullname), "%'");
            }
            if (!string.IsNullOrEmpty(code))
            {
                StrSQL = string.Concat(StrSQL, " and Com.Code like '%", EscapeSqlText(code), "%'");
            }

            if (!string.IsNullOrEmpty(tag))
            {

                // A tag matches when either category column points at a category whose name
                // contains it.
                StrSQL = string.Concat(new string[]
                {
                    StrSQL,
                    " and ((Com.TypeOneID in (select ID from t_ItemType where FullName like '%",
                    EscapeSqlText(tag),
                    "%'  ))  or   (Com.TypeTowID in (select ID from t_ItemType where FullName like '%",
                    EscapeSqlText(tag),
                    "%'  )))"
                });
            }

            if (!string.IsNullOrEmpty(hasimg))
            {

                // Only "1" keeps products whose ImgUrl contains "/Resources". Any other non-empty
                // value keeps the rest, and under SQL rules a null ImgUrl matches neither. Null or
                // empty applies no image filter.
                if (hasimg == "1")
                {
                    StrSQL = string.Concat(new string[]
                    {
                        StrSQL,
                        " and  Com.ImgUrl like '%/Resources%'  "
                    });
                }
                else
                {
                    StrSQL = string.Concat(new string[]
                    {
                        StrSQL,
                        " and  Com.ImgUrl not like '%/Resources%'  "
                    });
                }
            }

            // Without a typeid, TypeID 5 is always left out.
            if (!string.IsNullOrEmpty(typeid))
            {
                StrSQL = string.Concat(StrSQL, " and Com.TypeID = '", EscapeSqlText(typeid), "'");
            }
            else
            {
                StrSQL = string.Concat(new string[]
                {
                    StrSQL,
                    " and Com.TypeID <> 5"
                });
            }

            // The "where 1=1" lets every filter above start with " and". The count uses the same
            // filter without paging, so it is the total number of matches.
            string tosqlCount = string.Concat("SELECT Com.ID from c_p_com Com left outer join t_ItemTypeExt TypeExt on TypeExt.typeid=Com.typeid where 1=1", StrSQL);
            count = ExecuteSql(DBName, tosqlCount).Rows.Count;
            StringBuilder strSql = new StringBuilder();
            // Keyset-free paging: skips the first pagesize*(page-1) IDs in Com.ID order, then
            // takes the next pagesize. Example: page 3, pagesize 20 skips 40 IDs and returns the
            // 41st to 60th; page 1 gives top (0), so nothing is skipped. Both halves repeat the
            // same filter, so the skipped set and the page come from the same rows.
            strSql.Append(string.Format(@"select top {0} Com.* from c_p_com Com left outer join t_ItemTypeExt TypeExt on TypeExt.typeid=Com.typeid where 1=1 {1} and Com.ID not in (select top ({0}*({2}-1)) Com.ID from c_p_com Com left outer join t_ItemTypeExt TypeExt on TypeExt.typeid=Com.typeid where 1=1 {1} order by Com.ID) order by Com.ID", (object)pagesize, StrSQL, (object)page));
            return ExecuteSql(DBName, strSql.ToString());

        }

        public override DataTable GetWLTCommoditiesTreeList(string DBName, string TypeID)
        {
            string strSql = "";
            if(!string.IsNullOrEmpty(TypeID)){
                // '__' keeps only category codes exactly two characters long.
                strSql = string.Format(@"select c.ID,c.Name,parid,fullname TypeName,0 TypeID,1 IsLoadFinish,1 as SortId,0 as isclick,count(c.ID)as CommodityCount from t_ItemType c where typeid = '{0}' and code like '__' group by c.ID,c.Code,c.Name,c.parid,c.fullname,c.code order by c.Code", EscapeSqlText(TypeID));
            }else{
                strSql = string.Format(@"select c.ID,c.Name,parid,fullname TypeName,0 TypeID,1 IsLoadFinish,1 as SortId,0 as isclick,count(c.ID)as CommodityCount from t_ItemType c where code like '__' group by c.ID,c.Code,c.Name,c.parid,c.fullname,c.code order by c.Code");
            }
            return ExecuteSql(DBName, strSql);
        }

#if false // repeat of IxreDex_12_0.PromoGiveQuery.cs (EscapeSqlText): the copy there is built
        /// <summary>
        /// Doubling quotes keeps a value inside its quoted literal. Null stays null, and
        /// string.Concat then inserts it as empty text.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
#endif
    }
}
