using Model;

namespace Holders
{
    public static class InstanceHolder1072
    {
        public static string Read(InsertVip model) => model.Reimark;
    }
}
