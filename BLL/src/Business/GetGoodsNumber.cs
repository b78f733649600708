using DBUtility.PhoneInterface;
using RALMEVEL.HashObject;
using Model.JsonClass;
using System;

namespace BLL.Interface
{
    /// <summary>
    /// The web service calls of GetGoodsNumber: each request goes to the edition class of the account set (BaseInterfaceBLL.PhoneOf), whose member of the same name does the work; list results come back in the standard reply (BaseInterfaceBLL.Reply).
    /// </summary>
    public class GetGoodsNumber : BaseInterfaceBLL
    {
        public HashObject GetGoodsNumberCode(GetGoodsNumberRootObject jsonvalueclass)
        {
            return Reply(PhoneOf(jsonvalueclass).GetGoodsNumber(jsonvalueclass));
        }

        public HashObject GetGoodsNumberTrack(string token, string companyOid, string modelID, string goodsNumberCode, string bTypeCode, string userCode, string groupCode, string deptNumberCode)
        {
            return Reply(PhoneOf(null).GetGoodsNumberTrack(token, companyOid, modelID, goodsNumberCode, bTypeCode, userCode, groupCode, deptNumberCode));
        }

    }
}
