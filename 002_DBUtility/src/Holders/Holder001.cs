using Model;

namespace Holders
{
    public static class Holder001
    {
        public static string Read(InsertVip model) => model.TelNo;
    }
}
