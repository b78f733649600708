using DBUtility;

namespace Holders
{
    public static class SharedHolder081
    {
        public static void Set(DispatchBillPubClass.Belrator_DispatchBillCourse model, string value) => model.DbName = value;
    }
}
