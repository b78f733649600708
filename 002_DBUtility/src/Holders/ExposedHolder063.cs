using Model.JsonClass;

namespace Holders
{
    public static class ExposedHolder063
    {
        public static string Get(GetSerialBillRootObject model) => model.ROCode;
    }
}
