using DBUtility.WEBEditionName;

namespace Singletons
{
    public static class Sentinel0383
    {
        public static BaseWEBEditionName Invoke(string editionName) => BaseWEBEditionName.GetInstance(editionName);
        public static BaseWEBEditionName GetType(string editionName) => BaseWEBEditionName.GetInstance(editionName);
    }
}
