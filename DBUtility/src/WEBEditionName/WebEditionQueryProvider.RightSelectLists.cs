/*
 * Four methods fetch one page of a filtered list from the named database and report the total
 * match count through Total. Each method picks a base filter fragment by whether InputCode is
 * blank, then builds one parameter set from ParTypeId, the wrapped InputCode and TS. When TS has a
 * value, a check query runs first and can end the call with an empty table; otherwise a TS
 * fragment is appended to the filter. A count query and a paged query then share that filter and
 * parameter set. The methods differ only in which resource strings and constants they read.
 */
using System.Data;
using System.Linq;
using System.Text;
using System.Web.Profile;
using System.Resources;
using Newtonsoft.Json;
using Dapper;
using Holders;
using Model;

namespace DBUtility.WEBEditionName
{
    internal partial class WebEditionQueryProvider : BaseWEBEditionName
    {
        #region GetPtypeSelectList_Right
        /// <summary>
        /// The DataTable holds only the requested page, while Total receives the count of all
        /// matching rows; each call opens and disposes its own context for DBName.
        /// </summary>
        public DataTable GetPtypeSelectList_Right(Web_Query.GetRightInfoSelectListModel data, ref int Total, string DBName)
        {
            var wPtypeStr = "";
            // The blank test becomes 1 or 0 and is compared to a constant, so whether InputCode is
            // null, empty or whitespace chooses which resource fragment starts the filter.
            if ((string.IsNullOrWhiteSpace(data.InputCode) ? 1 : 0) == IntConstants.Get(118032))
            {
                wPtypeStr = wPtypeStr + StringResources.GetString(1257310);
            }
            else
            {
                wPtypeStr = wPtypeStr + StringResources.GetString(1257482);
            }


            // The context is created before the try and released in finally, so it is disposed on
            // the early empty return and when a query throws.
            DbContext db = DbConnectionProvider.Default.Create(DBName);
            try
            {
                var wStr = "";


                // A blank ParTypeId is replaced by a fixed resource default, so the parent
                // parameter is never null or whitespace.
                var str1 = string.IsNullOrWhiteSpace(data.ParTypeId) ? StringResources.GetString(22585) : data.ParTypeId;
                // InputCode is wrapped with the same resource string on both sides; a null
                // InputCode concatenates as empty text, leaving only the two wrappers.
                wStr = string.Concat(StringResources.GetString(139251), data.InputCode, StringResources.GetString(139251));
                // One parameter object serves the check, count and page queries, so all three bind
                // the same parent, search text and TS values.
                var wExtra = TypeSearchParameters.Create(str1, wStr, data.TS);

                // TS matters only when it has a value; otherwise no check query runs and no extra
                // fragment is appended.
                if (data.TS.HasValue)
                {
                    // The format arguments are an array of null elements, which string.Format
                    // renders as empty text. When the scalar exceeds the constant, an empty table
                    // is returned before Total is assigned, so Total keeps the value the caller
                    // passed in.
                    if (db.ExecuteSingle<int>(IntConstants.Get(118036), string.Format(StringResources.GetString(1257525), new object[IntConstants.Get(118040)]), wExtra, null, null, CommandType.Text) > IntConstants.Get(118048))
                    {//如果存在
                        return new DataTable();
                    }
                    // The TS fragment is appended after the input-code fragment, so both the count
                    // and the page query below carry the TS condition.
                    wPtypeStr = wPtypeStr + StringResources.GetString(1257731);
                }
               
                var sqlStr = string.Format(StringResources.GetString(1258309), wPtypeStr);


                // The count runs on the same filter fragment and parameters as the page query, so
                // Total covers every matching row and not only the returned page.
                Total = db.ExecuteSingle<int>(IntConstants.Get(118052), sqlStr, wExtra, null, null, CommandType.Text);
                // PageSize and an offset computed from PageIndex and PageSize are formatted
                // straight into the SQL text rather than bound as parameters; each step of
                // PageIndex moves the offset by PageSize rows.
                string SqlTree = string.Format(StringResources.GetString(2250264), wPtypeStr, data.PageSize, (data.PageIndex - IntConstants.Get(118060)) * data.PageSize);
                return db.ExecuteDataTable(SqlTree, wExtra, null, null, CommandType.Text);
            }
            finally
            {
                if (db != null)
                {
                    db.Dispose();
                }
            }
        }
        #endregion
       

        #region GetBtypeSelectList_Right
        /// <summary>
        /// GetBtypeSelectList
        /// </summary>
        public DataTable GetBtypeSelectList_Right(Web_Query.GetRightInfoSelectListModel data, ref int Total, string DBName)
        {
            var wPtypeStr = "";
            // The flow matches GetPtypeSelectList_Right, but every SQL fragment and query text
            // comes from this method's own resource entries and constants.
            if ((string.IsNullOrWhiteSpace(data.InputCode) ? 1 : 0) == IntConstants.Get(118068))
            {
                wPtypeStr = wPtypeStr + StringResources.GetString(1260453);
            }
            else
            {
                wPtypeStr = wPtypeStr + StringResources.GetString(1260757);
            }

            DbContext db = DbConnectionProvider.Default.Create(DBName);
            try
            {
                var wStr = "";


                var str1 = string.IsNullOrWhiteSpace(data.ParTypeId) ? StringResources.GetString(22585) : data.ParTypeId;
                wStr = string.Concat(StringResources.GetString(139251), data.InputCode, StringResources.GetString(139251));
                var wExtra = TypeSearchParameters.Create(str1, wStr, data.TS);

                if (data.TS.HasValue)
                {
                    // An empty table is returned when this check's scalar exceeds its constant,
                    // leaving Total as the caller passed it.
                    if (db.ExecuteSingle<int>(IntConstants.Get(118072), string.Format(StringResources.GetString(1260800), new object[IntConstants.Get(118076)]), wExtra, null, null, CommandType.Text) > IntConstants.Get(118084))
                    {//如果存在
                        return new DataTable();
                    }
                    wPtypeStr = wPtypeStr + StringResources.GetString(1261006);
                }
                

                var sqlStr = string.Format(StringResources.GetString(1261584), wPtypeStr);


                // Total and the page query below share wPtypeStr and wExtra, so the count matches
                // the filter of the returned rows.
                Total = db.ExecuteSingle<int>(IntConstants.Get(118088), sqlStr, wExtra, null, null, CommandType.Text);
                string SqlTree = string.Format(StringResources.GetString(2252046), wPtypeStr, data.PageSize, (data.PageIndex - IntConstants.Get(118096)) * data.PageSize);
                return db.ExecuteDataTable(SqlTree, wExtra, null, null, CommandType.Text);
            }
            finally
            {
                if (db != null)
                {
                    db.Dispose();
                }
            }
        }
        #endregion



        #region GetKtypeSelectList_Right
        /// <summary>
        /// GetKtypeSelectList
        /// </summary>
        public DataTable GetKtypeSelectList_Right(Web_Query.GetRightInfoSelectListModel data, ref int Total, string DBName)
        {
            var wPtypeStr = "";
            // The steps and their order repeat the earlier methods; only the resource ids and
            // constants differ.
            if ((string.IsNullOrWhiteSpace(data.InputCode) ? 1 : 0) == IntConstants.Get(118104))
            {
                wPtypeStr = wPtypeStr + StringResources.GetString(1265244);
            }
            else
            {
                wPtypeStr = wPtypeStr + StringResources.GetString(1265416);
            }
            DbContext db = DbConnectionProvider.Default.Create(DBName);
            try
            {
                var wStr = "";


                var str1 = string.IsNullOrWhiteSpace(data.ParTypeId) ? StringResources.GetString(22585) : data.ParTypeId;
                wStr = string.Concat(StringResources.GetString(139251), data.InputCode, StringResources.GetString(139251));
                var wExtra = TypeSearchParameters.Create(str1, wStr, data.TS);

                if (data.TS.HasValue)
                {
                    // The check runs before any count, so a positive result skips both the count
                    // and the page query.
                    if (db.ExecuteSingle<int>(IntConstants.Get(118108), string.Format(StringResources.GetString(1265459), new object[IntConstants.Get(118112)]), wExtra, null, null, CommandType.Text) > IntConstants.Get(118120))
                    {//如果存在
                        return new DataTable();
                    }
                    wPtypeStr = wPtypeStr + StringResources.GetString(1265665);
                }
               

                var sqlStr = string.Format(StringResources.GetString(1266243), wPtypeStr);


                Total = db.ExecuteSingle<int>(IntConstants.Get(118124), sqlStr, wExtra, null, null, CommandType.Text);
                string SqlTree = string.Format(StringResources.GetString(2254850), wPtypeStr, data.PageSize, (data.PageIndex - IntConstants.Get(118132)) * data.PageSize);
                return db.ExecuteDataTable(SqlTree, wExtra, null, null, CommandType.Text);
            }
            finally
            {
                if (db != null)
                {
                    db.Dispose();
                }
            }
        }
        #endregion

        #region GetEtypeSelectList_Right
        /// <summary>
        /// GetEtypeSelectList
        /// </summary>
        public DataTable GetEtypeSelectList_Right(Web_Query.GetRightInfoSelectListModel data, ref int Total, string DBName)
        {
            var wPtypeStr = "";
            // Same blank test on InputCode as the other methods, selecting between this method's
            // two base fragments.
            if ((string.IsNullOrWhiteSpace(data.InputCode) ? 1 : 0) == IntConstants.Get(118192))
            {
                wPtypeStr = wPtypeStr + StringResources.GetString(1275668);
            }
            else
            {
                wPtypeStr = wPtypeStr + StringResources.GetString(1275840);
            }

            DbContext db = DbConnectionProvider.Default.Create(DBName);
            try
            {
                var wStr = "";                

                var str1 = string.IsNullOrWhiteSpace(data.ParTypeId) ? StringResources.GetString(22585) : data.ParTypeId;
                wStr = string.Concat(StringResources.GetString(139251), data.InputCode, StringResources.GetString(139251));
                var wExtra = TypeSearchParameters.Create(str1, wStr, data.TS);

                if (data.TS.HasValue)
                {
                    // A scalar above the constant ends the call with an empty table; otherwise the
                    // TS fragment is appended below.
                    if (db.ExecuteSingle<int>(IntConstants.Get(118196), string.Format(StringResources.GetString(1275883), new object[IntConstants.Get(118200)]), wExtra, null, null, CommandType.Text) > IntConstants.Get(118208))
                    {//如果存在
                        return new DataTable();
                    }
                    wPtypeStr = wPtypeStr + StringResources.GetString(1276089);
                }
                

                var sqlStr = string.Format(StringResources.GetString(1276667), wPtypeStr);

                Total = db.ExecuteSingle<int>(IntConstants.Get(118212), sqlStr, wExtra, null, null, CommandType.Text);
                // The offset is formatted into the SQL text with the page size, just as in the
                // other three methods.
                string SqlTree = string.Format(StringResources.GetString(2265968), wPtypeStr, data.PageSize, (data.PageIndex - IntConstants.Get(118220)) * data.PageSize);
                return db.ExecuteDataTable(SqlTree, wExtra, null, null, CommandType.Text);
            }
            finally
            {
                // The null check guards the disposal in finally.
                if (db != null)
                {
                    db.Dispose();
                }
            }
        }
        #endregion
    }
}
