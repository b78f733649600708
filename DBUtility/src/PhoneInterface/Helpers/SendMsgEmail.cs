using System;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers of SendMsgEmail that the phone classes call. Where how one works is not in this repository, it fails, naming itself.</summary>
    internal static class SendMsgEmail
    {
        public static void Send_Msg_Email(string sTitle, string[] strings)
        {
            throw NotInRepository.Rule("SendMsgEmail.Send_Msg_Email");
        }
    }
}
