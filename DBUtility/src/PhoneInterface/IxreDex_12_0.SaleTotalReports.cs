/*
 * Builds a sales total query and an employee sales query as SQL text from stored fragments and
 * runs each on the database named in the request. GetSaleTotalReport puts one date and bill-number
 * filter into three sections of a long statement and returns one table of the result.
 * GetEmployeeSaleReport chooses a type fragment from m.Type, gathers permission fragments from
 * GetLimitTable and builds a where clause from the request fields. It then adds a paging clause or
 * a second statement depending on PageIndex, and appends the type fragment at the end. Neither
 * method keeps state between calls.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using Model.JsonClass;
using Holders;

namespace DBUtility.PhoneInterface
{
    public partial class IxreDex_12_0 : BasePhoneInterface
    {
        /// <summary>
        /// 获取销售汇总报表
        /// </summary>
        public override System.Data.DataTable GetSaleTotalReport(Model.JsonClass.GetStockARTotalReport m)
        {
            #region 销售数据
            var dbResult = new DataTable();
            StringBuilder sb = new StringBuilder();
            string filterSql = string.Empty;
            // The filter places BeginDate and EndDate between stored fragments, then appends a
            // GetMoreLikes fragment for m.BillNo.
            string[] filterParts = new string[IntConstants.Get(323284)];
            filterParts[IntConstants.Get(323288)] = StringResources.GetString(6027343);
            filterParts[IntConstants.Get(323292)] = m.BeginDate;
            filterParts[IntConstants.Get(323296)] = StringResources.GetString(6027376);
            filterParts[IntConstants.Get(323300)] = m.EndDate;
            filterParts[IntConstants.Get(323304)] = StringResources.GetString(18361);
            filterSql = string.Concat(filterParts);
            filterSql = filterSql + this.GetMoreLikes(StringResources.GetString(4550172), m.BillNo);
            // The statement is assembled in this fixed order. filterSql is inserted three times,
            // so the three sections that take it share the same dates and bill-number match.
            sb.Append(StringResources.GetString(8208382));
            sb.Append(StringResources.GetString(6027579));
            sb.Append(StringResources.GetString(6027702));
            sb.Append(StringResources.GetString(6027852));
            sb.Append(StringResources.GetString(8208546));
            sb.Append(StringResources.GetString(8208698));
            sb.Append(StringResources.GetString(8208866));
            sb.Append(StringResources.GetString(8209118));
            sb.Append(StringResources.GetString(8209374));
            sb.Append(StringResources.GetString(8209550));
            sb.Append(StringResources.GetString(33036) + filterSql + StringResources.GetString(8209720));
            sb.Append(StringResources.GetString(6029088));
            sb.Append(StringResources.GetString(6029115));
            sb.Append(StringResources.GetString(8209767));
            sb.Append(StringResources.GetString(8210385) + filterSql);
            sb.Append(StringResources.GetString(6029588));
            sb.Append(StringResources.GetString(8210468));
            sb.Append(StringResources.GetString(8210543));
            sb.Append(StringResources.GetString(8211051) + filterSql);
            sb.Append(StringResources.GetString(6029988));
            #endregion
            // Convert.ToString on the StringBuilder yields the whole statement, and one table of
            // the returned set is picked by a stored index.
            return DtHelper.GetWebSQLHelper(m.DbName).Query(Convert.ToString(sb)).Tables[IntConstants.Get(323308)];
        }

        /// <summary>
        /// 用于查询员工销售明细
        /// </summary>
        public override System.Data.DataTable GetEmployeeSaleReport(Model.JsonClass.GetEmployeeSaleReportRootObject m)
        {
            var sqlEnd = string.Empty;
            string strWhere = string.Empty;
            string sType = string.Empty;
            var strStockSql = string.Empty;
            string sqlJoinCondition2 = "";
            string sqlJoinCondition = string.Empty;
            var strLSaleAssociatedkuSql2 = string.Empty;
            var strLSaleAssociatedkuSql = string.Empty;
            var strLSaleAssociatedkuSql3 = string.Empty;
            // totalrow starts from a stored constant and changes only when the paging branch below
            // runs.
            var totalrow = IntConstants.Get(323500);
            var dbResult = new DataTable();

            // m.Type is matched against four stored codes. If none matches, or if the
            // null-or-empty test takes the other branch, the default fragment is used.
            if ((string.IsNullOrEmpty(m.Type) ? 1 : 0) == IntConstants.Get(323504))
            {
                var param_Code = m.Type;
                if (param_Code == StringResources.GetString(31161))
                    sType = StringResources.GetString(4739011);
                else if (param_Code == StringResources.GetString(359825))
                    sType = StringResources.GetString(4739040);
                else if (param_Code == StringResources.GetString(4738987))
                    sType = StringResources.GetString(4739073);
                else if (param_Code == StringResources.GetString(4738998))
                    sType = StringResources.GetString(4739106);
                else
                    sType = StringResources.GetString(8218450);
            }
            else
            {
                sType = StringResources.GetString(8218450);
            }

            // Unless m.Type equals one stored value, a second fragment is appended, and the choice
            // of fragment depends on whether Type equals another stored value.
            if (!(m.Type == StringResources.GetString(4560865)))
            {
                if ((string.IsNullOrEmpty(m.Type) ? 1 : 0) == IntConstants.Get(323508))
                {
                    if (string.Equals(m.Type, StringResources.GetString(22585)))
                        sType = sType + StringResources.GetString(4739180);
                    else
                        sType = sType + StringResources.GetString(4739193);
                }
            }

            // Five permission fragments are fetched for the login. Four of them form strStockSql
            // in the order shown, and sqlJoinCondition is placed directly into the main statement.
            strLSaleAssociatedkuSql = this.GetLimitTable(m.DbName, StringResources.GetString(4292325), StringResources.GetString(8218489), m.LoginID);
            strLSaleAssociatedkuSql2 = this.GetLimitTable(m.DbName, StringResources.GetString(4292255), StringResources.GetString(5804926), m.LoginID);
            strLSaleAssociatedkuSql3 = this.GetLimitTable(m.DbName, StringResources.GetString(4292183), StringResources.GetString(8218514), m.LoginID);
            sqlJoinCondition = this.GetLimitTable(m.DbName, StringResources.GetString(4292149), StringResources.GetString(8218539), m.LoginID);
            sqlJoinCondition2 = this.GetLimitTable(m.DbName, StringResources.GetString(4292291), StringResources.GetString(8211196), m.LoginID);

            strStockSql = strLSaleAssociatedkuSql + strLSaleAssociatedkuSql2 + strLSaleAssociatedkuSql3 + sqlJoinCondition2;

            // The where clause takes m.Type, m.EndDate, m.UserName, m.BeginDate, a GetMoreLikes
            // match on UserName and EndDate again, in this order, between stored fragments.
            strWhere = StringResources.GetString(8218558);
            string[] whereParts = new string[IntConstants.Get(323512)];
            whereParts[IntConstants.Get(323516)] = strWhere;
            whereParts[IntConstants.Get(323520)] = StringResources.GetString(6016884);
            whereParts[IntConstants.Get(323524)] = m.Type;
            whereParts[IntConstants.Get(323528)] = StringResources.GetString(6008422);
            whereParts[IntConstants.Get(323532)] = m.EndDate;
            whereParts[IntConstants.Get(323536)] = StringResources.GetString(18361);
            strWhere = string.Concat(whereParts);
            strWhere = strWhere + StringResources.GetString(8218651) + m.UserName + StringResources.GetString(160663);
            strWhere = strWhere + StringResources.GetString(4550347) + m.BeginDate + StringResources.GetString(160663);
            strWhere = strWhere + this.GetMoreLikes(StringResources.GetString(8218700), m.UserName);
            strWhere = strWhere + StringResources.GetString(8218725) + m.EndDate + StringResources.GetString(160663);

            // If PageIndex differs from the stored value, the decision depends only on whether a
            // constant is nonzero. Otherwise it depends on the null-or-empty test compared with a
            // constant.
            var useRows = !(m.PageIndex == StringResources.GetString(151408))
                ? IntConstants.Get(323544) != 0
                : (string.IsNullOrEmpty(m.PageIndex) ? 1 : 0) == IntConstants.Get(323540);
            if (useRows)
            {
                // totalrow uses the text length of PageIndex, not its numeric value. For "12" it
                // is 2 plus the constant. PageIndex must not be null here, because Length is read.
                totalrow = m.PageIndex.Length + IntConstants.Get(323548);
                strWhere = strWhere + StringResources.GetString(8218772) + m.PageIndex + StringResources.GetString(160663);
            }
            else
            {
                // Resetting PageIndex changes the caller's object and makes the check further down
                // append the second statement.
                m.PageIndex = StringResources.GetString(151408);
            }

            // A matching Flag puts an extra stored fragment in front of the type fragment.
            if (m.Flag == IntConstants.Get(323552))
            {
                sType = StringResources.GetString(8218821) + sType;
            }

            string[] sqlParts = new string[IntConstants.Get(323556)];
            sqlParts[IntConstants.Get(323560)] = StringResources.GetString(8218922);
            sqlParts[IntConstants.Get(323564)] = sqlJoinCondition;
            sqlParts[IntConstants.Get(323568)] = StringResources.GetString(8223872);
            sqlParts[IntConstants.Get(323572)] = m.PageIndex;
            sqlParts[IntConstants.Get(323576)] = StringResources.GetString(8224016);
            sqlParts[IntConstants.Get(323580)] = m.PageIndex;
            sqlParts[IntConstants.Get(323584)] = StringResources.GetString(8224053);
            // strStockSql fills {0}, strWhere fills {1} and totalrow fills {2}. PageIndex is
            // inserted twice as plain text, not through a placeholder.
            sqlEnd = string.Format(string.Concat(sqlParts), strStockSql, strWhere, totalrow);

            if (m.PageIndex == StringResources.GetString(151408))
            {
                // The second statement reuses the same permission fragments and where clause as
                // the first.
                sqlEnd = sqlEnd + string.Format(StringResources.GetString(8224098), strStockSql, strWhere);
            }

            // The object array has a stored length, and all its elements are null, so
            // string.Format writes an empty string for any placeholder still left in the text.
            sqlEnd = string.Format(StringResources.GetString(8228302) + sqlEnd + StringResources.GetString(1927940) + sType, new object[IntConstants.Get(323588)]);

            // Only one table of the result set is returned, chosen by a stored index.
            dbResult = DtHelper.GetWebSQLHelper(m.DbName).Query(sqlEnd).Tables[IntConstants.Get(323592)];
            return dbResult;
        }

    }
}
