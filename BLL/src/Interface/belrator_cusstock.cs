/*
 * Business layer for cigarette-report bills. gETsTATE, Exists, Add and ClearBill forward to one
 * fixed DBUtility.PhoneInterface.belrator_cusstock instance. The three if…Exists checks instead
 * use the data object that g.GetDBUtility returns for EditionName. Results come back unchanged,
 * and no exceptions are caught.
 */
using System.Data.SqlClient;
using RALMEVEL.HashObject;
using Model.JsonClass;
using Model;
namespace BLL.Interface
{
	/// <summary>
	/// belrator_cusstock
	/// </summary>
	public class belrator_cusstock:BaseInterfaceBLL
	{
		
		private readonly DBUtility.PhoneInterface.belrator_cusstock dal=new DBUtility.PhoneInterface.belrator_cusstock();
		public belrator_cusstock()
		{}

        #region 卷烟上报----------------------------------------------
        /// <summary>
        /// 查询卷烟上报订单状态
        /// </summary>
        public string gETsTATE(string DbName, string BillNumberID)
        {
            return dal.gETsTATE(DbName, BillNumberID);
        }


        /// <summary>
        /// 检测单据是否fz为1
        /// </summary>
        public bool ifztExists(string DbName, string EditionName, string billtype, string vchcode)
        {
            // A data object is fetched on every call, and DbName, billtype and vchcode are
            // forwarded as given.
            DBUtility.PhoneInterface.BasePhoneInterface oh = g.GetDBUtility(EditionName);
            return oh.ifztExists(DbName, billtype, vchcode);
        }
        /// <summary>
        /// 检测单据是否used为0只在速销版
        /// </summary>
        public bool ifusedExists(string DbName, string EditionName, string billtype, string vchcode)
        {
            // Same pattern as ifztExists, with only the data-layer method differing.
            DBUtility.PhoneInterface.BasePhoneInterface oh = g.GetDBUtility(EditionName);
            return oh.ifusedExists(DbName, billtype, vchcode);
        }
        /// <summary>
        /// 检测单据是否over为0
        /// </summary>
        public bool ifoverExists(string DbName, string EditionName, string billtype, string vchcode)
        {
            DBUtility.PhoneInterface.BasePhoneInterface oh = g.GetDBUtility(EditionName);
            return oh.ifoverExists(DbName, billtype, vchcode);
        }

        /// <summary>
        /// 检查单据是否重复
        /// 用于判断订单重复
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="BillNumberID"></param>
        /// <returns></returns>
        public bool Exists(string DbName, string BillNumberID)
        {
            // Uses the fixed data-layer instance, not the edition-chosen one used by the checks
            // above.
            return dal.Exists(DbName, BillNumberID);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(string DbName, Billndex model)
        {
            return dal.Add(DbName, model);
        }

        /// <summary>
        /// Returns nothing, so a caller cannot tell from this method whether anything was cleared.
        /// </summary>
        public void ClearBill(string DbName, string BillType, string OrderCode, string BillNumberID)
        {
            dal.ClearBill(DbName, BillType, OrderCode, BillNumberID);
        }
        #endregion
    }
}
