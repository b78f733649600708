using Model.JsonClass;

namespace Holders
{
    public static class MufflerToken
    {
        public static string Get(SubmitGraspBillPrintSuccess model) => model.PrintInfoCode;
    }
}
