using System;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using DBUtility;
using WELRENIX;
using Xunit;

namespace BackEnd.Tests
{
    /// <summary>
    /// Jobs of the configuration tool (ZenraRo) on WELRENIX's account-set register, called in-process
    /// with the arguments ZenraRo's pages and view models pass (ZenraRo's own DB_Backup from the built ZenraRo.exe).
    /// The register (ERPServer.db) is a temp file, but for the test of its default path; the SQL Server is the started host's.
    /// </summary>
    [Collection("host")]
    public class WelrenixJobTests
    {
        private readonly HostFixture host;

        public WelrenixJobTests(HostFixture host)
        {
            this.host = host;
        }

        static WelrenixJobTests()
        {
            DbHelperSQLite.connectionString = "Data Source=" + Path.Combine(Path.GetTempPath(), "welrenix-" + Guid.NewGuid().ToString("N") + ".db");
        }

        private static string Unique(string prefix) { return prefix + Guid.NewGuid().ToString("N").Substring(0, 8); }

        /// <summary>PageAddAccountSet: GetDBGraspEdition points connectionStringtextSqlZT at the chosen database, DoWork saves.</summary>
        private static bool Add(string type, string db, string virtualName)
        {
            DbHelperSQL.connectionStringtextSqlZT = string.Format(@"Data Source={0};Initial Catalog={1};User ID={2};PWD={3}", "127.0.0.1", db, "sa", "pw1");
            SetIntercalate DAL = new SetIntercalate();
            return type == "新建账套"
                ? DAL.CuteAccess(ztCode: "01", ZtName: "Probe Co", EditionType: "1", EditionName: "ERPA8Top_98_3", EditionShowName: "A8", DBGraspName: db, VirtualName: virtualName)
                : DAL.CuteNewZT(ztCode: "01", ZtName: "Probe Co", EditionType: "1", EditionName: "ERPA8Top_98_3", EditionShowName: "A8", DBGraspName: db, VirtualName: virtualName);
        }

        /// <summary>AccountSetViewModel.GetAccountSetListData: ROOT is looked up as "".</summary>
        private static DataRow[] List(string selectedVD)
        {
            return new SetIntercalate().GetDBName("程序", selectedVD != "ROOT" ? selectedVD : "", true, "1").Rows.Cast<DataRow>().ToArray();
        }

        // J4 add an existing account set, then J3 lists it under the chosen directory (ROOT is listed as "").
        [Theory]
        [InlineData("vd")]
        [InlineData("ROOT")]
        public void AnAddedAccountSetIsListedUnderItsDirectory(string vd)
        {
            if (vd != "ROOT") vd = Unique(vd);
            string db = Unique("WTDB");
            Assert.True(Add("选择已有账套", db, vd));
            DataRow row = Assert.Single(List(vd), r => r["name"].ToString() == db);
            Assert.Equal(new[] { "127.0.0.1", "sa", "pw1", "Probe Co", "ERPA8Top_98_3" },
                new[] { "SqlName", "SqlUser", "SqlPwd", "ZTName", "EditionName" }.Select(c => row[c].ToString()));
        }

        // J2 the database settings: the server must hold the database the tool works in (torvelio_test). The page's
        // connection string less "Asynchronous Processing", which Mono's SqlClient does not take.
        [Fact]
        public void TheDatabaseSettingsAreTakenOnlyForAServerThatHoldsTheToolsDatabase()
        {
            host.Sql("torvelio_test", "select 1");
            Func<string, bool> check = db =>
            {
                DbHelperSQL.connectionStringtext = string.Format("Data Source={0};Initial Catalog={1};Persist Security Info=True;User ID={2};Password={3};Connect Timeout=60;MultipleActiveResultSets=True", "127.0.0.1", db, "sa", "pw1");
                Install install = new Install();
                Assert.True(install.Connect(), install.Message);
                return install.IsExistTORVELIO();
            };
            Assert.True(check("torvelio_test"));
            Assert.False(check(Unique("torvelio_none")));
        }

        // J4 add an existing account set: the drop-down lists the server's user databases; the chosen one must hold
        // the ERP's func_Edition_new (a view of that name stands in for the ERP's function) and be added once.
        [Fact]
        public void AnAccountSetIsChosenFromTheServersDatabasesAndAddedOnce()
        {
            string vd = Unique("vd"), db = Unique("WTDB"), plain = Unique("WTDB");
            host.Sql(db, "create view func_Edition_new as select 1 as Edition");
            host.Sql(plain, "select 1");
            DbHelperSQL.connectionStringtext = string.Format(@"Data Source={0};Initial Catalog=master;User ID={1};PWD={2}", "127.0.0.1", "sa", "pw1");
            var names = new SetIntercalate().Queryzttablename().Rows.Cast<DataRow>().Select(r => r["name"].ToString()).ToList();
            Assert.Contains(db, names);
            Assert.DoesNotContain("master", names);
            Func<string, string> choose = name =>
            {
                DbHelperSQL.connectionStringtextSqlZT = string.Format(@"Data Source={0};Initial Catalog={1};User ID={2};PWD={3}", "127.0.0.1", name, "sa", "pw1");
                return new SetIntercalate().GetGraspDBEditionNew(name);
            };
            Assert.Equal("所选数据库不是ERP帐套数据库！", choose(plain));
            Assert.Equal("", choose(db));
            Assert.True(Add("选择已有账套", db, vd));
            Assert.Equal("该帐套已经添加！", choose(db));
        }

        // J3 list: ZenraRo lists only enabled account sets of the directory; the register keeps the others.
        [Fact]
        public void TheListLeavesOutDisabledAccountSets()
        {
            string vd = Unique("vd"), on = Unique("ON"), off = Unique("OFF");
            Add("", on, vd);
            Add("", off, vd);
            DbHelperSQLite.ExecuteSql("UPDATE ZT_AccountSet SET State = '停用' WHERE name = @name", new SQLiteParameter("@name", off));
            Assert.Equal(new[] { on }, List(vd).Select(r => r["name"].ToString()));
            Assert.Equal(2, new SetIntercalate().GetDBName("程序", vd, false, "1").Rows.Count);
        }

        // J3 delete: DeleteAccountSet passes the listed row's name and directory; the row leaves the list.
        [Fact]
        public void DeletingAnAccountSetTakesItOffTheList()
        {
            string vd = Unique("vd"), db = Unique("DEL");
            Add("", db, vd);
            DataRow row = List(vd).Single();
            Assert.True(new SetIntercalate().DeleteZT(row["name"].ToString(), row["DirectoryName"].ToString()));
            Assert.Empty(List(vd));
        }

        // J6 edit a virtual directory: its account sets move to the new name.
        [Fact]
        public void RenamingAVirtualDirectoryMovesItsAccountSets()
        {
            string oldVd = Unique("old"), newVd = Unique("new"), db = Unique("MOV");
            Add("", db, oldVd);
            Assert.True(new SetIntercalate().UpdateVirtualName(oldVd, newVd));
            Assert.Empty(List(oldVd));
            Assert.Equal(db, List(newVd).Single()["name"].ToString());
        }

        // Install.AddColumn: the check and the ALTER run as one batch on the tool's SQLite database, which gains the column.
        [Fact]
        public void AddColumnAddsTheColumnToTheTable()
        {
            string table = Unique("T");
            DbHelperSQLite.ExecuteSql("CREATE TABLE " + table + " (id int)");
            new Install().AddColumn(table, "Memo", "varchar(50)", "");
            Assert.Contains("Memo", DbHelperSQLite.GetSingle("SELECT sql FROM sqlite_master WHERE name = @name", new SQLiteParameter("@name", table)).ToString());
        }

        // J4 add a new account set: when installing the add-on's tables fails (no Backup\CreateTable240.sql
        // here) the page says "add again", so the account set must not stay registered.
        [Fact]
        public void AFailedNewAccountSetIsNotRegistered()
        {
            string vd = Unique("vd");
            Assert.False(Add("新建账套", Unique("NEW"), vd));
            Assert.Empty(List(vd));
        }

        // J4 then a restart: an account set added on the register the tool starts with is still listed once the
        // drop-down (PageAddAccountSet.BindDbName) has switched to the register's path.
        [Fact]
        public void TheRegisterTheToolStartsWithIsTheOneTheDropDownOpens()
        {
            string temp = DbHelperSQLite.connectionString, vd = Unique("vd"), db = Unique("REG");
            try
            {
                Directory.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory + @"Software\分布式账套数据库服务\企业运营管理系统自动部署服务工具2012");
                typeof(DbHelperSQLite).TypeInitializer.Invoke(null, null);
                Add("", db, vd);
                DbHelperSQLite.connectionString = String.Format(@"Data Source={0}Software\分布式账套数据库服务\企业运营管理系统自动部署服务工具2012\ERPServer.db", AppDomain.CurrentDomain.BaseDirectory);
                Assert.Equal(db, List(vd).Single()["name"].ToString());
            }
            finally { DbHelperSQLite.connectionString = temp; }
        }

        // The start's upgrade step (MainViewModel.UnZip: DB_Backup.ExecSql on ClientBin\SQL\UpGrade) runs the scripts on
        // the tool's database, which the start (App.xaml.cs) restores; DB_Backup is called in ZenraRo.exe as built.
        [Fact]
        public void TheStartsUpgradeScriptsRunOnTheToolsDatabase()
        {
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Unique("UpGrade"))).FullName, table = Unique("T");
            File.WriteAllText(Path.Combine(folder, "1.sql"), "create table " + table + " (id int)\nGO\ninsert into " + table + " values (1)");
            host.Sql("torvelio_test", "select 1");
            DbHelperSQL.connectionStringtext = "Data Source=127.0.0.1;Initial Catalog=torvelio_test;User ID=sa;Password=pw1";
            var exe = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../ZenraRo/bin/Debug/ZenraRo.exe"));
            Assert.True((bool)exe.GetType("ZenraRo.Core.Helper.DB_Backup").GetMethod("ExecSql").Invoke(null, new object[] { folder }));
            Assert.Equal(1L, Convert.ToInt64(host.Query("torvelio_test", "select count(*) from " + table)));
        }
    }
}
