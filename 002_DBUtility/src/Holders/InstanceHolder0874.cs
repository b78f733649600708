using DBUtility;

namespace Holders
{
    public static class InstanceHolder0874
    {
        public static string Resolve(string code, string dbName) => Billtype.GetBillTypeName(dbName, code);

        public static string Invoke(string code, string dbName) => Billtype.GetBillTypeName(dbName, code);

        public static string Combine(string code, string dbName) => Billtype.GetBillTypeName(dbName, code);

        public static string Concat(string code, string dbName) => Billtype.GetBillTypeName(dbName, code);

        public static string Compute(string code, string dbName) => Billtype.GetBillTypeName(dbName, code);

        public static string Create(string code, string dbName) => Billtype.GetBillTypeName(dbName, code);

        public static string Build(string code, string dbName) => Billtype.GetBillTypeName(dbName, code);
    }
}
