using DBUtility;

namespace Holders
{
    /// <summary>LogHelper.Error(editionName, dbName, text): the step logged before the copy starts.</summary>
    public static class InstanceHolder1416
    {
        public static void Create(string editionName, string dbName, string text) => LogHelper.Error(editionName, dbName, text);
    }
}
