using DBUtility.PhoneInterface;

namespace Holders
{
    public static class Holder097
    {
        public static string Revoke(SubmitBill bill, string dbName, string loginId, string cmode, string vchcode, string editionName) => bill.CMPostingCheck(dbName, loginId, cmode, vchcode, editionName);
    }
}
