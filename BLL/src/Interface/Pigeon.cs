namespace BLL.Interface
{
    /// <summary>
    /// Reads and writes message-queue flow records for one account set.
    /// </summary>
    public partial class Pigeon: BaseInterfaceBLL
    {
        private readonly DBUtility.PhoneInterface.Pigeon dal = new DBUtility.PhoneInterface.Pigeon();
        
        /// <summary>
        /// 查询该流水单是否存在
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool Exists(string DbName, Model.Pigeon model)
        {
            // Returns whether a flow record matching the model already exists.
            return dal.Exists(DbName, model);
        }

        /// <summary>
        /// 更改状态
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool Update(string DbName, Model.Pigeon model)
        {
            // Changes the state of an existing flow record.
            return dal.Update(DbName, model);
        }

        /// <summary>
        /// 添加最新一条数据
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool AddPigeon(string DbName, Model.Pigeon model)
        {
            // Adds the newest flow record and returns whether the insert succeeded.
            return dal.AddPigeon(DbName, model);
        }

    }
}
