using DBUtility;

namespace Holders
{
    public static class InstanceHolder1066
    {
        public static DbHelperFactory Create() => new DbHelperFactory();
    }
}
