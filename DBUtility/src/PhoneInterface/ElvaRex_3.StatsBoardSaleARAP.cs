/*
 * Builds and runs the SQL for the statistics board's sale view, the ARAP totals and the top
 * customer and product lists. Each method takes its query text from StringResources, places the
 * caller's dates into it by concatenation or string.Format, and runs it through
 * DtHelper.GetWebSQLHelper for the database named in the model. Three methods return one table,
 * chosen from the resulting DataSet by an IntConstants index. GetStatsBoardOfARAPTotalReport runs
 * a single query and splits two of its tables into nested dictionaries. No state is shared between
 * calls.
 */
using System;
using System.Collections.Generic;
using Holders;
using System.Data;
using System.Text;
using Model.JsonClass;
namespace DBUtility.PhoneInterface
{
    public partial class ElvaRex_3 : BasePhoneInterface
    {
        public override System.Data.DataTable GetStatsBoardOfSaleReport(Model.JsonClass.GetStatsBoardOfBuyReportObject model, string BeginTime, string EndTime)
        {
            string text = "";
            System.Text.StringBuilder stringBuilder = new StringBuilder();
            // The date clause is built only when ProcType's emptiness test (1 when empty, 0
            // otherwise) equals the looked-up constant; otherwise text stays empty and the fourth
            // fragment gets no date clause.
            if ((string.IsNullOrEmpty(model.ProcType) ? 1 : 0) == IntConstants.Get(309708))
            {
                // The resource fragments alternate with EndTime and then BeginTime, so the slot
                // indexes from IntConstants decide where each date falls in the clause.
                string[] array = new string[IntConstants.Get(309712)];
                array[IntConstants.Get(309716)] = StringResources.GetString(4909899);
                array[IntConstants.Get(309720)] = EndTime;
                array[IntConstants.Get(309724)] = StringResources.GetString(4909946);
                array[IntConstants.Get(309728)] = BeginTime;
                array[IntConstants.Get(309732)] = StringResources.GetString(28787);
                text = string.Concat(array);
            }
            // stringBuilder2 through stringBuilder7 all point to the same builder, so only the
            // order of the appends matters. The fifth append adds a BeginTime clause only when
            // ProcType is not empty.
            System.Text.StringBuilder stringBuilder2 = stringBuilder.Append(StringResources.GetString(6263292));
            System.Text.StringBuilder stringBuilder3 = stringBuilder.Append(StringResources.GetString(4916940));
            System.Text.StringBuilder stringBuilder4 = stringBuilder.Append(StringResources.GetString(4917190));
            System.Text.StringBuilder stringBuilder5 = stringBuilder.Append(StringResources.GetString(4917410) + text);
            System.Text.StringBuilder stringBuilder6 = stringBuilder.Append(StringResources.GetString(7332480) + (string.IsNullOrEmpty(model.ProcType) ? "" : (StringResources.GetString(4917840) + BeginTime + StringResources.GetString(18361))));
            System.Text.StringBuilder stringBuilder7 = stringBuilder.Append(StringResources.GetString(4917881));
            // The whole builder becomes one SQL string and runs against model.DBName.
            return DtHelper.GetWebSQLHelper(model.DBName).Query(Convert.ToString(stringBuilder)).Tables[IntConstants.Get(309736)];
        }
        public override Dictionary<string, object> GetStatsBoardOfARAPTotalReport(Model.JsonClass.GetStatsBoardOfInstantSumReportsObject model)
        {
            System.Data.DataSet dataSet = new DataSet();
            Dictionary<string, object> dictionary = new Dictionary<string, object>();
            Dictionary<string, object> dictionary2 = new Dictionary<string, object>();
            Dictionary<string, object> dictionary3 = new Dictionary<string, object>();
            // The argument array has a looked-up length and every element is null, so any
            // placeholders the resource string uses are filled with empty text.
            string fMID = string.Format(StringResources.GetString(7332722), new object[IntConstants.Get(309740)]);
            dataSet = DtHelper.GetWebSQLHelper(model.DbName).Query(fMID);
            // Each nested dictionary holds one cell, converted to string, under one key and a
            // whole DataTable under another. The table, row and column positions come from
            // IntConstants, so the query must return those tables and at least one row where a
            // cell is read, or indexing throws.
            dictionary2.Add(StringResources.GetString(4556207), Convert.ToString(dataSet.Tables[IntConstants.Get(309744)].Rows[IntConstants.Get(309748)][IntConstants.Get(309752)]));
            dictionary2.Add(StringResources.GetString(4916767), dataSet.Tables[IntConstants.Get(309756)]);
            dictionary3.Add(StringResources.GetString(4556207), Convert.ToString(dataSet.Tables[IntConstants.Get(309760)].Rows[IntConstants.Get(309764)][IntConstants.Get(309768)]));
            dictionary3.Add(StringResources.GetString(4916767), dataSet.Tables[IntConstants.Get(309772)]);
            // The two nested dictionaries go under two distinct resource keys; this is the shape
            // the caller receives.
            dictionary.Add(StringResources.GetString(4920909), dictionary2);
            dictionary.Add(StringResources.GetString(4920936), dictionary3);
            return dictionary;
        }
        public override System.Data.DataTable GetStatsBoardOfBTypeSaleTopReport(Model.JsonClass.GetStatsBoardOfInstantSumReportsObject model, string EndTime)
        {
            // Only EndTime is substituted, as placeholder {0}; the model supplies just the
            // database name.
            string info = string.Format(StringResources.GetString(7334982), EndTime);
            return DtHelper.GetWebSQLHelper(model.DbName).Query(info).Tables[IntConstants.Get(309776)];
        }
        public override System.Data.DataTable GetStatsBoardOfPTypeSaleTopReport(Model.JsonClass.GetStatsBoardOfBuyReportObject model, string BeginTime, string EndTime)
        {
            string info = "";
            // EndTime fills {0} and BeginTime fills {1}, so the resource SQL must use the
            // placeholders in that order.
            info = string.Format(StringResources.GetString(7336556), EndTime, BeginTime);
            return DtHelper.GetWebSQLHelper(model.DBName).Query(info).Tables[IntConstants.Get(309780)];
        }
    }
}
