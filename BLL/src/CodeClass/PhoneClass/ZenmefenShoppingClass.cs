/*
 * Serves the phone client's shopping requests: favourite products, product categories, search
 * results, product details, images, barcodes, brand or label lists and shopping-cart changes. Each
 * public method follows the same steps. It turns the dynamic request body into JSON text and
 * deserializes that text into its own request model. ZENMEFENPublicMethod then builds a
 * BasePhoneInterface from the model, and both go to the matching PhoneInterfaceDataBaseBLL call.
 * Calls that return a DataTable are wrapped with a success code, and three of them are first cut
 * to one page by ZENMEFENGetDataTableReQData. Calls that return a bool are mapped onto either a
 * success code or an error code.
 */
using DBUtility.PhoneInterface;
using System.Data;
using System.Data.SqlClient;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Web;
using BLL.Interface;
using DBUtility.UserClass;

namespace BLL.CodeClass.PhoneClass
{
    /// <summary>
    /// 购物类
    /// </summary>
    public partial class ZenmefenShoppingClass : BaseInterfaceBLL
    {
        #region 提交和取消用户喜好商品

        /// <summary>
        /// 讲用户喜好商品写入数据库
        /// </summary>
        /// <param name="jsonData"></param>
        /// <returns></returns>
        public HttpResponseMessage ZENMEFENSubmitPTypeFavorite(dynamic jsonData)
        {
            // These two values start as success and an empty string and are passed by ref, so the
            // data call can overwrite them. The reply built afterwards uses fixed InterfaceReceive
            // constants rather than these values.
            string interfaceCallBackCode = Model.CodeModel.InterfaceReceive.successCode;
            string interfaceCallBackMarkcodeInfo = "";
            // Because jsonData is dynamic, ToString gives its JSON text, which is parsed again
            // into the typed model. A field that is missing from the body keeps whatever value the
            // model has when it is constructed.
            Model.ZENMEFENSubmitPTypeFavoriteModel zenmeFenSubmitPTypeFavoriteModel = Newtonsoft.Json.JsonConvert.DeserializeObject<Model.ZENMEFENSubmitPTypeFavoriteModel>(jsonData.ToString());
            // ZENMEFENPublicMethod builds the shared BasePhoneInterface from the request model,
            // and every data-layer call below takes it. It must run after deserialization and
            // before the database call. A null model from an empty body would reach it unchanged.
            BasePhoneInterface basePhoneInterface = ZENMEFENPublicMethod(zenmeFenSubmitPTypeFavoriteModel);
            bool resultBool = PhoneInterfaceDataBaseBLL.ZENMEFENSubmitPTypeFavorite(basePhoneInterface, zenmeFenSubmitPTypeFavoriteModel, ref interfaceCallBackCode, ref interfaceCallBackMarkcodeInfo);
            // The data call reports only success or failure. True gives the standard success code
            // and message, and false gives the base-data error code, not the parameter error used
            // by the two cart methods below.
            if (resultBool)
            {
                // The third argument is an empty string rather than a table, so write requests
                // carry no data body in the reply.
                return HttpResponseMessageHelper.SetDataToMessage(Model.CodeModel.InterfaceReceive.successCode, Model.CodeModel.InterfaceReceive.successMarkCodeInfo, "");        
            }
            else
            {
                return HttpResponseMessageHelper.SetDataToMessage(Model.CodeModel.InterfaceReceive.BaseDataError, Model.CodeModel.InterfaceReceive.BaseDataErrorInfo, "");      
            }
                     
        }
        #endregion

        #region 获取用户喜好商品

        /// <summary>
        /// 获取用户喜好商品
        /// </summary>
        /// <param name="jsonData"></param>
        /// <returns></returns>
        public HttpResponseMessage ZENMEFENGetUserPTypeFavorite(dynamic jsonData)
        {
            string interfaceCallBackCode = Model.CodeModel.InterfaceReceive.successCode;
            string interfaceCallBackMarkcodeInfo = "";
            // Only PageIndex is read from this model in this method. Every other field is left for
            // ZENMEFENPublicMethod and the data call to use.
            Model.ZENMEFENGetUserPTypeFavoriteModel zenmeFenGetUserPTypeFavoriteModel = Newtonsoft.Json.JsonConvert.DeserializeObject<Model.ZENMEFENGetUserPTypeFavoriteModel>(jsonData.ToString());
            BasePhoneInterface basePhoneInterface = ZENMEFENPublicMethod(zenmeFenGetUserPTypeFavoriteModel);        
            // The table returned here is cut down in memory by the paging step that follows, so it
            // can hold more rows than the page the client finally receives.
            DataTable dataTable = PhoneInterfaceDataBaseBLL.ZENMEFENGetUserPTypeFavorite(basePhoneInterface, zenmeFenGetUserPTypeFavoriteModel, ref  interfaceCallBackCode, ref  interfaceCallBackMarkcodeInfo);

            // PageIndex arrives 1-based from the client and is shifted to a 0-based index before
            // slicing, so page 1 becomes index 0. The shift is applied to whatever GetMyInt
            // returns, so its result for an empty or non-numeric value also passes through the
            // minus one.
            dataTable = ZENMEFENGetDataTableReQData(dataTable, g.GetMyInt(zenmeFenGetUserPTypeFavoriteModel.PageIndex) - 1);

            // The success code and an empty info string are sent however many rows remain, so a
            // page past the end is still reported as a success.
            return HttpResponseMessageHelper.SetDataToMessage(Model.CodeModel.InterfaceReceive.successCode, "", dataTable);
        }

        #endregion

        #region 获取商品交叉分类数据

        /// <summary>
        /// 获取商品交叉分类数据
        /// </summary>
        /// <param name="jsonData"></param>
        /// <returns></returns>
        public HttpResponseMessage GetPTypeClassLeft(dynamic jsonData)
        {
            string interfaceCallBackCode = Model.CodeModel.InterfaceReceive.successCode;
            string interfaceCallBackMarkcodeInfo = "";
            // The local variable has the same name as its model type. From here on the bare name
            // refers to the instance, and the type is reached only through the Model prefix.
            Model.GetPTypeClassLeftModel GetPTypeClassLeftModel = Newtonsoft.Json.JsonConvert.DeserializeObject<Model.GetPTypeClassLeftModel>(jsonData.ToString());
            BasePhoneInterface basePhoneInterface = ZENMEFENPublicMethod(GetPTypeClassLeftModel);            
            // The cross-category table is returned whole, with no PageIndex slicing, unlike the
            // favourite, list-by-class and search methods.
            DataTable dataTable = PhoneInterfaceDataBaseBLL.GetPTypeClassLeft(basePhoneInterface, GetPTypeClassLeftModel, ref  interfaceCallBackCode, ref  interfaceCallBackMarkcodeInfo);
            return HttpResponseMessageHelper.SetDataToMessage(Model.CodeModel.InterfaceReceive.successCode, "", dataTable);
        }

        #endregion

        #region 获取商品顶级分类
        /// <summary>
        /// 获取商品顶级分类
        /// </summary>
        /// <param name="jsonData"></param>
        /// <returns></returns>
        public HttpResponseMessage GetPTypeClassTop(dynamic jsonData)
        {
            string interfaceCallBackCode = Model.CodeModel.InterfaceReceive.successCode;
            string interfaceCallBackMarkcodeInfo = "";
            Model.GetPTypeClassTopModel GetPTypeClassTopModel = Newtonsoft.Json.JsonConvert.DeserializeObject<Model.GetPTypeClassTopModel>(jsonData.ToString());
            BasePhoneInterface basePhoneInterface = ZENMEFENPublicMethod(GetPTypeClassTopModel);            
            // Top-level categories are also returned unpaged. The reply carries the success code
            // even if the data call wrote an error code through its ref arguments.
            DataTable dataTable = PhoneInterfaceDataBaseBLL.GetPTypeClassTop(basePhoneInterface, GetPTypeClassTopModel, ref  interfaceCallBackCode, ref  interfaceCallBackMarkcodeInfo);
            return HttpResponseMessageHelper.SetDataToMessage(Model.CodeModel.InterfaceReceive.successCode, "", dataTable);
        }
        #endregion

        #region 获取商品二级分类列表数据

        /// <summary>
        /// 获取商品二级分类列表数据
        /// </summary>
        /// <param name="jsonData"></param>
        /// <returns></returns>
        public HttpResponseMessage GetPTypeListByClass(dynamic jsonData)
        {
            string interfaceCallBackCode = Model.CodeModel.InterfaceReceive.successCode;
            string interfaceCallBackMarkcodeInfo = "";
            // This model must supply the PageIndex used below as well as whatever the data call
            // needs to choose the category.
            Model.GetPTypeListByClassModel GetPTypeListByClassModel = Newtonsoft.Json.JsonConvert.DeserializeObject<Model.GetPTypeListByClassModel>(jsonData.ToString());
            BasePhoneInterface basePhoneInterface = ZENMEFENPublicMethod(GetPTypeListByClassModel);
            DataTable dataTable = PhoneInterfaceDataBaseBLL.GetPTypeListByClass(basePhoneInterface, GetPTypeListByClassModel, ref  interfaceCallBackCode, ref  interfaceCallBackMarkcodeInfo);
            // This uses the same shift from 1-based to 0-based pages as the favourite list, so a
            // PageIndex of 3 becomes index 2 before the table is sliced.
            dataTable = ZENMEFENGetDataTableReQData(dataTable, g.GetMyInt(GetPTypeListByClassModel.PageIndex) - 1);
            return HttpResponseMessageHelper.SetDataToMessage(Model.CodeModel.InterfaceReceive.successCode, "", dataTable);
        }
        #endregion

        #region 获取搜索商品列表信息

        /// <summary>
        /// 获取搜索商品列表信息
        /// </summary>
        /// <param name="jsonData"></param>
        /// <returns></returns>
        public HttpResponseMessage ZENMEFENGetPTypeListBySearchDataReqData(dynamic jsonData)
        {
            string interfaceCallBackCode = Model.CodeModel.InterfaceReceive.successCode;
            string interfaceCallBackMarkcodeInfo = "";
            Model.ZENMEFENGetPTypeListBySearchDataReqData zenmeFenGetPTypeListBySearchDataReqData = Newtonsoft.Json.JsonConvert.DeserializeObject<Model.ZENMEFENGetPTypeListBySearchDataReqData>(jsonData.ToString());
            BasePhoneInterface basePhoneInterface = ZENMEFENPublicMethod(zenmeFenGetPTypeListBySearchDataReqData);
            DataTable dataTable = PhoneInterfaceDataBaseBLL.ZENMEFENGetPTypeListBySearchDataReqData(basePhoneInterface, zenmeFenGetPTypeListBySearchDataReqData, ref  interfaceCallBackCode, ref  interfaceCallBackMarkcodeInfo);
            // Search results are paged here, after the query, rather than in the database call.
            // Page 2 from the client becomes index 1 for ZENMEFENGetDataTableReQData.
            dataTable = ZENMEFENGetDataTableReQData(dataTable, g.GetMyInt(zenmeFenGetPTypeListBySearchDataReqData.PageIndex) - 1);
            // After paging, the table goes out under the success code with an empty info string,
            // the same as the other read methods.
            return HttpResponseMessageHelper.SetDataToMessage(Model.CodeModel.InterfaceReceive.successCode, "", dataTable);
        }

        #endregion

        #region 获取商品详细内容(根据商品ID)

        /// <summary>
        /// 获取商品详细内容(根据商品ID)
        /// </summary>
        /// <param name="jsonData"></param>
        /// <returns></returns>
        public HttpResponseMessage ZENMEFENGetPTypeDetailInfoByID(dynamic jsonData)
        {
            string interfaceCallBackCode = Model.CodeModel.InterfaceReceive.successCode;
            string interfaceCallBackMarkcodeInfo = "";
            Model.ZENMEFENGetPTypeDetailInfoByIDModel zenmeFenGetPTypeDetailInfoByIDModel = Newtonsoft.Json.JsonConvert.DeserializeObject<Model.ZENMEFENGetPTypeDetailInfoByIDModel>(jsonData.ToString());
            BasePhoneInterface basePhoneInterface = ZENMEFENPublicMethod(zenmeFenGetPTypeDetailInfoByIDModel);
            // This lookup by product ID sends back whatever table the data call returns, unsliced.
            // An ID that matches nothing still produces a success code.
            DataTable dataTable = PhoneInterfaceDataBaseBLL.ZENMEFENGetPTypeDetailInfoByID(basePhoneInterface, zenmeFenGetPTypeDetailInfoByIDModel, ref  interfaceCallBackCode, ref  interfaceCallBackMarkcodeInfo);
         
            return HttpResponseMessageHelper.SetDataToMessage(Model.CodeModel.InterfaceReceive.successCode, "", dataTable);
        }
        #endregion

        #region 获取商品列表图片信息

        /// <summary>
        /// 获取商品列表图片信息
        /// </summary>
        /// <param name="jsonData"></param>
        /// <returns></returns>
        public HttpResponseMessage ZENMEFENGetPTypeImageList(dynamic jsonData)
        {
            string interfaceCallBackCode = Model.CodeModel.InterfaceReceive.successCode;
            string interfaceCallBackMarkcodeInfo = "";
            Model.ZENMEFENGetPTypeImageListModel zenmeFenGetPTypeImageListModel = Newtonsoft.Json.JsonConvert.DeserializeObject<Model.ZENMEFENGetPTypeImageListModel>(jsonData.ToString());
            BasePhoneInterface basePhoneInterface = ZENMEFENPublicMethod(zenmeFenGetPTypeImageListModel);
            // Image rows are returned in full, with no paging, under the success code.
            DataTable dataTable = PhoneInterfaceDataBaseBLL.ZENMEFENGetPTypeImageList(basePhoneInterface, zenmeFenGetPTypeImageListModel, ref  interfaceCallBackCode, ref  interfaceCallBackMarkcodeInfo);

            return HttpResponseMessageHelper.SetDataToMessage(Model.CodeModel.InterfaceReceive.successCode, "", dataTable);
        }

        #endregion

        #region 原生 - 提交喜好商品到购物车接口
        /// <summary>
        /// 提交喜好商品到购物车接口
        /// </summary>
        /// <param name="jsonData"></param>
        /// <returns></returns>
        public HttpResponseMessage ZENMEFENSubmitOrderPTypeJoinShoppingCart(dynamic jsonData)
        {
            string interfaceCallBackCode = Model.CodeModel.InterfaceReceive.successCode;
            string interfaceCallBackMarkcodeInfo = "";
            Model.ZENMEFENSubmitOrderPTypeJoinShoppingCart zenmeFenSubmitOrderPTypeJoinShoppingCart = Newtonsoft.Json.JsonConvert.DeserializeObject<Model.ZENMEFENSubmitOrderPTypeJoinShoppingCart>(jsonData.ToString());
            BasePhoneInterface basePhoneInterface = ZENMEFENPublicMethod(zenmeFenSubmitOrderPTypeJoinShoppingCart);
            // Here the model goes with the shared interface to the data call that places the
            // favourite product into the cart. Only its boolean result decides the reply.
            bool resultBool = PhoneInterfaceDataBaseBLL.ZENMEFENSubmitOrderPTypeJoinShoppingCart(basePhoneInterface, zenmeFenSubmitOrderPTypeJoinShoppingCart, ref  interfaceCallBackCode, ref  interfaceCallBackMarkcodeInfo);
            // Unlike the favourite submit above, a false result here maps to the
            // unknown-parameters error code and message rather than the base-data error.
            if (resultBool)
            {
                return HttpResponseMessageHelper.SetDataToMessage(Model.CodeModel.InterfaceReceive.successCode, Model.CodeModel.InterfaceReceive.successMarkCodeInfo, "");
            }
            else
            {
                return HttpResponseMessageHelper.SetDataToMessage(Model.CodeModel.InterfaceReceive.UnknownParametersError, Model.CodeModel.InterfaceReceive.UnknownParametersErrorInfo, "");
            }
        }
        #endregion

        #region 获取品牌信息 或 获取标签信息

        /// <summary>
        /// 获取品牌信息 或 获取标签信息
        /// </summary>
        /// <param name="jsonData"></param>
        /// <returns></returns>
        public HttpResponseMessage ZENMEFENGetBrandOrLableInfoList(dynamic jsonData)
        {
            string interfaceCallBackCode = Model.CodeModel.InterfaceReceive.successCode;
            string interfaceCallBackMarkcodeInfo = "";
            Model.ZENMEFENGetBrandOrLableInfoListModel zenmeFenGetBrandOrLableInfoListModel = Newtonsoft.Json.JsonConvert.DeserializeObject<Model.ZENMEFENGetBrandOrLableInfoListModel>(jsonData.ToString());
            BasePhoneInterface basePhoneInterface = ZENMEFENPublicMethod(zenmeFenGetBrandOrLableInfoListModel);
            // One data call serves both brand and label lists. Which list comes back depends only
            // on the two arguments passed here, so this method treats both cases the same.
            DataTable dataTable = PhoneInterfaceDataBaseBLL.ZENMEFENGetBrandOrLableInfoList(basePhoneInterface, zenmeFenGetBrandOrLableInfoListModel, ref  interfaceCallBackCode, ref  interfaceCallBackMarkcodeInfo);
            return HttpResponseMessageHelper.SetDataToMessage(Model.CodeModel.InterfaceReceive.successCode, "", dataTable);
        }

        #endregion

        #region 获取商品条形码信息

        /// <summary>
        /// Fetches barcode rows for the request and returns them unpaged under the success code. As
        /// in the category methods, the local model variable shares its type's name.
        /// </summary>
        public HttpResponseMessage ZENMEFENGetPTypeBarCodeList(dynamic jsonData)
        {
            string interfaceCallBackCode = Model.CodeModel.InterfaceReceive.successCode;
            string interfaceCallBackMarkcodeInfo = "";
            Model.ZENMEFENGetPTypeBarCodeList ZENMEFENGetPTypeBarCodeList = Newtonsoft.Json.JsonConvert.DeserializeObject<Model.ZENMEFENGetPTypeBarCodeList>(jsonData.ToString());
            BasePhoneInterface basePhoneInterface = ZENMEFENPublicMethod(ZENMEFENGetPTypeBarCodeList);
            DataTable dataTable = PhoneInterfaceDataBaseBLL.ZENMEFENGetPTypeBarCodeList(basePhoneInterface, ZENMEFENGetPTypeBarCodeList, ref  interfaceCallBackCode, ref  interfaceCallBackMarkcodeInfo);
            return HttpResponseMessageHelper.SetDataToMessage(Model.CodeModel.InterfaceReceive.successCode, "", dataTable);
        }

        #endregion

        #region 添加购物车商品(或编辑购物车商品价格)

        /// <summary>
        /// 添加购物车商品(或编辑购物车商品价格)
        /// </summary>
        /// <param name="jsonData"></param>
        /// <returns></returns>
        public HttpResponseMessage ZENMEFENShoppingCartPTypeEdit(dynamic jsonData)
        {
            string interfaceCallBackCode = Model.CodeModel.InterfaceReceive.successCode;
            string interfaceCallBackMarkcodeInfo = "";
            Model.ZENMEFENShoppingCartPTypeEdit zenmeFenShoppingCartPTypeEdit = Newtonsoft.Json.JsonConvert.DeserializeObject<Model.ZENMEFENShoppingCartPTypeEdit>(jsonData.ToString());
            // The shared interface is built before the data call, in the same order as every other
            // method in this class.
            BasePhoneInterface basePhoneInterface = ZENMEFENPublicMethod(zenmeFenShoppingCartPTypeEdit);
            // One data call both adds a product to the cart and edits the price of a cart product.
            // This method does not tell the two cases apart, and only the boolean result matters.
            bool resultBool = PhoneInterfaceDataBaseBLL.ZENMEFENShoppingCartPTypeEdit(basePhoneInterface, zenmeFenShoppingCartPTypeEdit, ref  interfaceCallBackCode, ref  interfaceCallBackMarkcodeInfo);
            // As in the other cart method, false maps to the unknown-parameters error. The data
            // payload is an empty string in both branches.
            if (resultBool)
            {
                return HttpResponseMessageHelper.SetDataToMessage(Model.CodeModel.InterfaceReceive.successCode, Model.CodeModel.InterfaceReceive.successMarkCodeInfo, "");
            }
            else
            {
                return HttpResponseMessageHelper.SetDataToMessage(Model.CodeModel.InterfaceReceive.UnknownParametersError, Model.CodeModel.InterfaceReceive.UnknownParametersErrorInfo, "");
            }
        }


        #endregion
    }
}
