namespace DBUtility.WEBEditionName
{
    using System;
    using System.Data;
    using System.Text;

    internal partial class ElvaRex_3 : BaseWEBEditionName
    {
        #region 获取客户回访补钱
        public override DataTable GetSimpleCallPlanBtype(string selectType, string search, string parid, int pageSize, int page, ref int total, string DBName)
        {
            parid = EscapeSqlLiteral(parid);
            search = EscapeSqlLiteral(search);
            string strWhere = "";
            // An empty parid limits rows to the administrator's plans. Otherwise only plans
            // authorized by staff whose ParentCode equals parid are kept.
            if (string.IsNullOrEmpty(parid))
            {
                strWhere = string.Concat(strWhere, "   and  t1.Authorizor='管理员'");
            }
            else
            {
                strWhere = string.Concat(strWhere, "  and  t1.Authorizor in (select Staff_Guid  from ERP_Staff where ParentCode='", parid, "')");
            }
            if (string.IsNullOrEmpty(search) == false)
            {
                // An unknown selectType adds no text filter.
                switch (selectType)
                {
                    case "0":
                        strWhere = string.Concat(strWhere, " and Customer_Name like '%", search, "%'  ");
                        break;

                    case "1":
                        strWhere = string.Concat(strWhere, " and Authorizor like '%", search, "%'  ");
                        break;

                    case "2":
                        strWhere = string.Concat(strWhere, " and t1.year like '%", search, "%'  ");
                        break;

                    case "3":
                        strWhere = string.Concat(strWhere, " and PlanDate like '%", search, "%'  ");
                        break;

                    default:
                        break;
                }
                strWhere = string.Concat(strWhere, "  and isnull(def, 0) <>'1' ");
            }
            // The count uses the same strWhere as the page query, so total counts every matching
            // row, not only those on the returned page.
            string cmdText = "select count(*) from ERP_SimpleCallPlan t1 where 1=1 " + strWhere;
            total = base.FunDatabase.GetCount(cmdText, DBName);
            // page is 1-based: page 3 with pageSize 20 gives offset 40, and page 1 gives offset 0.
            string sql = "select * from ERP_SimpleCallPlan t1 where 1=1 " + strWhere + "  order by PlanDate desc limit " + pageSize + "  offset " + ((page - 1) * pageSize);
            return base.FunDatabase.GetDataTable(sql.ConvertTop(), DBName);
        }
        #endregion

        #region 获取客户
        public override int GetcustomerSelect(string selType, string nameORcode, string parid, string DBName)
        {
            parid = EscapeSqlLiteral(parid);
            nameORcode = EscapeSqlLiteral(nameORcode);
            string strWhere = "";
            if (string.IsNullOrEmpty(parid))
            {
                strWhere = "  and t1.Authorizor='管理员' ";
            }
            else
            {
                strWhere = "  and t1.Authorizor in (select Staff_Guid from ERP_Staff where ParentCode='" + parid + "')";
            }
            if (string.IsNullOrEmpty(nameORcode) == false)
            {
                switch (selType)
                {
                    case "0":
                        strWhere = strWhere + "  and  t1.Customer_Name like '%" + nameORcode + "%'  ";
                        break;
                    case "1":
                        strWhere = strWhere + "  and    Authorizor like '%" + nameORcode + "%'";
                        break;
                    case "2":
                        strWhere = strWhere + "  and    t1.year like '%" + nameORcode + "%'  ";
                        break;
                    case "3":
                        strWhere = strWhere + "  and     Tel like '%" + nameORcode + "%'  ";
                        break;
                    case "4":
                        strWhere = strWhere + "  and     email like '%" + nameORcode + "%'  ";
                        break;
                    default:
                        break;
                }

            }
            string sql = "select * from [dbo].[View_ERP_Customer] t1 where 1=1 " + strWhere;
            // The whole result is loaded and its rows counted, so the count grows with table size.
            return FunDatabase.GetRowsCount(FunDatabase.GetDataTable(FunDatabase.ConWhere(FunDatabase.GetDBObject(sql), DBName)));
        }
        #endregion

        #region 获取客户
        public override DataTable GetBackcustomerSelect(int pagesize, int page, string parid, string DBName)
        {
            // An empty parid is replaced before escaping, so the share lookup always compares
            // StaffName against a non-empty literal.
            if (string.IsNullOrEmpty(parid))
            {
                parid = "admin";
            }
            parid = EscapeSqlLiteral(parid);
            String[] _arr = new String[6];
            _arr[0] = " select   ERP_Customer.* from [dbo].[View_ERP_Customer] ERP_Customer ,  ERP_Share where  ERP_Customer.Customer_Guid = ERP_Share.Data_Guid and ERP_Share.StaffName = '";
            _arr[1] = parid;
            _arr[2] = "' order by Guid desc   offset ";
            // page is a row offset: with page 20 and pagesize 10 this builds
            // "offset 20 rows fetch next 10 rows only".
            int i= 0 +page;	String _i= i.ToString();
		    _arr[3] =_i;
            _arr[4] = "  rows fetch next ";
            int a = pagesize;
            String _a = a.ToString();
            _arr[5] = _a + "  rows only";
            String sql = String.Concat(_arr);
            return FunDatabase.GetDataTable(FunDatabase.ConWhere(FunDatabase.GetDBObject(sql), DBName));
        }
        #endregion

        #region 获取客户
        /// <summary>
        /// The join and filter are the same as in the paged overload, so this gives its row total.
        /// </summary>
        public override int GetBackcustomerSelect(string parid, string DBName)
        {
            if (string.IsNullOrEmpty(parid))
            {
                parid = "admin";
            }
            parid = EscapeSqlLiteral(parid);
            string sql = "select ERP_Customer.* from [dbo].[View_ERP_Customer] ERP_Customer,ERP_Share where ERP_Customer.Customer_Guid = ERP_Share.Data_Guid and ERP_Share.StaffName = '" + parid + "'";
            return FunDatabase.GetRowsCount(FunDatabase.GetDataTable(FunDatabase.ConWhere(FunDatabase.GetDBObject(sql), DBName)));
        }
        #endregion

        #region 获取回款分析
        /// <summary>
        /// 获取回款分析
        /// </summary>
        public override DataTable GetCollectionInfoList(String fullname, String loginname, String usercode, string DBName)
        {
            fullname = EscapeSqlLiteral(fullname);
            loginname = EscapeSqlLiteral(loginname);
            usercode = EscapeSqlLiteral(usercode);
            string sqlwhere = string.Empty;

            if (String.IsNullOrEmpty(fullname) == false)
            {
                sqlwhere = String.Concat(sqlwhere, " and AuthorName like '%", fullname, "%' ");
            }

            if (String.IsNullOrEmpty(loginname) == false)
            {
                sqlwhere = String.Concat(sqlwhere, " and (Tel like '%", loginname, "%' or Supplier_LinkTel like '%", loginname,"%') ");
            }

            if ( String.IsNullOrEmpty(usercode) == false)
            {
                sqlwhere = String.Concat(sqlwhere, " and  SupplierAddress  like '%",usercode,"%' ") ;
            }
            // Append returns the same builder, so sbTablleName and sbWhere both point to sb and
            // the select comes before the filter in the final text.
            StringBuilder sb = new StringBuilder();
            StringBuilder sbTablleName = sb.Append(" select *  from [dbo].[View_ERP_Supplier_Sales] where 1=1 ");
            StringBuilder sbWhere = sb.Append(String.Concat(" ", sqlwhere));
            string sql = sb.ToString();
            return FunDatabase.GetDataTable(FunDatabase.GetDBObject(sql.ConvertTop(), DBName));
        }
        #endregion

#if false // repeat of ElvaRex_3.MapPointsAndCarLoadPrint.cs (EscapeSqlLiteral): the copy there is built
        /// <summary>
        /// Doubles each single quote so the value stays inside a quoted SQL literal, e.g. O'Brien
        /// becomes O''Brien. Null comes back as null and empty as empty, so the IsNullOrEmpty
        /// checks after escaping still behave as on the raw input.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
#endif
    }
}
