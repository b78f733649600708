using System;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers of Cv that the phone classes call. Where how one works is not in this repository, it fails, naming itself.</summary>
    internal static class Cv
    {
        public static string FillByLeft(int v)
        {
            throw NotInRepository.Rule("Cv.FillByLeft");
        }
    }
}
