using DBUtility.WEBEditionName;

namespace Holders
{
    public static class SingletonHolder0946
    {
        public static bool CallIsImgType(BaseWEBEditionName self, string typeName, string dbName) => self.IsImgType(typeName, dbName);
        public static bool CheckoldInsertSys(BaseWEBEditionName self, string typeName, string dbName) => self.IsImgType(typeName, dbName);
        public static bool IsImgType(BaseWEBEditionName self, string typeName, string dbName) => self.IsImgType(typeName, dbName);
    }
}
