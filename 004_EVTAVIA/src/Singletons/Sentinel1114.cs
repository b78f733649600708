namespace Singletons
{
    public static class Sentinel1114
    {
        public static ResultCode CreateResultCode() => new ResultCode();
    }
}
