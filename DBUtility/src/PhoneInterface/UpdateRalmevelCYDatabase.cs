/*
 * Each reader picks the Business connection string for DbName, runs one SELECT against a fixed
 * table, and passes the DataTable through UpdateRalmevelCYDataSet with the server SQL type of
 * DbName before returning it. Where XW or LoginId is used, it is inserted as text into the WHERE
 * clause, and a blank value becomes a match-all or default condition. Several readers instead wrap
 * a non-blank XW in a brace block, described where it is built. SqliteTrigger re-runs table
 * definitions read from sqlite_master. SqliteBelrator_Register returns a hardware-derived code
 * after querying a table named by the caller. These two report failures by mail instead of
 * throwing.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 多条件查询
    /// </summary>
    public partial class UpdateRalmevelCYDatabase
    {

        #region 销售限价查询

        /// <summary>
        /// 销售限价查询
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="XW"></param>
        /// <returns></returns>
        public static DataTable SqliteBelrator_PricePriorityCYH(string DbName, string XW)
        {
            XW = XW ?? "";//判断XW是否为NULL关键字
            // The query text has no @XW placeholder, because XW itself is spliced in as the WHERE
            // condition. A non-blank XW must therefore be a complete SQL predicate, such as
            // "t_LogoType=1".
            SqlParameter[] paras = 
            {
                new SqlParameter("XW", XW)
            };
            if (XW.Trim() == "") XW = " 1=1 ";//判断所传参数其内容是不是为空，如果为空替代 1=1 不报错
            string SqlStr = $@"
                SELECT [t_WhereID]
                  ,[t_LogoType]
                  ,[t_WhereName]
                  ,[t_SQL]
                  ,[t_Remark]
              FROM [Belrator_PricePriority] WHERE {XW}";
            // Every table reader in this class ends this way. The raw result goes through
            // UpdateRalmevelCYDataSet together with the server SQL type looked up for DbName.
            return UpdateRalmevelCYDataSet(DataTool.SqlHelper.ExecuteDataTable(GetConnectionStringByDbName(DbName, ConfigDbType.Business), CommandType.Text, SqlStr, paras), GetServerSqlType(DbName));
        }
        #endregion
        #region 预警提取主表
        /// <summary>
        /// XW is ignored, and every row of the alarm setting table is returned.
        /// </summary>
        public static DataTable SqliteBelrator_CusPtypeAlarmSettingCYH(string DbName, string XW)
        {
            string SqlStr = $@" SELECT [t_Index]
                  ,[t_Logo]
                  ,[t_CusPtypeAlarmTypes]
                  ,[t_CusWheres]
                  ,[t_PtypeWheres]
                  ,[t_WaringCycle]
                  ,[t_UnitDiscrepancy]
                  ,[t_ReorderPointBasis]
                  ,[t_CalculationPeriod]
                  ,[t_ReorderPointDays]
                  ,[t_Holidays]
                  ,[t_PreferentialPeriod]
                  ,[t_AlarmInterval]
                  ,[t_AlarmIntervalDay]
                  ,[t_AlarmProposal]
                  ,[t_SnoozeDays]
                  ,[t_SnoozeProposal]
                  ,[t_AlarmProposalSQL]
                  ,[t_SnoozeProposalSQL]
                  ,[t_CreateUser]
                  ,[t_CreateDate]
                  ,[t_Remark]
                  ,[t_AutoOpen]
                  ,[t_AutoOpenType]
                  ,[t_Status]
                  ,[t_CybhDays]
                  ,[t_Pressplaceorder] FROM [Belrator_CusPtypeAlarmSetting]";
            return UpdateRalmevelCYDataSet(DataTool.SqlHelper.ExecuteDataTable(GetConnectionStringByDbName(DbName, ConfigDbType.Business), CommandType.Text, SqlStr), GetServerSqlType(DbName));
        }
        #endregion

        #region  预警提取msg表
        /// <summary>
        /// Runs the same column list against the same table as the main-table reader above, with XW
        /// ignored, so both return identical rows.
        /// </summary>
        public static DataTable SqliteBelrator_CusPtypeAlarmSetting_listCYH(string DbName, string XW)
        {
            string SqlStr = $@" SELECT [t_Index]
                  ,[t_Logo]
                  ,[t_CusPtypeAlarmTypes]
                  ,[t_CusWheres]
                  ,[t_PtypeWheres]
                  ,[t_WaringCycle]
                  ,[t_UnitDiscrepancy]
                  ,[t_ReorderPointBasis]
                  ,[t_CalculationPeriod]
                  ,[t_ReorderPointDays]
                  ,[t_Holidays]
                  ,[t_PreferentialPeriod]
                  ,[t_AlarmInterval]
                  ,[t_AlarmIntervalDay]
                  ,[t_AlarmProposal]
                  ,[t_SnoozeDays]
                  ,[t_SnoozeProposal]
                  ,[t_AlarmProposalSQL]
                  ,[t_SnoozeProposalSQL]
                  ,[t_CreateUser]
                  ,[t_CreateDate]
                  ,[t_Remark]
                  ,[t_AutoOpen]
                  ,[t_AutoOpenType]
                  ,[t_Status]
                  ,[t_CybhDays]
                  ,[t_Pressplaceorder] FROM [Belrator_CusPtypeAlarmSetting]";
            return UpdateRalmevelCYDataSet(DataTool.SqlHelper.ExecuteDataTable(GetConnectionStringByDbName(DbName, ConfigDbType.Business), CommandType.Text, SqlStr), GetServerSqlType(DbName));
        }
        #endregion

        #region 调整权限行级表--操作账户权限
        /// <summary>
        ///  调整权限行级表--操作账户权限
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="XW"></param>
        /// <param name="LoginId"></param>
        /// <returns></returns>
        public static DataTable SqliteBelrator_UserRightCYH(string DbName, string XW, string LoginId)
        {
            // LoginId must not be null, because Trim is called on it directly.
            if (LoginId.Trim() == "")
            {
                // With no login, the condition compares two columns of each row, t_LoginId and id
                // cast to int. It keeps only the rows where they agree.
                LoginId = " t_LoginId=CAST(id as int) ";
            }
            else
            {
                // A given LoginId becomes the left operand as plain text. For example, "5" yields
                // " 5=CAST(id as int) ", which matches rows whose id is 5.
                LoginId = $@" {LoginId}=CAST(id as int) ";
            }
            string SqlStr = $@" SELECT [t_IndexId_]
                  ,[t_Id]
                  ,[t_LoginId]
                  ,[t_Rid]
                  ,[t_Lid]
                  ,[t_WhereID]
                  ,[t_WhereName]
                  ,[t_Remark]
                  ,[t_Xw] 
                from Belrator_UserRight where {LoginId}";
            return UpdateRalmevelCYDataSet(DataTool.SqlHelper.ExecuteDataTable(GetConnectionStringByDbName(DbName, ConfigDbType.Business), CommandType.Text, SqlStr), GetServerSqlType(DbName));
        }
        #endregion

        #region 调整权限行级表-团队权限
        /// <summary>
        /// 调整权限行级表-团队权限
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="XW"></param>
        /// <returns></returns>
        public static DataTable SqliteBelrator_UserTeamCYH(string DbName, string XW)
        {
            // XW must not be null, because Trim is called without a check.
            if (XW.Trim() != "")
            {
                // A non-blank XW is wrapped in a brace block. XW appears unchanged after "i" and
                // "d", and as a copy after "v" in which double and single quotes get a backslash.
                // For example, a'b becomes a\'b in "v". The whole block is then placed after
                // WHERE.
                XW = $@"
                            {{
                                ""x"": {{""i"": " + XW + $@", ""e"": [{{""l"" : ""2"",""f"" : ""t_Xw"",""r"" : ""3101"",""v"" : """ + XW.Replace(@"""", @"\""").Replace(@"'",@"\'") + $@""",""d"" : " + XW + $@"}}]}}
                            }}";
            }
            else
            {
                // A blank XW becomes 1=1, so every row is returned.
                XW = $@" 1=1 ";
            }
            StringBuilder StrWhere = new StringBuilder();
            // The spaces around XW keep it apart from the where keyword it is appended to.
            StrWhere.Append($@" {XW} ");

            string SqlStr = $@" SELECT [t_IndexId_]
                  ,[t_Id]
                  ,[t_TeamName]
                  ,[t_Remark]
                  ,[t_Xw] 
                from Belrator_UserTeam where {StrWhere.ToString()}";
            return UpdateRalmevelCYDataSet(DataTool.SqlHelper.ExecuteDataTable(GetConnectionStringByDbName(DbName, ConfigDbType.Business), CommandType.Text, SqlStr), GetServerSqlType(DbName));
        }
        #endregion

        #region 调整权限行级表-团队操作账户
        /// <summary>
        /// LoginId is accepted but never used. Only XW shapes the filter.
        /// </summary>
        public static DataTable SqliteBelrator_UserTeamLeaderCYH(string DbName, string XW, string LoginId)
        {
            if (XW.Trim() != "")
            {
                // Uses the same brace wrapping as the team reader, including the quote escaping in
                // the "v" copy.
                XW = $@"
                            {{
                                ""x"": {{""i"": " + XW + $@", ""e"": [{{""l"" : ""2"",""f"" : ""t_Xw"",""r"" : ""3101"",""v"" : """ + XW.Replace(@"""", @"\""").Replace(@"'",@"\'") + $@""",""d"" : " + XW + $@"}}]}}
                            }}";
            }
            else
            {
                // A blank XW returns every team-leader row.
                XW = $@" 1=1 ";
            }

            StringBuilder StrWhere = new StringBuilder();
            StrWhere.Append($@"{XW} ");

            string SqlStr = $@" SELECT   [t_IndexId_]
                    ,[t_TeamId]
                    ,[t_LoginId]
                    ,[t_Remark]
                    ,[t_Xw]
                  FROM [Belrator_UserTeamLeader] where {StrWhere.ToString()}";
            return UpdateRalmevelCYDataSet(DataTool.SqlHelper.ExecuteDataTable(GetConnectionStringByDbName(DbName, ConfigDbType.Business), CommandType.Text, SqlStr), GetServerSqlType(DbName));
        }
        #endregion

        #region 公司平台权限行级表
        public static DataTable SqliteBelrator_UserPlatformStyleCYH(string DbName, string XW)
        {
            // XW must not be null. The wrapping and the blank fallback match the two team readers.
            if (XW.Trim() != "")
            {
                XW = $@"
                            {{
                                ""x"": {{""i"": " + XW + $@", ""e"": [{{""l"" : ""2"",""f"" : ""t_Xw"",""r"" : ""3101"",""v"" : """ + XW.Replace(@"""", @"\""").Replace(@"'",@"\'") + $@""",""d"" : " + XW + $@"}}]}}
                            }}";
            }
            else
            {
                XW = $@" 1=1 ";
            }
            StringBuilder StrWhere = new StringBuilder();
            StrWhere.Append($@" {XW} ");
            string SqlStr = $@" SELECT [t_IndexId_]
                  ,[t_Id]
                  ,[t_LogoName]
                  ,[t_PlatformId]
                  ,[t_Remark]
                  ,[t_Xw] 
                  from Belrator_UserPlatformStyle where {StrWhere.ToString()}";
            return UpdateRalmevelCYDataSet(DataTool.SqlHelper.ExecuteDataTable(GetConnectionStringByDbName(DbName, ConfigDbType.Business), CommandType.Text, SqlStr), GetServerSqlType(DbName));
        }
        #endregion

        #region 拉取考勤记录表
        /// <summary>
        /// 拉取考勤记录表
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="XW"></param>
        /// <returns></returns>
        public static DataTable SqliteBelrator_userkaoqindateCYH(string DbName, string XW)
        {
            // XW is ignored, and every attendance record row is returned.
            string SqlStr = $@" select t_IndexId_,t_Username,t_Notemsg,t_Createdata,t_anomaly,t_day,t_timeco,t_timedata,t_state,t_mac from Belrator_userkaoqindate";
            return UpdateRalmevelCYDataSet(DataTool.SqlHelper.ExecuteDataTable(GetConnectionStringByDbName(DbName, ConfigDbType.Business), CommandType.Text, SqlStr), GetServerSqlType(DbName));
        }
        #endregion

        #region 拉取员工每日考勤
        /// <summary>
        /// 拉取员工每日考勤
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="XW"></param>
        /// <returns></returns>
        public static DataTable SqliteBelrator_userkaoqindataCYH(string DbName, string XW)
        {
            // XW is ignored, and every daily attendance row is returned, including its location
            // and image columns.
            string SqlStr = $@" select t_IndexId_,t_Username,t_Createdata,t_Taid,t_Tbid,t_Cbtime,t_Cbid,t_Cbtimebz,t_Cbstate,t_Cbgstime,t_Cbgstimebz,t_Cbid1,t_Customname,t_Address,t_Isapproved,t_Personimg,t_Remark,t_latlng,t_Akind,t_XWId from Belrator_userkaoqindata";
            return UpdateRalmevelCYDataSet(DataTool.SqlHelper.ExecuteDataTable(GetConnectionStringByDbName(DbName, ConfigDbType.Business), CommandType.Text, SqlStr), GetServerSqlType(DbName));
        }
        #endregion

        #region 员工考勤打卡设置表
        /// <summary>
        /// 员工考勤打卡设置表
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="XW"></param>
        /// <returns></returns>
        public static DataTable Sqlitebelrator_userkaoqinsetCYH(string DbName, string XW)
        {
            // XW is ignored, and every punch-setting row is returned, with start, end and lunch
            // columns for each of seven days.
            string SqlStr = $@" select t_IndexId_,t_Username,t_Gstimestart,t_Gstimeend,t_Cswidthlen,t_Cswidthtime,t_Cswidthlenibeacon,t_Iphonecardnumber,t_Autotimestart,t_Retimeset,t_Autotimeendset,t_Retimeset,t_Day1start,t_Day1end,t_Day1lunch,t_Day2start,t_Day2end,t_Day2lunch,t_Day3start,t_Day3end,t_Day3lunch,t_Day4start,t_Day4end,t_Day4lunch,t_Day5start,t_Day5end,t_Day5lunch,t_Day6start,t_Day6end,t_Day6lunch,t_Day7start,t_Day7end,t_Day7lunch,t_CreateDate,t_Remark from Belrator_userkaoqinset";
            return UpdateRalmevelCYDataSet(DataTool.SqlHelper.ExecuteDataTable(GetConnectionStringByDbName(DbName, ConfigDbType.Business), CommandType.Text, SqlStr), GetServerSqlType(DbName));
        }
        #endregion

        #region 双进程重起数据库
        /// <summary>
        /// 双进程重起数据库
        /// </summary>
        /// <param name="DbName"></param>
        public static void SqliteTrigger(string DbName)
        {
            try
            {
                DataTable tableAlter = new DataTable();
                // Lists the stored CREATE statements of all tables except those excluded by name
                // or prefix. The listed statements are re-executed below.
                string SqlStr = @"select sql from sqlite_master where type= 'table' and name not in ('sqlite_sequence','Belrator_WarnConfig') AND  name not like 'Ralmevel_%' and name not like 'SQLite_%' and name not like 'BELRATOR_%' and name not like 'ANDROID_%'";    //去除不需要重新查询的表
                // Even this catalogue read goes through UpdateRalmevelCYDataSet, so the sql column
                // is read after that conversion.
                tableAlter = UpdateRalmevelCYDataSet(DataTool.SqlHelper.ExecuteDataTable(GetConnectionStringByDbName(DbName, ConfigDbType.Business), CommandType.Text, SqlStr), GetServerSqlType(DbName));

                foreach (DataRow dr in tableAlter.Rows)
                {
                    // Each definition is appended to SqlStr on a new line. The batch sent later
                    // therefore starts with the catalogue SELECT itself, followed by one statement
                    // per listed table.
                    SqlStr += $@"
{dr["sql"].ToString().Trim()}";
                }
                // With no rows, nothing is executed, because the batch would hold only the
                // catalogue SELECT.
                if (tableAlter.Rows.Count > 0)
                {
                    int result = SqlHelper.ExecuteNonqueryNum(GetConnectionStringByDbName(DbName, ConfigDbType.Business), CommandType.Text, SqlStr.Trim());
                }
            }
            catch (Exception ex)
            {
                // Any failure, while reading the catalogue or running the batch, is mailed with
                // the full exception text and not rethrown.
                string sTitle = "双进程重起数据库函数sqlitetrigger异常:";
                SendMsgEmail.Send_Msg_Email(sTitle, new string[] {
                "邮箱地址",
                ex.ToString()
            });
            }
        }

        /// <summary>
        /// 获取虚拟服务器序列号
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="virualName"></param>
        /// <returns></returns>
        public static string SqliteBelrator_Register(string DbName, string virualName)
        {
            RalmevelProductVersion productVersion = new RalmevelProductVersion();
            string x_hash = string.Empty;
            try
            {
                Model.Belrator_Register belrator_Register = new Model.Belrator_Register();

                // The code is derived from the machine's hardware information with an empty second
                // argument. It is the value this method returns.
                x_hash = productVersion.GetAppVerCode(RALMEVELPubClass.PCHardWareInfo, "");
                // virualName is used as a table name, and the hash is quoted into the filter on
                // t_HardwareNumber. Both are inserted as text.
                string virualSql = $"select t_Msgid from {virualName} where t_HardwareNumber='{x_hash}'";
                int result = SqlHelper.ExecuteNonqueryNum(GetConnectionStringByDbName(DbName, ConfigDbType.Business), CommandType.Text, virualSql);
                // The hash is returned whether or not a row matched. The query only has to run
                // without throwing.
                return x_hash;
            }
            catch (Exception)
            {
                string sTitle = "获取虚拟服务器序列号异常";
                SendMsgEmail.Send_Msg_Email(sTitle, new string[] {
                "邮箱地址",
                "获取虚拟服务器序列号失败"
            });
                // On failure the method still returns x_hash. It is empty if GetAppVerCode itself
                // threw, and holds the computed code if only the query failed.
                return x_hash;
            }
        }
        #endregion

        #region 调取系统数据表
        /// <summary>
        /// 调取系统数据表
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="XW"></param>
        /// <returns></returns>
        public static DataTable SqliteBelrator_SysdataCYH(string DbName, string XW)
        {
            // XW must not be null. A non-blank XW gets the same brace wrapping as the team
            // readers, and a blank one gets 1=1.
            if (XW.Trim() != "")
            {
                XW = $@"
                            {{
                                ""x"": {{""i"": " + XW + $@", ""e"": [{{""l"" : ""2"",""f"" : ""t_Xw"",""r"" : ""3101"",""v"" : """ + XW.Replace(@"""", @"\""").Replace(@"'",@"\'") + $@""",""d"" : " + XW + $@"}}]}}
                            }}";
            }
            else
            {
                XW = $@" 1=1 ";
            }
            string SqlStr = $@" SELECT [t_IndexId_]
                                  ,[t_Id]
                                  ,[t_TypeName]
                                  ,[t_TypeValue]
                                  ,[t_TypeSql]
                                  ,[t_Remark]
                                  ,[t_Xw]
                              FROM [Belrator_Sysdata] where {XW}";
            return UpdateRalmevelCYDataSet(DataTool.SqlHelper.ExecuteDataTable(GetConnectionStringByDbName(DbName, ConfigDbType.Business), CommandType.Text, SqlStr), GetServerSqlType(DbName));
        }
        #endregion

        #region 建立店面类型
        public static DataTable SqliteBelrator_CustomerSetTypeCYH(string DbName, string XW)
        {
            // XW is ignored, and every store type row is returned through the alias a.
            string SqlStr = $@" SELECT a.[t_IndexId_]
                  ,a.[t_Logo]
                  ,a.[t_ManageName]
                  ,a.[t_Remark],a.[t_Xw]
              FROM [Belrator_CustomerSetType] a
            ";
            return UpdateRalmevelCYDataSet(DataTool.SqlHelper.ExecuteDataTable(GetConnectionStringByDbName(DbName, ConfigDbType.Business), CommandType.Text, SqlStr), GetServerSqlType(DbName));
        }
        #endregion


        #region 获取公司编码
        /// <summary>
        /// 获取公司编码
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="XW"></param>
        /// <returns></returns>
        public static DataTable SqliteBelrator_BtypeLodeCYH(string DbName, string XW)
        {
            // A blank XW keeps codes ending in five zeros, optionally followed by one underscore.
            // In SQL Server LIKE, [_] matches a literal underscore, so "1200000" and "1200000_"
            // match, but "1200001" does not. A non-blank XW builds a brace block with two entries.
            // The first carries XW with its escaped copy in "v". The second carries that same
            // five-zero condition as its "d" text.
            XW = XW.Trim() == "" ? " (t_BtypeCode like '%00000' or t_BtypeCode like '%00000[_]')" : $@" {{
                                      ""x"" :{{""i"" : " + XW + $@"
                                        ,""e"" : [
                                          {{
                                            ""d"" : " + XW + $@",
                                            ""f"" : ""[_$_]"",
                                            ""l"" : ""0"",
                                            ""r"" : ""3203"",
                                            ""v"" : """ + XW.Replace(@"""", @"\""").Replace(@"'",@"\'") + $@"""
                                          }},
                                          {{
                                            ""d"" : ""(t_BtypeCode like '%00000' or t_BtypeCode like '%00000[_]')"",
                                            ""f"" : ""t_BtypeCode"",
                                            ""l"" : ""2"",
                                            ""r"" : ""3203"",
                                            ""v"" : ""%00000[_]""
                                          }}
                                        ]
                                      }}
                                    }}";

            // Only the id, type, name, code and phone number columns are read, whichever filter
            // was chosen above.
            string SqlStr = $@" select t_Id,t_Type,t_Name,t_Code,t_PhoneNumber from Belrator_Btype where {XW}";
            return UpdateRalmevelCYDataSet(DataTool.SqlHelper.ExecuteDataTable(GetConnectionStringByDbName(DbName, ConfigDbType.Business), CommandType.Text, SqlStr), GetServerSqlType(DbName));
        }
        #endregion
    }
}
