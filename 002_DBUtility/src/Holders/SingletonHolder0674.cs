using Model.JsonClass;

namespace Holders
{
    public static class SingletonHolder0674
    {
        public static KeyValueParameters<string, string> Create(string billID, string billTypeID) => new KeyValueParameters<string, string>(billID, billTypeID);
    }
}
