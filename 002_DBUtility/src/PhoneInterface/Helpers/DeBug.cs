using System;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers of DeBug that the phone classes call. Where how one works is not in this repository, it fails, naming itself.</summary>
    internal static class DeBug
    {
        public static void WriteLogPhone(string v)
        {
            throw NotInRepository.Rule("DeBug.WriteLogPhone");
        }
    }
}
