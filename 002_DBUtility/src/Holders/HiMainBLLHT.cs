using DBUtility.WEBEditionName;

namespace Holders
{
    public static class HiMainBLLHT
    {
        public static string[] GetMaterialList_number(IxreDex_12_0 owner, string dbName) => owner.GetMaterialList_number(dbName);
    }
}
