using Model.JsonClass;

namespace Holders
{
    public static class ModelOutputWriter
    {
        public static void Write(GetDaySalePTypeList model, string value) => model.PType_TypeGUID = value;
    }
}
