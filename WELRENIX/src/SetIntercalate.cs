using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SQLite;
using DBUtility;

namespace WELRENIX
{
    /// <summary>
    /// The register of account sets (帐套) kept in the tool's local database (ERPServer.db, table
    /// ZT_AccountSet), and the look-ups on SQL Server that adding one needs. The register goes
    /// through DbHelperSQLite, the SQL Server side through DbHelperSQL's connection strings:
    /// connectionStringtext (master), connectionStringtextSqlZT (the chosen account set),
    /// connectionString (the account set being worked on).
    /// </summary>
    public class SetIntercalate
    {
        private const string RegisterTable = "CREATE TABLE IF NOT EXISTS ZT_AccountSet (ZTCode varchar(32), ZTName varchar(128), "
            + "EditionType varchar(32), EditionName varchar(128), ShowEditionName varchar(128), name varchar(128), "
            + "DirectoryName varchar(128), SqlName varchar(128), SqlUser varchar(128), SqlPwd varchar(128), "
            + "State varchar(16), DateTime varchar(32))";

        /// <summary>The account sets registered under a virtual directory ("" for the root).</summary>
        public DataTable GetDBName(string source, string directoryName, bool onlyEnabled, string isIISsupported)
        {
            DbHelperSQLite.ExecuteSql(RegisterTable);
            string sql = "SELECT name, SqlName, SqlUser, SqlPwd, DirectoryName, EditionName, ShowEditionName, ZTCode, ZTName, DateTime "
                + "FROM ZT_AccountSet WHERE DirectoryName = @DirectoryName" + (onlyEnabled ? " AND State <> '停用'" : "");
            return DbHelperSQLite.Query(sql, new SQLiteParameter("@DirectoryName", directoryName ?? string.Empty)).Tables[0];
        }

        /// <summary>Runs a query on the account set being worked on.</summary>
        public DataTable ExecuteDataTable(string sql)
        {
            return DbHelperSQL.Query(DbHelperSQL.connectionString, sql).Tables[0];
        }

        /// <summary>Records the edition of a registered account set; true when a row was changed.</summary>
        public bool SetWebAccess(string sqlConnection, string sqlServer, string directoryName, string editionName, string sqlUser, string sqlDbs, string sqlPwd)
        {
            DbHelperSQLite.ExecuteSql(RegisterTable);
            return DbHelperSQLite.ExecuteSql(
                "UPDATE ZT_AccountSet SET EditionName = @EditionName, SqlName = @SqlName, SqlUser = @SqlUser, SqlPwd = @SqlPwd "
                + "WHERE name = @name AND DirectoryName = @DirectoryName",
                new SQLiteParameter("@EditionName", editionName), new SQLiteParameter("@SqlName", sqlServer),
                new SQLiteParameter("@SqlUser", sqlUser), new SQLiteParameter("@SqlPwd", sqlPwd),
                new SQLiteParameter("@name", sqlDbs), new SQLiteParameter("@DirectoryName", directoryName ?? string.Empty)) > 0;
        }

        /// <summary>The user databases on the server (connectionStringtext points at master).</summary>
        public DataTable Queryzttablename()
        {
            return DbHelperSQL.Query(DbHelperSQL.connectionStringtext,
                "SELECT name FROM sys.databases WHERE database_id > 4 ORDER BY name").Tables[0];
        }

        /// <summary>
        /// Checks that the chosen database is an ERP account set (it has dbo.func_Edition_new) and is
        /// not registered yet. Returns "" when it may be added, otherwise the reason.
        /// </summary>
        public string GetGraspDBEditionNew(string dbName)
        {
            object found = DbHelperSQL.GetSingle(DbHelperSQL.connectionStringtextSqlZT,
                "SELECT COUNT(1) FROM sys.objects WHERE name = @name", new SqlParameter("@name", "func_Edition_new"));
            if (Convert.ToInt32(found) == 0)
            {
                return "所选数据库不是ERP帐套数据库！";
            }
            DbHelperSQLite.ExecuteSql(RegisterTable);
            object registered = DbHelperSQLite.GetSingle("SELECT COUNT(1) FROM ZT_AccountSet WHERE name = @name",
                new SQLiteParameter("@name", dbName));
            return Convert.ToInt32(registered) > 0 ? "该帐套已经添加！" : string.Empty;
        }

        /// <summary>The edition type listed for an ERP serial in t_Edition.</summary>
        public string GetZTEditionNew(string serial)
        {
            object edition = DbHelperSQLite.GetSingle("SELECT Edition FROM t_Edition WHERE Serial = @Serial",
                new SQLiteParameter("@Serial", serial));
            return edition == null || edition == DBNull.Value ? string.Empty : edition.ToString();
        }

        /// <summary>The editions in t_Edition; condition is an " and ..." fragment the caller builds.</summary>
        public DataTable GetEdition(string condition)
        {
            return DbHelperSQLite.Query("SELECT Edition, ShowEditionName FROM t_Edition WHERE 1 = 1 " + condition).Tables[0];
        }

        /// <summary>Installs the add-on's tables in a new account set's database and, when that worked, registers it.</summary>
        public bool CuteAccess(string ztCode, string ZtName, string EditionType, string EditionName, string EditionShowName, string DBGraspName, string VirtualName)
        {
            DbHelperSQL.connectionString = DbHelperSQL.connectionStringtextSqlZT;
            return new Install().RunScript("CreateTable240")
                && Register(ztCode, ZtName, EditionType, EditionName, EditionShowName, DBGraspName, VirtualName);
        }

        /// <summary>Registers an account set whose database already holds the add-on's tables.</summary>
        public bool CuteNewZT(string ztCode, string ZtName, string EditionType, string EditionName, string EditionShowName, string DBGraspName, string VirtualName)
        {
            return Register(ztCode, ZtName, EditionType, EditionName, EditionShowName, DBGraspName, VirtualName);
        }

        /// <summary>Moves the account sets of a virtual directory to its new name.</summary>
        public bool UpdateVirtualName(string oldName, string newName)
        {
            DbHelperSQLite.ExecuteSql(RegisterTable);
            DbHelperSQLite.ExecuteSql("UPDATE ZT_AccountSet SET DirectoryName = @NewName WHERE DirectoryName = @OldName",
                new SQLiteParameter("@NewName", newName), new SQLiteParameter("@OldName", oldName));
            return true;
        }

        /// <summary>Removes an account set from the register (its database is left as it is).</summary>
        public bool DeleteZT(string dbName, string directoryName)
        {
            DbHelperSQLite.ExecuteSql(RegisterTable);
            return DbHelperSQLite.ExecuteSql("DELETE FROM ZT_AccountSet WHERE name = @name AND DirectoryName = @DirectoryName",
                new SQLiteParameter("@name", dbName), new SQLiteParameter("@DirectoryName", directoryName ?? string.Empty)) > 0;
        }

        /// <summary>The script versions listed for a version name in t_VersionScript.</summary>
        public DataTable GetVersionDataBaseScripts(string versionName)
        {
            return DbHelperSQLite.Query("SELECT VersionName, SpecificVersion FROM t_VersionScript WHERE VersionName = @VersionName",
                new SQLiteParameter("@VersionName", versionName)).Tables[0];
        }

        private bool Register(string ztCode, string ztName, string editionType, string editionName, string showName, string dbName, string virtualName)
        {
            SqlConnectionStringBuilder server = new SqlConnectionStringBuilder(DbHelperSQL.connectionStringtextSqlZT);
            DbHelperSQLite.ExecuteSql(RegisterTable);
            return DbHelperSQLite.ExecuteSql(
                "INSERT INTO ZT_AccountSet (ZTCode, ZTName, EditionType, EditionName, ShowEditionName, name, DirectoryName, SqlName, SqlUser, SqlPwd, State, DateTime) "
                + "VALUES (@ZTCode, @ZTName, @EditionType, @EditionName, @ShowEditionName, @name, @DirectoryName, @SqlName, @SqlUser, @SqlPwd, '启用', @DateTime)",
                new SQLiteParameter("@ZTCode", ztCode), new SQLiteParameter("@ZTName", ztName),
                new SQLiteParameter("@EditionType", editionType), new SQLiteParameter("@EditionName", editionName),
                new SQLiteParameter("@ShowEditionName", showName), new SQLiteParameter("@name", dbName),
                new SQLiteParameter("@DirectoryName", virtualName == "ROOT" ? string.Empty : virtualName ?? string.Empty), new SQLiteParameter("@SqlName", server.DataSource),
                new SQLiteParameter("@SqlUser", server.UserID), new SQLiteParameter("@SqlPwd", server.Password),
                new SQLiteParameter("@DateTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"))) > 0;
        }
    }
}
