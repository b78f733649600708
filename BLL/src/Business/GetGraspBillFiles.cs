using DBUtility.PhoneInterface;
using RALMEVEL.HashObject;
using System;

namespace BLL.Interface
{
    /// <summary>
    /// The web service calls of GetGraspBillFiles: each request goes to the edition class of the account set (BaseInterfaceBLL.PhoneOf), whose member of the same name does the work; list results come back in the standard reply (BaseInterfaceBLL.Reply).
    /// </summary>
    public class GetGraspBillFiles : BaseInterfaceBLL
    {
        public HashObject GetGraspBillFileList(string param, string userID, string deptID, string type)
        {
            return Reply(PhoneOf(null).GetGraspBillFileList(param, userID, deptID, type));
        }

        public HashObject DownLoadGraspBillFileStr(string param, string iD, string userID, string deptID, string filePath, string filePathOr, string fileDirectory, string type)
        {
            return Reply(PhoneOf(null).DownLoadGraspBillFileStr(param, iD, userID, deptID, filePath, filePathOr, fileDirectory, type));
        }

    }
}
