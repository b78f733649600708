using DBUtility;

namespace Holders
{
    public static class Sentinel1153
    {
        public static void Log(string editionName, string apiMethodName, string content) => LogHelper.Error(editionName, apiMethodName, content);
    }
}
