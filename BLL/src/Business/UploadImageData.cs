/*
 * Routes the phone's image-upload, image-conflict and notice requests to the edition class
 * returned by PhoneOf. Calls that take only a department id and a pad serial number pass null to
 * PhoneOf. Calls that carry a request model pass that model, so the model takes part in choosing
 * the edition. The image calls hand back the edition's bool, int or DataTable unchanged. The
 * notice calls go through Reply, and GetDesktopUndoneMessage also adds the bill text it gets by
 * ref under NoticeBills.
 */
using DBUtility.PhoneInterface;
using RALMEVEL.HashObject;
using Model;
using Model.JsonClass;
using System;
using System.Data;

namespace BLL.Interface
{
    /// <summary>
    /// The web service calls of UploadImageData: each request goes to the edition class of the account set (BaseInterfaceBLL.PhoneOf), whose member of the same name does the work; list results come back in the standard reply (BaseInterfaceBLL.Reply).
    /// </summary>
    public class UploadImageData : BaseInterfaceBLL
    {
        public bool GetPadNumberCheckPassed(string departmentID, string pAD_Serial_number, string strImageName)
        {
            return PhoneOf(null).GetPadNumberCheckPassed(departmentID, pAD_Serial_number, strImageName);
        }

        public bool DeleteImageData(string departmentID, string pAD_Serial_number, string strImageName)
        {
            return PhoneOf(null).DeleteImageData(departmentID, pAD_Serial_number, strImageName);
        }

        public bool GetUploadImageConflict(string departmentID, string pAD_Serial_number, string strImageName)
        {
            return PhoneOf(null).GetUploadImageConflict(departmentID, pAD_Serial_number, strImageName);
        }

        public bool DeleteImageConflict(string departmentID, string pAD_Serial_number, string strImageName)
        {
            return PhoneOf(null).DeleteImageConflict(departmentID, pAD_Serial_number, strImageName);
        }

        public int AddImageDataInfo(string departmentID, string pAD_Serial_number, Model.UploadImage mG)
        {
            return PhoneOf(mG).AddImageDataInfo(departmentID, pAD_Serial_number, mG);
        }

        public DataTable ProcGetImageBill_new(string departmentID, string pAD_Serial_number, string billType)
        {
            return PhoneOf(null).ProcGetImageBill_new(departmentID, pAD_Serial_number, billType);
        }

        public int AddImageData(string departmentID, string pAD_Serial_number, UploadImage_list i)
        {
            return PhoneOf(i).AddImageData(departmentID, pAD_Serial_number, i);
        }

        public HashObject GetComNotice(GetComNoticeRootObject tg)
        {
            // The notice list goes to the edition's ManageNoticeGetList, and marking a notice read
            // goes to its NoticeRead, so these method names differ from the edition members they
            // call.
            return Reply(PhoneOf(tg).ManageNoticeGetList(tg));
        }

        public HashObject NoticeMessageIsRead(NoticeRead tg)
        {
            return Reply(PhoneOf(tg).NoticeRead(tg));
        }

        public HashObject GetDesktopUndoneMessage(GetDesktopUndoneMessage tg)
        {
            string noticeBills = "";
            // noticeBills starts empty, so NoticeBills holds an empty string if the edition class
            // does not fill it. It is added only after Reply returns, because the reply object
            // exists only from then on.
            HashObject reply = Reply(PhoneOf(tg).GetDesktopUndoneMessage(tg, ref noticeBills));
            reply["NoticeBills"] = noticeBills;
            return reply;
        }

        public HashObject GetNoticeMessageCount(GetNoticeMessageCount tg)
        {
            return Reply(PhoneOf(tg).GetNoticeMessageCount(tg));
        }

        public HashObject ZtUnique(string departmentID, string apkVersion)
        {
            // The unique number of the installation's account set (the app version is checked by the caller).
            return Reply(PhoneOf(null).ZtUnique(DbNameOf(null)));
        }

    }
}
