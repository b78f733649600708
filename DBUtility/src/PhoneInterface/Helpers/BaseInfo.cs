using System;

namespace DBUtility.PhoneInterface
{
    /// <summary>The members of BaseInfo that the phone classes use. Values and rules this repository does not hold fail when used, naming themselves.</summary>
    internal static class BaseInfo
    {
        public static string GetETypeIdsByLoginIdList(DraleRa0 draleRa0, string v, string loginId)
        {
            throw NotInRepository.Rule("BaseInfo.GetETypeIdsByLoginIdList");
        }

        public static string P_Sys_ERPA8_Conn { get { return NotInRepository.Text("BaseInfo.P_Sys_ERPA8_Conn"); } }
    }
}
