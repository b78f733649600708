/*
 * Lets outside code supply connection strings for a database chosen by name and for the master and
 * WltMaster databases.
 */
namespace DBUtility
{
    /// <summary>
    /// 封装数据库配置信息可供外部实现
    /// </summary>
    public interface IConnectionStringProvider
    {
        string GetConnectionString(string replaceDBName);

        string GetWltMasterDbConnection();

        string GetMasterDbConnection();
    }
}
