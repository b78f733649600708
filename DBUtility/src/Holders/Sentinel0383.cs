using DBUtility.GTPush;

namespace Holders
{
    public static class Sentinel0383
    {
        public static GTPushHelpercs Create() => new GTPushHelpercs();
        public static GTPushHelpercs GetList() => new GTPushHelpercs();
    }
}
