using RALMEVEL.HashObject;

namespace Holders
{
    public static class SingletonHolder038
    {
        public static ResultHelper Create() => new ResultHelper();
    }
}
