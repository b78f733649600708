using DBUtility.PhoneInterface;
using RALMEVEL.HashObject;
using System;

namespace BLL.Interface
{
    /// <summary>
    /// The web service calls of GetDocuments: each request goes to the edition class of the account set (BaseInterfaceBLL.PhoneOf), whose member of the same name does the work; list results come back in the standard reply (BaseInterfaceBLL.Reply).
    /// </summary>
    public class GetDocuments : BaseInterfaceBLL
    {
        public HashObject GetDocumentsList(string oMSWebKey, string search, string userID, string subUnitID)
        {
            return Reply(PhoneOf(null).GetDocumentsList(oMSWebKey, search, userID, subUnitID));
        }

        public HashObject GetDocumentClass(string oMSWebKey, string subUnitID, string userID)
        {
            return Reply(PhoneOf(null).GetDocumentsClass(DbNameOf(null), subUnitID, userID));
        }

    }
}
