using System;
using System.Data;
using Model.JsonClass;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// Members that the editions override but the first commit's BasePhoneInterface does not
    /// declare, and the failure for members that no edition of the first commit implements.
    /// </summary>
    public abstract partial class BasePhoneInterface
    {
        /// <summary>The edition class named by an edition name or a request's JSON (PhoneInterFactory).</summary>
        public static BasePhoneInterface Instance(string editionOrJson)
        {
            return PhoneInterFactory.CreatePhoneInterface(editionOrJson);
        }

        /// <summary>The edition class named by an edition name or a request's JSON (PhoneInterFactory).</summary>
        public static BasePhoneInterface GetInstance(string editionOrJson)
        {
            return PhoneInterFactory.CreatePhoneInterface(editionOrJson);
        }

        /// <summary>派工单推送 (the editions' name for SendMessageRalmevelOpenBillAssign).</summary>
        public abstract void SendMessageWltOpenBillAssign(SendMessageOpenBill model);

        /// <summary>Employee report by name and date (DraleRa0).</summary>
        public abstract DataTable GetAltaro(string ename, string edate, string DbName);

        /// <summary>Employee report by name and date (DraleRa0, ERPA8Top_98_3, ElvaRex_3).</summary>
        public abstract DataTable GetRalvetix(string ename, string edate, string DbName);

        /// <summary>看看狗-登录获取信息, under the name IxreDex_12_0 implements.</summary>
        public abstract DataTable ZENMEFENLoginGetInfo(Model.UserMgtClassModel.ZENMEFENLoginGetInfoReqData Model, ref string ResCode, ref string ResMessage);

        /// <summary>看看狗-获取购物车商品数据, under the name IxreDex_12_0 implements.</summary>
        public abstract DataTable ZENMEFENGetShoppingCartPTypeData(Model.ZENMEFENGetShoppingCartPTypeDataReqData Model, ref string ResCode, ref string ResMessage);

        /// <summary>看看狗-订单明细, under the name IxreDex_12_0 implements.</summary>
        public abstract DataTable ZENMEFENGetOrderOfBillBody(Model.OrderClassModel.ZENMEFENGetOrderOfBillBody Model, ref string ResCode, ref string ResMessage);

        /// <summary>看看狗-对账报表, under the name ReportPhoneInterface implements.</summary>
        public abstract DataTable ZENMEFENGetAPARCheckReport(Model.GetAPARStrModel.ZENMEFENGetAPARCheckReport Model, ref string ResCode, ref string ResMessage, ref string BeforeApArTotal, ref string SumApArTotal);

        /// <summary>看看狗-对账单据头, under the name ReportPhoneInterface implements.</summary>
        public abstract System.Collections.Generic.Dictionary<string, object> ZENMEFENGetAPARCheckBillHeadOfPTypeBill(Model.GetAPARStrModel.ZENMEFENGetAPARCheckBillHeadOfPTypeBill Model, ref string ResCode, ref string ResMessage);

        /// <summary>
        /// The failure of a member that no edition of the first commit implements: there is no
        /// query to run for it.
        /// </summary>
        protected NotSupportedException NoEditionImplementation(string member)
        {
            return new NotSupportedException(GetType().Name + "." + member + ": no edition of the phone interface implements this member.");
        }
    }
}
