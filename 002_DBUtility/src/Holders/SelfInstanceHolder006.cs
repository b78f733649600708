using Model.JsonClass;

namespace Holders
{
    public static class SelfInstanceHolder006
    {
        public static void Set(DispatchData data, string value) => data.MatrixID = value;
    }
}
