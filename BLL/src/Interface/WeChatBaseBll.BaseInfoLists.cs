/*
 * Each call hands its request straight to the edition data class the caller passes as phone, so
 * that edition's BasePhoneInterface decides which SQL runs. The result comes back unchanged. The
 * paged list calls take a page size and index and get the total row count written back through ref
 * count. The other calls return the edition's table, or for product details its whole DataSet.
 * Nothing is kept between calls, so they can be made in any order.
 */
using System.Data;
using DBUtility.PhoneInterface;
using Model.JsonClass;

namespace BLL.Interface
{
    /// <summary>The edition calls of the WeChat lists and details.</summary>
    public partial class WeChatBaseBll
    {
        /// <summary>
        /// count is passed by ref so the edition's GetPtypeList can write the total row count back
        /// to the caller, the same as in the other list calls down to GetRALMEVEL_STypeInterface.
        /// pageSize and pageIndex are forwarded as given.
        /// </summary>
        public DataTable GetPtypeDeal<T, W>(T phone, PBSGetObject model, ref int count, int pageSize, int pageIndex) where T : BasePhoneInterface
        {
            return phone.GetPtypeList(model, ref count, pageSize, pageIndex);
        }

        public DataTable GetStockDeal<T, W>(T phone, PBSGetObject model, ref int count, int pageSize, int pageIndex) where T : BasePhoneInterface
        {
            return phone.GetStockList(model, ref count, pageSize, pageIndex);
        }

        public DataTable GetCustomerDeal<T, W>(T phone, PBSGetObject model, ref int count, int pageSize, int pageIndex) where T : BasePhoneInterface
        {
            return phone.GetCustomerList(model, ref count, pageSize, pageIndex);
        }

        public DataTable GetEmployeeDeal<T, W>(T phone, PBSGetObject model, ref int count, int pageSize, int pageIndex) where T : BasePhoneInterface
        {
            return phone.GetEmployeeList(model, ref count, pageSize, pageIndex);
        }

        public DataTable GetDepartmentDeal<T, W>(T phone, PBSGetObject model, ref int count, int pageSize, int pageIndex) where T : BasePhoneInterface
        {
            return phone.GetDepartmentList(model, ref count, pageSize, pageIndex);
        }

        /// <summary>
        /// Reads the SType list from the edition's GetSTypeList with the same paging and count
        /// contract as the calls above.
        /// </summary>
        public DataTable GetRALMEVEL_STypeInterface<T, W>(T phone, PBSGetObject model, ref int count, int pageSize, int pageIndex) where T : BasePhoneInterface
        {
            return phone.GetSTypeList(model, ref count, pageSize, pageIndex);
        }

        /// <summary>
        /// GetBillTypeList in the user-limits part calls the edition directly with empty bill type,
        /// type and name to get every bill type of a user.
        /// </summary>
        public DataTable GetUserInterface<T>(T phone, string dbName, string loginId, string billType, string type, string typeName) where T : BasePhoneInterface
        {
            return phone.GetBillTypeList(dbName, loginId, billType, type, typeName);
        }

        public DataTable GetGetUserInterface<T>(T phone, string dbName, string weChatId) where T : BasePhoneInterface
        {
            return phone.GetUserList(dbName, weChatId);
        }

        /// <summary>
        /// The order here is pageIndex before pageSize, the reverse of the list calls above, and no
        /// total count is returned.
        /// </summary>
        public DataTable GetGetRalmevelUserInterface<T>(T phone, PBSGetObject model, int pageIndex, int pageSize) where T : BasePhoneInterface
        {
            return phone.GetWltUser(model, pageIndex, pageSize);
        }

        public DataTable GetBTypeDetailInfoData(BasePhoneInterface phone, GetBTypeDetailInfoObject model)
        {
            return phone.GetBTypeDetailInfo(model);
        }

        /// <summary>
        /// Unlike the other detail calls, this returns the whole DataSet from GetPtypeInfo rather
        /// than a single table.
        /// </summary>
        public DataSet GetPTypeDetailInfoData(BasePhoneInterface phone, GetPTypeDetailInfoObject model)
        {
            return phone.GetPtypeInfo(model);
        }

        public DataTable GetWeChatLoginGetInfoData(BasePhoneInterface phone, PubInterModel model)
        {
            return phone.WeChatLoginGetInfo(model);
        }
    }
}
