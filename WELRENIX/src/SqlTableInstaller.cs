/*
 * Supplies a parameterless data-initialization override that delegates to the inherited
 * two-argument overload with fixed arguments.
 */
using System.Windows.Forms;
using System.Data.Common;

namespace WELRENIX
{
    /// <summary>
    /// 企业端数据库1.7.0版本
    /// </summary>
    class SqlTableInstaller : SqlInstallScriptWriter
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public SqlTableInstaller()
        {
        }

        /// <summary>
        /// SQLite数据库安装完毕后初始化数据。
        /// </summary>
        public override bool Initial_SQLTableInstallData()
        {
            // Forwards an empty string and MBVC.CustomerType.CT_GM, returning the overload's
            // result unchanged.
            return this.Initial_SQLTableInstallData("", MBVC.CustomerType.CT_GM);
        }
    }
}
