using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// 高新数码影像系统_12.0 所需的sql定义的地方
    /// </summary>
    public partial class IxreDex_12_0 : BaseWEBEditionName //高新数码影像系统_12.0
    {
        #region 自动排队设置-------

        public override int DeleteAutoCheckInPerson(string LoginID, string Num, string DBName)
        {
            StringBuilder sql = new StringBuilder();
            sql.AppendFormat(@"Update AutoCheckInPerson set " +
                "IsDefaultPerson=1 " +
                "Where ID='{0}' and Num='{1}' ", EscapeSqlLiteral(LoginID), EscapeSqlLiteral(Num));
            return DBUtilitySQLHelper.ExecuteNonQuery(DBHelperConnectionString[DBName], sql.ToString());
        }

        public override int isrecord(string LoginID, string DBName)
        {
            StringBuilder sql = new StringBuilder();
            sql.AppendFormat(@"update p1 set p1.Num=(select count(*) from [dbo].[AutoCheckInPerson]  as p2 where p2.ID<p1.ID)+1 
		from [dbo].[AutoCheckInPerson] as p1 where p1.[ID]='{0}' and IsDefaultPerson<>1;
		",
                    EscapeSqlLiteral(LoginID)
           );
            return DBUtilitySQLHelper.ExecuteNonQuery(DBHelperConnectionString[DBName], sql.ToString());
        }

        public override DataTable GetNewAutoCheckInPersonList(int page, int pagesize, ref int count, string where, string DBName)
        {

            String SQLstr = String.Concat(@"select count(*) from [AutoCheckInPerson]", where);
            count = Convert.ToInt32(DBUtilitySQLHelper.ExecuteScalar(DBHelperConnectionString[DBName], SQLstr));
            StringBuilder sql = new StringBuilder();
            sql.AppendFormat(@"SELECT * FROM (SELECT TOP ({2} * {1}) isDefaultPerson,ID,ordinal,InforSort,Num,[exposuresummary],IsAutoExit,IsDefaultPerson, IsSwitchPage,isApplySite, row_number() over(order by ID) as rowindex FROM [AutoCheckInPerson] {0}) T WHERE T.rowindex>(({2} - 1) * {1}) ORDER BY ISNULL(Num,0)", where, pagesize, page);
            return DBUtilitySQLHelper.ExecuteDataSet(DBHelperConnectionString[DBName], sql.ToString()).Tables[0];


        }

        #endregion
        public override DataTable GetUserList(string DBName)
        {
            StringBuilder sql = new StringBuilder();
            sql.AppendFormat(@"select ID,NAME from [dbo].[AutoCheckInPerson] where 1=1 ");
            return DBUtilitySQLHelper.ExecuteDataSet(DBHelperConnectionString[DBName], sql.ToString()).Tables[0];

        }

        #region Ali or WeChat Method

        public override int DelAliOrWeChat(string typename, String DBName)
        {
            StringBuilder selectsql = new StringBuilder();
            selectsql.AppendFormat(@"delete from [dbo].[PayInformationCode] WHERE PayType = '{0}'", EscapeSqlLiteral(typename));
            return DBUtilitySQLHelper.ExecuteNonQuery(DBHelperConnectionString[DBName], selectsql.ToString());
        }

        public override int UpdateAliOrWeChat(string type, byte[] imagebyte, string src, string DBName)
        {
            StringBuilder sql = new StringBuilder();
            sql.AppendFormat(@"Update PayInformationCode set Src='{0}',[`Index`]=@image,PayType='{1}' Where PayType='{1}' ",
                              EscapeSqlLiteral(src), EscapeSqlLiteral(type)
                              );
            return JpegImageHelper.ExecuteNonQuery(DBHelperConnectionString[DBName], sql.ToString(), imagebyte);
        }
        
        #endregion
        #region XMLConfiguration

        public override DataTable GetUserConfiguration(string DBName)
        {
            string sql = @"select * from [InformationConfiguration]";
            return DBUtilitySQLHelper.ExecuteDataSet(DBHelperConnectionString[DBName], sql).Tables[0];
        }

        public override DataTable GetUserConfigurationByHtml(string DBName, string ConfigurationName)
        {
            string sql = string.Format(@"select * from [InformationConfiguration] where Configuration ='{0}'", EscapeSqlLiteral(ConfigurationName));
            return DBUtilitySQLHelper.ExecuteDataSet(DBHelperConnectionString[DBName], sql).Tables[0];
        }

        public override DataTable GetAlertUserConfiguration(string DBName)
        {
            string sql = @"select * from [InformationConfiguration] where [Configuration] <> 'ImageColumnDataSource' AND [Configuration] <> 'ImageFilter' AND [Configuration] <> 'ImageFilterFormat' AND [Configuration] <> 'ImagePreview' AND [Configuration] <> 'ImageType' AND [Configuration] <> 'ReportColumnDataSource' AND [Configuration] <> 'ReportColumnFormat' AND [Configuration] <> 'ListFontSize'";
            return DBUtilitySQLHelper.ExecuteDataSet(DBHelperConnectionString[DBName], sql).Tables[0];
        }
        #endregion

        public override DataTable GetFrontDeskGlobalConfiguration(string DBName)
        {
            string sql = @"select * from [FrontDeskGlobalConfiguration]";
            return DBUtilitySQLHelper.ExecuteDataSet(DBHelperConnectionString[DBName], sql).Tables[0];
        }

#if false // repeat of IxreDex_12_0.GiftExchangeReports.cs (EscapeSqlLiteral): the copy there is built
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
#endif
    }
}
