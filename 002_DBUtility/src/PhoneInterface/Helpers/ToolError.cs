using System;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers of ToolError that the phone classes call. Where how one works is not in this repository, it fails, naming itself.</summary>
    internal static class ToolError
    {
        public static string ErrorDoneBug(Exception myerr)
        {
            throw NotInRepository.Rule("ToolError.ErrorDoneBug");
        }
    }
}
