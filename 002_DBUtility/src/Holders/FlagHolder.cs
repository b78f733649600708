using Model.JsonClass;

namespace Holders
{
    public static class FlagHolder
    {
        public static int Invoke(GetEmployeeSaleReportRootObject model) => model.Flag;
    }
}
