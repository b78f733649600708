using System;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers of ConstraintHelp that the phone classes call. Where how one works is not in this repository, it fails, naming itself.</summary>
    internal static class ConstraintHelp
    {
        public static string AppendParamConstraint(string v, string method)
        {
            throw NotInRepository.Rule("ConstraintHelp.AppendParamConstraint");
        }
    }
}
