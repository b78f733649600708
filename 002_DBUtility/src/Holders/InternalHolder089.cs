using Model.JsonClass;

namespace Holders
{
    /// <summary>The query's parameter object for a login id and a time text.</summary>
    public static class InternalHolder089
    {
        public static KeyValueParameters2<string, string> Create(string loginId, string time) => new KeyValueParameters2<string, string>(loginId, time);
    }
}
