using System;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers of DataValid that the phone classes call. Where how one works is not in this repository, it fails, naming itself.</summary>
    internal static class DataValid
    {
        public static bool ObjectValid(string ptypeId, string v)
        {
            throw NotInRepository.Rule("DataValid.ObjectValid");
        }
    }
}
