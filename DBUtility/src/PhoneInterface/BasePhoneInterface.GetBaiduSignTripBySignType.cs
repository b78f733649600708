/*
 * Builds a filter from SignType and UserID, with single quotes doubled, and inserts it into a
 * query built from resource strings and PubClsQueryBuilder fragments. The result is filled from
 * the database named in the model. Each returned row then gets a DataTable-typed column, added if
 * missing, holding a per-row sub-query result. Callers therefore receive nested tables.
 */
using System;
using System.Data;
using Model.JsonClass;
using Holders;



namespace DBUtility.PhoneInterface
{
    public abstract partial class BasePhoneInterface
    {
        /// <summary>
        /// 获取百度签到数据
        /// </summary>
        public DataTable GetBaiduSignTripBySignType(GetBaiduSignTripBySignType model)
        {
            string command = StringResources.GetString(5644761);
            // Whether the SignType condition is added depends on SignType being empty, with the
            // 1/0 flag compared against an IntConstants value.
            if ((string.IsNullOrEmpty(model.SignType) ? 1 : 0) == IntConstants.Get(274500))
            {
                command = command + StringResources.GetString(5071103) + (model.SignType?.Replace("'", "''")) + StringResources.GetString(18361);
            }

            //先检查签到
            if ((string.IsNullOrEmpty(model.SignType) ? IntConstants.Get(274508) : ((string.IsNullOrEmpty(model.UserID) ? 1 : 0) == IntConstants.Get(274504) ? 1 : 0)) != 0)
            {
                string[] Result = new string[IntConstants.Get(274512)];
                Result[IntConstants.Get(274516)] = command;
                Result[IntConstants.Get(274520)] = StringResources.GetString(5644943);
                Result[IntConstants.Get(274524)] = model.SignType?.Replace("'", "''");
                Result[IntConstants.Get(274528)] = StringResources.GetString(160466);
                Result[IntConstants.Get(274532)] = model.UserID?.Replace("'", "''");
                Result[IntConstants.Get(274536)] = StringResources.GetString(18361);
                command = string.Concat(Result);
            }

            // One more condition on SignType is appended only when it equals this resource string.
            if (model.SignType == StringResources.GetString(114708))
            {
                command = command + StringResources.GetString(5644998) + (model.SignType?.Replace("'", "''")) + StringResources.GetString(18361);
            }

            string[] query = new string[IntConstants.Get(274540)];
            query[IntConstants.Get(274544)] = StringResources.GetString(5645037);
            query[IntConstants.Get(274548)] = PubClsQueryBuilder.Build(pubcls, model.EditionName, StringResources.GetString(139482), StringResources.GetString(525685));
            query[IntConstants.Get(274552)] = StringResources.GetString(5645169);
            query[IntConstants.Get(274556)] = PubClsQueryBuilder.Build(pubcls, model.EditionName, StringResources.GetString(139482), StringResources.GetString(360311));
            query[IntConstants.Get(274560)] = StringResources.GetString(5646095);
            // The filter text becomes the format argument of the joined query pieces. Any literal
            // braces in those pieces would affect string.Format.
            string sql = string.Format(string.Concat(query), command);

            DataTable dt = QueryTableFiller.Fill(DtHelper.GetWebSQLHelper(model.DbName), ObjectTextFormatter.Format(sql), new DataTable());
            if (dt.Rows.Count > IntConstants.Get(274564))
            {
                // The column is added only when absent, so a query that already returns it is not
                // given a duplicate.
                if ((dt.Columns.Contains(StringResources.GetString(5646269)) ? 1 : 0) == IntConstants.Get(274568))
                {
                    dt.Columns.Add(StringResources.GetString(5646269), typeof(DataTable));
                }
                for (int LineCount = IntConstants.Get(274572); LineCount < dt.Rows.Count; LineCount += IntConstants.Get(274580))
                {
                    // Each row first gets an empty DataTable, so rows with an empty key still hold
                    // a table rather than DBNull.
                    dt.Rows[LineCount][StringResources.GetString(5646269)] = new DataTable();
                    if ((string.IsNullOrEmpty(Convert.ToString(dt.Rows[LineCount][StringResources.GetString(5646296)])) ? 1 : 0) == IntConstants.Get(274576))
                    {
                        // The row's key value is formatted into a sub-query, so each row with a
                        // non-empty key issues one extra query.
                        sql = SingleArgFormatter.Format(StringResources.GetString(5646331), Convert.ToString(dt.Rows[LineCount][StringResources.GetString(5646296)]));
                        DataTable insertTable = QueryTableFiller.Fill(DtHelper.GetWebSQLHelper(model.DbName), ObjectTextFormatter.Format(sql), new DataTable());
                        dt.Rows[LineCount][StringResources.GetString(5646269)] = insertTable;
                    }
                }
            }
            return dt;
        }

    }
   
}
