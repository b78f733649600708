using System.Collections.Generic;
using DBUtility;
using DBUtility.PhoneInterface;
using Model.JsonClass;

namespace Holders
{
    public static class InstanceHolder0592
    {
        public static List<object> Invoke(PublicClassInfo info, string path, string name, string dbName) => info.ReturnElementValue(path, name, dbName);
    }
}
