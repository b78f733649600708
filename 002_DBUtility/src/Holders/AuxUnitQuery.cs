using DBUtility.PhoneInterface;

namespace Holders
{
    public static class AuxUnitQuery
    {
        public static string Query(BasePhoneInterface owner, string dbName, string loginId) => owner.IsMoveBillOutKTypeID(dbName, loginId);
    }
}
