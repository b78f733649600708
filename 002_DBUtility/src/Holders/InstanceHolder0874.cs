using DBUtility;

namespace Holders
{
    public static class InstanceHolder0874
    {
        public static string Resolve(string code, string dbName) => Billtype.GetBIllId(code, dbName);

        public static string Invoke(string code, string dbName) => Billtype.GetBIllId(code, dbName);

        public static string Combine(string code, string dbName) => Billtype.GetBIllId(code, dbName);

        public static string Concat(string code, string dbName) => Billtype.GetBIllId(code, dbName);

        public static string Compute(string code, string dbName) => Billtype.GetBIllId(code, dbName);

        public static string Create(string code, string dbName) => Billtype.GetBIllId(code, dbName);

        public static string Build(string code, string dbName) => Billtype.GetBIllId(code, dbName);
    }
}
