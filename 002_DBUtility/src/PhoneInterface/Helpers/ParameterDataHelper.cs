using System;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers of ParameterDataHelper that the phone classes call. Where how one works is not in this repository, it fails, naming itself.</summary>
    internal static class ParameterDataHelper
    {
        public static float ToFloat(object value)
        {
            throw NotInRepository.Rule("ParameterDataHelper.ToFloat");
        }
    }
}
