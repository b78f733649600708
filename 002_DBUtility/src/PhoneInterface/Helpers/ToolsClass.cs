using System;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers of ToolsClass that the phone classes call. Where how one works is not in this repository, it fails, naming itself.</summary>
    internal static class ToolsClass
    {
        public static string ObjToStr(object v)
        {
            throw NotInRepository.Rule("ToolsClass.ObjToStr");
        }
    }
}
