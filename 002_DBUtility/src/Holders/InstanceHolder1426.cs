using DBUtility.PhoneInterface;

namespace Holders
{
    /// <summary>self.GetTaskColumn(brandId, branchCode, typeId, alias).</summary>
    public static class InstanceHolder1426
    {
        public static string Build(BasePhoneInterface self, string brandId, string branchCode, string typeId, string alias) => self.GetTaskColumn(brandId, branchCode, typeId, alias);
        public static string Resolve(BasePhoneInterface self, string brandId, string branchCode, string typeId, string alias) => self.GetTaskColumn(brandId, branchCode, typeId, alias);
        public static string Compose(BasePhoneInterface self, string brandId, string branchCode, string typeId, string alias) => self.GetTaskColumn(brandId, branchCode, typeId, alias);
    }
}
