/*
 * Creates and upgrades the application's database schema during installation. CreateTableStructure
 * runs a complete SQL script shipped beside the executable. UpgradeTableStructure turns
 * VersionValidation into a number, runs each historical upgrade step whose threshold that number
 * does not exceed, and always finishes with UpgradeTableStructureV240. Both write failures to the
 * same log file in the startup folder. The column helpers build SQL text from their arguments and
 * return it; AddColumn and SySAddColumn also execute it through DBHelperSQLite, while DelColumn
 * only builds it.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.IO;
using System.Data.SQLite;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using DBUtility;

namespace WELRENIX
{
    public partial class Install
    {
        /// <summary>
        /// 创建表结构
        /// </summary>
        public bool CreateTableStructure()
        {
            try
            {
                string strPath = Application.StartupPath;//批处理文件  数据库脚件 shell文件 
                // The script is read as GB2312 text from the Backup folder under the startup path,
                // so the file must be saved in that encoding for non-ASCII content to survive.
                string sql = File.ReadAllText(Path.Combine(strPath, "Backup\\CreateTable240.sql"), Encoding.GetEncoding("GB2312"));
                DBSql.Execute(sql);
                return true;//创建成功
            }
            catch (Exception ex)
            {
                // Any failure, including a missing script file, is logged with its message and
                // reported as false instead of being thrown.
                WriteLogData(Application.StartupPath + "\\RALMEVELLogFile.txt", new string[2] { "创建表结构异常", ex.Message });
                return false;//创建失败
            }
        }

        /// <summary>
        /// 升级表结构
        /// </summary>
        public bool UpgradeTableStructure()
        {
            double currVersion = 0;//当前数据库版本
            try
            {
                string strver = VersionValidation.Replace(".", "");
                char[] v = "0".ToString().ToCharArray();
                v[0] = '0';
                // Dots are removed and a '0' is appended, so "2.4.0" becomes "240" and then 2400;
                // the thresholds below only compare meaningfully if they use that same scale.
                currVersion = Convert.ToDouble((strver + v[0]));

                WriteLogData(Application.StartupPath + "\\RALMEVELLogFile.txt", new string[2] { "开始升级函数", "currVersion=" + currVersion.ToString() });

                // The checks are independent rather than else-if, so an older database passes
                // through every applicable step in the order 76, 77, 78.
                if (currVersion <= (Convert.ToDouble(Version51)))
                {
                    HistoricalVersion76 HV76 = new HistoricalVersion76();
                    bool b = HV76.RunHistoricalVersion76();
                    // This log entry is written whether or not the step returned true.
                    WriteLogData(Application.StartupPath + "\\RALMEVELLogFile.txt", new string[2] { "升级历史版本", "76" });
                }
                if (currVersion <= (Convert.ToDouble(Version65)))
                {
                    HistoricalVersion77 HV77 = new HistoricalVersion77();
                    bool b = HV77.RunHistoricalVersion77();
                    WriteLogData(Application.StartupPath + "\\RALMEVELLogFile.txt", new string[2] { "升级历史版本", "77" });
                }
                if (currVersion <= (Convert.ToDouble(Version165)))
                {
                    HistoricalVersion78 HV78 = new HistoricalVersion78();
                    bool b = HV78.RunHistoricalVersion78();
                    WriteLogData(Application.StartupPath + "\\RALMEVELLogFile.txt", new string[2] { "升级历史版本", "78" });
                }
            }
            catch (Exception ex)
            {
                // An exception stops the remaining historical steps but is swallowed here, so the
                // V240 upgrade below still runs and its result is what the caller gets.
                WriteLogData(Application.StartupPath + "\\RALMEVELLogFile.txt", new string[2] { "升级历史表异常", ex.Message });
            }
            return UpgradeTableStructureV240();
        }


        /// <summary>
        /// sqlite数据库增加列
        /// </summary>
        /// <param name="TableName">数据库表名</param>
        /// <param name="ColumnName">列名</param>
        /// <param name="DataType">数据类型</param>
        /// <param name="Constraint">约束</param>
        public string AddColumn(string TableName, string ColumnName, string DataType, string Constraint)
        {
            StringBuilder strTableName = new StringBuilder();
            // The check text and the ALTER text are joined into one batch, ';' between them. The
            // column test matches the name anywhere in the stored CREATE TABLE text.
            strTableName.Append("select count(0) from sqlite_master where type='table' and name='" + TableName + "' and sql like '%CREATE TABLE%" + ColumnName + "%'");
            strTableName.Append(";");
            strTableName.Append(" ALTER TABLE " + TableName + "  ADD " + ColumnName + " " + DataType + " " + Constraint + " ");
            strTableName.Append("");
            // The scalar result is not used; the method returns the SQL text rather than the
            // count.
            int i = DBHelperSQLite.ExecuteScalar<int>(strTableName.ToString());

            return strTableName.ToString();
        }

        /// <summary>
        /// sysbase数据库增加列
        /// </summary>
        /// <param name="TableName">数据库表名</param>
        /// <param name="ColumnName">列名</param>
        /// <param name="DataType">数据类型</param>
        /// <param name="Constraint">约束</param>
        public string SySAddColumn(string TableName, string ColumnName, string DataType, string Constraint, string DatabaleName)
        {

            #region 数据库中表名查的版本
            StringBuilder strTableName = new StringBuilder();
            // Uses USE and the syscolumns catalog with object_id. Only spaces separate the
            // statements, and the batch still goes through DBHelperSQLite.
            strTableName.Append("USE " + DatabaleName + " select top 1 * from " + DatabaleName + "..syscolumns where id = object_id('" + TableName + "')and name = '" + ColumnName + "' ");
            strTableName.Append("");
            strTableName.Append(" USE " + DatabaleName + " ALTER TABLE " + TableName + "  ADD " + ColumnName + " " + DataType + " " + Constraint + " ");
            strTableName.Append("");
            strTableName.Append("");
            int i = DBHelperSQLite.ExecuteScalar<int>(strTableName.ToString());
            #endregion

            return strTableName.ToString();
        }


        /// <summary>
        /// 删除列
        /// </summary>
        public string DelColumn(string TableName, string ColumnName)
        {
            StringBuilder strTableName = new StringBuilder();
            strTableName.Append("select count(0) from sqlite_master where type='table' and name='" + TableName + "' and sql like '%CREATE TABLE%" + ColumnName + "%'");
            strTableName.Append("");
            strTableName.Append(" ALTER TABLE " + TableName + "  drop Column " + ColumnName + "  ");
            strTableName.Append("");

            // The text is only returned, never executed here; with no ';' between them, the two
            // statements are joined by a space alone.
            return strTableName.ToString();
        }

    }
}
