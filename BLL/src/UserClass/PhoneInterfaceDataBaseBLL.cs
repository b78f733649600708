/*
 * Holds no state: the caller chooses the edition by the BasePhoneInterface it passes, and each
 * method returns what that edition's member returns. Lookups return a DataTable, and the favorite
 * submit, cart add and cart edit calls return a bool. Every method except GetPTypeListByClass
 * forwards the caller's two ref strings. That method calls KHTGetPTypeListByClass instead and
 * leaves both strings as they came in.
 */
using DBUtility.PhoneInterface;
using Model;
using System;
using System.Data;

namespace DBUtility.UserClass
{
    /// <summary>
    /// The shopping (ZENMEFEN) calls: each hands the request to the edition class's member of the
    /// same name, which reports its code and message through the two ref values.
    /// </summary>
    public static class PhoneInterfaceDataBaseBLL
    {
        /// <summary>
        /// The bool comes back from the edition class unchanged, so read it together with the ref
        /// code and message the edition wrote.
        /// </summary>
        public static bool ZENMEFENSubmitPTypeFavorite(BasePhoneInterface basePhoneInterface, ZENMEFENSubmitPTypeFavoriteModel zenmeFenSubmitPTypeFavoriteModel, ref string interfaceCallBackCode, ref string interfaceCallBackMarkcodeInfo)
        {
            return basePhoneInterface.ZENMEFENSubmitPTypeFavorite(zenmeFenSubmitPTypeFavoriteModel, ref interfaceCallBackCode, ref interfaceCallBackMarkcodeInfo);
        }

        /// <summary>
        /// No paging or filtering happens here; the table holds whatever favorite rows the
        /// edition's member returns.
        /// </summary>
        public static DataTable ZENMEFENGetUserPTypeFavorite(BasePhoneInterface basePhoneInterface, ZENMEFENGetUserPTypeFavoriteModel zenmeFenGetUserPTypeFavoriteModel, ref string interfaceCallBackCode, ref string interfaceCallBackMarkcodeInfo)
        {
            return basePhoneInterface.ZENMEFENGetUserPTypeFavorite(zenmeFenGetUserPTypeFavoriteModel, ref interfaceCallBackCode, ref interfaceCallBackMarkcodeInfo);
        }

        /// <summary>
        /// The left and top class lists go to separate edition members, so a change in one leaves
        /// the other's rows as they are.
        /// </summary>
        public static DataTable GetPTypeClassLeft(BasePhoneInterface basePhoneInterface, GetPTypeClassLeftModel getPTypeClassLeftModel, ref string interfaceCallBackCode, ref string interfaceCallBackMarkcodeInfo)
        {
            return basePhoneInterface.GetPTypeClassLeft(getPTypeClassLeftModel, ref interfaceCallBackCode, ref interfaceCallBackMarkcodeInfo);
        }

        public static DataTable GetPTypeClassTop(BasePhoneInterface basePhoneInterface, GetPTypeClassTopModel getPTypeClassTopModel, ref string interfaceCallBackCode, ref string interfaceCallBackMarkcodeInfo)
        {
            return basePhoneInterface.GetPTypeClassTop(getPTypeClassTopModel, ref interfaceCallBackCode, ref interfaceCallBackMarkcodeInfo);
        }

        /// <summary>
        /// This call is routed to KHTGetPTypeListByClass, not a member of its own name, and that
        /// member takes only the model and a row count. The caller's interfaceCallBackCode and
        /// interfaceCallBackMarkcodeInfo therefore come back exactly as they were passed in. Code
        /// that reads them after this call sees the caller's own values.
        /// </summary>
        public static DataTable GetPTypeListByClass(BasePhoneInterface basePhoneInterface, GetPTypeListByClassModel getPTypeListByClassModel, ref string interfaceCallBackCode, ref string interfaceCallBackMarkcodeInfo)
        {
            // rowCount starts at 0 and only serves as the ref argument; the count the edition
            // writes into it is not returned to the caller.
            int rowCount = 0;
            return basePhoneInterface.KHTGetPTypeListByClass(getPTypeListByClassModel, ref rowCount);
        }

        /// <summary>
        /// The search model is forwarded as it is, so any paging or filter fields in it are read by
        /// the edition, not here.
        /// </summary>
        public static DataTable ZENMEFENGetPTypeListBySearchDataReqData(BasePhoneInterface basePhoneInterface, ZENMEFENGetPTypeListBySearchDataReqData zenmeFenGetPTypeListBySearchDataReqData, ref string interfaceCallBackCode, ref string interfaceCallBackMarkcodeInfo)
        {
            return basePhoneInterface.ZENMEFENGetPTypeListBySearchDataReqData(zenmeFenGetPTypeListBySearchDataReqData, ref interfaceCallBackCode, ref interfaceCallBackMarkcodeInfo);
        }

        public static DataTable ZENMEFENGetPTypeDetailInfoByID(BasePhoneInterface basePhoneInterface, ZENMEFENGetPTypeDetailInfoByIDModel zenmeFenGetPTypeDetailInfoByIDModel, ref string interfaceCallBackCode, ref string interfaceCallBackMarkcodeInfo)
        {
            return basePhoneInterface.ZENMEFENGetPTypeDetailInfoByID(zenmeFenGetPTypeDetailInfoByIDModel, ref interfaceCallBackCode, ref interfaceCallBackMarkcodeInfo);
        }

        public static DataTable ZENMEFENGetPTypeImageList(BasePhoneInterface basePhoneInterface, ZENMEFENGetPTypeImageListModel zenmeFenGetPTypeImageListModel, ref string interfaceCallBackCode, ref string interfaceCallBackMarkcodeInfo)
        {
            return basePhoneInterface.ZENMEFENGetPTypeImageList(zenmeFenGetPTypeImageListModel, ref interfaceCallBackCode, ref interfaceCallBackMarkcodeInfo);
        }

        /// <summary>
        /// Adding to the cart changes data on the edition's side; this class keeps nothing, and the
        /// bool is the edition's own result.
        /// </summary>
        public static bool ZENMEFENSubmitOrderPTypeJoinShoppingCart(BasePhoneInterface basePhoneInterface, ZENMEFENSubmitOrderPTypeJoinShoppingCart zenmeFenSubmitOrderPTypeJoinShoppingCart, ref string interfaceCallBackCode, ref string interfaceCallBackMarkcodeInfo)
        {
            return basePhoneInterface.ZENMEFENSubmitOrderPTypeJoinShoppingCart(zenmeFenSubmitOrderPTypeJoinShoppingCart, ref interfaceCallBackCode, ref interfaceCallBackMarkcodeInfo);
        }

        public static DataTable ZENMEFENGetBrandOrLableInfoList(BasePhoneInterface basePhoneInterface, ZENMEFENGetBrandOrLableInfoListModel zenmeFenGetBrandOrLableInfoListModel, ref string interfaceCallBackCode, ref string interfaceCallBackMarkcodeInfo)
        {
            return basePhoneInterface.ZENMEFENGetBrandOrLableInfoList(zenmeFenGetBrandOrLableInfoListModel, ref interfaceCallBackCode, ref interfaceCallBackMarkcodeInfo);
        }

        public static DataTable ZENMEFENGetPTypeBarCodeList(BasePhoneInterface basePhoneInterface, ZENMEFENGetPTypeBarCodeList zENMEFENGetPTypeBarCodeList, ref string interfaceCallBackCode, ref string interfaceCallBackMarkcodeInfo)
        {
            return basePhoneInterface.ZENMEFENGetPTypeBarCodeList(zENMEFENGetPTypeBarCodeList, ref interfaceCallBackCode, ref interfaceCallBackMarkcodeInfo);
        }

        /// <summary>
        /// Cart edits report through the same ref code and message pair as cart adds, so a caller
        /// can handle both replies the same way.
        /// </summary>
        public static bool ZENMEFENShoppingCartPTypeEdit(BasePhoneInterface basePhoneInterface, ZENMEFENShoppingCartPTypeEdit zenmeFenShoppingCartPTypeEdit, ref string interfaceCallBackCode, ref string interfaceCallBackMarkcodeInfo)
        {
            return basePhoneInterface.ZENMEFENShoppingCartPTypeEdit(zenmeFenShoppingCartPTypeEdit, ref interfaceCallBackCode, ref interfaceCallBackMarkcodeInfo);
        }

    }
}
