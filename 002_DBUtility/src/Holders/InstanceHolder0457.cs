using Model;

namespace Holders
{
    public static class InstanceHolder0457
    {
        public static string Read(InsertVip model) => model.Mobile;
    }
}
