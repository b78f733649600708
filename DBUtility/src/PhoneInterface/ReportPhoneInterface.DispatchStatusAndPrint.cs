/*
 * Builds and runs SQL from resource strings for three phone-side calls, each against the database
 * named in its model. GetDispatchBillStatusList appends filter fragments according to which model
 * fields are empty. It picks a column list and source by dispatch mode, adds a per-login limit
 * fragment, then runs the query with a parameter object built from the same fields.
 * SubmitGraspBillPrintSuccess executes one formatted statement. GetSignDetailBySignID runs three
 * queries that share a signature filter and packs their results into a HashObject result.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using RALMEVEL.HashObject;
using Model.JsonClass;
using System.Data.SQLite;
using Model;
using Holders;

namespace DBUtility.PhoneInterface
{
    internal partial class ReportPhoneInterface : BasePhoneInterface
    {
        public override DataTable GetDispatchBillStatusList(GetDispatchBillStatusListModel model)
        {
            string sql = string.Empty;
            // orderBy and sort change together. When Method contains the resource substring both
            // are replaced; otherwise a leading fragment is appended to sql first, so the filter
            // text differs between the two paths.
            string orderBy = StringResources.GetString(6337013);
            string sort = StringResources.GetString(5056149);

            if (model.Method.Contains(StringResources.GetString(24413)))
            {
                orderBy = StringResources.GetString(6337026);
                sort = StringResources.GetString(5056244);
            }
            else
            {
                sql = sql + StringResources.GetString(6361443);
            }

            sql = sql + SingleArgFormatter.Format(StringResources.GetString(5056255), model.Method);

            // IsOutStorehouse is overwritten on the caller's model with one of two resource
            // strings. That value is later spliced into the query text, so the caller's object
            // changes.
            if (model.IsOutStorehouse == StringResources.GetString(22585))
            {
                model.IsOutStorehouse = StringResources.GetString(5056308);
            }
            else
            {
                model.IsOutStorehouse = StringResources.GetString(114722);
            }

            // ExpressCode is passed twice. SearchColumnStr is wrapped on both sides by the same
            // resource string before becoming a parameter value.
            object parameters = DispatchStatusParameters.CreateParameters(
                model.BeginDate,
                model.ExpressCode,
                model.UserId,
                model.IsSearch,
                model.Action,
                model.ExpressCode,
                model.IsFCStatus,
                StringResources.GetString(139251) + model.SearchColumnStr + StringResources.GetString(139251));

            // With BeginDate empty, appendFilter is fixed by an IntConstants value. Otherwise it
            // compares ExpressCode's emptiness flag (1 if null or empty, 0 if not) with another
            // constant. For example, BeginDate "a" with ExpressCode "" gives 1, and the fragment
            // is appended only if that constant is 1.
            bool appendFilter = string.IsNullOrEmpty(model.BeginDate)
                ? IntConstants.Get(289592) != 0
                : (string.IsNullOrEmpty(model.ExpressCode) ? 1 : 0) == IntConstants.Get(289588);
            if (appendFilter)
            {
                sql = sql + StringResources.GetString(6361488);
            }
            // Each test below compares a field's emptiness flag (1 or 0) with its own IntConstants
            // value. Whether a fragment is added for empty or non-empty input therefore depends on
            // that value.
            if ((string.IsNullOrEmpty(model.UserId) ? 1 : 0) == IntConstants.Get(289596))
            {
                sql = sql + StringResources.GetString(6361692);
            }
            if ((string.IsNullOrEmpty(model.IsSearch) ? 1 : 0) == IntConstants.Get(289600))
            {
                sql = sql + StringResources.GetString(5056598);
            }
            if ((string.IsNullOrEmpty(model.Action) ? 1 : 0) == IntConstants.Get(289604))
            {
                sql = sql + StringResources.GetString(5056653);
            }
            if ((string.IsNullOrEmpty(model.ExpressCode) ? 1 : 0) == IntConstants.Get(289608))
            {
                sql = sql + StringResources.GetString(6361747);
            }
            if ((string.IsNullOrEmpty(model.IsFCStatus) ? 1 : 0) == IntConstants.Get(289612))
            {
                sql = sql + StringResources.GetString(5056763);
            }
            if ((string.IsNullOrEmpty(model.SearchColumnStr) ? 1 : 0) == IntConstants.Get(289616))
            {
                sql = sql + StringResources.GetString(5056822);
            }

            string fields = string.Empty;
            string source = "";
            // The three-element list holds dispatch modes. A match selects the shorter field list
            // and one source; any other mode gets three extra field fragments in front of the same
            // two and a different source.
            string[] specialUnits = new string[IntConstants.Get(289620)];
            specialUnits[IntConstants.Get(289624)] = StringResources.GetString(581256);
            specialUnits[IntConstants.Get(289628)] = StringResources.GetString(581378);
            specialUnits[IntConstants.Get(289632)] = StringResources.GetString(581560);
            if (specialUnits.Contains(this.GetDispatchBillMode(model.DbName)))
            {
                fields = StringResources.GetString(6361806);
                fields = fields + StringResources.GetString(5057125);
                source = StringResources.GetString(5057325);
            }
            else
            {
                fields = StringResources.GetString(6362034);
                fields = fields + StringResources.GetString(6362270);
                fields = fields + StringResources.GetString(5058299);
                fields = fields + StringResources.GetString(6361806);
                fields = fields + StringResources.GetString(5057125);
                source = StringResources.GetString(5059609);
            }

            string unitFilter = string.Empty;
            // GetLimitTable returns a fragment for this login, which lands between the sort text
            // and the field list.
            unitFilter = this.GetLimitTable(model.DbName, StringResources.GetString(4292149), StringResources.GetString(4292158), model.LoginID);

            string[] parts = new string[IntConstants.Get(289636)];
            parts[IntConstants.Get(289640)] = StringResources.GetString(6362446);
            parts[IntConstants.Get(289644)] = sort;
            parts[IntConstants.Get(289648)] = StringResources.GetString(6363694);
            parts[IntConstants.Get(289652)] = unitFilter;
            parts[IntConstants.Get(289656)] = StringResources.GetString(6364094);
            parts[IntConstants.Get(289660)] = fields;
            parts[IntConstants.Get(289664)] = StringResources.GetString(6365034);
            parts[IntConstants.Get(289668)] = model.IsOutStorehouse;
            parts[IntConstants.Get(289672)] = StringResources.GetString(4828098);
            // After concatenation, {0}, {1} and {2} take source, orderBy and sql. Any braces
            // inside fields, unitFilter or IsOutStorehouse are also read as format items.
            string query = string.Format(string.Concat(parts), source, orderBy, sql);

            DataTable dt = new DataTable();
            DbContext context = DbConnectionProvider.Default.Create(model.DbName);
            int? timeout = default(int?);
            try
            {
                timeout = null;
                // The command type comes from IntConstants. The context is disposed in finally
                // even when the query throws.
                dt = DataTableQueryRunner.Query(context, query, parameters, null, timeout, (CommandType)IntConstants.Get(289676));
            }
            finally
            {
                if (context != null)
                {
                    context.Dispose();
                }
            }

            return dt;
        }

        /// <summary>
        /// PrintInfoCode and its bill type name are formatted directly into the statement. The
        /// affected-row count in result is not used; the return value is fixed by IntConstants.
        /// </summary>
        public override bool SubmitGraspBillPrintSuccess(SubmitGraspBillPrintSuccess model)
        {
            string Desc = Billtype.GetBillTypeName(model.DbName, model.PrintInfoCode);
            string sql = string.Format(StringResources.GetString(6368171), model.PrintInfoCode, Desc);
            int result = DtHelper.GetWebSQLHelper(model.DbName).ExecuteSql(sql);
            return IntConstants.Get(289724) != 0;
        }

        public override HashObject GetSignDetailBySignID(GetSignDetailBySignID model)
        {
            HashObject resultHash = new HashObject();
            string sbis_dzjl = "";
            // Each signature id is added between its own prefix and a shared suffix, depending on
            // its emptiness flag. With neither added, sbis_dzjl is empty and the three queries are
            // formatted with nothing in that slot.
            if ((string.IsNullOrEmpty(model.Sign01) ? 1 : 0) == IntConstants.Get(289728))
            {
                sbis_dzjl = sbis_dzjl + StringResources.GetString(5071103) + model.Sign01 + StringResources.GetString(18361);
            }
            if ((string.IsNullOrEmpty(model.Sign02) ? 1 : 0) == IntConstants.Get(289732))
            {
                sbis_dzjl = sbis_dzjl + StringResources.GetString(5071140) + model.Sign02 + StringResources.GetString(18361);
            }

            string sql = string.Format(StringResources.GetString(6369623), sbis_dzjl);
            DataTable printDataDt = DtHelper.GetWebSQLHelper(model.DbName).Query(sql).Tables[IntConstants.Get(289736)];
            // When the row count exceeds the threshold, one row (index from IntConstants) is
            // serialized. Otherwise a blank NewRow is used, so the key is still present, carrying
            // the table's columns with empty values.
            if (printDataDt.Rows.Count > IntConstants.Get(289740))
            {
                resultHash.Add(StringResources.GetString(5073181), new JsonUtility().SerializerToHashObject(printDataDt, printDataDt.Rows[IntConstants.Get(289744)]));
            }
            else
            {
                resultHash.Add(StringResources.GetString(5073181), new JsonUtility().SerializerToHashObject(printDataDt, printDataDt.NewRow()));
            }

            sql = string.Format(StringResources.GetString(6371597), sbis_dzjl);
            printDataDt = DtHelper.GetWebSQLHelper(model.DbName).Query(sql).Tables[IntConstants.Get(289748)];
            // Same pattern for the second query under its own key. The table index and threshold
            // come from separate constants.
            if (printDataDt.Rows.Count > IntConstants.Get(289752))
            {
                resultHash.Add(StringResources.GetString(5076016), new JsonUtility().SerializerToHashObject(printDataDt, printDataDt.Rows[IntConstants.Get(289756)]));
            }
            else
            {
                resultHash.Add(StringResources.GetString(5076016), new JsonUtility().SerializerToHashObject(printDataDt, printDataDt.NewRow()));
            }

            sql = string.Format(StringResources.GetString(5076043), sbis_dzjl);
            printDataDt = DtHelper.GetWebSQLHelper(model.DbName).Query(sql).Tables[IntConstants.Get(289760)];
            // The third query's table is serialized whole as JSON, with no single-row selection.
            resultHash.Add(StringResources.GetString(5077139), DataTableJsonSerializer.ToJson(new JsonUtility(), printDataDt));

            // The HashObject is wrapped with a resource status code and two empty strings.
            return new ResultHelper().CreateResult(StringResources.GetString(22588), "", "", resultHash);
        }
    }
}
