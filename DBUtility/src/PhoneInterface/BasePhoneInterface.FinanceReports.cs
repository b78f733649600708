/*
 * Runs finance reports, bill-code generation, audit submission and settings lookups against the
 * database named by each call, with no state shared between methods. Every method builds its own
 * connection from that name, through either ConnectionHelper or SQLHelper. The settings flags read
 * one SetPowerTab row by SetID and are true only when its SetValue is 1. The user lookups read the
 * active Users row with uidtype 1 for a login. The report methods pass inlined arguments through
 * SqlText and SqlNumber so that quotes in the input cannot end the literal early.
 */
using System;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web;
using DBUtility;
using Model.JsonClass;
using System.IO.Compression;
using System.Security;
using System.Net.Mail;
using Model;
namespace DBUtility.PhoneInterface
{
    public abstract partial class BasePhoneInterface
    {
        /// <summary>
        /// Asks the GetBillCode stored procedure for the next document code, using the caption as
        /// prefix and the flow date. It returns an empty string when the call throws, because the
        /// error is only logged.
        /// </summary>
        public string GetBillCode(GetBillCodeModel model)
        {
            string code = string.Empty;
            try
            {
                SqlDbParameters dynParam = DapperHelper.CreateParams();
                dynParam.Add("@PreCode", model.Caption);
                dynParam.Add("@CusCode", string.Empty);
                dynParam.Add("@CountType", model.CountType);
                dynParam.Add("@FlowID", string.Empty);
                dynParam.Add("@ptypeId", string.Empty);
                dynParam.Add("@PAdd", string.Empty);
                // Both date parameters get the flow date with the time cut off, so 2024-03-05
                // 14:30 is passed as 2024-03-05 00:00.
                dynParam.Add("@bdate", model.FlowDate.Date);
                dynParam.Add("@ThisDate", model.FlowDate.Date);
                // The procedure writes the code into this output parameter. It is read from
                // dynParam only after the query has run.
                dynParam.Add("@code", string.Empty, DbType.String, ParameterDirection.Output, null, null, null);
                using (var context = ConnectionHelper.GetConnection(model.DbName))
                {
                    context.Query("GetBillCode", dynParam, null, true, null, CommandType.StoredProcedure);
                    code = dynParam.Get<string>("@code");
                }
            }
            catch (Exception ex)
            {
                LogHelper.LogError(model.ToJSON(), "记录数据库支持运作异曾生产异常", ex);
            }
            return code;
        }
        /// <summary>
        /// Returns the EmployeeID of the active login as text, or an empty string when no row
        /// matches. Quotes in the login are doubled before it is placed inside the quoted literal.
        /// </summary>
        public string GetBelratorDefEtypeID(string DbName, string loginid)
        {
            var sql = string.Format(@"select EmployeeID from Users  where loginid = '{0}' and uidtype = 1 and Active = 1", (loginid ?? string.Empty).Replace("'", "''"));
            DataTable table = SQLHelper.GetDataTable(SQLHelper.CreateSqlStringBuilder(DbName), sql, null, CommandType.Text);
            if (table.AsEnumerable().Count() > 0)
            {
                return (table.AsEnumerable().First().Field<int>("EmployeeID")).ToString();
            }
            else
            {
                return "";
            }
        }
        /// <summary>
        /// Sets ISSJ from dType: a dType of "1" gives "0", anything else gives "1". Sets
        /// StoreMasterControl when Areatype is "1". The procedure then runs with the type, the date
        /// range, the area type and dType.
        /// </summary>
        public DataSet GetBalanceSheetReport(GetBalanceSheetReport model)
        {
            if (model.dType == "1")
            {
                model.ISSJ = "0";
            }
            else
            {
                model.ISSJ = "1";
            }
            if (model.Areatype == "1")
            {
                model.StoreMasterControl = "2701";
            }
            string sql = string.Format("exec Report_PublicBalanceSheetReport {0},'{1}','{2}','{3}',{4}",
                SqlNumber(model.typeID), SqlText(model.date1), SqlText(model.date2), SqlText(model.Areatype), SqlNumber(model.dType));
            return SQLHelper.GetDataSet(SQLHelper.CreateSqlStringBuilder(model.DbName), sql);
        }
        /// <summary>
        /// Makes text safe inside a single-quoted SQL literal by doubling each quote. A null value
        /// becomes an empty string.
        /// </summary>
        private static string SqlText(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }
        /// <summary>
        /// Leaves plain integers and decimals unquoted and quotes everything else, doubling any
        /// inner quotes. For example, "-12.5" stays -12.5, ".5" becomes '.5', and O'Neil becomes
        /// 'O''Neil'.
        /// </summary>
        private static string SqlNumber(object value)
        {
            string text = Convert.ToString(value);
            if (Regex.IsMatch(text, @"^-?\d+(\.\d+)?$"))
            {
                return text;
            }
            return "'" + text.Replace("'", "''") + "'";
        }
        /// <summary>
        /// Sets ISSJ and StoreMasterControl by the same rules as the balance sheet. Calls
        /// Report_PublicIncomeStatement with six arguments: type, both dates, ufCode, area type and
        /// dType.
        /// </summary>
        public DataSet GetIncomeStatementReport(GetIncomeStatementReport model)
        {
            if (model.dType == "1")
            {
                model.ISSJ = "0";
            }
            else
            {
                model.ISSJ = "1";
            }
            if (model.Areatype == "1")
            {
                model.StoreMasterControl = "2701";
            }
            string sql = string.Format("exec Report_PublicIncomeStatement {0},'{1}','{2}','{3}',{4},{5}",
                SqlNumber(model.typeID), SqlText(model.date1), SqlText(model.date2), SqlText(model.ufCode), SqlNumber(model.Areatype), SqlNumber(model.dType), model.StoreMasterControl);
            return SQLHelper.GetDataSet(SQLHelper.CreateSqlStringBuilder(model.DbName), sql);
        }

        /// <summary>
        /// True only when setting 211 exists and its value is 1. A missing row gives false.
        /// </summary>
        public bool RedAccountMustTodayBill(string DbName)
        {
            var sql = string.Format(@"select SetValue  from SetPowerTab where SetID = 211");
            DataTable table = SQLHelper.GetDataTable(SQLHelper.CreateSqlStringBuilder(DbName), sql, null, CommandType.Text);
            if (table.AsEnumerable().Count() > 0)
            {
                if (table.AsEnumerable().First().Field<int>("SetValue").ToString().Equals("1"))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Submits the data string to Sp_FA_CheckInSubmitRed and reports success when the integer
        /// result is greater than zero.
        /// </summary>
        public bool SubmitGoAuditGoAccount(string DbName, string BaseInfo)
        {
            bool isSuccess = false;
            // An empty input is sent as the literal text "null", not as a database NULL.
            if (BaseInfo.IsEmpty())
            {
                BaseInfo = "null";
            }
            string Sql = " exec Sp_FA_CheckInSubmitRed @datastr";//审核单据

            using (var context = ConnectionHelper.GetConnection(DbName))
            {
                isSuccess = context.ExecuteSingle<int>(0, Sql, param: new { datastr = BaseInfo }, commandType: System.Data.CommandType.Text) > 0;
            }
            return isSuccess;
        }
        /// <summary>
        /// Returns the KTypeID of the active login as text, or an empty string when no row matches.
        /// </summary>
        public string IsMoveBillOutKTypeID(string DbName, string loginid)
        {
            string ktypeID ="";
            string sql = string.Format(@"select KTypeID from Users  where loginid = '{0}'  and uidtype = 1 and Active = 1", (loginid ?? string.Empty).Replace("'", "''"));
            DataTable table = SQLHelper.GetDataTable(SQLHelper.CreateSqlStringBuilder(DbName), sql, null, CommandType.Text);
            if (table.AsEnumerable().Count() > 0)
            {
                if (!string.IsNullOrEmpty(table.AsEnumerable().First().Field<int>("KTypeID").ToString()))
                {
                    ktypeID = (table.AsEnumerable().First().Field<int>("KTypeID")).ToString();
                }
              
            }
            return ktypeID;
        }
        /// <summary>
        /// True only when setting 253 exists with value 1. Otherwise false.
        /// </summary>
        public bool StockPermissionsFailure(string DbName)
        {
            bool setResult = false;
            var sql = string.Format(@"select SetValue  from SetPowerTab where SetID = 253");
            DataTable table = SQLHelper.GetDataTable(SQLHelper.CreateSqlStringBuilder(DbName), sql, null, CommandType.Text);
            if (table.AsEnumerable().Count() > 0)
            {
                if (table.AsEnumerable().First().Field<int>("SetValue").ToString().Equals("1"))
                {
                    setResult = true; 
                }
            }
            return setResult;
        }
        /// <summary>
        /// True only when setting 107 exists with value 1. Otherwise false.
        /// </summary>
        public bool GetUserPower(string DbName)
        {
            bool setresult = false;
            var sql = string.Format(@"select SetValue  from SetPowerTab where SetID = 107");
            DataTable table = SQLHelper.GetDataTable(SQLHelper.CreateSqlStringBuilder(DbName), sql, null, CommandType.Text);
            if (table.AsEnumerable().Count() > 0)
            {
                if (table.AsEnumerable().First().Field<int>("SetValue").ToString().Equals("1"))
                {
                    setresult = true;
                }
            }
            return setresult;
        }
    }
}
