/*
 * Holds the connection and register fields of an account set as bindable properties; each setter
 * stores the value and raises a change under its own property name, even when the value has not
 * changed.
 */
using ZenraRo.Core.MVVM;

namespace ZenraRo.Model
{
    /// <summary>The fields of an account set that the register (SetIntercalate.GetDBName) and the pages fill in.</summary>
    public partial class AccountSetModel
    {
        private int _id;
        public int ID { get { return _id; } set { _id = value; OnPropertyChanged("ID"); } }

        /// <summary>
        /// SqlDbs also backs SqlDataBase, whose setter passes through here, so a change made
        /// through either name is announced only as "SqlDbs".
        /// </summary>
        private string _sqlDbs;
        public string SqlDbs { get { return _sqlDbs; } set { _sqlDbs = value; OnPropertyChanged("SqlDbs"); } }

        private string _sqlServer;
        public string SqlServer { get { return _sqlServer; } set { _sqlServer = value; OnPropertyChanged("SqlServer"); } }

        private string _sqlUser;
        public string SqlUser { get { return _sqlUser; } set { _sqlUser = value; OnPropertyChanged("SqlUser"); } }

        private string _sqlPwd;
        public string SqlPwd { get { return _sqlPwd; } set { _sqlPwd = value; OnPropertyChanged("SqlPwd"); } }

        private string _directoryName;
        public string DirectoryName { get { return _directoryName; } set { _directoryName = value; OnPropertyChanged("DirectoryName"); } }

        private string _dateTime;
        public string DateTime { get { return _dateTime; } set { _dateTime = value; OnPropertyChanged("DateTime"); } }

        private string _version;
        public string Version { get { return _version; } set { _version = value; OnPropertyChanged("Version"); } }

        /// <summary>
        /// SqlConnection is stored apart from SqlServer, SqlUser and SqlPwd; setting those does not
        /// update it.
        /// </summary>
        private string _sqlConnection;
        public string SqlConnection { get { return _sqlConnection; } set { _sqlConnection = value; OnPropertyChanged("SqlConnection"); } }

        /// <summary>Same value as SqlDbs.</summary>
        public string SqlDataBase { get { return SqlDbs; } set { SqlDbs = value; } }
    }
}
