/*
 * Passes customer network records and checkpoint communication records straight to a data-access
 * object for the given account set, returning its int result unchanged.
 */
using Model;

namespace BLL.Interface
{
    public partial class MyCustomerNetworkBLL : BaseInterfaceBLL
    {
        /// <summary>
        /// Each BLL instance creates its own data-access object, and both methods share it.
        /// </summary>
        private readonly DBUtility.PhoneInterface.MyCustomerNetworkDB dal = new DBUtility.PhoneInterface.MyCustomerNetworkDB();

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(string DbName, MyCustomerNetwork model)
        {
            return dal.Add(DbName, model);
        }

        /// <summary>
        /// 新增卡点沟通信息
        /// </summary>
        /// <param name="DbName">帐套</param>
        /// <param name="model">卡点沟通model</param>
        /// <returns></returns>
        public int MyCustomerCommunicateAdd(string DbName, Model.MyCustomerCommunicate model)
        {
            return dal.MyCustomerCommunicateAdd(DbName, model);
        }
    }
}
