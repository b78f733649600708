/*
 * Submits a photo reply keyed by the web key and unit instead of a database name, and passes the
 * data layer's result through Reply before returning it.
 */
using DBUtility.PhoneInterface;
using RALMEVEL.HashObject;
using System;

namespace BLL.Interface
{
    public partial class Belrator_UpLoadImage_Reply
    {
        public HashObject SubmitPhotoReply(string oMSWebKey, string uid, string content, string replayPersonID, string subUnitID, string longitude, string latitude, string address, string modifiedUserID)
        {
            return Reply(dal.SubmitPhotoReply(oMSWebKey, uid, content, replayPersonID, subUnitID, longitude, latitude, address, modifiedUserID));
        }

    }
}
