using Model.GetAPARStrModel;

namespace Holders
{
    public static class InstanceHolder0085
    {
        public static string Read(KHTPTypeSerialTrace model) => model.SerialNo;
    }
}
