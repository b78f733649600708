/*
 * Builds report queries for stock by area, stock detail with an opening balance, and a time value.
 * Each query is assembled from resource SQL fragments and run through the web SQL helper for the
 * named database. GetStockAreaReport maps the inventory-type list to a filter and, depending on
 * the login's lock and limit settings, adds a unit-quantity field or an auxiliary-unit condition.
 * It formats one base query and runs it twice: with a summary suffix to fill the ref total, and
 * with a listing suffix for the returned rows. GetStockDetailReport likewise runs a parameterised
 * opening-balance query into its ref argument before the parameterised detail query. Either ref
 * output keeps its incoming value when the first query's row count does not exceed the threshold.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using Model.JsonClass;
using Holders;

namespace DBUtility.PhoneInterface

{
    public partial class IxreDex_12_0 : BasePhoneInterface
    {
        public override DataTable GetStockAreaReport(GetStockAreaReportRootObject m, ref string SumAuxUnitQty)
        {
            string strSql = string.Empty; string strWhere = string.Empty;
            string WhereInvType = string.Empty;
            string QueryType1 = StringResources.GetString(8257920);
            string QueryType3 = string.Empty;
            string UnitQtyField = string.Empty;
            string AuxUnitCondition = string.Empty;
            string InvTypeList = m.WTypeIDList;

            // Each recognised list value selects one fixed filter fragment; a value matching none
            // of them leaves WhereInvType empty, so no inventory-type filter is added.
            if (InvTypeList == StringResources.GetString(22588))
            {
                WhereInvType = StringResources.GetString(4739011);
            }
            else if (InvTypeList == StringResources.GetString(114708))
            {
                WhereInvType = StringResources.GetString(8257947);
            }
            else if (InvTypeList == StringResources.GetString(114722))
            {
                WhereInvType = StringResources.GetString(8257984);
            }
            else if (InvTypeList == StringResources.GetString(24680))
            {
                WhereInvType = StringResources.GetString(8258017);
            }
            else if (InvTypeList == StringResources.GetString(114747))
            {
                WhereInvType = StringResources.GetString(8258058);
            }
            else if (InvTypeList == StringResources.GetString(24444))
            {
                WhereInvType = StringResources.GetString(8258125);
            }

            bool isDefaultUnit = this.IsStockAreaNoContrlInfoLimit(m.DbName, m.LoginID);
            // When GetIsLock is true, the result is a fixed constant test and isDefaultUnit is
            // ignored; only when the lock is off does the no-limit setting decide whether the unit
            // field is used.
            bool useUnitField = this.GetIsLock(m.DbName, m.LoginID)
                ? IntConstants.Get(324156) != 0
                : (isDefaultUnit ? 1 : 0) == IntConstants.Get(324152);
            if (useUnitField)
            {
                // UnitQtyField is spliced between template parts below; clearing it later removes
                // that field from the built query.
                UnitQtyField = this.GetLimitTable(m.DbName, StringResources.GetString(4292183), StringResources.GetString(8258200), m.LoginID);
                if (m.ReportTypes == StringResources.GetString(22588))
                {
                    AuxUnitCondition = this.IsMoveBillOutKTypeID(m.DbName, m.LoginID);
                    bool hasAuxUnit = this.HasAuxUnit(m.DbName);
                    if ((hasAuxUnit ? 1 : 0) == IntConstants.Get(324160))
                    {
                        // When an auxiliary unit exists and its condition text passes the
                        // emptiness test, the unit field is dropped and that condition, with one
                        // substring replaced, becomes the start of strWhere, so later filters
                        // append after it.
                        if ((string.IsNullOrEmpty(AuxUnitCondition) ? 1 : 0) == IntConstants.Get(324164))
                        {
                            UnitQtyField = "";
                            strWhere = StringResources.GetString(8258221) + AuxUnitCondition.Replace(StringResources.GetString(18350), StringResources.GetString(64599)) + StringResources.GetString(222094);
                        }
                    }
                }
            }

            // Only when m.Type passes the emptiness test are both query-type slots replaced;
            // m.Type is inserted as given between two fragments, otherwise QueryType3 stays empty.
            if ((string.IsNullOrEmpty(m.Type) ? 1 : 0) == IntConstants.Get(324168))
            {
                QueryType1 = StringResources.GetString(8258264);
                QueryType3 = StringResources.GetString(8258307) + m.Type + StringResources.GetString(28787);
            }

            // The brand filter follows any auxiliary-unit condition, and the inventory-type filter
            // is joined last when the arguments are built.
            strWhere = strWhere + this.GetMoreLikes(StringResources.GetString(8258346), m.BrandIDList);

            string[] sqlParts = new string[IntConstants.Get(324172)];
            sqlParts[IntConstants.Get(324176)] = StringResources.GetString(8258369);
            // pricelen is an instance member rather than a local, so this part of the template
            // depends on the object's state.
            sqlParts[IntConstants.Get(324180)] = pricelen;
            sqlParts[IntConstants.Get(324184)] = StringResources.GetString(8260729);
            sqlParts[IntConstants.Get(324188)] = UnitQtyField;
            sqlParts[IntConstants.Get(324192)] = StringResources.GetString(8261421);
            // The concatenated template holds placeholders that sqlArgs fills in order: query
            // type, type condition, area ID, then the combined where text.
            string sqlTemplate = string.Concat(sqlParts);

            object[] sqlArgs = new object[IntConstants.Get(324196)];
            sqlArgs[IntConstants.Get(324200)] = QueryType1;
            sqlArgs[IntConstants.Get(324204)] = QueryType3;
            sqlArgs[IntConstants.Get(324208)] = m.AreaID;
            sqlArgs[IntConstants.Get(324212)] = strWhere + WhereInvType;
            // Any braces inside UnitQtyField or pricelen become part of the format string, so
            // unmatched ones make string.Format throw a FormatException.
            strSql = string.Format(sqlTemplate, sqlArgs);

            // Both queries share the same formatted base, so the total and the listed rows always
            // use identical filters.
            string strBillSql = strSql + StringResources.GetString(4491549);
            // The summary suffix is formatted with an array of nulls, which string.Format renders
            // as empty text.
            string strSumSql = strSql + string.Format(StringResources.GetString(8262819), new object[IntConstants.Get(324216)]);

            DataTable dtSum = DtHelper.GetWebSQLHelper(m.DbName).Query(strSumSql).Tables[IntConstants.Get(324220)];
            if (dtSum.Rows.Count > IntConstants.Get(324224))
            {
                // Only the named column of the first row is read, and Convert.ToString turns a
                // DBNull cell into an empty string.
                SumAuxUnitQty = Convert.ToString(dtSum.Rows[IntConstants.Get(324228)][StringResources.GetString(4492234)]);
            }
            return DtHelper.GetWebSQLHelper(m.DbName).Query(strBillSql).Tables[IntConstants.Get(324232)];
        }

        /// <summary>
        /// Runs two queries on one database: an opening-balance query whose first cell goes into
        /// BeforeData, then the detail listing that is returned.
        /// </summary>
        public override DataTable GetStockDetailReport(GetStockDetailReportRootObject m, ref string BeforeData)
        {
            string strSql = string.Empty;
            string strWhereSpecialInvType = string.Empty;
            string strWhere = string.Empty;
            DataTable dt = new DataTable();
            SqlParameter[] paras;
            string InvTypeList = m.InvTypeList;

            // Unlike GetStockAreaReport, a list value matching none of the cases falls to an
            // explicit default fragment, so this filter is never left unset.
            if (InvTypeList == StringResources.GetString(22588))
            {
                strWhereSpecialInvType = StringResources.GetString(4492409);
            }
            else if (InvTypeList == StringResources.GetString(114708))
            {
                strWhereSpecialInvType = StringResources.GetString(4492450);
            }
            else if (InvTypeList == StringResources.GetString(114747))
            {
                strWhereSpecialInvType = StringResources.GetString(4492481);
            }
            else if (InvTypeList == StringResources.GetString(24444))
            {
                strWhereSpecialInvType = StringResources.GetString(4492532);
            }
            else
            {
                strWhereSpecialInvType = StringResources.GetString(8264313);
            }

            // The limit text fills only the detail query's placeholder; the opening-balance query
            // does not use it.
            strWhere = strWhere + this.GetLimitTable(m.DbName, StringResources.GetString(4292325), StringResources.GetString(4492384), m.LoginID);
            // The opening query's format arguments are all null, so any placeholders in it become
            // empty and its filtering comes only from the three bound parameters.
            strSql = string.Format(StringResources.GetString(8264360), new object[IntConstants.Get(324236)]);

            SqlParameter[] beforeParas = new SqlParameter[IntConstants.Get(324240)];
            // Start date, product and department are bound here as exact values, without the
            // suffix that the detail query appends.
            beforeParas[IntConstants.Get(324244)] = new SqlParameter(StringResources.GetString(8269770), m.StartDate);
            beforeParas[IntConstants.Get(324248)] = new SqlParameter(StringResources.GetString(6161806), m.PType);
            beforeParas[IntConstants.Get(324252)] = new SqlParameter(StringResources.GetString(4728975), m.DepartmentID);
            paras = beforeParas;
            dt = DtHelper.GetWebSQLHelper(m.DbName).Query(strSql, paras).Tables[IntConstants.Get(324256)];

            if (dt.Rows.Count > IntConstants.Get(324260))
            {
                // The cell is read by position from the first row, and a DBNull value becomes an
                // empty string.
                BeforeData = Convert.ToString(dt.Rows[IntConstants.Get(324264)][IntConstants.Get(324268)]);
            }

            // The inventory-type fragment is appended to the format string itself, so it is parsed
            // for placeholders too, while strWhere is the single argument.
            strSql = string.Format(StringResources.GetString(8269793) + strWhereSpecialInvType, strWhere);

            SqlParameter[] detailParas = new SqlParameter[IntConstants.Get(324272)];
            detailParas[IntConstants.Get(324276)] = new SqlParameter(StringResources.GetString(4492261), m.StartDate);
            detailParas[IntConstants.Get(324280)] = new SqlParameter(StringResources.GetString(4492282), m.EndDate);
            // Product, class and department values each get the same suffix before binding, while
            // the dates bind unchanged; the product value is bound under two parameter names.
            detailParas[IntConstants.Get(324284)] = new SqlParameter(StringResources.GetString(1406776), m.PType + StringResources.GetString(139251));
            detailParas[IntConstants.Get(324288)] = new SqlParameter(StringResources.GetString(4728958), m.CType + StringResources.GetString(139251));
            detailParas[IntConstants.Get(324292)] = new SqlParameter(StringResources.GetString(6161806), m.PType + StringResources.GetString(139251));
            detailParas[IntConstants.Get(324296)] = new SqlParameter(StringResources.GetString(4728975), m.DepartmentID + StringResources.GetString(139251));
            paras = detailParas;
            return DtHelper.GetWebSQLHelper(m.DbName).Query(strSql, paras).Tables[IntConstants.Get(324300)];
        }
        public override string GetTimes(string DbName)
        {
            string result = DtHelper.GetWebSQLHelper(DbName).GetSingleString(StringResources.GetString(4588807), IntConstants.Get(324304));
            // When the result's length equals the constant, a fixed resource string is returned in
            // place of the database value.
            if (result.Length == IntConstants.Get(324308))
            {
                return StringResources.GetString(28622);
            }
            else
                return result;
        }
    }
}
