using Model;

namespace Holders
{
    public static class SelfInstanceHolder035
    {
        public static string Read(InsertVip model) => model.SecondTelNo;
    }
}
