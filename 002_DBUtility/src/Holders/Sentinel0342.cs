using Model;

namespace Holders
{
    public static class Sentinel0342
    {
        public static PrintARAP Create() => new PrintARAP();
        public static PrintARAP Invoke() => new PrintARAP();
    }
}
