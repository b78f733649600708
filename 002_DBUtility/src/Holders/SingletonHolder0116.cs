using Model.JsonClass;

namespace Holders
{
    public static class SingletonHolder0116
    {
        public static void Invoke(GetEmployeeSaleReportRootObject model, string value) => model.PageIndex = value;
    }
}
