/*
 * Wraps Dapper's SqlMapper calls as extension methods on IDbConnection that call
 * DbUtility.CheckConnExecuteNoOpen first, pass the parameter object through
 * DbUtility.ConvertClobAndBlob, log any exception through LogHelper and rethrow it. Besides
 * Dapper's typed results, several methods turn a data reader into a DataTable, a DataSet, an array
 * of DataTables or a HashObjectList through private helpers. Those helpers rename repeated column
 * names by appending a counter. QueryDataSet and ExecuteProcedureEx close the connection in a
 * finally block whenever it is still open, and QueryDataTable does so when no transaction is
 * given, so a caller making several calls on one connection must reopen it. The (conn, sql, param)
 * overloads and the DbContext overload decide which Execute and Query a call site binds to.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection.Emit;
using Dapper;
using RALMEVEL.HashObject;

namespace DBUtility
{
    /// <summary>
    /// Dapper 扩展类
    /// </summary>
    public static partial class DapperExtensions
    {
        private static string _dbName { get; set; }


        /// <summary>
        /// 重写Linq to AsList
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="source"></param>
        /// <returns></returns>
        public static List<T> AsList<T>(this IEnumerable<T> source)
        { return SqlMapper.AsList(source); }

        /// <summary>  
        /// 执行查询一行数据的存储过程  
        /// </summary>   
        public static DataRow ExecuteFirstRowSQL(this IDbConnection conn, string sql, object param = null, IDbTransaction transaction = null, int? commandTimeout = null, CommandType? commandType = null)
        {
            // QueryDataTable takes a non-nullable CommandType, so a null commandType is turned
            // into Text here before the call.
            var mandType = CommandType.Text;
            if (commandType.HasValue)
            {
                mandType = commandType.Value;
            }

            // QueryDataTable closes the connection in its finally block when no transaction is
            // passed, so the connection is then closed when this method returns even if the caller opened it.
            DataTable dataTable = conn.QueryDataTable(sql, param, transaction, commandTimeout, mandType);
            // A missing table or an empty result gives null instead of an exception, so callers
            // test the return value for "no row".
            if (dataTable == null || dataTable.Rows.Count == 0)
                return null;
            var count = dataTable.Rows.Count;
            // More than one row is an error, and the message carries the SQL and the real count; a
            // query returning 3 rows throws with 3 in the text.
            if (count > 1)
            {
                throw new Exception(String.Format("返回的行数超过一个(实际返回{1}行):{0}", sql, count));
            }
            return count > 0 ? dataTable.Rows[0] : null;
        }

        /// <summary>
        /// 其能够进行sql的执行信息记录
        /// </summary>
        /// <param name="conn"></param>
        /// <param name="sql"></param>
        /// <param name="param"></param>
        /// <param name="transaction"></param>
        /// <param name="commandTimeout"></param>
        /// <param name="commandType"></param>
        /// <returns></returns>
        public static int Execute(this IDbConnection conn, string sql, object param = null, IDbTransaction transaction = null, int? commandTimeout = null, CommandType? commandType = null)
           
        {
            // This check sits before the try, so anything it throws bypasses the logging catch
            // below.
            DbUtility.CheckConnExecuteNoOpen(conn);
            try
            {             
                // Dapper receives the object returned by ConvertClobAndBlob rather than the
                // caller's param object itself.
                var newParam = DbUtility.ConvertClobAndBlob(param);
                var reg= SqlMapper.Execute(conn, sql, newParam, transaction, commandTimeout, commandType);
                return reg;
            }
            catch (Exception ex)
            {
                // The log line appends the exception's full ToString text (type, message and
                // stack) to the prefix; the exception is then rethrown so the caller still sees
                // the failure.
                LogHelper.WriteLog("SQL执行错误:%s" + (ex == null ? "null" : ex.ToString()));
                throw ex;
            }          
        }

        // The (conn, sql, param) overloads below take exactly the arguments of the common call
        // form, so where a file imports both Dapper and DBUtility, `conn.Execute(sql, param)`,
        // `conn.Query(sql, param)` and `conn.Query<T>(sql, param)` bind here instead of being
        // ambiguous with Dapper's SqlMapper methods of the same parameter list.

        public static int Execute(this IDbConnection conn, string sql, object param)
        {
            // Transaction, timeout and command type are passed as null, so the command type is
            // left to Dapper's default handling.
            return Execute(conn, sql, param, null, null, null);
        }

        /// <summary>
        /// Execute on a DbContext (also picked over Dapper's Execute where a file imports both):
        /// runs in the context's transaction when none is given.
        /// </summary>
        public static int Execute(this DbContext conn, string sql, object param = null, IDbTransaction transaction = null, int? commandTimeout = null, CommandType? commandType = null)
        {
            // The context's own Transaction is used only when the transaction argument is null, so
            // an explicit transaction wins. The cast to IDbConnection makes the call bind to the
            // full IDbConnection overload instead of calling this DbContext overload again.
            return Execute((IDbConnection)conn, sql, param, transaction ?? conn.Transaction, commandTimeout, commandType);
        }

        /// <summary>
        /// buffered is fixed to true, so all rows are read into memory before the method returns.
        /// </summary>
        public static IEnumerable<dynamic> Query(this IDbConnection conn, string sql, object param)
        {
            // Binds to the seven-argument overload below, so the call is checked, converted and
            // logged like any other query.
            return Query(conn, sql, param, null, true, null, null);
        }

        /// <summary>
        /// Same as the dynamic form, but Dapper maps each row onto T.
        /// </summary>
        public static IEnumerable<T> Query<T>(this IDbConnection conn, string sql, object param)
        {
            return Query<T>(conn, sql, param, null, true, null, null);
        }

        /// <summary>
        /// 其能够进行sql的执行信息记录
        /// </summary>
        /// <param name="conn"></param>
        /// <param name="sql"></param>
        /// <param name="param"></param>
        /// <param name="transaction"></param>
        /// <param name="buffered"></param>
        /// <param name="commandTimeout"></param>
        /// <param name="commandType"></param>
        /// <returns></returns>
        public static IEnumerable<dynamic> Query(this IDbConnection conn, string sql, object param = null, IDbTransaction transaction = null, bool buffered = true, int? commandTimeout = null, CommandType? commandType = null)
          
        {
            // With buffered false, Dapper runs the query lazily when the result is enumerated. An
            // error then surfaces after this method has returned, outside this try, and is not
            // logged here.
            DbUtility.CheckConnExecuteNoOpen(conn);
            try
            {
                var newParam = DbUtility.ConvertClobAndBlob(param);
                var reg = SqlMapper.Query(conn, sql, newParam, transaction, buffered, commandTimeout, commandType);
                return reg;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("SQL执行错误:%s" + (ex == null ? "null" : ex.ToString()));
                throw ex;
            }
        }

        /// <summary>
        /// 其能够进行sql的执行信息记录
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="conn"></param>
        /// <param name="sql"></param>
        /// <param name="param"></param>
        /// <param name="transaction"></param>
        /// <param name="buffered"></param>
        /// <param name="commandTimeout"></param>
        /// <param name="commandType"></param>
        /// <returns></returns>
        public static IEnumerable<T> Query<T>(this IDbConnection conn, string sql, object param = null, IDbTransaction transaction = null, bool buffered = true, int? commandTimeout = null, CommandType? commandType = null)
        {
            // Dapper maps columns to T's members by name; the logging and parameter conversion
            // match the dynamic Query.
            DbUtility.CheckConnExecuteNoOpen(conn);
            try
            {
                var newParam = DbUtility.ConvertClobAndBlob(param);
                var reg = SqlMapper.Query<T>(conn, sql, newParam, transaction, buffered, commandTimeout, commandType);
                return reg;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("SQL执行错误:%s" + (ex == null ? "null" : ex.ToString()));
                throw ex;
            }
        }

        /// <summary>
        /// 其能够进行sql的执行信息记录
        /// </summary>
        /// <typeparam name="TFirst"></typeparam>
        /// <typeparam name="TSecond"></typeparam>
        /// <typeparam name="TReturn"></typeparam>
        /// <param name="conn"></param>
        /// <param name="sql"></param>
        /// <param name="map"></param>
        /// <param name="param"></param>
        /// <param name="transaction"></param>
        /// <param name="buffered"></param>
        /// <param name="splitOn"></param>
        /// <param name="commandTimeout"></param>
        /// <param name="commandType"></param>
        /// <returns></returns>
        public static IEnumerable<TReturn> Query<TFirst, TSecond, TReturn>(this IDbConnection conn, string sql, Func<TFirst, TSecond, TReturn> map,
                       object param = null, IDbTransaction transaction = null, bool buffered = true, string splitOn = "Id", int? commandTimeout = null,
                       CommandType? commandType = null)
        {
            // Dapper splits each row at the column named by splitOn ("Id" by default). Columns
            // before it fill TFirst, the rest fill TSecond, and map merges the two into one
            // TReturn per row.
            DbUtility.CheckConnExecuteNoOpen(conn);
            try
            {
                var newParam = DbUtility.ConvertClobAndBlob(param);
                var reg = SqlMapper.Query(conn, sql, map, newParam, transaction, buffered, splitOn, commandTimeout, commandType);
                return reg;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("SQL执行错误:%s" + (ex == null ? "null" : ex.ToString()));
                throw ex;
            }
        }
        /// <summary>
        /// 重写动态查询 其能够进行sql的执行信息记录
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="conn"></param>
        /// <param name="sql"></param>
        /// <param name="param"></param>
        /// <param name="transaction"></param>
        /// <param name="commandTimeout"></param>
        /// <param name="commandType"></param>
        /// <returns></returns>
        public static T  QuerySingle<T>(this IDbConnection conn, string sql, object param = null, IDbTransaction transaction = null, int? commandTimeout = null, CommandType? commandType = null)
               
        {
            // Dapper's QuerySingle throws when the query yields zero rows or more than one; that
            // exception is logged and rethrown here like any other.
            DbUtility.CheckConnExecuteNoOpen(conn);
            try
            {
                var newParam = DbUtility.ConvertClobAndBlob(param);
                var reg = SqlMapper.QuerySingle<T>(conn,sql, newParam, transaction, commandTimeout, commandType);
                return reg;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("SQL执行错误:%s" + (ex == null ? "null" : ex.ToString()));
                throw ex;
            }
        }

        /// <summary>
        /// 其能够进行sql的执行信息记录
        /// </summary>
        /// <param name="conn"></param>
        /// <param name="sql"></param>
        /// <param name="param"></param>
        /// <param name="transaction"></param>
        /// <param name="commandTimeout"></param>
        /// <param name="commandType"></param>
        /// <returns></returns>
        public static dynamic QueryFirstOrDefault(this IDbConnection conn, string sql, object param = null, IDbTransaction transaction = null, int? commandTimeout = null, CommandType? commandType = null)
                
        {
            // Gives null when there are no rows; rows after the first are ignored.
            DbUtility.CheckConnExecuteNoOpen(conn);
            try
            {
                var newParam = DbUtility.ConvertClobAndBlob(param);
                var reg = SqlMapper.QueryFirstOrDefault(conn, sql, newParam, transaction, commandTimeout, commandType);
                return reg;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("SQL执行错误:%s" + (ex == null ? "null" : ex.ToString()));
                throw ex;
            }
        }

        /// <summary>
        /// 其能够进行sql的执行信息记录
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="conn"></param>
        /// <param name="sql"></param>
        /// <param name="param"></param>
        /// <param name="transaction"></param>
        /// <param name="commandTimeout"></param>
        /// <param name="commandType"></param>
        /// <returns></returns>
        public static T QueryFirstOrDefault<T>(this IDbConnection conn, string sql, object param = null, IDbTransaction transaction = null, int? commandTimeout = null, CommandType? commandType = null)
          
        {
            // With no rows the result is default(T), for example 0 for int or null for a class.
            DbUtility.CheckConnExecuteNoOpen(conn);
            try
            {
                var newParam = DbUtility.ConvertClobAndBlob(param);
                var reg = SqlMapper.QueryFirstOrDefault<T>(conn, sql, newParam, transaction, commandTimeout, commandType);
                return reg;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("SQL执行错误:%s" + (ex == null ? "null" : ex.ToString()));
                throw ex;
            }
        }
       
        /// <summary>
        /// Dapper converts the first column of the first row to T; other columns and rows are
        /// ignored.
        /// </summary>
        public static T ExecuteScalar<T>(this IDbConnection conn, string sql, object param = null, IDbTransaction transaction = null, int? commandTimeout = null, CommandType? commandType = null)
          
        {
            DbUtility.CheckConnExecuteNoOpen(conn);
            try
            {
                var newParam = DbUtility.ConvertClobAndBlob(param);
                var reg = SqlMapper.ExecuteScalar<T>(conn, sql, newParam, transaction, commandTimeout, commandType);
                return reg;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("SQL执行错误:%s" + (ex == null ? "null" : ex.ToString()));
                throw ex;
            }
        }

        /// <summary>
        /// 执行sql语句,反馈第一行第一列信息
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="conn"></param>
        /// <param name="defaultValue">如果没有找到相应数据,其默认填充值</param>
        /// <param name="sql"></param>
        /// <param name="param"></param>
        /// <param name="transaction"></param>
        /// <param name="commandTimeout"></param>
        /// <param name="mandType"></param>
        /// <returns>返回指定数据类型的数据</returns>
        public static T ExecuteSingle<T>(this IDbConnection conn, T defaultValue , string sql, object param = null, IDbTransaction transaction = null, int? commandTimeout = null, CommandType mandType = CommandType.Text)
        {
            // Unlike ExecuteScalar, this takes a non-nullable CommandType defaulting to Text and
            // substitutes defaultValue for a null result.
            DbUtility.CheckConnExecuteNoOpen(conn);
            try
            {
                var newParam = DbUtility.ConvertClobAndBlob(param);
                var obj = SqlMapper.ExecuteScalar<T>(conn, sql, newParam, transaction, commandTimeout, mandType);
                // For a non-nullable value type T this test is never true, because Dapper already
                // returns default(T). defaultValue therefore applies only when T is a reference or
                // nullable type; for example, with T = int? and no row, defaultValue is returned.
                if (obj == null)
                {
                    LogHelper.WriteLog("表记录不存在");
                    return defaultValue;
                }
                return obj;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("SQL执行错误:%s" + (ex == null ? "null" : ex.ToString()));
                throw ex;
            }
        }

       /// <summary>  
       /// 执行查询一行数据的存储过程  
       /// </summary>   
       public static IHashObjectList Select(this IDbConnection conn, string sql, object param = null, IDbTransaction transaction = null, int? commandTimeout = null, CommandType mandType = CommandType.Text, bool fieldNameToLower = false)
       {
         
            DbUtility.CheckConnExecuteNoOpen(conn);
            IHashObjectList reList = new HashObjectList();
            try
            {
                
                var newParam = DbUtility.ConvertClobAndBlob(param);
                // Inside this class, conn.ExecuteReader binds to Dapper's SqlMapper.ExecuteReader,
                // since the local ExecuteReader is not an extension method. The using disposes the
                // reader even though ReaderToObjectList also closes it.
                using (var reader = conn.ExecuteReader(sql, newParam, transaction, commandTimeout, mandType))
                {
                    // Every row becomes one HashObject keyed by column name. Names are lowercased
                    // first when fieldNameToLower is set, and repeats are then numbered.
                    reList = ReaderToObjectList(reader, fieldNameToLower); 
                }
                return reList;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("SQL执行错误:%s" + (ex == null ? "null" : ex.ToString()));
                throw ex;
            }
            
        }

        /// <summary>  
        /// 执行查询一行数据的存储过程  
        /// </summary>   
       public static IHashObject SelectFirstRow(this IDbConnection conn, string sql, object param = null, IDbTransaction transaction = null, int? commandTimeout = null, CommandType mandType = CommandType.Text, bool fieldNameToLower = false)
        {
            // All rows are read through Select and only the first is kept, so extra rows are
            // neither an error nor skipped at the database.
            var newParam = DbUtility.ConvertClobAndBlob(param);
            var reList = conn.Select(sql, newParam, transaction, commandTimeout, mandType,fieldNameToLower);
            // Select uses the throwing form of the schema check, so reList here is a list,
            // possibly empty, and an empty result gives null.
            return reList.Count > 0 ? reList.GetHashObject(0):null;
        }

        /// <summary>
        /// The first row of the query as a hash object (null when there is none), its keys the
        /// column names as the query gives them. throwIfNoSchema: a batch that returns no result
        /// set is an error (true) or gives null (false).
        /// </summary>
        public static IHashObject QueryHashObject(this IDbConnection conn, string sql, object param = null, IDbTransaction transaction = null, int? commandTimeout = null, CommandType mandType = CommandType.Text, bool throwIfNoSchema = true)
        {
            DbUtility.CheckConnExecuteNoOpen(conn);
            try
            {
                var newParam = DbUtility.ConvertClobAndBlob(param);
                using (var reader = conn.ExecuteReader(sql, newParam, transaction, commandTimeout, mandType))
                {
                    // When throwIfNoSchema is false and the statement returns no result set, the
                    // list is null and so is the result.
                    IHashObjectList list = ReaderToObjectList(reader, false, throwIfNoSchema);
                    return list != null && list.Count > 0 ? list[0] : null;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("SQL执行错误:%s" + (ex == null ? "null" : ex.ToString()));
                // The bare throw rethrows the caught exception unchanged after it is logged.
                throw;
            }
        }

        /// <summary>
        /// 执行查询一行数据的存储过程
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="param"></param>
        /// <returns></returns>
        public static DataTable QueryDataTable(this IDbConnection conn, string sql, object param = null, IDbTransaction transaction = null, int? commandTimeout = null, CommandType mandType = CommandType.Text)
        { 
            DbUtility.CheckConnExecuteNoOpen(conn);
            try
            {
                DataTable table =new DataTable();
                var newParam = DbUtility.ConvertClobAndBlob(param);
                using (var reader = conn.ExecuteReader(sql, newParam, transaction, commandTimeout, mandType))
                {
                    // Only the first result set is converted; any later sets are dropped when the
                    // reader is disposed.
                    table = IDataReaderToDataTable(reader);
                }
                return table;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("SQL执行错误:%s" + (ex == null ? "null" : ex.ToString()));
                throw;
            }
            finally
            {
                // Any open connection is closed here on success and on failure alike, unless a
                // transaction was passed. Callers that need the connection afterwards must reopen it.
                if (conn != null && transaction == null && conn.State == ConnectionState.Open) conn.Close();
            }  
        }

        /// <summary>
        /// 查询数据库，并将结果集保存在一个数据集(DataSet)中
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="param"></param>
        /// <returns></returns>
        public static DataSet QueryDataSet(this IDbConnection conn, string sql, object param = null, IDbTransaction transaction = null, int? commandTimeout = null, CommandType mandType = CommandType.Text)
        {
            DbUtility.CheckConnExecuteNoOpen(conn);
            try
            {
                DataSet table = new DataSet();
                var newParam = DbUtility.ConvertClobAndBlob(param);
                using (var reader = conn.ExecuteReader(sql, newParam, transaction, commandTimeout, mandType))
                {
                    // The do-while turns the current result set into a table before asking for the
                    // next, so the first set is always added and each further set adds one table
                    // in order.
                    do
                    {
                        DataTable dataTable = IDataReaderToDataTable(reader);
                        table.Tables.Add(dataTable);
                    } while (reader.NextResult());
                }
                return table;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("SQL执行错误:%s" + (ex == null ? "null" : ex.ToString()));
                throw;
            }
            finally
            {
                // The connection is closed whenever it is left open, whichever way the
                // method exits.
                if (conn != null && conn.State == ConnectionState.Open) conn.Close();
            }  
        }

        /// <summary>  
        /// 执行多条语句实现事务  
        /// </summary>  
        /// <param name="cmdList">多条SQL语句</param>    
        public static int ExecuteSqlTran(this IDbConnection conn, List<DapperCommandInfo> cmdList, IDbTransaction transaction = null, int? commandTimeout = null, CommandType? commandType = null)
        {
            // Each command runs with the same transaction argument, and no transaction is started
            // here, so whether the batch is atomic depends on the caller passing one. An empty
            // list returns 0.
            DbUtility.CheckConnExecuteNoOpen(conn);
            var count = 0;
            try
            {
                foreach (var cmd in cmdList)
                {
                    var sql = cmd.CommandText;
                    var param = cmd.param;
                    // The count is overwritten on each pass, so the result is the last command's
                    // row count; three commands affecting 2, 5 and 1 rows return 1. conn.Execute
                    // binds to this class's logged Execute, so a failing command is logged there
                    // and again by the catch below.
                    count = conn.Execute(sql, param, transaction, commandTimeout, commandType);
                }
                return count;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("SQL执行错误:%s" + (ex == null ? "null" : ex.ToString()));
                throw ex;
            }
        }

        /// <summary>
        /// The default command type is Text, so callers must pass StoredProcedure to call a
        /// procedure by name. Each result set of the reader becomes one DataTable in the returned
        /// array.
        /// </summary>
        public static DataTable[] ExecuteProcedureEx(this IDbConnection conn, string sql, object param = null, IDbTransaction transaction = null, int? commandTimeout = null, CommandType mandType = CommandType.Text)
        {
            DbUtility.CheckConnExecuteNoOpen(conn);
            DataTable[] rt = null;
            try
            {
                var newParam = DbUtility.ConvertClobAndBlob(param);
                using (var reader = conn.ExecuteReader(sql, newParam, transaction, commandTimeout, mandType))
                {
                    rt = IDataReaderToDataTables(reader);
                }
            }
            catch (Exception exc)
            {
                LogHelper.WriteLog("SQL执行错误:%s" + (exc == null ? "null" : exc.ToString()));
                throw;
            }
            finally
            {
                // The connection is closed here even when a transaction was passed.
                if (conn != null && conn.State == ConnectionState.Open) conn.Close();
            }
            return rt;
        }
        
        /// <summary>A context on the database dbName (the connection entity is not needed for it).</summary>
        public static DbContext GetDbContext(object connectionEntity, string dbName)
        {
            return DbContext.Create(dbName);
        }

        /// <summary>
        /// Gives the same result as GetDbContext: both pass only the database name to
        /// DbContext.Create.
        /// </summary>
        public static DbContext GetDbContextByCommand(string dbName)
        {
            return DbContext.Create(dbName);
        }

        /// <summary>The first result table of the query.</summary>
        public static DataTable ExecuteTabale(this IDbConnection conn, string sql, object param = null)
        {
            return ExecuteReaderToTable(conn, sql, param);
        }

        /// <summary>The first result table of the query.</summary>
        public static DataTable ExecuteReaderToTable(this IDbConnection conn, string sql, object param = null, IDbTransaction transaction = null, int? commandTimeout = null, CommandType? commandType = null)
        {
            // A DbContext is handled by its own ExecuteDataTable. That branch returns before the
            // connection check and the parameter conversion below.
            DbContext ctx = conn as DbContext;
            if (ctx != null) return ctx.ExecuteDataTable(sql, param, transaction, commandTimeout, commandType);
            DbUtility.CheckConnExecuteNoOpen(conn);
            using (IDataReader reader = SqlMapper.ExecuteReader(conn, sql, DbUtility.ConvertClobAndBlob(param), transaction, commandTimeout, commandType))
                return DataTableSet.Load(reader);
        }

        /// <summary>The first result table of the query (called as DapperExtensions.ExecuteReader(conn, ...)).</summary>
        public static DataTable ExecuteReader(IDbConnection conn, string sql, object param = null, IDbTransaction transaction = null, int? commandTimeout = null, CommandType? commandType = null)
        {
            // Not declared with this, so conn.ExecuteReader(...) still resolves to Dapper's
            // reader-returning method; this version must be called through the class name.
            return ExecuteReaderToTable(conn, sql, param, transaction, commandTimeout, commandType);
        }

        /// <summary>Rows affected by the statement (see Execute).</summary>
        public static int ExecuteNonQuery(this IDbConnection conn, string sql, object param = null, IDbTransaction transaction = null, int? commandTimeout = null, CommandType? commandType = null)
        {
            // Goes through the logged Execute, so failures are logged and the parameter object is
            // converted there.
            return conn.Execute(sql, param, transaction, commandTimeout, commandType);
        }

        /// <summary>
        /// 执行存储过程并返回受影响行数
        /// </summary>
        /// <param name="conn">连接</param>
        /// <param name="procedureName">过程名称</param>
        /// <param name="param">存储过程参数值集合</param>
        /// <param name="transaction">事务</param>      
        /// <param name="timeout">超时时间</param>
        /// <returns>受影响行数</returns>
        public static int ExecuteNonQueryProcedure(this IDbConnection conn, string procedureName, object param = null, IDbTransaction transaction = null, int? timeout = null)
        {
            // The cast to CommandType? selects the six-argument Execute overload and marks the
            // name as a stored procedure.
            return conn.Execute(procedureName, param, transaction, timeout, (CommandType?)CommandType.StoredProcedure);
        }

        /// <summary>
        /// The two-argument form always throws when the reader has no schema.
        /// </summary>
        private static IHashObjectList ReaderToObjectList(IDataReader reader, bool fieldNameToLower)
        {
            return ReaderToObjectList(reader, fieldNameToLower, true);
        }
        private static IHashObjectList ReaderToObjectList(IDataReader reader, bool fieldNameToLower,
            bool throwIfNoDataTable)
        {
            // A null schema means no result set; CheckSchemaTable has already closed the reader,
            // and null is returned only in the non-throwing mode.
            DataTable schemaTable = CheckSchemaTable(reader, throwIfNoDataTable);
            if (schemaTable == null) return null;
            DataRowCollection schemaRows = schemaTable.Rows;
            int fieldCount = schemaRows.Count;
            // Counts of names already seen belong to this call only, so numbering starts fresh for
            // every query.
            Dictionary<string, int> columnCountMap = new Dictionary<string, int>(fieldCount);
            List<string> columnNames = new List<string>(fieldCount);
            for (int i = 0; i < fieldCount; i++)
            {
                String columnName = GetColumnName(schemaRows[i], fieldNameToLower, columnCountMap);
                columnNames.Add(columnName);
            }
            HashObjectList dtList = new HashObjectList();
            // One value buffer is reused for every row. Each HashObject gets its values through
            // SetValue before the buffer is refilled for the next row.
            object[] objs = new object[fieldCount];
            try
            {
                while (reader.Read())
                {
                    // GetValues copies the row's column values in ordinal order; database NULLs
                    // arrive as DBNull.Value, not null.
                    int count = reader.GetValues(objs);
                    IHashObject hashObject = new HashObject();
                    for (int i = 0; i < fieldCount; i++)
                    {
                        // The i-th name from the schema rows is paired with the i-th value of the
                        // row.
                        hashObject.SetValue(columnNames[i], objs[i]);
                    }
                    dtList.Add(hashObject);
                }
            }
            finally
            {
                //切记：完成数据获取之后必须将（读取器）关闭
                reader.Close();
            }
            return dtList;
        }

        private static DataTable CheckSchemaTable(IDataReader reader, bool throwIfNoDataTable)
        {
            // A null reader is an error in throwing mode, otherwise it yields null.
            if (reader == null)
            {
                if (throwIfNoDataTable)
                {
                    throw new Exception("查询结果为null");
                }
                return null;
            }
            DataTable schemaTable = reader.GetSchemaTable();
            // A statement that produces no result set has no schema table. The reader is closed
            // here whether or not the method then throws.
            if (schemaTable == null)
            {
                reader.Close();
                if (throwIfNoDataTable)
                {
                    throw new Exception("未能从查询结果中找到schemaTable");
                }
            }
            return schemaTable;
        }
        private static String GetColumnName(DataRow row, bool fieldNameToLower, Dictionary<string, int> columnCountMap)
        {
            // The name comes from the schema table's ColumnName column, as the query spelled it.
            String name = Convert.ToString(row[SchemaTableColumn.ColumnName]);
            if (fieldNameToLower)
            {
                name = name.ToLowerInvariant();
            }
            // Repeats get the running count appended. Columns ID, NAME, ID become ID, NAME, ID2,
            // and a third ID becomes ID3. With lowercasing on, Id and ID also collide and give id
            // and id2.
            if (columnCountMap.ContainsKey(name))
            {
                int num = columnCountMap[name] + 1;
                columnCountMap[name] = num;
                name = name + num.ToString(CultureInfo.InvariantCulture);
            }
            else
                columnCountMap[name] = 1;
            return name;
        }

        private static DataTable IDataReaderToDataTable(IDataReader reader)
        {
            //动态创建DataTable
            DataTable newTable = new DataTable();
            //创建DataTable的字段
            int fieldCount = reader.FieldCount;
            // The columns are built from the reader's field names and types before any row is
            // read.
            for (int i = 0; i < fieldCount; i++)
            {
                string columnName = reader.GetName(i);
                string uniqueName = columnName;
                int num = 1;
                // Each candidate name is checked against the columns added so far and bumped until
                // free. ID, ID gives ID, ID2, and if a real ID2 was added before the second ID,
                // that one becomes ID3.
                while (newTable.Columns.Cast<DataColumn>().Any(c => c.ColumnName == uniqueName))
                {
                    num++;
                    uniqueName = columnName + num.ToString(CultureInfo.InvariantCulture);
                }
                // The column's type is the reader's field type, so loaded values keep their
                // database-provider types.
                DataColumn tableColumn = newTable.Columns.Add(uniqueName, reader.GetFieldType(i));
            }
            //将数据读入DataTable
            newTable.AcceptChanges();
            object[] objArray = new object[fieldCount];
            // Reads only to the end of the current result set; moving to the next set is left to
            // the caller.
            while (reader.Read())
            {
                int count = reader.GetValues(objArray);
                // With acceptChanges true, each loaded row is marked Unchanged rather than Added.
                DataRow row = newTable.LoadDataRow(objArray, true);
            }
            //结束数据加载
            newTable.EndLoadData();
            return newTable;
        }

        /// <summary>
        /// 将IDataReader转换为DataTable集合.
        /// </summary>
        private static DataTable[] IDataReaderToDataTables(IDataReader reader)
        {
            //动态创建DataTable集合
            IList<DataTable> newTables = new List<DataTable>();

            //读取数据
            try
            {
                // The first result set is always converted, even when it has no rows, before
                // NextResult moves on.
                do
                {
                    DataTable reTable = IDataReaderToDataTable(reader);

                    newTables.Add(reTable);
                } while (reader.NextResult());
            }
            finally
            {
                // The reader is closed here on success and on failure; ExecuteProcedureEx's using
                // block then disposes it again.
                reader.Close();
            }
            // The list is copied into an array of exactly its size, one table per result set in
            // reader order.
            var tables = new DataTable[newTables.Count];
            newTables.CopyTo(tables, 0);
            return tables;
        }
    }
}
