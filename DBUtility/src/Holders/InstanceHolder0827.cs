using System.Data;
using DBUtility.PhoneInterface;
using RALMEVEL.HashObject;

namespace Holders
{
    public static class InstanceHolder0827
    {
        internal static HashObject ToJson(JsonUtility utility, DataTable table, DataRow row) => utility.SerializerToHashObject(table, row);
    }
}
