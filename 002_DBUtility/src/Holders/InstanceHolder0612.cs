using Model;

namespace Holders
{
    public static class InstanceHolder0612
    {
        public static string Get(object model) => model.C2;
    }
}
