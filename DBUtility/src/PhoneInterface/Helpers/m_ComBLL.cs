using System;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers of m_ComBLL that the phone classes call. Where how one works is not in this repository, it fails, naming itself.</summary>
    internal static class m_ComBLL
    {
        public static string GetFuncPara(ERPA8Top_98_3 eRPA8Top_98_3, object value, int funcGoodsBill, string rOCode)
        {
            throw NotInRepository.Rule("m_ComBLL.GetFuncPara");
        }
    }
}
