using Model.JsonClass;

namespace Holders
{
    public static class InstanceHolder0157
    {
        public static void Invoke(GetApprovedRootObject model, string value) => model.Operator = value;
    }
}
