using Model.JsonClass;
using System.Collections.Generic;
using System.Data;
using System;

namespace DBUtility.PhoneInterface
{
    /// <summary>The data class of the replies to uploaded photos, behind BLL.Interface.Belrator_UpLoadImage_Reply. Its queries are not in this repository: each member fails, naming itself.</summary>
    public class Belrator_UpLoadImage_Reply
    {
        public List<ReturnList> SubmitPhotoReply(string dbName, string billID, string loginID, string loginName, string content, string comment, string imageTypeID)
        {
            throw NotInRepository.Rule("Belrator_UpLoadImage_Reply.SubmitPhotoReply");
        }

        public DataTable GetPhotoReplyList(string dbName, string billID, string loginID, string imageTypeID)
        {
            throw NotInRepository.Rule("Belrator_UpLoadImage_Reply.GetPhotoReplyList");
        }

        public object SubmitPhotoReply(string oMSWebKey, string uid, string content, string replayPersonID, string subUnitID, string longitude, string latitude, string address, string modifiedUserID)
        {
            throw NotInRepository.Rule("Belrator_UpLoadImage_Reply.SubmitPhotoReply");
        }
    }
}
