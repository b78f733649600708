using Model.JsonClass;

namespace Holders
{
    public static class InstanceHolder1145
    {
        public static void AddValue(SqlDbParameters parameters, string name, object value) => parameters.Add(name, value);
    }
}
