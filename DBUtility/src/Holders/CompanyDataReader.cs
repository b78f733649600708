using DBUtility.PhoneInterface;

namespace Holders
{
    /// <summary>self.GetData(dbName, companyCode): the step the plain twin ElvaRex_3.KhtPTypeDetailInfo writes as `string BD_17Area = GetData(Model.UserCode, Model.CompanyCode)`.</summary>
    public static class CompanyDataReader
    {
        internal static string Invoke(ERPA8Top_98_3 self, string dbName, string companyCode) => self.GetData(dbName, companyCode);
    }
}
