using System.Collections.Generic;
using DBUtility;

namespace Holders
{
    public static class SingletonHolder88
    {
        public static List<object> Process(PublicClassInfo info, byte[] image, string name, string dbName) => info.getImageHash(image, name, dbName);

        public static List<object> ReadData(PublicClassInfo info, byte[] image, string name, string dbName) => info.getImageHash(image, name, dbName);
    }
}
