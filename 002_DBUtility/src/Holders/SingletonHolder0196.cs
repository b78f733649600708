using Model.JsonClass;

namespace Holders
{
    public static class SingletonHolder0196
    {
        public static string Get(SubmitGraspBillPrintSuccess model) => model.PrintInfoCode;
    }
}
