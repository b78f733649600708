/*
 * Hands out a new converter object whose one job is to look up an account set's connection string
 * through PubConstant.
 */
namespace DBUtility.PhoneInterface
{
    internal static class DataConvertFactory
    {
        public static DataConvertor GetDataConvert()
        {
            return new DataConvertor();
        }

        internal sealed class DataConvertor
        {
            /// <summary>The connection string of the account set.</summary>
            public string GetConnectionString(string dbName)
            {
                // The name is passed straight through, with no caching or checks here.
                return PubConstant.GetConnectionString(dbName);
            }
        }
    }
}
