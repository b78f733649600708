using Model.JsonClass;
using System;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers of JasonToModel that the phone classes call. Where how one works is not in this repository, it fails, naming itself.</summary>
    internal static class JasonToModel
    {
        public static object GetSerialBillJsonToModel(GetSerialBillRootObject uPback)
        {
            throw NotInRepository.Rule("JasonToModel.GetSerialBillJsonToModel");
        }
    }
}
