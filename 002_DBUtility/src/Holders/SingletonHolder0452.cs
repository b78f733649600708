using DBUtility.PhoneInterface;

namespace Holders
{
    public static class SingletonHolder0452
    {
        public static bool Check(IxreDex_12_0 self, string dbName) => self.HasAuxUnit(dbName);
    }
}
