/*
 * Adds plan records and loads plan lists through a data-access object. It turns the first table of
 * the returned DataSet into Model.Plan objects with the inherited DataTableToList.
 */
using System.Collections.Generic;
using System.Data;

namespace BLL.Interface
{
    public partial class Plan : BaseInterfaceBLL
    {
        private readonly DBUtility.PhoneInterface.Plan dal = new DBUtility.PhoneInterface.Plan();

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(string DbName, Model.Plan model)
        {
            return dal.Add(DbName, model);
        }

        /// <summary>
        /// 获取计划表
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public List<Model.Plan> GetModelList(string DbName, string strWhere)
        {
            DataSet ds = dal.GetList(DbName, strWhere);
            // Only Tables[0] is read, so a DataSet with no tables throws here; strWhere is passed
            // to the data-access call as it is.
            return this.DataTableToList<Model.Plan>(ds.Tables[0]);
        }
    }

}
