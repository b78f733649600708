/*
 * Serves base-data and login lookups for the WeChat front end. It reads product, stock, customer,
 * employee, department, bill-type, S-type and user-binding lists, and also detail records and
 * login info. Each method picks a database helper from an edition name via
 * GlobalDBHelperManage.GetDBHelper and passes the request to a generic data method. The list
 * methods work out a row offset from the requested page and return the DataTable as is. The detail
 * and login methods wrap the rows in a HashObject with Return_Code, Return_Remark,
 * Return_Condition and Return_Data entries.
 */
using System;
using System.Collections.Generic;

using System.Data;
using DBUtility;
using System.Data.SqlClient;
using App_ConstCode;
using Model;
using RALMEVEL.HashObject;
using RALMEVEL.CommonFun;
using DBUtility.PhoneInterface;
using Model.WeChatModel;
using Model.JsonClass;

namespace BLL.Interface
{
    public partial class WeChatBaseBll : BaseInterfaceBLL
    {

        public WeChatBaseBll()
        {

        }

        /// <summary>
        /// Returns one page of products. The edition read from the request model chooses the
        /// database helper, and GetPtypeDeal runs the query with the page size and row offset
        /// worked out here.
        /// </summary>
        public DataTable GetPtypeList(PBSGetObject Model)
        {
          
            List<ReturnWhere> WhereSql = new List<ReturnWhere>();
            BasePhoneInterface PhoneInterFace = GlobalDBHelperManage.GetDBHelper(GetEditionName(Model));
            // Passed by ref so the helper can write the total row count back, but this method
            // returns only the table, so callers never see that count.
            int TotalCount = 0;
            int PageSize = NewPageSize;
            // Despite its name this is a zero-based row offset, not a page number: page 3 with a
            // page size of 20 gives (3 - 1) * 20 = 40, and page 1 gives 0. A page number below 1
            // would give a negative offset.
            int PageIndex = (GetPageIndex(Model) - 1) * PageSize;

            DataTable dt = GetPtypeDeal<BasePhoneInterface, ReturnWhere>(PhoneInterFace, Model, ref TotalCount, PageSize, PageIndex);

            return dt;
        }

        /// <summary>
        /// Same paging flow as the product list, but GetStockDeal fills the page.
        /// </summary>
        public DataTable GetStockList(PBSGetObject Model)
        {
            List<ReturnWhere> WhereSql = new List<ReturnWhere>();
            BasePhoneInterface PhoneInterFace = GlobalDBHelperManage.GetDBHelper(GetEditionName(Model));
            int TotalCount = 0;
            int PageSize = NewPageSize;
            int PageIndex = (GetPageIndex(Model) - 1) * PageSize;

            DataTable dt = GetStockDeal<BasePhoneInterface, ReturnWhere>(PhoneInterFace, Model, ref TotalCount, PageSize, PageIndex);

            return dt;
        }

        /// <summary>
        /// Same paging flow, but GetCustomerDeal returns the customer rows.
        /// </summary>
        public DataTable GetCustomerWx(PBSGetObject Model)
        {
            List<ReturnWhere> WhereSql = new List<ReturnWhere>();
            BasePhoneInterface PhoneInterFace = GlobalDBHelperManage.GetDBHelper(GetEditionName(Model));
            int TotalCount = 0;
            int PageSize = NewPageSize;
            int PageIndex = (GetPageIndex(Model) - 1) * PageSize;
            DataTable dt = GetCustomerDeal<BasePhoneInterface, ReturnWhere>(PhoneInterFace, Model, ref TotalCount, PageSize, PageIndex);

            return dt;

        }

        /// <summary>
        /// Same paging flow, but GetEmployeeDeal returns the employee rows.
        /// </summary>
        public DataTable GetEmployeeList(PBSGetObject Model)
        {
            List<ReturnWhere> WhereSql = new List<ReturnWhere>();
            BasePhoneInterface PhoneInterFace = GlobalDBHelperManage.GetDBHelper(GetEditionName(Model));
            int TotalCount = 0;
            int PageSize = NewPageSize;
            int PageIndex = (GetPageIndex(Model) - 1) * PageSize;
            DataTable dt = GetEmployeeDeal<BasePhoneInterface, ReturnWhere>(PhoneInterFace, Model, ref TotalCount, PageSize, PageIndex);

            return dt;
        }

        /// <summary>
        /// Same paging flow, but GetDepartmentDeal returns the department rows.
        /// </summary>
        public DataTable GetDepartmentList(PBSGetObject Model)
        {
            List<ReturnWhere> WhereSql = new List<ReturnWhere>();
            BasePhoneInterface PhoneInterFace = GlobalDBHelperManage.GetDBHelper(GetEditionName(Model));
            int TotalCount = 0;
            int PageSize = NewPageSize;
            int PageIndex = (GetPageIndex(Model) - 1) * PageSize;
            DataTable dt = GetDepartmentDeal<BasePhoneInterface, ReturnWhere>(PhoneInterFace, Model, ref TotalCount, PageSize, PageIndex);

            return dt;
        }

        /// <summary>
        /// Takes the edition, database name and login id as plain strings rather than a request
        /// model. There is no paging, so the whole result of GetUserInterface comes back.
        /// </summary>
        public DataTable GetBillTypeList(string DBName, string loginid, string EditionName, string billtype, string type, string typename)
        {
            List<ReturnBillNameWhere> WhereSql = new List<ReturnBillNameWhere>();
            BasePhoneInterface PhoneInterFace = GlobalDBHelperManage.GetDBHelper(EditionName);
            DataTable dt = GetUserInterface<BasePhoneInterface>(PhoneInterFace, DBName, loginid, billtype, type, typename);
            return dt;
        }

        /// <summary>
        /// Same paging flow, but GetRALMEVEL_STypeInterface returns the S-type rows.
        /// </summary>
        public DataTable GetSTypeList(PBSGetObject UPback)
        {
            List<ReturnWhere> WhereSql = new List<ReturnWhere>();
            BasePhoneInterface PhoneInterFace = GlobalDBHelperManage.GetDBHelper(GetEditionName(UPback));
            int TotalCount = 0;
            int PageSize = NewPageSize;
            int PageIndex = (GetPageIndex(UPback) - 1) * PageSize;
            DataTable dt = GetRALMEVEL_STypeInterface<BasePhoneInterface, ReturnWhere>(PhoneInterFace, UPback, ref TotalCount, PageSize, PageIndex);

            return dt;
        }

        /// <summary>
        /// 获取用户列表
        /// </summary>
        public GetUserData GetUserList(string EditionName, string DBName, string weichatid)
        {

            // With no edition given, the WeChat user database constant is used, so callers may
            // pass null or an empty string.
            if (string.IsNullOrEmpty(EditionName))
            {
                EditionName = GlobalConst_DBConstName.Const_LWeixinUserDBConst_Name;

            }

            GetUserData returnClass = new GetUserData();
            BasePhoneInterface PhoneInterFace = GlobalDBHelperManage.GetDBHelper(EditionName);
            // The returned table is expected to hold one status row. Every field below is read
            // from row 0 only.
            DataTable dt = GetGetUserInterface<BasePhoneInterface>(PhoneInterFace, DBName, weichatid);

            // There is no try block here, so an empty table or a missing column throws out of this
            // method to the caller.
            returnClass.Return_Code = dt.Rows[0][GlobalConstBLL.Return_Code].ToString();

            returnClass.Return_Remark = dt.Rows[0][GlobalConstBLL.Return_Remark].ToString();


            returnClass.Select_Name = dt.Rows[0]["Select_Name"].ToString();

            returnClass.Forward = dt.Rows[0]["Forward"].ToString();

            returnClass.WorkPhone = dt.Rows[0]["WorkPhone"].ToString();

            returnClass.UserCode = dt.Rows[0]["UserCode"].ToString();

            returnClass.UserName = dt.Rows[0]["UserName"].ToString();


            return returnClass;
        }





        /// <summary>
        /// 获取微信运营平台用户绑定信息
        /// </summary>
        public object GetRalmevelUser(PBSGetObject Model)
        {
            // Uses a fixed page of 10 rows instead of NewPageSize, so page 2 starts at offset 10.
            // The helper takes the offset before the size, the reverse of the other list calls.
            int PageSize = 10;
            int PageIndex = (GetPageIndex(Model) - 1) * PageSize;

            BasePhoneInterface PhoneInterFace = GlobalDBHelperManage.GetDBHelper(GetEditionName(Model));
            DataTable dt = GetGetRalmevelUserInterface<BasePhoneInterface>(PhoneInterFace, Model, PageIndex, PageSize);

            return dt;
        }



        #region 获取具体基础资料明细

        /// <summary>
        /// 获取客户或供应商具体详情资料
        /// </summary>
        public HashObjectList GetBTypeDetailInfo(GetBTypeDetailInfoObject Model)
        {
            // Detail lookups return a one-element HashObjectList, which wraps a single
            // status-and-data HashObject.
            var PhoneInterFace = GlobalDBHelperManage.GetDBHelper(GetEditionName(Model));
            HashObjectList RALMEVELHashObjectList = new HashObjectList();

            HashObject DSHash = new HashObject();

            // The query runs before the try block, so a failure in GetBTypeDetailInfoData reaches
            // the caller rather than producing the error result below.
            DataTable dt = GetBTypeDetailInfoData(PhoneInterFace, Model);
            #region 0实体操作

            try
            {
                if (Convert.ToInt32(dt.Rows.Count) > 0)
                {

                    #region 插入到主表//--客户档案

                    DSHash.Add(HashConstBLL.Return_Code, HashConstBLL.Success_code);
                    DSHash.Add(HashConstBLL.Return_Remark, "");
                    DSHash.Add(HashConstBLL.Return_Condition, "");
                    // Rows are turned into hash objects using the field set returned by
                    // SelfDefineBLL.GetCustInfo().
                    DSHash.Add(HashConstBLL.Return_Data, DataWeChatCommonFun.ChangeDataTableToHashobject(BLL.Rptic.SelfDefineBLL.GetCustInfo(), dt));

                    #endregion
                }
                else
                {
                    DSHash.Add(HashConstBLL.Return_Code, HashConstBLL.Error_code);
                    DSHash.Add(HashConstBLL.Return_Remark, "已没有客户信息");
                    DSHash.Add(HashConstBLL.Return_Condition, "已没有客户信息");
                    // With no rows, Return_Data is an empty string, not an empty collection, so
                    // clients must check Return_Code before reading the data.
                    DSHash.Add(HashConstBLL.Return_Data, "");

                }
            }
            catch
            {
                // Any failure while building the success result ends up here with a generic remark
                // and "Error" as the condition.
                DSHash.Add(HashConstBLL.Return_Code, HashConstBLL.Error_code);
                DSHash.Add(HashConstBLL.Return_Remark, "异常错误");
                DSHash.Add(HashConstBLL.Return_Condition, "Error");
                DSHash.Add(HashConstBLL.Return_Data, "");


            }
            #endregion
            RALMEVELHashObjectList.Add(DSHash);

            return RALMEVELHashObjectList;
        }

        /// <summary>
        /// 获取商品具体详情资料
        /// </summary>

        public HashObjectList GetPTypeDetailInfo(GetPTypeDetailInfoObject model)
        {
            HashObjectList RALMEVELHashObjectList = new HashObjectList();
            HashObject dataset = new HashObject();
            HashObject ReturnView = new HashObject();
            DataSet ds = new DataSet();

            var PhoneInterFace = GlobalDBHelperManage.GetDBHelper(GetEditionName(model));

            #region 0实体操作

            try
            {
                // Unlike the customer detail, the query itself is inside the try, so a database
                // failure is reported through the error result.
                ds = GetPTypeDetailInfoData(PhoneInterFace, model);
                // Only the first table's row count decides success. Tables 1 to 3 may be empty and
                // are still returned.
                if (Convert.ToInt32(ds.Tables[0].Rows.Count) > 0)
                {

                    #region 插入到主表
                    dataset.Add(HashConstBLL.Return_Code, HashConstBLL.Success_code);
                    dataset.Add(HashConstBLL.Return_Remark, "");
                    dataset.Add(HashConstBLL.Return_Condition, "");
                    // The four result tables go out under the fixed keys tablestr1 to tablestr4. A
                    // DataSet with fewer than four tables throws here and falls into the catch.
                    ReturnView.Add("tablestr1", DataWeChatCommonFun.ChangeDataTableToHashobject(BLL.Rptic.SelfDefineBLL.GetCustInfo(), ds.Tables[0]));
                    ReturnView.Add("tablestr2", DataWeChatCommonFun.ChangeDataTableToHashobject(BLL.Rptic.SelfDefineBLL.GetCustInfo(), ds.Tables[1]));
                    ReturnView.Add("tablestr3", DataWeChatCommonFun.ChangeDataTableToHashobject(BLL.Rptic.SelfDefineBLL.GetCustInfo(), ds.Tables[2]));
                    ReturnView.Add("tablestr4", DataWeChatCommonFun.ChangeDataTableToHashobject(BLL.Rptic.SelfDefineBLL.GetCustInfo(), ds.Tables[3]));
                    dataset.Add(HashConstBLL.Return_Data, ReturnView);

                    #endregion
                }
                else
                {
                    dataset.Add(HashConstBLL.Return_Code, HashConstBLL.Error_code);
                    dataset.Add(HashConstBLL.Return_Remark, "已没有客户信息");
                    dataset.Add(HashConstBLL.Return_Condition, "已没有客户信息");
                    dataset.Add(HashConstBLL.Return_Data, "");


                }
            }
            catch (Exception)
            {
                // In this method the failure code is the literal "-1", written directly rather
                // than taken from the constants used elsewhere.
                dataset.Add(HashConstBLL.Return_Code, "-1");
                dataset.Add(HashConstBLL.Return_Remark, "异常错误");
                dataset.Add(HashConstBLL.Return_Condition, "Error");
                dataset.Add(HashConstBLL.Return_Data, "");


            }
            #endregion
            RALMEVELHashObjectList.Add(dataset);

            return RALMEVELHashObjectList;

        }
        #endregion

        /// <summary>
        /// 微信公众平台用户登录获取信息
        /// </summary>
        public HashObject WeChatLoginGetInfo(PubInterModel model)
        {
            // The code starts as the error code and is set to the success code only when a
            // matching login row has been read.
            string Return_Code = HashConstBLL.Error_code;
            string Return_Remark = string.Empty;
            string Return_Condition = string.Empty;
            Dictionary<string, object> returnClass = new Dictionary<string, object>();

            try
            {
                BasePhoneInterface PhoneInterFace = GlobalDBHelperManage.GetDBHelper(GetEditionName(model));
                // The query runs inside the try, so database errors become a failure result with
                // the exception message rather than an exception.
                DataTable dt = GetWeChatLoginGetInfoData(PhoneInterFace, model);


                // Only the first matching row is read. When there are no rows, the dictionary
                // stays empty, the code stays at the error value and the remark is blank.
                if (Convert.ToInt32(dt.Rows.Count) > 0)
                {
                    returnClass.Add(GlobalConstBLL.Return_Remark, dt.Rows[0][GlobalConstBLL.Return_Remark]);

                    returnClass.Add(GlobalConstBLL.EditionRemark, dt.Rows[0][GlobalConstBLL.EditionRemark]);

                    returnClass.Add(GlobalConstBLL.LoginType, dt.Rows[0][GlobalConstBLL.LoginType]);

                    // The user type column is read by a literal name, while the other three use
                    // GlobalConstBLL names. The table must carry all four columns, or the read
                    // throws and is reported as a login failure.
                    returnClass.Add("UserType", dt.Rows[0]["UserType"]);

                    Return_Code = HashConstBLL.Success_code;

                }
            }
            catch (Exception e)
            {
                Return_Code = HashConstBLL.Error_code;
                // The exception text is added to the fixed failure prefix, so callers see the
                // underlying message.
                Return_Remark = "登录获取信息失败：" + e.Message;
                Return_Condition = "Exception";
            }

            // The status values and the login fields are merged into a fresh HashObject. On
            // failure the dictionary may be empty or may hold only some of the fields added before
            // the exception.
            return HashObject.Multi(HashObject.New(), Return_Code, Return_Remark, Return_Condition, returnClass);
        }

    }
}
