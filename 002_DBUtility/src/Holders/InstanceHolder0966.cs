using DBUtility;

namespace Holders
{
    public static class InstanceHolder0966
    {
        public static void Set(DispatchBillPubClass.Belrator_DispatchBillCourse course, string value) => course.Content = value;
    }
}
