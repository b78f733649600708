using System.Collections.Generic;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// The install steps the add-on's installer (WELRENIX) runs through an edition after an
    /// upgrade: the edition's table data and its default user permissions, on the account-set
    /// database (DbHelperSQL's connection). The install classes of the editions override the two
    /// steps with their own scripts.
    /// </summary>
    public abstract partial class BasePhoneInterface
    {
        /// <summary>Installs the edition's table data; an edition with none has nothing to do.</summary>
        public virtual bool Initial_SQLTableInstallData()
        {
            return true;
        }

        /// <summary>Installs the edition's default user permissions; an edition with none has nothing to do.</summary>
        public virtual bool Initial_Belrator_UserLimitNew()
        {
            return true;
        }

        /// <summary>
        /// Runs a permission set (the SQL script that writes the permission rows); true when the
        /// set held a script.
        /// </summary>
        public bool Initial_Belrator_UserLimitNew(string limitSet)
        {
            if (string.IsNullOrWhiteSpace(limitSet)) return false;
            ExecuteSql(limitSet);
            return true;
        }

        /// <summary>Installs the default user permissions of another edition, named by its class name.</summary>
        public bool Initial_Belrator_UserLimitNew2(string className)
        {
            return PhoneInterFactory.CreatePhoneInterface(className).Initial_Belrator_UserLimitNew();
        }

        /// <summary>The upgrade of the add-on's data in an account set: table data, then user permissions.</summary>
        public bool UpdateVersion()
        {
            bool tables = Initial_SQLTableInstallData();
            bool limits = Initial_Belrator_UserLimitNew();
            return tables && limits;
        }

        /// <summary>The wrapper every install script runs in (a format text with {0} for the script).</summary>
        protected InstallScript InstallDataScript
        {
            get { return InstallScript.Wrapper; }
        }

        /// <summary>Runs an install script on the account-set database.</summary>
        protected int ExecuteSql(string sql)
        {
            return DbHelperSQL.ExecuteSql(sql);
        }

        /// <summary>The text of an install script as it is run: trimmed, "" for none.</summary>
        protected string GetExecuteSqlString(string sql)
        {
            return (sql ?? "").Trim();
        }
    }

    /// <summary>
    /// The install wrapper: a format text with {0} where the script goes. Its text is not in this
    /// repository, so reading it fails, naming it. It also runs a script as one transaction.
    /// </summary>
    public sealed class InstallScript
    {
        internal static readonly InstallScript Wrapper = new InstallScript();

        private InstallScript()
        {
        }

        public static implicit operator string(InstallScript script)
        {
            return script.ToString();
        }

        public override string ToString()
        {
            return NotInRepository.Text("InstallDataScript");
        }

        /// <summary>The job that runs <paramref name="script"/>: its statements, as one batch.</summary>
        public List<string> getNSPJ_GY_DBToSQLiteExecSQLJob(string script)
        {
            List<string> job = new List<string>();
            if (!string.IsNullOrWhiteSpace(script)) job.Add(script);
            return job;
        }

        /// <summary>Runs a job's statements in one transaction on the account-set database.</summary>
        public int ExecSQLTransaction(List<string> job)
        {
            return DbHelperSQL.ExecuteSqlTran(DbHelperSQL.connectionString, job);
        }
    }
}
