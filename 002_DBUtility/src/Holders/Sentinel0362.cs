using Model;

namespace Holders
{
    public static class Sentinel0362
    {
        public static string Read(InsertVip model) => model.Employee;
    }
}
