using System;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers of hashtableService that the phone classes call. Where how one works is not in this repository, it fails, naming itself.</summary>
    internal static class hashtableService
    {
        public static void UpdataOperateState(string v1, string v2)
        {
            throw NotInRepository.Rule("hashtableService.UpdataOperateState");
        }

        public static void UpdataOperateState(string sysUsers, string v1, string v2)
        {
            throw NotInRepository.Rule("hashtableService.UpdataOperateState");
        }
    }
}
