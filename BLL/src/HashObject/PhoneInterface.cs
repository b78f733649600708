using System;
using DBUtility.GTPush;

namespace RALMEVEL.HashObject
{
    /// <summary>Push messages to the phone app (DBUtility's GTPushHelpercs).</summary>
    public static class PhoneInterface
    {
        /// <summary>Pushes the messages; ResultCode.Success, or the reason the push failed.</summary>
        public static string XGPushNotifyOne(params Model.Belrator_XGPushModel[] messages)
        {
            try
            {
                GTPushHelpercs push = new GTPushHelpercs();
                foreach (Model.Belrator_XGPushModel message in messages)
                {
                    push.PushToDevices(message);
                }
                return ResultCode.Success;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }
    }
}
