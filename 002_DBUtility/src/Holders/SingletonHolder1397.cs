using Model;

namespace Holders
{
    public static class SingletonHolder1397
    {
        public static string Read(InsertVip m) => m.IsRecognize;
    }
}
