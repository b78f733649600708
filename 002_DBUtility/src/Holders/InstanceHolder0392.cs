using DBUtility;

namespace Holders
{
    public static class InstanceHolder0392
    {
        public static void Set(DispatchBillPubClass.Belrator_DispatchBillCourse course, string value) => course.UserID = value;
    }
}
