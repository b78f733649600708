/*
 * Reads lists and paged stock-standard rows, and saves stock-situation product data, each call
 * through its own database context. The context is opened from the current system ID and the given
 * database name and disposed on return. SQL text comes from StringResources templates filled with
 * string.Format. The paged readers run a count query and then a page query with the same filter
 * and parameter object, so Total matches the pages.
 */
using Dapper;
using Holders;
using Maticsoft.DBUtility;
using static Model.Web_Query;
using System;
using System.Data;
using System.Text;

namespace DBUtility.WEBEditionName
{
    partial class WebEditionQueryProvider : BaseWEBEditionName
    {
        public override DataTable GetEtypeList(string DBName)
        {
            using (DbContext DB = DBHelper.GetContext(DBHelper.CurrentSystemId, DBName))
            {
                // The format arguments are a new array whose length comes from IntConstants, so
                // every element is null and any placeholder it fills formats as empty text. The
                // query then runs with no parameters.
                string sqlLine = string.Format(StringResources.GetString(1353078), new object[IntConstants.Get(119012)]);
                return DB.Query(sqlLine, null, null, null, CommandType.Text);
            }
        }

        public override DataTable GetBillCreatorList(string DBName)
        {
            using (DbContext DB = DBHelper.GetContext(DBHelper.CurrentSystemId, DBName))
            {
                string sqlLine = string.Format(StringResources.GetString(2331934), new object[IntConstants.Get(119020)]);
                return DB.Query(sqlLine, null, null, null, CommandType.Text);
            }
        }

        public override DataTable GetBtypeListPar(string DBName)
        {
            using (DbContext DB = DBHelper.GetContext(DBHelper.CurrentSystemId, DBName))
            {
                string sqlLine = string.Format(StringResources.GetString(2332272), new object[IntConstants.Get(119028)]);
                return DB.Query(sqlLine, null, null, null, CommandType.Text);
            }
        }

        public override DataTable GetKhtPtypeStockStandard(GetKhtPtypeStockStandardModel data, ref int Total, string DBName)
        {
            using (DbContext DB = DBHelper.GetContext(DBHelper.CurrentSystemId, DBName))
            {
                // StartIndex and EndIndex form an inclusive 1-based row range: page 3 with size 20
                // gives 41 to 60. Kht_Code is wrapped in the same resource text on both sides and
                // is built even when empty, since this object is shared by both queries.
                var par = new
                {
                    Kht_Code = StringResources.GetString(139251) + data.Kht_Code + StringResources.GetString(139251),
                    StartIndex = (data.PageIndex - 1) * data.PageSize + 1,
                    EndIndex = data.PageIndex * data.PageSize
                };
                string where = "";
                // The code filter is added only for a non-empty Kht_Code; otherwise where stays
                // empty and both templates run without it.
                if (!string.IsNullOrEmpty(data.Kht_Code))
                {
                    where += StringResources.GetString(1354740);
                }
                string sqlLineTotal = string.Format(StringResources.GetString(2332840), where);
                // Counting with the same where and par as the page query keeps Total consistent
                // with the rows returned below.
                Total = DB.ExecuteSingle<int>(IntConstants.Get(119048), sqlLineTotal, par, null, null, CommandType.Text);
                string sqlLine = string.Format(StringResources.GetString(2334010), where);
                return DB.Query(sqlLine, par, null, null, CommandType.Text);
            }
        }

        public override DataTable GetKhtStockSelectList(GetKhtStockSelectListModel data, ref int Total, string DBName)
        {
            using (DbContext DB = DBHelper.GetContext(DBHelper.CurrentSystemId, DBName))
            {
                // An empty Kht_Type falls back to a resource default, so the parameter always
                // carries a value.
                var par = new
                {
                    Kht_Type = string.IsNullOrEmpty(data.Kht_Type) ? StringResources.GetString(22585) : data.Kht_Type,
                    Keyword = StringResources.GetString(139251) + data.Keyword + StringResources.GetString(139251)
                };
                string where = "";
                // Exactly one of two filter fragments is chosen, depending on whether a keyword
                // was given.
                if (!string.IsNullOrEmpty(data.Keyword))
                {
                    where += StringResources.GetString(1257310);
                }
                else
                {
                    where += StringResources.GetString(1257482);
                }

                string sqlLineTotal = string.Format(StringResources.GetString(1350271), where);
                Total = DB.ExecuteSingle<int>(IntConstants.Get(119064), sqlLineTotal, par, null, null, CommandType.Text);
                // This template takes the filter, then the page size, then the offset to skip:
                // page 3 with size 20 gives 20 and 40.
                string sqlLine = string.Format(StringResources.GetString(1350665), where, data.PageSize, (data.PageIndex - 1) * data.PageSize);
                return DB.Query(sqlLine, par, null, null, CommandType.Text);
            }
        }

        public override bool SaveStockSituationDataPtype(SaveStockSituationDataPtypeModel data, string DBName)
        {
            using (DbContext DB = DBHelper.GetContext(DBHelper.CurrentSystemId, DBName))
            {
                string operationDate = data.Operation_Date;
                DateTime time2 = DateTime.Now;
                var parameters = new
                {
                    Operation_Date = operationDate,
                    Now = time2.ToString(StringResources.GetString(64649))
                };
                // PtypeJson is concatenated into a format template, so its braces are doubled to
                // stay literal instead of being read as placeholders. A null PtypeJson throws here
                // before any SQL runs.
                string ptypeJson = data.PtypeJson.Replace(StringResources.GetString(18350), StringResources.GetString(64599)).Replace("{", "{{").Replace("}", "}}");
                // OperationType picks one of two single templates; any other value joins two
                // further templates into one batch sent in a single Execute.
                if (data.OperationType == StringResources.GetString(1361078))
                {
                    string sqlLine = string.Format(StringResources.GetString(2338958) + ptypeJson + StringResources.GetString(64606), new object[IntConstants.Get(119120)]);
                    DB.Execute(sqlLine, parameters, null, null, null);
                }
                else if (data.OperationType == StringResources.GetString(1363081))
                {
                    string name = string.Format(StringResources.GetString(2340932) + ptypeJson + StringResources.GetString(64606), new object[IntConstants.Get(119124)]);
                    DB.Execute(name, parameters, null, null, null);
                }
                else
                {
                    string str2 = string.Format(StringResources.GetString(1365070) + ptypeJson + StringResources.GetString(64606), new object[IntConstants.Get(119128)]);
                    str2 += string.Format(StringResources.GetString(2342890) + ptypeJson + StringResources.GetString(64606), new object[IntConstants.Get(119132)]);
                    DB.Execute(str2, parameters, null, null, null);
                }
                // True is returned whenever Execute does not throw; the affected row count is not
                // checked.
                return true;
            }
        }
    }
}
