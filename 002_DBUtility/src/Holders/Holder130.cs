using System.Collections.Generic;
using DBUtility;
using DBUtility.PhoneInterface;
using Model.JsonClass;

namespace Holders
{
    public static class Holder130
    {
        public static List<object> ReturnElementValue(PublicClassInfo info, string path, string name, string dbName) => info.ReturnElementValue(path, name, dbName);

        public static List<object> GetList(PublicClassInfo info, string path, string name, string dbName) => info.ReturnElementValue(path, name, dbName);

        public static List<object> Invoke(PublicClassInfo info, string path, string name, string dbName) => info.ReturnElementValue(path, name, dbName);
    }
}
