using DBUtility;

namespace Holders
{
    public static class InstanceHolder1192
    {
        public static void Set(DispatchBillPubClass.Belrator_DispatchBillCourse course, string value) => course.UserRole = value;
    }
}
