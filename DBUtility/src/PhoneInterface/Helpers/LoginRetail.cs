using Model.JsonClass;
using System;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers of LoginRetail that the phone classes call. Where how one works is not in this repository, it fails, naming itself.</summary>
    internal static class LoginRetail
    {
        public static object GetDbName(GetPTypeImageRootListObject model)
        {
            throw NotInRepository.Rule("LoginRetail.GetDbName");
        }

        public static object GetDbName(LookBTypeNoteRootObject model)
        {
            throw NotInRepository.Rule("LoginRetail.GetDbName");
        }
    }
}
