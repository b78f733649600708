using System;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers of ExceptionManage that the phone classes call.</summary>
    internal static class ExceptionManage
    {
        public static void Publish(Exception ex)
        {
            LogHelper.Error(ex.ToString());
        }
    }
}
