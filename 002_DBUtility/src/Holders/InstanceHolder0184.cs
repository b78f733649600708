using DBUtility;

namespace Holders
{
    public static class InstanceHolder0184
    {
        public static void Set(DispatchBillPubClass.Belrator_DispatchBillCourse course, string value) => course.BillType = value;
    }
}
