/*
 * Reads and writes auto check-in records, ConfigManagement settings, SystemConfiguration and
 * SmtpSettings rows, and AliOrWeChat rows. The SQL runs through extension methods on the
 * connection string from PubConstant.GetConnectionString(DBName): ToDataTable for reads,
 * ExecuteNonquery and ExecuteNonqueryInsertbinary for writes. Paged methods first run COUNT(*) to
 * fill the ref count, then a ROW_NUMBER query covering rows page + 1 through page + pagesize, so
 * page is a row offset. EscapeSqlLiteral doubles single quotes in values placed inside quoted
 * literals, and the other parts of this class call it too.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;

namespace DBUtility.WEBEditionName
{
    internal partial class WebEditionQueryProvider : BaseWEBEditionName
    {
        /// <summary>
        /// The window covers rows page + 1 through page + pagesize, newest ID first. For example,
        /// page 10 with pagesize 10 gives rows 11 to 20. int.Parse throws if the count cell is not
        /// numeric.
        /// </summary>
        public override DataTable GetAutoCheckInList(int page, int pagesize, ref int count, string DBName)
        {
            string getcounttsql = " SELECT  COUNT(*) FROM dbo.Automaticcheckingin";
            count = int.Parse(PubConstant.GetConnectionString(DBName).ToDataTable(getcounttsql).Rows[0][0].ToString());


            var sb = new StringBuilder();
            sb.Append(string.Format(@"SELECT * FROM
(SELECT ROW_NUMBER() OVER ( ORDER BY ID DESC ) AS RowNumber , Number,YearMonthDay FROM dbo.Automaticcheckingin) AS T
WHERE RowNumber BETWEEN {0} and {1} ", page + 1, page + pagesize));
            return PubConstant.GetConnectionString(DBName).ToDataTable(sb.ToString());
        }

        /// <summary>
        /// Matches yesterday only. CONVERT style 111 gives yyyy/mm/dd, so YearMonthDay must be
        /// stored as text in that exact form to match. DISTINCT collapses repeated Number and date
        /// pairs.
        /// </summary>
        public override DataTable GetALLAutoCheckInList(string DBName)
        {
            var sb = new StringBuilder();
            sb.Append(string.Format(@"SELECT DISTINCT Number,YearMonthDay from dbo.Automaticcheckingin
WHERE YearMonthDay = CONVERT(VARCHAR(10),DATEADD(day,-1,GETDATE()),111)
 "));
            return PubConstant.GetConnectionString(DBName).ToDataTable(sb.ToString());
        }

        public override DataTable GetTimeSpanSign(string DBName)
        {
            var sb = new StringBuilder();
            sb.Append(string.Format(@"SELECT * from dbo.ConfigManagement where Number = 'TimeInterval'"));
            return PubConstant.GetConnectionString(DBName).ToDataTable(sb.ToString());
        }

        /// <summary>
        /// Returns the value ExecuteNonquery reports for the single-row update keyed by Number
        /// 'TimeInterval'.
        /// </summary>
        public override int UpdateTimeSpanSign(string tine, string DBName)
        {
            var sb = new StringBuilder();
            sb.Append(string.Format(@" update dbo.ConfigManagement SET DataValue = '{0}' WHERE Number = 'TimeInterval'", EscapeSqlLiteral(tine)));
            return PubConstant.GetConnectionString(DBName).ExecuteNonquery(sb.ToString());
        }

        public override DataTable GetTimeset(string DBName)
        {
            var sb = new StringBuilder();
            sb.Append(string.Format(@" SELECT * from dbo.ConfigManagement where Number = 'AutomaticCheckInTime'"));
            return PubConstant.GetConnectionString(DBName).ToDataTable(sb.ToString());
        }

        public override int UpdateTimeset(string tine, string DBName)
        {
            var sb = new StringBuilder();
            sb.Append(string.Format(@" update dbo.ConfigManagement SET DataValue = '{0}' WHERE Number = 'AutomaticCheckInTime'", EscapeSqlLiteral(tine)));
            return PubConstant.GetConnectionString(DBName).ExecuteNonquery(sb.ToString());
        }

        /// <summary>
        /// A row is deleted only when LoginID and Number both match and DelFlag is '0'.
        /// </summary>
        public override int DeleteAutoCheckInPerson(string LoginID, string Num, string DBName)
        {
            var sb = new StringBuilder();
            sb.Append(" delete Automaticcheckingin where LoginID = '" + EscapeSqlLiteral(LoginID) + "' and Number = '" + EscapeSqlLiteral(Num) + "' and DelFlag ='0'");
            return PubConstant.GetConnectionString(DBName).ExecuteNonquery(sb.ToString());
        }

        /// <summary>
        /// The LoginID argument is compared with the Number column, not the LoginID column, and
        /// only rows with DelFlag '0' are counted.
        /// </summary>
        public override int isrecord(string LoginID, string DBName)
        {
            var sb = new StringBuilder();
            sb.Append("SELECT count(1) from  Automaticcheckingin where Number = '" + EscapeSqlLiteral(LoginID) + "' and DelFlag = '0'");
            return int.Parse(PubConstant.GetConnectionString(DBName).ToDataTable(sb.ToString()).Rows[0][0].ToString());
        }

        /// <summary>
        /// where is inserted after the join condition and before the trailing filters, so its
        /// content decides whether those filters belong to the ON clause or to a WHERE clause. The
        /// same text goes into both the count query and the page query, which keeps count and page
        /// consistent.
        /// </summary>
        public override DataTable GetNewAutoCheckInPersonList(int page, int pagesize, ref int count, string where, string DBName)
        {
            string getcounttsql = @"SELECT COUNT(*) from dbo.sys_Users sus
left join Automaticcheckingin m on sus.EmployeeNo = m.Number " + where + " and DelFlag = '0' AND m.ID is null";
          
            count = int.Parse(PubConstant.GetConnectionString(DBName).ToDataTable(getcounttsql).Rows[0][0].ToString());


            var sb = new StringBuilder();
            sb.Append(string.Format(@"SELECT * FROM
(SELECT ROW_NUMBER() OVER ( ORDER BY sus.ID DESC ) AS RowNumber , sus.EmployeeNo,sus.LoginID,sus.FullName from dbo.sys_Users sus
left join Automaticcheckingin m on sus.EmployeeNo = m.Number {0} and DelFlag = '0' AND m.ID is null
) AS T
WHERE RowNumber BETWEEN {1} and {2} ", where, page + 1, page + pagesize));
            return PubConstant.GetConnectionString(DBName).ToDataTable(sb.ToString());
        }
        public override DataTable GetUserList(string DBName)
        {
            var sb = new StringBuilder();
            sb.Append(string.Format(@"SELECT * from dbo.sys_Users"));
            return PubConstant.GetConnectionString(DBName).ToDataTable(sb.ToString());
        }

        public override int DelAliOrWeChat(string typename, string DBName)
        {
            var sb = new StringBuilder();
            sb.Append(string.Format(" delete AliOrWeChat where Number = '{0}' and DelFlag ='{1}'", EscapeSqlLiteral(typename), "0"));
            return PubConstant.GetConnectionString(DBName).ExecuteNonquery(sb.ToString());
        }

        /// <summary>
        /// Datavalue is set to an empty string in the SQL text. The image bytes are passed
        /// separately to ExecuteNonqueryInsertbinary rather than being inserted into the SQL text.
        /// </summary>
        public override int UpdateAliOrWeChat(string type,byte[] imagebyte, string src, string DBName)
        {
            var sb = new StringBuilder();
            sb.Append(string.Format("update AliOrWeChat set src = '{0}' ,Datavalue = '{1}' where Number = '{2}' and DelFlag ='{3}'", EscapeSqlLiteral(src), "", EscapeSqlLiteral(type), "0"));
            return PubConstant.GetConnectionString(DBName).ExecuteNonqueryInsertbinary(sb.ToString(), imagebyte);
        }
        public override DataTable GetUserConfiguration(string DBName)
        {
            string sql = @"select * from dbo.SystemConfiguration where DelFlag = '0'";
            return PubConstant.GetConnectionString(DBName).ToDataTable(sql);
        }
        public override DataTable GetUserConfigurationByHtml(string DBName, string ConfigurationName)
        {
            // UNION ALL adds one all-empty row for every dic_CurrencyType row. The eight
            // placeholder columns must match SystemConfiguration's column count for the union to
            // run.
            string sql = @"select * from dbo.SystemConfiguration where DelFlag = '0' AND ConfigurationName = '" + EscapeSqlLiteral(ConfigurationName) + "' UNION ALL select '' as ID,'' as SettingCode,'' as ConfigurationName,'' as DataValue,'' as Remark,'' as DelFlag,'' as IsHotelConfig1,'' as Hotel_Code1  FROM dic_CurrencyType";
            return PubConstant.GetConnectionString(DBName).ToDataTable(sql);
        }
        public override DataTable GetAlertUserConfiguration(string DBName)
        {
            string sql = @"select * from dbo.SmtpSettings where DelFlag = '0'";
            return PubConstant.GetConnectionString(DBName).ToDataTable(sql);
        }
       
         
        public override DataTable GetFrontDeskGlobalConfiguration(string DBName)
        {
            string sql = @"select * from dbo.PropertyOwnerSetupConfiguration";
            return PubConstant.GetConnectionString(DBName).ToDataTable(sql);
        }

        /// <summary>
        /// A null value is returned as null. Any other value has each single quote doubled, so for
        /// example O'Neil becomes O''Neil.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }

}
