using System;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers of Model37Helper that the phone classes call. Where how one works is not in this repository, it fails, naming itself.</summary>
    internal static class Model37Helper
    {
        public static string GetModelString(int v1, int v2)
        {
            throw NotInRepository.Rule("Model37Helper.GetModelString");
        }
    }
}
