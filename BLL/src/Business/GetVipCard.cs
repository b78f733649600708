using DBUtility.PhoneInterface;
using RALMEVEL.HashObject;
using System;

namespace BLL.Interface
{
    /// <summary>
    /// The web service calls of GetVipCard: each request goes to the edition class of the account set (BaseInterfaceBLL.PhoneOf), whose member of the same name does the work; list results come back in the standard reply (BaseInterfaceBLL.Reply).
    /// </summary>
    public class GetVipCard : BaseInterfaceBLL
    {
        public HashObject GetVipCardBySearch(string token, string dType, string cardNo, string modelID, string vipCardMobile, string vipCardQuery, string cId, string pageIndex, string pageSize, string orderField, bool isAsc)
        {
            int count = 0;
            // the card number, name and mobile searched for, the card type, one page of the cards
            return Reply(PhoneOf(null).GetVipCard(DbNameOf(null), cardNo, vipCardQuery, vipCardMobile, "", "", "", dType, "", ref count, Convert.ToInt32(pageSize), Convert.ToInt32(pageIndex)));
        }

        public HashObject VipCardRecharge(string barcode, string name, string presentedDateStart, string presentedDateEnd, string consumptionDateStart, string consumptionDateEnd, string billNumber, string workFlowNode, string memo, string state, string subUnitID, string userID)
        {
            return Reply(PhoneOf(null).VipCardRecharge(barcode, name, presentedDateStart, presentedDateEnd, consumptionDateStart, consumptionDateEnd, billNumber, workFlowNode, memo, state, subUnitID, userID));
        }

        public HashObject VipCardRechargeDetailed(string barcode, string name, string registrationNumber, string dateStart, string dateEnd, string materialCode, string subUnitID, string userID)
        {
            int count = 0;
            return Reply(PhoneOf(null).GetVipCardRecharge(DbNameOf(null), barcode, userID, dateStart, dateEnd, ref count, 0, 1));
        }

        public HashObject VipCardConsumptionlis(string barcode, string name, string billNumber, string startDate, string endDate, string materialCode, string subUnitID, string userID)
        {
            int count = 0;
            return Reply(PhoneOf(null).GetVipCardConsumption(DbNameOf(null), barcode, userID, startDate, endDate, ref count, 0, 1));
        }

    }
}
