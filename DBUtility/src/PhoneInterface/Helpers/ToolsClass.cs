using System;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers of ToolsClass that the phone classes call.</summary>
    internal static class ToolsClass
    {
        public static string ObjToStr(object v)
        {
            return v.ToNonNullString();
        }
    }
}
