using System.Data;

namespace BLL.Interface
{
    /// <summary>
    /// 货品收藏相关类
    /// </summary>
    public partial class PtypeCollectionBLL:BaseInterfaceBLL
    {
        /// <summary>
        /// 获得收藏的货品
        /// </summary>
        /// <param name="DbName">帐套名</param>
        /// <param name="EditionName">使用的类名（版本号）</param>
        /// <param name="strWhere">条件</param>
        /// <returns></returns>
        public DataTable GetPtypeCollection(string DbName, string EditionName, string strWhere)
        {
            // The data class is chosen per call from EditionName, so different versions can read
            // different collection tables.
            DBUtility.PhoneInterface.BasePhoneInterface B = BasePhoneInterceClass(EditionName);
            return B.GetPtypeCollection(DbName, strWhere);

        }

        /// <summary>
        /// 收藏货品
        /// </summary>
        /// <param name="DbName">帐套名</param>
        /// <param name="EditionName">使用的类名（版本号）</param>
        /// <param name="model">收藏信息</param>
        /// <returns>是否成功</returns>
        public bool AddBelrator_PtypeCollection(string DbName, string EditionName, Model.Belrator_PtypeCollectionEntity model)
        {
            // The data class for EditionName performs the insert and reports whether it succeeded.
            DBUtility.PhoneInterface.BasePhoneInterface B = BasePhoneInterceClass(EditionName);

            return B.AddBelrator_PtypeCollection(DbName, model);
        }

        /// <summary>
        /// 删除收藏
        /// </summary>
        /// <param name="DbName">帐套名</param>
        /// <param name="EditionName">使用的类名（版本号）</param>
        /// <param name="loginid">条件</param>
        /// <returns>是否成功</returns>
        public bool DeleteBelrator_PtypeCollection(string DbName, string EditionName, string loginid)
        {
            DBUtility.PhoneInterface.BasePhoneInterface B = BasePhoneInterceClass(EditionName);

            // Deletes the collection entries matched by loginid and reports whether the delete
            // succeeded.
            return B.DeleteBelrator_PtypeCollection(DbName, loginid);
        }
    }
}
