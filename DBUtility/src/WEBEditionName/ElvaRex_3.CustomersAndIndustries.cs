/*
 * Runs customer, customer-address, industry-type and trade queries against a web database picked
 * by DBName through Holders.DtHelper.GetWebSQLHelper. Each method builds its SQL text from fixed
 * resource fragments, with caller values either formatted or concatenated into them. Query methods
 * return the table at a constant index of the result set, count methods convert a single value,
 * and write methods turn the affected-row count into a bool. GetCustomer and GetCustomerCount
 * build their filter the same way, so a page and its count use the same condition. No state is
 * kept between calls, so they can run in any order.
 */
namespace DBUtility.WEBEditionName
{
    using System;
    using System.Data;

    internal partial class ElvaRex_3 : BaseWEBEditionName
    {
        public override bool LeavingorRestong(string Guid, string deleted, string VirualName, string DbName)
        {
            // The null-or-empty test becomes 0 or 1 and is compared with a constant. One branch
            // wraps VirualName in a fixed prefix and suffix, and the other replaces it with a
            // fixed fragment.
            if ((string.IsNullOrEmpty(VirualName) ? 1 : 0) == Holders.IntConstants.Get(167424))
            {
                VirualName = Holders.StringResources.GetString(727657) + VirualName + Holders.StringResources.GetString(28787);
            }
            else
            {
                VirualName = Holders.StringResources.GetString(727680);
            }
            // The statement is assembled from slots whose positions come from constants. The
            // values deleted, Guid and VirualName sit between fixed fragments, so their order
            // follows those indexes, not the order of these lines.
            string[] strArray = new string[Holders.IntConstants.Get(167428)];
            strArray[Holders.IntConstants.Get(167432)] = Holders.StringResources.GetString(727749);
            strArray[Holders.IntConstants.Get(167436)] = deleted;
            strArray[Holders.IntConstants.Get(167440)] = Holders.StringResources.GetString(727836);
            strArray[Holders.IntConstants.Get(167444)] = Guid;
            strArray[Holders.IntConstants.Get(167448)] = Holders.StringResources.GetString(1390211);
            strArray[Holders.IntConstants.Get(167452)] = VirualName;
            strArray[Holders.IntConstants.Get(167456)] = Holders.StringResources.GetString(35630);
            string str = string.Concat(strArray);
            int num = Holders.DtHelper.GetWebSQLHelper(DbName).ExecuteSql(str);
            // The affected-row count is compared with a constant threshold, one of two constants
            // is picked, and that constant is then compared with zero to give the bool.
            return ((num <= Holders.IntConstants.Get(167460)) ? Holders.IntConstants.Get(167468) : Holders.IntConstants.Get(167464)) != 0;
        }

        public override DataTable GetCustomer(string name, int pagesize, int page, string parid, string DBName)
        {
            string extWhere = "";
            // Both branches run the same template, with either parid or a fixed default value, so
            // extWhere always holds a parent condition at this point.
            if ((string.IsNullOrEmpty(parid) ? 1 : 0) == Holders.IntConstants.Get(167472))
            {
                extWhere = string.Format(Holders.StringResources.GetString(727865), parid);
            }
            else
            {
                extWhere = string.Format(Holders.StringResources.GetString(727865), Holders.StringResources.GetString(727910));
            }
            if ((string.IsNullOrEmpty(name) ? 1 : 0) == Holders.IntConstants.Get(167476))
            {
                // This is an assignment, not an append. When this branch runs, extWhere holds only
                // the name fragment.
                extWhere = string.Format(Holders.StringResources.GetString(727919), name);
            }
            // The bounds are page plus a constant and page plus pagesize, so page acts as a row
            // offset. For example, page 20 and pagesize 10 give an upper bound of 30.
            string sql = string.Format(Holders.StringResources.GetString(727984), extWhere, (page + Holders.IntConstants.Get(167480)), (page + pagesize));
            return Holders.DtHelper.GetWebSQLHelper(DBName).Query(sql).Tables[Holders.IntConstants.Get(167484)];
        }

        public override DataTable GetCustomerAdds(string parid, string DBName)
        {
            string extWhere = "";
            if ((string.IsNullOrEmpty(parid) ? 1 : 0) == Holders.IntConstants.Get(167488))
            {
                // Only this fixed value takes the fixed fragment. That fragment is formatted with
                // an array whose elements are all null. Any other value has parid formatted into
                // its own template.
                if (parid == Holders.StringResources.GetString(151408))
                {
                    extWhere = extWhere + string.Format(Holders.StringResources.GetString(35630), new object[Holders.IntConstants.Get(167492)]);
                }
                else
                {
                    extWhere = extWhere + string.Format(Holders.StringResources.GetString(729556), parid);
                }
            }
            string sql = string.Format(Holders.StringResources.GetString(2535317), extWhere);
            return Holders.DtHelper.GetWebSQLHelper(DBName).Query(sql).Tables[Holders.IntConstants.Get(167496)];
        }

        public override int GetCustomerCount(string name, string parid, string DBName)
        {
            string extWhere = "";
            // These steps repeat GetCustomer's filter building. A change there must be made here
            // too, or the count will stop matching the listed rows.
            if ((string.IsNullOrEmpty(parid) ? 1 : 0) == Holders.IntConstants.Get(167500))
            {
                extWhere = string.Format(Holders.StringResources.GetString(727865), parid);
            }
            else
            {
                extWhere = string.Format(Holders.StringResources.GetString(727865), Holders.StringResources.GetString(727910));
            }
            if ((string.IsNullOrEmpty(name) ? 1 : 0) == Holders.IntConstants.Get(167504))
            {
                extWhere = string.Format(Holders.StringResources.GetString(727919), name);
            }
            string sql = string.Format(Holders.StringResources.GetString(730783), extWhere);
            // Convert.ToInt32 turns a null scalar into 0, but a non-numeric value throws.
            return System.Convert.ToInt32(Holders.DtHelper.GetWebSQLHelper(DBName).GetSingle(sql));
        }

        public override DataTable GetCustomerBack(int pagesize, int page, string parid, string DBName)
        {
            // Unlike GetCustomer, parid is formatted in directly with no empty check, and the
            // bounds follow the same page-plus-constant scheme.
            string sql = string.Format(Holders.StringResources.GetString(731015), parid, (page + Holders.IntConstants.Get(167508)), (page + pagesize));
            return Holders.DtHelper.GetWebSQLHelper(DBName).Query(sql).Tables[Holders.IntConstants.Get(167512)];
        }

        public override int GetCustomerCountBack(string parid, string DBName)
        {
            string sql = string.Format(Holders.StringResources.GetString(2536507), parid);
            return System.Convert.ToInt32(Holders.DtHelper.GetWebSQLHelper(DBName).GetSingle(sql));
        }

        public override DataTable GetIndustryType(string DBName)
        {
            string sql = Holders.StringResources.GetString(733365);
            return Holders.DtHelper.GetWebSQLHelper(DBName).Query(sql).Tables[Holders.IntConstants.Get(167516)];
        }

        public override bool DelTrade(int Nub, string DBName)
        {
            string sql = string.Format(Holders.StringResources.GetString(733555), Nub);
            // The result is true or false depending on whether the affected-row count passes the
            // constant threshold.
            return ((Holders.DtHelper.GetWebSQLHelper(DBName).ExecuteSql(sql) > Holders.IntConstants.Get(167520)) ? Holders.IntConstants.Get(167528) : Holders.IntConstants.Get(167524)) != 0;
        }

        public override bool AddTrade(string tradeName, string DBName)
        {
            string sql = string.Format(Holders.StringResources.GetString(733668), tradeName);
            DataTable table = Holders.DtHelper.GetWebSQLHelper(DBName).Query(sql).Tables[Holders.IntConstants.Get(167532)];
            // A null table is given a constant for the test. Otherwise the test is whether the row
            // count is above a constant.
            if (((table == null) ? Holders.IntConstants.Get(167540) : ((table.Rows.Count > Holders.IntConstants.Get(167536)) ? 1 : 0)) != 0)
            {
                // The first row's flag column is compared with a fixed string. A mismatch returns
                // a constant without running any write.
                if (Convert.ToString(table.Rows[Holders.IntConstants.Get(167544)][Holders.StringResources.GetString(733834)]) == Holders.StringResources.GetString(22588))
                {
                    // The second statement is keyed by another column of that same row, not by
                    // tradeName.
                    string msgstr = Holders.SingleArgFormatter.Format(Holders.StringResources.GetString(733849), table.Rows[Holders.IntConstants.Get(167548)][Holders.StringResources.GetString(362730)]);
                    return ((Holders.DtHelper.GetWebSQLHelper(DBName).ExecuteSql(msgstr) > Holders.IntConstants.Get(167552)) ? Holders.IntConstants.Get(167560) : Holders.IntConstants.Get(167556)) != 0;
                }
                return Holders.IntConstants.Get(167564) != 0;
            }
            // This path is reached when no row passed the test, and the statement is formatted
            // with tradeName.
            string preMessage = string.Format(Holders.StringResources.GetString(733966), tradeName);
            if (Holders.DtHelper.GetWebSQLHelper(DBName).ExecuteSql(preMessage) > Holders.IntConstants.Get(167568))
            {
                return Holders.IntConstants.Get(167572) != 0;
            }
            return Holders.IntConstants.Get(167576) != 0;
        }

        public override DataTable GetData(string loginId, string cusname, string nub, int pageSize, int page, ref int count, string DBName)
        {
            string str = "";
            // str starts empty. Each of the three filters is appended only when its null-or-empty
            // test matches its constant.
            if ((string.IsNullOrEmpty(loginId) ? 1 : 0) == Holders.IntConstants.Get(167580))
            {
                str = str + string.Format(Holders.StringResources.GetString(734069), loginId);
            }
            if ((string.IsNullOrEmpty(cusname) ? 1 : 0) == Holders.IntConstants.Get(167584))
            {
                str = str + string.Format(Holders.StringResources.GetString(734112), cusname);
            }
            if ((string.IsNullOrEmpty(nub) ? 1 : 0) == Holders.IntConstants.Get(167588))
            {
                str = str + string.Format(Holders.StringResources.GetString(734165), nub);
            }
            string sql = string.Format(Holders.StringResources.GetString(734204), (page + Holders.IntConstants.Get(167592)), (page + pageSize), str);
            string sql2 = Holders.StringResources.GetString(735660) + str;
            // The count query runs first, using the same filter text.
            DataTable table = Holders.DtHelper.GetWebSQLHelper(DBName).Query(sql2).Tables[Holders.IntConstants.Get(167596)];
            // The first cell is read through its string form. A DBNull becomes an empty string,
            // and int.Parse then throws before the page query runs.
            count = int.Parse(Convert.ToString(table.Rows[Holders.IntConstants.Get(167600)][Holders.IntConstants.Get(167604)]));
            // The page query is concatenated from fixed parts, pageSize, page and the filter str,
            // which appears twice.
            string[] values = new string[Holders.IntConstants.Get(167608)];
            values[Holders.IntConstants.Get(167612)] = Holders.StringResources.GetString(735892);
            values[Holders.IntConstants.Get(167616)] = pageSize.ToString();
            values[Holders.IntConstants.Get(167620)] = Holders.StringResources.GetString(735935);
            values[Holders.IntConstants.Get(167624)] = page.ToString();
            values[Holders.IntConstants.Get(167628)] = Holders.StringResources.GetString(736457);
            values[Holders.IntConstants.Get(167632)] = str;
            values[Holders.IntConstants.Get(167636)] = Holders.StringResources.GetString(736673);
            values[Holders.IntConstants.Get(167640)] = str;
            values[Holders.IntConstants.Get(167644)] = Holders.StringResources.GetString(736728);
            sql = string.Concat(values);
            return Holders.DtHelper.GetWebSQLHelper(DBName).Query(sql).Tables[Holders.IntConstants.Get(167648)];
        }

        public override DataTable GetCusName(string DBName)
        {
            // This query is fixed and takes no caller input.
            string sql = Holders.StringResources.GetString(738261);
            DataTable table = Holders.DtHelper.GetWebSQLHelper(DBName).Query(sql).Tables[Holders.IntConstants.Get(167676)];
            return table;
        }
    }
}
