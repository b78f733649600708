// Stand-in for the DbBackup library's settings: the names of the tool's own configuration files
// (which carry the code word) are not known here, so reading one fails naming it.
using System;

namespace DbBackup.DAL
{
    public static class Config
    {
        public static string customerCfgFileName
        {
            get { throw new NotSupportedException("DbBackup Config.customerCfgFileName: the tool's configuration file is not here"); }
        }

        public static string DbBackupcfgFileName
        {
            get { throw new NotSupportedException("DbBackup Config.DbBackupcfgFileName: the tool's configuration file is not here"); }
        }
    }
}
