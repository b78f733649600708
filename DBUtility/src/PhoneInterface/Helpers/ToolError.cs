using System;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers of ToolError that the phone classes call.</summary>
    internal static class ToolError
    {
        public static string ErrorDoneBug(Exception myerr)
        {
            return myerr.Message;
        }
    }
}
