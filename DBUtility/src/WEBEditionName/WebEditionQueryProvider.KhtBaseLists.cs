/*
 * Runs paged lookups of users, login records, ordering units, business units and employees against
 * the database named by DBName. The SQL text is taken from StringResources by number. Most methods
 * build a WHERE fragment from model fields, run a count query to fill the ref total, and then
 * format a page query with that fragment, the page size and a row offset. GetBtypeList and
 * GetEmployeeList also bind two SqlParameters to both queries. GetOrderingUnit goes through a
 * DbContext, which it closes in a finally block.
 */
using Model;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Web;
using static Model.Belrator_Select_Model;
using static Model.WltKhtModel;
using Holders;
namespace DBUtility.WEBEditionName
{
    internal partial class WebEditionQueryProvider : BaseWEBEditionName
    {
        /// <summary>
        /// 功能描述    :  查询全部用户
        /// </summary>
        /// <returns>DataTable</returns>
        public override DataTable GetKHTUserPtype(GetKHTUserPtypeModel model, ref int Total, string DBName)
        {
            // The first scalar query yields a user id. A value of 0 or less skips every other
            // query, so Total becomes 0 and the empty DataTable created below is returned.
            string sqlqry = string.Format(StringResources.GetString(1182370));
            int Userid = Convert.ToInt32(SqlHelper.ExecuteScalar(PubConstant.GetConnectionString(DBName), sqlqry));
            DataTable dt = new DataTable();
            if (Userid > 0)
            {
                string qrytpyewhere = "";
                // When UserIds is set, it is pasted into the SQL with single quotes doubled.
                // Otherwise the numeric Userid from the first query is used.
                if (string.IsNullOrEmpty(model.UserIds) == false)
                    qrytpyewhere = $"{qrytpyewhere}{StringResources.GetString(1182500)}{model.UserIds.Replace("'", "''")}{StringResources.GetString(28787)}";
                else
                    qrytpyewhere = $"{qrytpyewhere}{StringResources.GetString(1182529)}{Userid}{StringResources.GetString(28787)}";

                string sqlcount = $"{StringResources.GetString(1182596)}{qrytpyewhere}";
                Total = Convert.ToInt32(SqlHelper.ExecuteScalar(PubConstant.GetConnectionString(DBName), sqlcount));

                // The placeholders are filled in this order: filter, page size, row offset, then
                // OrderBy. The offset is (Page - 1) * PageSize, so Page 3 with PageSize 20 skips
                // 40 rows. OrderBy is inserted exactly as given.
                string sql = string.Format(StringResources.GetString(2209357), new object[] { qrytpyewhere
                    , model.PageSize
                    , (model.Page - 1) * model.PageSize
                    , model.OrderBy });
                dt = SqlHelper.ExecuteDataTable(PubConstant.GetConnectionString(DBName), sql);
            }
            else
                Total = 0;
            return dt;
        }

        public override DataTable GetLoginData(string searchUserName, int page, int pageSize, ref int total, string DBName)
        {
            string usernamewhere = "";
            // An empty search name adds no filter, so total counts every row. Otherwise the name
            // is pasted in with its quotes doubled.
            if (string.IsNullOrEmpty(searchUserName) == false)
            {
                usernamewhere = $"{usernamewhere}{StringResources.GetString(1196293)}{searchUserName.Replace("'", "''")}{StringResources.GetString(396578)}";
            }

            string sqlqry = $"{StringResources.GetString(1196340)}{usernamewhere}";
            total = Convert.ToInt32(SqlHelper.ExecuteScalar(PubConstant.GetConnectionString(DBName), sqlqry));
            // Uses the same offset rule as above, so page 1 always starts at offset 0.
            string sql = string.Format(StringResources.GetString(1197038), usernamewhere, pageSize, (page - 1) * pageSize);
            DataTable dt = SqlHelper.ExecuteDataTable(PubConstant.GetConnectionString(DBName), sql);
            return dt;
        }


        /// <summary>
        /// 采购经办人查詢
        /// </summary>
        /// <param name="DBName">数据库</param>
        public override DataTable GetOrderingUnit(string DBName,string PTypeID)
        {
            DataTable dt = new DataTable();
            string pytypeorderOnlyPBusinessUnitIDWhere = string.Format(StringResources.GetString(2219954));

            var _db = DbContext.CreateDB(DBName);
            try
            {
                // PTypeID goes to the DbContext call as its second argument, next to the fixed
                // query text.
                dt = _db.ExecuteDataTable(pytypeorderOnlyPBusinessUnitIDWhere, PTypeID, null, null, CommandType.Text);
            }
            finally
            {
                // Closing in finally releases the context even when the query throws.
                if (_db != null)
                    _db.Close();
            }

            return dt;

        }

        /// <summary>
        /// 功能描述    : 获取往来单位
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override DataTable GetBtypeList(BtypeListModel data, ref int Total, string DBName)
        {
            // This branch returns one unpaged query, and Total keeps whatever value the caller
            // passed in.
            if (data.SCMType == StringResources.GetString(1201010))
            {
                string sqlall = string.Format(StringResources.GetString(2221434));
                DataTable dt = SqlHelper.ExecuteDataTable(PubConstant.GetConnectionString(DBName), sqlall);
                return dt;
            }
            else
            {
                // Both parameters are built before the filter is chosen and go to the count query
                // and the page query alike. The id is wrapped between two copies of one resource
                // string, and an empty MayOperationAfter falls back to a resource default.
                SqlParameter[] parameters = {
                            new SqlParameter(StringResources.GetString(1202039), StringResources.GetString(139251) + data.id + StringResources.GetString(139251)),
                            new SqlParameter(StringResources.GetString(151395), string.IsNullOrEmpty(data.MayOperationAfter) ? StringResources.GetString(151408) : data.MayOperationAfter)
                        };

                string pytypeorderOnlyPBusinessUnitIDWhere = "";
                // Only one fragment is used: id takes precedence over MayOperationAfter, and the
                // third fragment applies when both are empty.
                if (string.IsNullOrEmpty(data.id) == false)
                {
                    pytypeorderOnlyPBusinessUnitIDWhere = $@"{pytypeorderOnlyPBusinessUnitIDWhere}{StringResources.GetString(1201779)}";
                }
                else if (string.IsNullOrEmpty(data.MayOperationAfter) == false)
                {
                    pytypeorderOnlyPBusinessUnitIDWhere = $@"{pytypeorderOnlyPBusinessUnitIDWhere}{StringResources.GetString(1201955)}";
                }
                else
                {
                    pytypeorderOnlyPBusinessUnitIDWhere = $@"{pytypeorderOnlyPBusinessUnitIDWhere}{StringResources.GetString(1201996)}";
                }
                // A PType matching either constant appends one more fragment. Any other value adds
                // nothing.
                if (data.PType == IntConstants.Get(117556))
                {
                    pytypeorderOnlyPBusinessUnitIDWhere = $@"{pytypeorderOnlyPBusinessUnitIDWhere}{StringResources.GetString(2221352)}";
                }
                else if (data.PType == IntConstants.Get(117560))
                {
                    pytypeorderOnlyPBusinessUnitIDWhere = $@"{pytypeorderOnlyPBusinessUnitIDWhere}{StringResources.GetString(2221393)}";
                }
                string sql2 = $"{StringResources.GetString(1202064)}{pytypeorderOnlyPBusinessUnitIDWhere}";

                DataTable dt2 = SqlHelper.ExecuteDataTable(PubConstant.GetConnectionString(DBName)
                    , sql2
                    , parameters);

                // Total comes from the first cell of the count result, so a result with no rows
                // throws here instead of giving 0.
                Total = Convert.ToInt32(dt2.Rows[0][0]);
                // The page query reuses the same fragment and parameters with the offset (Page -
                // 1) * PageSize, for example 0 for page 1.
                string sql = string.Format(StringResources.GetString(2222094), pytypeorderOnlyPBusinessUnitIDWhere, data.PageSize, (data.Page - 1) * data.PageSize);

                DataTable dt = SqlHelper.ExecuteDataTable(PubConstant.GetConnectionString(DBName)
                    , sql
                    , parameters);

                return dt;
            }

        }

        /// <summary>
        /// 职员查詢
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override DataTable GetEmployeeList(EmployeeListModel data, ref int Total, string DBName)
        {
            DataTable dt = new DataTable();
            string sqlcommand = "";
            // As in GetBtypeList, this SCMType value returns an unpaged table and leaves Total
            // unchanged.
            if (data.SCMType == StringResources.GetString(1201010))
            {
                sqlcommand = string.Format(StringResources.GetString(1204188));
                dt = SqlHelper.ExecuteDataTable(PubConstant.GetConnectionString(DBName), sqlcommand);
            }
            else
            {
                // When data.Model is empty, the second parameter takes the same resource default
                // as in GetBtypeList.
                SqlParameter[] parameters = {
                        new SqlParameter(StringResources.GetString(1202039), StringResources.GetString(139251) + data.id + StringResources.GetString(139251)),
                        new SqlParameter(StringResources.GetString(151395), string.IsNullOrEmpty(data.Model) ? StringResources.GetString(151408) : data.Model)
                    };
                string pytypeorderOnlyPBusinessUnitIDWhere = "";
                // A non-empty id selects the first fragment, and any other input selects the
                // second.
                if (string.IsNullOrEmpty(data.id) == false)
                {
                    pytypeorderOnlyPBusinessUnitIDWhere = $"{pytypeorderOnlyPBusinessUnitIDWhere}{StringResources.GetString(1204812)}";
                }
                else
                {
                    pytypeorderOnlyPBusinessUnitIDWhere = $"{pytypeorderOnlyPBusinessUnitIDWhere}{StringResources.GetString(1204988)}";
                }
                sqlcommand = $"{StringResources.GetString(1205029)}{pytypeorderOnlyPBusinessUnitIDWhere}";
                DataTable tcount = SqlHelper.ExecuteDataTable(PubConstant.GetConnectionString(DBName), sqlcommand, parameters);
                // Total is read from the first cell of the count result, which must contain at
                // least one row.
                Total = Convert.ToInt32(tcount.Rows[0][0]);
                // Page 2 with PageSize 10 gives an offset of 10, and both queries receive the same
                // parameters.
                sqlcommand = string.Format(StringResources.GetString(1205399), pytypeorderOnlyPBusinessUnitIDWhere, data.PageSize, (data.Page - 1) * data.PageSize);
                dt = SqlHelper.ExecuteDataTable(PubConstant.GetConnectionString(DBName), sqlcommand, parameters);
            }
            return dt;
        }
    }
}
