using Model;
using System;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers of PhoneOptionComModel that the phone classes call. Where how one works is not in this repository, it fails, naming itself.</summary>
    internal static class PhoneOptionComModel
    {
        public static object ConvertToJson(KHTGetShoppingCartPTypeDataReqData model)
        {
            throw NotInRepository.Rule("PhoneOptionComModel.ConvertToJson");
        }
    }
}
