using System;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers of ExceptionManage that the phone classes call. Where how one works is not in this repository, it fails, naming itself.</summary>
    internal static class ExceptionManage
    {
        public static void Publish(Exception ex)
        {
            throw NotInRepository.Rule("ExceptionManage.Publish");
        }
    }
}
