using System.Data;
using DBUtility.Class;

namespace Holders
{
    public static class InstanceHolder0827
    {
        public static object ToJson(JsonUtility utility, DataTable table, DataRow row) => utility.SerializerToHashObject(table, row);
    }
}
