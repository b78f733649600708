/*
 * Two dispatch reports built from resource SQL templates. GetDispatchPercentageBillList first runs
 * a preliminary query and takes its row count. It then builds filter and column fragments from
 * BackOrderType, StartTime/OrderNo, EmployeeID and ItType, and fills a paged template with them
 * and with row bounds derived from Page and PageSize. GetDispatchGiveBackGoodsReport builds LIKE
 * fragments and a secondary filter from classification, department, master/brand/model and view
 * state. It runs one optional query into dt1 and one query into dt2 every time. Each query opens
 * its own DbContext for the model's DbName and disposes it in a finally block.
 */
using System.Data;
using System.Text;
using Holders;
using Model.JsonClass;
using WLT.HashObject;
using RALMEVEL.HashObject;
using System;

namespace DBUtility.PhoneInterface
{
    public partial class ElvaRex_3 : BasePhoneInterface
    {
        public override DataTable GetDispatchPercentageBillList(GetDispatchPercentageByEmployee model)
        {
            string sql = string.Empty;
            int rows = IntConstants.Get(314904);
            DataTable result = new DataTable();

            string sbfilter = string.Empty;
            string typeName = string.Empty;

            string iscs = "";

            string isyw = "";

            string issh = "";
            string iscw = "";

            DataTable result1 = new DataTable();
            int? nullInt = null;

            DbContext dbc = DbConnectionProvider.Default.Create(model.DbName);
            try
            {
                // The argument array holds only nulls, which string.Format renders as empty text;
                // the template must not reference an index beyond the array length.
                sql = string.Format(StringResources.GetString(5436555), new object[IntConstants.Get(314908)]);
                nullInt = null;
                result = DataTableQueryRunner.Query(dbc, sql, null, null, nullInt, (CommandType)IntConstants.Get(314912));
                rows = result.Rows.Count;
            }
            finally
            {
                if (dbc != null)
                    dbc.Dispose();
            }

            // The Replace below writes into the caller's model, so BackOrderType is changed after
            // the call.
            if ((string.IsNullOrEmpty(model.BackOrderType) ? 1 : 0) == IntConstants.Get(314916))
            {
                isyw = string.Format(StringResources.GetString(7597649), new object[IntConstants.Get(314920)]);
                model.BackOrderType = model.BackOrderType.Replace(StringResources.GetString(18350), StringResources.GetString(64599));
                // This comparison sees the value after replacement, not what the caller sent.
                if (model.BackOrderType == StringResources.GetString(24413))
                {
                    iscs = StringResources.GetString(1307636);
                    iscw = string.Format(StringResources.GetString(5438367), new object[IntConstants.Get(314924)]);
                    // Both branches append the same BackOrderType filter and differ only in the
                    // iscs, iscw and issh fragments.
                    sbfilter = sbfilter + SingleArgFormatter.Format(StringResources.GetString(5438406), model.BackOrderType);
                    issh = issh + string.Format(StringResources.GetString(5438461), new object[IntConstants.Get(314928)]);
                }
                else
                {
                    iscs = StringResources.GetString(1307696);
                    iscw = string.Format(StringResources.GetString(5440655), new object[IntConstants.Get(314932)]);
                    sbfilter = sbfilter + SingleArgFormatter.Format(StringResources.GetString(5438406), model.BackOrderType);
                    issh = issh + string.Format(StringResources.GetString(7599323), new object[IntConstants.Get(314936)]);
                }
            }

            // With StartTime empty the decision rests on the constant alone; otherwise the OrderNo
            // emptiness flag (1 or 0) is compared with it, and both values go into one fragment.
            if ((string.IsNullOrEmpty(model.StartTime) ? IntConstants.Get(314944) : ((string.IsNullOrEmpty(model.OrderNo) ? 1 : 0) == IntConstants.Get(314940) ? 1 : 0)) != 0)
            {
                sbfilter = sbfilter + string.Format(StringResources.GetString(5443747), model.StartTime, model.OrderNo);
            }

            if ((string.IsNullOrEmpty(model.EmployeeID) ? 1 : 0) == IntConstants.Get(314948))
            {
                sbfilter = sbfilter + SingleArgFormatter.Format(StringResources.GetString(1146247), model.EmployeeID);
            }

            if ((string.IsNullOrEmpty(model.ItType) ? 1 : 0) == IntConstants.Get(314952))
            {
                // One ItType value adds no filter; three others are mapped to different resource
                // values, and any other value passes through unchanged into the type filter.
                if (model.ItType == StringResources.GetString(22585))
                {
                    // sbfilter starts as string.Empty and is only ever concatenated, so it is
                    // never null here and this line leaves it unchanged.
                    sbfilter = sbfilter ?? "";
                }
                else
                {
                    if (model.ItType == StringResources.GetString(22588))
                    {
                        typeName = StringResources.GetString(28622);
                    }
                    else if (model.ItType == StringResources.GetString(114708))
                    {
                        typeName = StringResources.GetString(22585);
                    }
                    else if (model.ItType == StringResources.GetString(114722))
                    {
                        typeName = StringResources.GetString(22588);
                    }
                    else
                    {
                        typeName = model.ItType;
                    }
                    sbfilter = sbfilter + string.Format(StringResources.GetString(5444053), typeName);
                }
            }

            DbContext db = DbConnectionProvider.Default.Create(model.DbName);
            try
            {
                string format = StringResources.GetString(7601633);
                object[] args = new object[IntConstants.Get(314956)];
                args[IntConstants.Get(314960)] = sbfilter;
                // The start bound is derived from Page and PageSize through constants; the end
                // bound is Page × PageSize, for example page 3 of size 20 ends at row 60.
                args[IntConstants.Get(314964)] = (model.Page - IntConstants.Get(314968)) * model.PageSize + IntConstants.Get(314972);
                args[IntConstants.Get(314976)] = model.Page * model.PageSize;
                args[IntConstants.Get(314980)] = iscs;
                args[IntConstants.Get(314984)] = isyw;
                args[IntConstants.Get(314988)] = issh;
                args[IntConstants.Get(314992)] = iscw;
                // Argument order fixes the template slots: filter, start row, end row, then the
                // iscs, isyw, issh and iscw fragments.
                sql = string.Format(format, args);
                nullInt = null;
                result1 = DataTableQueryRunner.Query(db, sql, null, null, nullInt, (CommandType)IntConstants.Get(314996));
            }
            finally
            {
                if (db != null)
                    db.Dispose();
            }

            return result1;

        }



        public override HashObject GetDispatchGiveBackGoodsReport(GetDispatchGiveBackGoodsReportModel Model, ref DataTable dt1, ref DataTable dt2)
        {

            string sblike = string.Empty;

            string sbfilter2 = string.Empty;

            HashObject result = new HashObject();

            StringBuilder sql = new StringBuilder();

            // Leveal is overwritten on the caller's model before any filter is built.
            Model.Leveal = StringResources.GetString(270864);

            if ((string.IsNullOrEmpty(Model.Classify) ? 1 : 0) == IntConstants.Get(315000))
            {
                sblike = sblike + this.GetMoreLikes(StringResources.GetString(4292192), Model.Classify);
            }
            if ((string.IsNullOrEmpty(Model.OperatDepartmentId) ? 1 : 0) == IntConstants.Get(315004))
            {
                sblike = sblike + this.GetMoreLikes(StringResources.GetString(5197015), Model.OperatDepartmentId);
            }

            // As above, an empty Master defers to the constant alone; otherwise the Brand
            // emptiness flag decides whether the fragment is appended.
            if ((string.IsNullOrEmpty(Model.Master) ? IntConstants.Get(315012) : ((string.IsNullOrEmpty(Model.Brand) ? 1 : 0) == IntConstants.Get(315008) ? 1 : 0)) != 0)
            {
                sblike = sblike + StringResources.GetString(5450347);
            }

            if ((string.IsNullOrEmpty(Model.ModelLabel) ? 1 : 0) == IntConstants.Get(315016))
            {
                sblike = sblike + StringResources.GetString(5450687);
            }

            // The ViewState match takes precedence, so sbfilter2 gets at most one of the two
            // fragments.
            if (Model.ViewState == StringResources.GetString(5450754))
            {
                sbfilter2 = sbfilter2 + StringResources.GetString(5450781);
            }
            else if (Model.Dir == StringResources.GetString(22585))
            {
                sbfilter2 = sbfilter2 + StringResources.GetString(5450844);
            }

            DataTable dt3 = new DataTable();

            DataTable dt4;

            string sSQL;
            DbContext dbc;
            int? nullInt = null;
            // The first query runs only for this ViewState; otherwise dt1 receives the empty table
            // created above.
            if (Model.ViewState == StringResources.GetString(5450754))
            {
                sSQL = string.Format(StringResources.GetString(7607639), sblike);
                dbc = DbConnectionProvider.Default.Create(Model.DbName);
                try
                {
                    string query = ObjectTextFormatter.Format(sSQL);
                    // Master, Brand and ModelLabel are always passed, even when their fragments
                    // were not appended.
                    ParameterTriple<string, string, string> parameters = new ParameterTriple<string, string, string>(Model.Master, Model.Brand, Model.ModelLabel);
                    nullInt = null;
                    dt3 = DataTableQueryRunner.Query(dbc, query, parameters, null, nullInt, (CommandType)IntConstants.Get(315020));
                }
                finally
                {
                    if (dbc != null)
                        dbc.Dispose();
                }
            }

            // sql is still empty at this point, so it ends up holding just the formatted second
            // query.
            StringBuilderFormatAppender.AppendFormat(sql, StringResources.GetString(7611103), sblike, sbfilter2);

            dt4 = new DataTable();

            dbc = DbConnectionProvider.Default.Create(Model.DbName);
            try
            {
                string query = Convert.ToString(sql);
                ParameterTriple<string, string, string> parameters = new ParameterTriple<string, string, string>(Model.Master, Model.Brand, Model.ModelLabel);
                nullInt = null;
                dt4 = DataTableQueryRunner.Query(dbc, query, parameters, null, nullInt, (CommandType)IntConstants.Get(315024));
            }
            finally
            {
                if (dbc != null)
                    dbc.Dispose();
            }

            // Both outputs are assigned only after both queries have succeeded, so if either
            // throws the caller's tables are left unchanged.
            dt1 = dt3;
            dt2 = dt4;

            // The HashObject is returned exactly as it was constructed; the report data travels
            // through dt1 and dt2.
            return result;

        }
    }
}
